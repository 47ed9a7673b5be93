/*
 * These tests drive MainWindow through its real controls, found by name. Each test writes a
 * Settings.json, opens the window, edits text boxes, ticks check boxes or clicks buttons. It then
 * checks the controls, the Settings.json saved on disk and the log text box. The Fields table
 * links each text box to its settings key and a sample value, so one table both seeds settings and
 * checks round trips. StartFilled and WriteUserJson build the starting state, and the mod.io
 * folder sits inside the per-test Temp folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ServerAdminPanel.Tests
{
    public class MainWindowTests : WindowTest
    {
        /// <summary>
        /// Each entry is a control name, its Settings.json key and a sample value. Keys do not
        /// always match control names (ServerPassword_TextBox saves as Password, MapName_TextBox as
        /// Map), so tests must use this table rather than derive keys from names.
        /// </summary>
        private static readonly (string Control, string Key, string Value)[] Fields =
        {
            ("Email_TextBox", "Email", "admin@example.com"),
            ("AuthCode_TextBox", "AuthCode", "AB12C"),
            ("ServerName_TextBox", "ServerName", "My Server"),
            ("ServerPassword_TextBox", "Password", "secret"),
            ("ServerPort_TextBox", "ServerPort", "27102"),
            ("ServerQueryPort_TextBox", "ServerQueryPort", "27131"),
            ("MapName_TextBox", "Map", "Farmhouse"),
            ("ScenarioName_TextBox", "Scenario", "Scenario_Farmhouse_Checkpoint_Security"),
            ("Mutator_TextBox", "Mutator", "Hardcore"),
            ("MaxPlayer_TextBox", "MaxPlayer", "10"),
            ("BotQuota_TextBox", "BotQuota", "4"),
            ("AddParameter_TextBox", "AddParameter", "-EnableCheats"),
        };

        /// <summary>
        /// Seeds every text field plus the booleans and both folder paths. The paths point at Temp
        /// so they stay inside the test's own folder, and IsDarkTheme false makes the light theme
        /// the expected start.
        /// </summary>
        private void StartFilled()
        {
            // Values are boxed as object so the same dictionary can also take booleans; the
            // serializer then writes strings as strings and true/false as JSON booleans.
            var settings = Fields.ToDictionary(f => f.Key, f => (object)f.Value);
            settings["Mod"] = true;
            settings["IncludeMapCycle"] = true;
            settings["IsDarkTheme"] = false;
            settings["ModsFolderPath"] = Temp;
            settings["SteamServerPath"] = Temp;
            Start(settings);
        }

        private void WriteUserJson(DateTimeOffset expiry)
        {
            // CreateDirectory makes every missing parent in the chain and returns the folder,
            // whose FullName is where user.json goes.
            string folder = Directory.CreateDirectory(Path.Combine(ModIoFolder, "254", "ModServer")).FullName;
            // The expiry is written as a bare Unix-seconds number. Now plus one day makes the
            // window report an authorized user, and now minus one day makes it report an expired
            // token, as Start_LogsAuthorizationStatusFromUserJson shows.
            File.WriteAllText(Path.Combine(folder, "user.json"),
                "{\"OAuth\":{\"token\":\"abc\",\"expiry\":" + expiry.ToUnixTimeSeconds() + "}}");
        }

        [Fact]
        public void Start_FillsFieldsFromSettingsAndAppliesSavedTheme()
        {
            // No mod.io folder exists under Temp yet, so the authorization check on start logs
            // that the folder was not found.
            StartFilled();

            foreach (var field in Fields)
                Assert.Equal(field.Value, Find<TextBox>(field.Control).Text);
            Assert.True(Find<CheckBox>("Mod_CheckBox").Checked);
            Assert.True(Find<CheckBox>("MapCycle_CheckBox").Checked);
            Assert.Equal(Color.White, Window.BackColor);
            Assert.Contains("Mod.io folder not found. User is not authorized!", Log);
        }

        [Fact]
        public void EditingFields_SavesSettingsAtOnceAndNextStartShowsThem()
        {
            // An empty object serializes to {}, so every setting starts at the window's own
            // default.
            Start(new { });
            Find<TextBox>("MapName_TextBox").Text = "Hideout";
            Find<CheckBox>("MapCycle_CheckBox").Checked = true;

            // Saved() rereads the file on each call, so these checks prove the edits were written
            // at once, while the window is still open.
            Assert.Equal("Hideout", Saved().GetProperty("Map").GetString());
            Assert.True(Saved().GetProperty("IncludeMapCycle").GetBoolean());

            // Passing null keeps the file the first window saved, so the second window shows only
            // what was persisted.
            Start(null);
            Assert.Equal("Hideout", Find<TextBox>("MapName_TextBox").Text);
            Assert.True(Find<CheckBox>("MapCycle_CheckBox").Checked);
        }

        [Fact]
        public void ThemeButton_SwitchesColoursAndSavesIsDarkTheme()
        {
            Start(new { IsDarkTheme = true });
            // The dark theme is expected to paint the window RGB 30,30,30.
            Assert.Equal(Color.FromArgb(30, 30, 30), Window.BackColor);

            // One click toggles the dark theme to light and saves the new value.
            Click("Theme_Button");

            Assert.Equal(Color.White, Window.BackColor);
            Assert.False(Saved().GetProperty("IsDarkTheme").GetBoolean());
        }

        [Fact]
        public void ClearAllConfiguration_EmptiesEveryFieldAndResetsPaths()
        {
            StartFilled();

            // The clear should blank every Fields text box and its key, untick both check boxes
            // and replace the Temp paths with fixed defaults.
            Click("ClearDataConf_Button");

            foreach (var field in Fields)
            {
                Assert.Equal("", Find<TextBox>(field.Control).Text);
                Assert.Equal("", Saved().GetProperty(field.Key).GetString());
            }
            Assert.False(Find<CheckBox>("Mod_CheckBox").Checked);
            Assert.False(Saved().GetProperty("IncludeMapCycle").GetBoolean());
            Assert.Equal(@"C:\Users\Public\mod.io\254\mods", Saved().GetProperty("ModsFolderPath").GetString());
            Assert.Equal(@"C:\Program Files (x86)\Steam\steamapps\common\sandstorm_server\InsurgencyServer.exe",
                Saved().GetProperty("SteamServerPath").GetString());
            Assert.Contains("All settings reset to default.", Log);
        }

        [Fact]
        public void ClearDataCache_EmptiesModIoFolderAndChecksAuthorizationAgain()
        {
            Start(new { });
            // With no mod.io folder under Temp, clearing only logs that the folder does not exist.
            Click("ClearDataCache_Button");
            Assert.Contains("The folder does not exist!", Log);

            WriteUserJson(DateTimeOffset.UtcNow.AddDays(1));
            // A read-only file next to the ModServer subfolder shows that the clear must also
            // remove read-only files and nested folders.
            File.WriteAllText(Path.Combine(ModIoFolder, "cache.bin"), "x");
            new FileInfo(Path.Combine(ModIoFolder, "cache.bin")).IsReadOnly = true;

            Click("ClearDataCache_Button");

            Assert.Empty(Directory.GetFileSystemEntries(ModIoFolder));
            // The three messages must appear in this order and joined by CRLF. The recheck finds
            // no user.json because the clear removed it together with its folder.
            Assert.Contains("mod.io cache has been successfully deleted.\r\nChecking mod.io authorization status...\r\n"
                + "User.json not found in ModServer folder. User is not authorized!", Log);
        }

        [Fact]
        public void Start_LogsAuthorizationStatusFromUserJson()
        {
            Start(new { });
            Assert.Contains("Mod.io folder not found. User is not authorized!", Log);

            // Each Start(null) reuses the same settings, so only user.json and its expiry change
            // the message that is logged.
            WriteUserJson(DateTimeOffset.UtcNow.AddDays(1));
            Start(null);
            Assert.Contains("User is already authorized in mod.io!", Log);

            WriteUserJson(DateTimeOffset.UtcNow.AddDays(-1));
            Start(null);
            Assert.Contains("OAuth token is expired. You need to authorize your user!", Log);
        }

        [Fact]
        public void MutatorList_ShowsMutatorsFromSettingsAndAddsClickedOnes()
        {
            // An empty MutatorsList makes the panel hold a single label telling the user to edit
            // settings.json.
            Start(new { MutatorsList = new string[0] });
            Click("MutatorList_Button");
            Assert.True(Find<Panel>("MutatorList_Panel").Visible);
            Assert.Equal("Edit settings.json", Find<Panel>("MutatorList_Panel").Controls.Cast<Label>().Single().Text);

            Start(new { MutatorsList = new[] { "Hardcore", "HeadshotOnly" } });
            Click("MutatorList_Button");
            var labels = Find<Panel>("MutatorList_Panel").Controls.Cast<Label>().ToList();
            // Label has no PerformClick, so the test raises Click by invoking the protected
            // Control.OnClick through reflection.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            onClick.Invoke(labels[0], new object[] { EventArgs.Empty });
            onClick.Invoke(labels[1], new object[] { EventArgs.Empty });

            // Clicks on Hardcore and then HeadshotOnly are joined with a comma, in click order.
            Assert.Equal("Hardcore,HeadshotOnly", Find<TextBox>("Mutator_TextBox").Text);
            Assert.Equal("Hardcore,HeadshotOnly", Saved().GetProperty("Mutator").GetString());
        }

        [Fact]
        public void DeleteAllMods_EmptiesModsFolderFromSettings()
        {
            // The folder holds a plain file, a read-only file and a subfolder with a file, so
            // deleting must handle all three.
            string mods = Directory.CreateDirectory(Path.Combine(Temp, "mods")).FullName;
            File.WriteAllText(Path.Combine(mods, "a.pak"), "x");
            File.WriteAllText(Path.Combine(mods, "b.pak"), "x");
            new FileInfo(Path.Combine(mods, "b.pak")).IsReadOnly = true;
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(mods, "123")).FullName, "c.pak"), "x");
            Start(new { ModsFolderPath = mods });

            Click("DeleteAllMods_Button");

            // GetFileSystemEntries throws when the folder is gone, so an empty result also proves
            // the mods folder itself was kept.
            Assert.Empty(Directory.GetFileSystemEntries(mods));
            Assert.Contains("All mods have been successfully deleted.", Log);

            // This path is never created, so the delete can only report that the folder is
            // missing.
            Start(new { ModsFolderPath = Path.Combine(Temp, "none") });
            Click("DeleteAllMods_Button");
            Assert.Contains("The mods folder does not exist.", Log);
        }
    }
}
