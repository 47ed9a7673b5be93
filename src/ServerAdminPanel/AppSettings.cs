using System;
using System.IO;
using System.Text.Json;
using System.Collections.Generic;

namespace ServerAdminPanel
{
    /// <summary>
    /// Settings persisted as JSON in Settings.json beside the program. A missing file leaves every
    /// initializer default in place.
    /// </summary>
    public class AppSettings
    {
        // Static field to hold the auth code as soon as the app starts
        private static string storedAuthCodeAtStartup = null;


        public string Email { get; set; } = "";
        public string AuthCode { get; set; } = "";
        public string ServerName { get; set; } = "";
        public string Password { get; set; } = "";
        public string ServerPort { get; set; } = "";
        public string ServerQueryPort { get; set; } = "";
        public string Map { get; set; } = "";
        public string Scenario { get; set; } = "";
        public string Mutator { get; set; } = "";
        public string MaxPlayer { get; set; } = "";
        public string BotQuota { get; set; } = "";
        public string AddParameter { get; set; } = "";
        public bool Mod { get; set; } = false;
        public bool IncludeMapCycle { get; set; } = false;
        public bool IsDarkTheme { get; set; }= true;
        public List<string> MutatorsList { get; set; } = new List<string>();
        public string? ModsFolderPath {get; set; } = @"C:\Users\Public\mod.io\254\mods";
        public string? SteamServerPath { get; set; } = @"C:\Program Files (x86)\Steam\steamapps\common\sandstorm_server\InsurgencyServer.exe";
        public string ModIoApiUrl { get; set; } = "https://g-254.modapi.io/v1";

        /// <summary>
        /// Being a public property, settingsPath is written into Settings.json by Save, but Load
        /// never copies it back, so the path in use always comes from this initializer or the
        /// caller.
        /// </summary>
        public string settingsPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.json");

        // Method to set the stored auth code when the app starts
        public static void InitializeStoredAuthCode(string currentAuthCode)
        {
            storedAuthCodeAtStartup = currentAuthCode;
        }

        // Method to get the stored auth code
        public static string GetStoredAuthCode()
        {
            // Null until InitializeStoredAuthCode has been called.
            return storedAuthCodeAtStartup;
        }



        public void Load()
        {
            // No file keeps all current values; nothing is created here.
            if (!File.Exists(settingsPath)) return;

            var json = File.ReadAllText(settingsPath);
            // A file holding the JSON literal null gives null and changes nothing. Keys absent
            // from the file keep the initializer defaults in loadedSettings.
            var loadedSettings = JsonSerializer.Deserialize<AppSettings>(json);

            if (loadedSettings != null)
            {
                Email = loadedSettings.Email;
                AuthCode = loadedSettings.AuthCode;
                ServerName = loadedSettings.ServerName;
                Password = loadedSettings.Password;
                ServerPort = loadedSettings.ServerPort;
                ServerQueryPort = loadedSettings.ServerQueryPort;
                Map = loadedSettings.Map;
                Scenario = loadedSettings.Scenario;
                Mutator = loadedSettings.Mutator;
                MaxPlayer = loadedSettings.MaxPlayer;
                BotQuota = loadedSettings.BotQuota;
                AddParameter = loadedSettings.AddParameter;
                Mod = loadedSettings.Mod;
                IncludeMapCycle = loadedSettings.IncludeMapCycle;
                // An explicit null for MutatorsList in the file becomes an empty list, so callers
                // can enumerate it without a check.
                MutatorsList = loadedSettings.MutatorsList ?? new List<string>();
                IsDarkTheme = loadedSettings.IsDarkTheme;
                ModsFolderPath = loadedSettings.ModsFolderPath;
                SteamServerPath = loadedSettings.SteamServerPath;
                ModIoApiUrl = loadedSettings.ModIoApiUrl;
            }
        }

        public void Save()
        { 
            var json = JsonSerializer.Serialize(this, new JsonSerializerOptions { WriteIndented = true });
            // The whole file is replaced on each call.
            File.WriteAllText(settingsPath, json);
        }
    }
}
