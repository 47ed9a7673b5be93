/*
 * These tests copy the server test program into a folder as InsurgencyServer.exe, open the window
 * with chosen settings, click Run Server, and read back the arguments that program wrote one per
 * line. They check the argument order built from settings, where the server is found, the
 * security-code handling with mods, and refusal when nothing usable is set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ServerAdminPanel.Tests
{
    public class RunServerTests : WindowTest
    {
        // Puts the InsurgencyServer stand-in into the folder and returns its path.
        private static string Server(string folder)
        {
            string exe = Path.Combine(folder, "InsurgencyServer.exe");
            // Overwrite is allowed so a test can place the server again in the same folder.
            File.Copy(StubPath("InsurgencyServer"), exe, true);
            return exe;
        }

        // The arguments the stand-in in the folder was started with.
        private static string[] ServerArgs(string folder)
        {
            string log = Path.Combine(folder, "InsurgencyServer.log");
            // The tests expect -log as the final argument, so waiting until it appears means the
            // whole argument list has been written.
            WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("-log"));
            string[] args = File.ReadAllLines(log);
            // Deleting the log means a later launch in the same folder must write a new one before
            // the next wait ends.
            File.Delete(log);
            return args;
        }

        [Fact]
        public void RunServer_StartsServerAtSteamServerPathWithCommandLineFromSettings()
        {
            string exe = Server(Temp);
            Start(new
            {
                Map = "Farmhouse", Scenario = "Scenario_Farmhouse_Checkpoint_Security", MaxPlayer = "10", BotQuota = "4",
                Password = "secret", ServerPort = "27102", ServerQueryPort = "27131", Mutator = "Hardcore",
                IncludeMapCycle = true, ServerName = "My Server", SteamServerPath = exe
            });

            Click("RunServer_Button");

            // Map and scenario form the first argument, followed by ?key=value pairs, and a
            // BotQuota of 4 also brings bBots=1. Each other setting becomes its own argument, with
            // -log last.
            Assert.Equal(new[]
            {
                "Farmhouse?Scenario=Scenario_Farmhouse_Checkpoint_Security?MaxPlayers=10?bBots=1?BotQuota=4?Password=secret",
                "-Port=27102", "-QueryPort=27131", "-Mutators=Hardcore", "-MapCycle", "-hostname=My Server", "-log"
            }, ServerArgs(Temp));
            Assert.Contains("Starting server from Steam/custom path: " + exe, Log);
            Assert.Contains("Server launched successfully!", Log);
        }

        [Fact]
        public void RunServer_WithModSendsSecurityCodeOnlyWhenChanged_FromServerAboveProgram()
        {
            // TrimEnd drops the trailing separator, so GetDirectoryName yields the parent. For
            // example, C:\t\bin\ becomes C:\t\bin and then C:\t.
            string above = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            // This copy lies outside Temp, which Dispose does not clean, so the finally block
            // deletes it.
            string exe = Server(above);
            try
            {
                Start(new { Map = "Farmhouse", Scenario = "Scenario_Farmhouse_Checkpoint_Security", Mod = true, AuthCode = "OLD11" });
                // The code typed here differs from the saved OLD11, which is what makes the first
                // launch send it.
                Find<TextBox>("AuthCode_TextBox").Text = "NEW22";

                Click("RunServer_Button");
                // With Mod on, map and scenario move into -ModDownloadTravelTo, and no
                // SteamServerPath is set, so the copy above the program folder is used.
                Assert.Equal(new[]
                {
                    "-Mods", "-ModDownloadTravelTo=Farmhouse?Scenario=Scenario_Farmhouse_Checkpoint_Security",
                    "-SecurityCode=NEW22", "-log"
                }, ServerArgs(above));
                Assert.Contains("Starting server from local directory: " + exe, Log);

                Click("RunServer_Button");
                // The code is unchanged since the previous launch, so -SecurityCode=none is sent.
                Assert.Contains("-SecurityCode=none", ServerArgs(above));
            }
            finally
            {
                File.Delete(exe);
            }
        }

        [Fact]
        public void RunServer_NeedsMapAndScenarioUnlessOtherParamsAreSet()
        {
            string exe = Server(Temp);
            Start(new { Map = "Farmhouse", SteamServerPath = exe });
            Click("RunServer_Button");
            // A map without a scenario blocks the launch, so no Starting server line may appear.
            Assert.Contains("Cannot start server: Map or Scenario is missing!", Log);
            Assert.DoesNotContain("Starting server", Log);

            Start(new { AddParameter = "-Port=27102", SteamServerPath = exe });
            Click("RunServer_Button");
            // Extra parameters alone are enough to launch, and they pass through unchanged ahead
            // of -log.
            Assert.Equal(new[] { "-Port=27102", "-log" }, ServerArgs(Temp));
        }

        [Fact]
        public void RunServer_ReportsMissingServer()
        {
            // Nothing is copied here, so the path points to a file that does not exist.
            Start(new { Map = "Farmhouse", Scenario = "Scenario_Farmhouse_Checkpoint_Security", SteamServerPath = Path.Combine(Temp, "InsurgencyServer.exe") });

            Click("RunServer_Button");

            Assert.Contains("InsurgencyServer.exe not found in local parent directories or Steam folder!", Log);
        }
    }
}
