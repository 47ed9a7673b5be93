/*
 * Main form of a server launcher. It keeps an AppSettings object in step with the tagged text
 * boxes and check boxes, saving it on every edit. From those settings it builds an
 * InsurgencyServer.exe command line and starts the process. It also deletes local mod and mod.io
 * cache folders, and reads mod.io user.json files to report whether a login token is present and
 * unexpired. MainWindow_Load fills the controls before handlers are attached and turns on saving
 * only after the isLoading flag is cleared. Results go to Log_TextBox or message boxes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ServerAdminPanel
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// The one settings instance that every handler reads and writes; the command builder reads
        /// only this object, never the controls.
        /// </summary>
        private AppSettings settings;
        /// <summary>
        /// While true, the change handlers neither copy values into settings nor save, so bulk
        /// writes to the controls don't trigger one save per control.
        /// </summary>
        private bool isLoading = false;
        public MainWindow()
        {
            // Controls must exist before their Tag keys can be assigned below.
            InitializeComponent();
            settings = new AppSettings();

            // Each Tag is the key that GetStringValue, GetBoolValue and SetValue switch on; a
            // control without a string Tag is never loaded or saved. This line replaces the empty
            // Tag the designer set.
            Email_TextBox.Tag = "Email";
            AuthCode_TextBox.Tag = "AuthCode";
            ServerName_TextBox.Tag = "ServerName";
            ServerPassword_TextBox.Tag = "Password";
            ServerPort_TextBox.Tag = "ServerPort";
            ServerQueryPort_TextBox.Tag = "ServerQueryPort";
            MapName_TextBox.Tag = "Map";
            ScenarioName_TextBox.Tag = "Scenario";
            Mutator_TextBox.Tag = "Mutator";
            MaxPlayer_TextBox.Tag = "MaxPlayer";
            BotQuota_TextBox.Tag = "BotQuota";
            AddParameter_TextBox.Tag = "AddParameter";
            Mod_CheckBox.Tag = "EnableMod";
            MapCycle_CheckBox.Tag = "EnableMapCycle";
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            // Set before loading so any change event raised during setup (theme, focus, mutator
            // list) is ignored rather than saved.
            isLoading = true;

            settings.Load(); // Загружаем данные из settings.json
            // Runs before AttachHandlers, so filling the boxes from settings fires no save
            // handlers at all.
            LoadControls();
            AttachHandlers();
            // Built after settings load because the labels come from settings.MutatorsList and
            // take their colours from IsDarkTheme.
            BuildMutatorsUI();

            // Remember server auth code            
            AppSettings.InitializeStoredAuthCode(settings.AuthCode);

            // Applied last, after every control, including the mutator labels, exists.
            Theme.ApplyCurrentTheme(this, settings.IsDarkTheme);

            // Установка курсора для Mutator
            Mutator_TextBox.Focus();
            // Puts the caret after the existing text so a typed mutator is appended, not inserted
            // at the start.
            Mutator_TextBox.SelectionStart = Mutator_TextBox.Text.Length;
            Mutator_TextBox.SelectionLength = 0;

            isLoading = false;

            // Runs after isLoading is cleared; it only writes to the log, so it saves nothing.
            CheckUserAuth();
        }

        /// <summary>
        /// Depth-first, yielding each control before its children, so text boxes inside group boxes
        /// and labels inside MutatorList_Panel are all reached.
        /// </summary>
        private IEnumerable<Control> GetAllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in GetAllControls(control))
                    yield return child;
            }
        }

        /// <summary>
        /// Reads each tagged control's value back from settings; unknown keys give "" or false.
        /// </summary>
        private void LoadControls()
        {
            foreach (Control ctrl in GetAllControls(this))
            {
                if (ctrl is TextBox textBox && textBox.Tag is string key)
                    textBox.Text = GetStringValue(key);

                if (ctrl is CheckBox checkBox && checkBox.Tag is string boolKey)
                    checkBox.Checked = GetBoolValue(boolKey);
            }
        }

        /// <summary>
        /// Subscribes every text box and check box, tagged or not; untagged ones are filtered out
        /// in the handlers. Calling this twice would subscribe twice and save twice per edit.
        /// </summary>
        private void AttachHandlers()
        {
            foreach (Control ctrl in GetAllControls(this))
            {
                if (ctrl is TextBox tb)
                    tb.TextChanged += AnyTextBox_TextChanged;

                if (ctrl is CheckBox cb)
                    cb.CheckedChanged += AnyCheckBox_CheckedChanged;
            }
        }

        // ===== Ссылка на изменения в строке поиска и их анализ ======
        private void AnyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke in a tagged box rewrites the whole settings file once loading is
            // finished.
            if (isLoading) return;
            if (sender is TextBox tb && tb.Tag is string key)
            {
                SetValue(key, tb.Text);
                settings.Save(); // сразу пишем в JSON
            }
        }

        // ===== Изменение флажков: если меняем, то считываем значения и пишем в json =====
        private void AnyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the text handler: each toggle is written to settings and saved at once.
            if (isLoading) return;
            if (sender is CheckBox cb && cb.Tag is string key)
            {
                SetValue(key, cb.Checked);
                settings.Save(); // сразу пишем в JSON
            }
        }

        // ===== Временая отгрузка в окно  =====
        private string GetStringValue(string key) => key switch
        {
            "Email" => settings.Email,
            "AuthCode" => settings.AuthCode,
            "ServerName" => settings.ServerName,
            "Password" => settings.Password,
            "ServerPort" => settings.ServerPort,
            "ServerQueryPort" => settings.ServerQueryPort,
            "Map" => settings.Map,
            "Scenario" => settings.Scenario,
            "Mutator" => settings.Mutator,
            "MaxPlayer" => settings.MaxPlayer,
            "BotQuota" => settings.BotQuota,
            "AddParameter" => settings.AddParameter,
            _ => ""
        };

        /// <summary>
        /// Only the two check box keys map to settings; any other key reads as unchecked.
        /// </summary>
        private bool GetBoolValue(string key) => key switch
        {
            "EnableMod" => settings.Mod,
            "EnableMapCycle" => settings.IncludeMapCycle,
            _ => false
        };

        // ===== Анализ каждого введённого символа в поисковой строке и запись в ПАМЯТЬ =====
        private void SetValue(string key, object value)
        {
            // Unknown keys are ignored. Text keys cast the value to string and check box keys cast
            // it to bool, so passing the wrong type for a key throws InvalidCastException.
            switch (key)
            {
                case "Email": settings.Email = (string)value; break;
                case "AuthCode": settings.AuthCode = (string)value; break;
                case "ServerName": settings.ServerName = (string)value; break;
                case "Password": settings.Password = (string)value; break;
                case "ServerPort": settings.ServerPort = (string)value; break;
                case "ServerQueryPort": settings.ServerQueryPort = (string)value; break;
                case "Map": settings.Map = (string)value; break;
                case "Scenario": settings.Scenario = (string)value; break;
                case "Mutator": settings.Mutator = (string)value; break;
                case "MaxPlayer": settings.MaxPlayer = (string)value; break;
                case "BotQuota": settings.BotQuota = (string)value; break;
                case "AddParameter": settings.AddParameter = (string)value; break;
                case "EnableMod": settings.Mod = (bool)value; break;
                case "EnableMapCycle": settings.IncludeMapCycle = (bool)value; break;
            }
        }

        /// <summary>
        /// Hiding the list first means a panel still open in the old colours is never shown after
        /// the switch.
        /// </summary>
        private void Theme_Button_Click(object sender, EventArgs e)
        {
            // Скрыть список мутаторов
            MutatorList_Panel.Visible = false;

            // Flipped first, because both ApplyCurrentTheme and BuildMutatorsUI read the new
            // value.
            settings.IsDarkTheme = !settings.IsDarkTheme;

            Theme.ApplyCurrentTheme(this, settings.IsDarkTheme);
            // Mutator labels get their colours only when created, so they are rebuilt to match the
            // new theme.
            BuildMutatorsUI();
            settings.Save();
        }

        // --- send email request ---
        private async void SendRequest_Button_Click(object sender, EventArgs e)
        {
            // Reads from settings, which already mirror Email_TextBox through the text change
            // handler.
            string email = GetStringValue("Email").Trim();
            if (string.IsNullOrEmpty(email))
            {
                MessageBox.Show("Enter email");
                return;
            }

            // Format is checked only locally; the address itself is checked by the remote service.
            if (!IsValidEmail(email))
            {
                MessageBox.Show("Invalid email format");
                return;
            }

            // Awaited on the UI thread's context, so the log writes after each await in
            // SendEmailRequest run on the UI thread.
            await SendEmailRequest(email);
        }

        private void ClearDataConf_Button_Click(object sender, EventArgs e)
        {
            // Suppresses the change handlers so clearing a dozen boxes doesn't save a dozen times;
            // the values are copied into settings by SetValue directly instead.
            isLoading = true;

            foreach (Control ctrl in GetAllControls(this))
            {
                if (ctrl is TextBox textBox && textBox.Tag is string textKey)
                {
                    // AuthCode is cleared too, but the stored code remembered at load is not, so
                    // the next mod launch sees a custom code unless that stored code was also
                    // empty.
                    textBox.Text = "";
                    SetValue(textKey, "");
                }
                if (ctrl is CheckBox checkBox && checkBox.Tag is string boolKey)
                {
                    checkBox.Checked = false;
                    SetValue(boolKey, false);
                }
            }

            // The two path settings have no controls, so they get fixed defaults here instead of
            // being cleared.
            settings.ModsFolderPath = @"C:\Users\Public\mod.io\254\mods";
            settings.SteamServerPath = @"C:\Program Files (x86)\Steam\steamapps\common\sandstorm_server\InsurgencyServer.exe";

            // One save after all fields are reset.
            settings.Save();
            isLoading = false;

            Log_TextBox.AppendText("Clear data configuration is done!\r\n");
            Log_TextBox.AppendText("All settings reset to default.\r\n");
        }
        private void ClearDataCache_Button_Click(object sender, EventArgs e)
        {
            // Resolves to the current user's %LOCALAPPDATA%\mod.io, the same root
            // IsModIoAuthorized reads.
            string cachePath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "mod.io");

            Log_TextBox.AppendText("Start clearing cache data: %LOCALAPPDATA%\\mod.io\r\n");

            if (!Directory.Exists(cachePath))
            {
                Log_TextBox.AppendText("The folder does not exist!\r\n");
                return;
            }

            try
            {
                // Empties the folder but keeps the folder itself; read-only is cleared on
                // top-level files only, while subfolders are removed with recursive delete.
                DirectoryInfo dir = new DirectoryInfo(cachePath);
                foreach (FileInfo file in dir.GetFiles())
                {
                    file.IsReadOnly = false;
                    file.Delete(); // удаляем все файлы
                }

                foreach (DirectoryInfo subDir in dir.GetDirectories())
                {
                    subDir.Delete(true); // удаляем подпапки
                }

                Log_TextBox.AppendText("mod.io cache has been successfully deleted.\r\n");
            }
            catch (Exception ex)
            {
                // Files deleted before the failure stay deleted, and the return skips the auth
                // check.
                Log_TextBox.AppendText($"Error while deleting data: {ex.Message}\r\n");
                return;
            }
            Log_TextBox.AppendText("Checking mod.io authorization status...\r\n");
            // After a successful clear the user.json files are gone, so this normally logs that
            // the user is not authorized.
            CheckUserAuth();
        }
        private void DeleteAllMods_Button_Click(object sender, EventArgs e)
        {
            // Path comes from settings only; ClearDataConf_Button_Click is the one place in this
            // form that sets it.
            string modsFolder = settings.ModsFolderPath;

            Log_TextBox.AppendText($"Start deleting mods from: {modsFolder}\r\n");

            if (!Directory.Exists(modsFolder))
            {
                Log_TextBox.AppendText("The mods folder does not exist.\r\n");
                return;
            }

            try
            {
                // Same emptying pattern as the cache clear: the mods folder stays, its files and
                // subfolders go.
                DirectoryInfo dir = new DirectoryInfo(modsFolder);

                foreach (FileInfo file in dir.GetFiles())
                {
                    file.IsReadOnly = false;
                    file.Delete();
                }

                foreach (DirectoryInfo subDir in dir.GetDirectories())
                {
                    subDir.Delete(true);
                }


                Log_TextBox.AppendText("All mods have been successfully deleted.\r\n");
            }
            catch (UnauthorizedAccessException)
            {
                // Access errors get their own hint; any other failure falls to the general
                // handler. Either way, earlier deletions are not undone.
                Log_TextBox.AppendText("Access denied. Try running the application as administrator.\r\n");
            }
            catch (Exception ex)
            {
                Log_TextBox.AppendText($"Error while deleting mods: {ex.Message}\r\n");
            }
        }

        private void RunServer_Button_Click(object sender, EventArgs e)
        {            
            // An empty result means Map or Scenario was missing and BuildServerCommand has already
            // logged why; the empty line is still logged before returning.
            string args = BuildServerCommand();
            Log_TextBox.AppendText("Build command line: " + args + Environment.NewLine);

            if (string.IsNullOrEmpty(args)) return;

            // 1. Try to find InsurgencyServer.exe in current or parent directories            
            string exePath = null;
            // Walks from the application folder up to the drive root, so a launcher placed
            // anywhere under the server's folder finds the exe.
            string currentDir = AppDomain.CurrentDomain.BaseDirectory;

            while (!string.IsNullOrEmpty(currentDir))
            {
                string localServerPath = Path.Combine(currentDir, "InsurgencyServer.exe");
                if (File.Exists(localServerPath))
                {
                    exePath = localServerPath;
                    Log_TextBox.AppendText("Starting server from local directory: " + exePath + "\r\n");
                    break;
                }

                // Go one level up
                var parentInfo = Directory.GetParent(currentDir);
                // GetParent returns null at the root, which ends the walk.
                if (parentInfo == null) break;
                currentDir = parentInfo.FullName;
            }

            // 2. Если не нашли локально, то проверяем Steam
            if (exePath == null && !string.IsNullOrEmpty(settings.SteamServerPath) && File.Exists(settings.SteamServerPath))
            {
                // The configured path is used only when no exe was found by walking up, and only
                // if the file exists.
                exePath = settings.SteamServerPath;
                Log_TextBox.AppendText("Starting server from Steam/custom path: " + exePath + "\r\n");
            }

            if (exePath == null)
            {
                Log_TextBox.AppendText("InsurgencyServer.exe not found in local parent directories or Steam folder!\r\n");
                return;
            }

            // 3. Запускаем процесс
            try
            {
                // The working directory is set to the exe's folder so the server starts relative
                // to its own install rather than this app's folder.
                var startInfo = new ProcessStartInfo
                {
                    FileName = exePath,
                    Arguments = args,
                    WorkingDirectory = Path.GetDirectoryName(exePath),
                    UseShellExecute = true
                };

                // Fire and forget: the process is not tracked, so launching again starts a second
                // server.
                Process.Start(startInfo);

                Log_TextBox.AppendText("Server launched successfully!\r\n\r\n");
            }
            catch (Exception ex)
            {
                Log_TextBox.AppendText("Error starting server: " + ex.Message + "\r\n");
            }
        }
        private void CheckUserAuth()
        {
            // The boolean result is discarded; only the message reaches the log.
            IsModIoAuthorized(out string message);
            Log_TextBox.AppendText(message + Environment.NewLine);
        }

        private bool IsModIoAuthorized(out string message)
        {
            try
            {
                string modIoRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "mod.io");

                if (!Directory.Exists(modIoRoot))
                {
                    message = "Mod.io folder not found. User is not authorized!";
                    return false;
                }

                string[] folders = Directory.GetDirectories(modIoRoot);

                // Folders missing the file, the OAuth object, a non-blank token or an expiry are
                // skipped; the first folder that has all of them decides the result.
                foreach (var folder in folders)
                {
                    string userFile = Path.Combine(folder, "ModServer", "user.json");

                    if (!File.Exists(userFile))
                        continue;

                    string json = File.ReadAllText(userFile);
                    using JsonDocument doc = JsonDocument.Parse(json);

                    if (!doc.RootElement.TryGetProperty("OAuth", out JsonElement oauth))
                        continue;

                    if (!oauth.TryGetProperty("token", out JsonElement token) ||
                        string.IsNullOrWhiteSpace(token.GetString()))
                        continue;

                    if (!oauth.TryGetProperty("expiry", out JsonElement expiry))
                        continue;

                    long expirySeconds = expiry.GetInt64();
                    long currentSeconds = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

                    // Strictly less than, so a token expiring this very second still counts as
                    // valid. Example: expiry 1000 and now 2000 gives expired.
                    if (expirySeconds < currentSeconds)
                    {
                        message = "OAuth token is expired. You need to authorize your user!";
                        return false;
                    }

                    message = "User is already authorized in mod.io!";
                    return true;
                }

                message = "User.json not found in ModServer folder. User is not authorized!";
                return false;
            }
            catch (Exception ex)
            {
                // Malformed JSON, a non-string token or a non-numeric expiry throw here and are
                // reported as a validation error returning false.
                message = "Validation error mod.io: " + ex.Message;
                return false;
            }
        }

        private bool IsValidEmail(string email)
        {
            try
            {
                // MailAddress accepts forms such as a display name followed by an address in angle
                // brackets; comparing Address to the input rejects anything that isn't a bare
                // address.
                var addr = new System.Net.Mail.MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }

        private async Task SendEmailRequest(string email)
        {
            try
            {
                // A new client per request, disposed when the request ends.
                using (HttpClient client = new HttpClient())
                {
                    // The base URL is read from settings, so a changed API host needs no code
                    // edit.
                    string url = settings.ModIoApiUrl + "/oauth/emailrequest?api_key=YOUR_MODIO_API_KEY";

                    // The address is sent as a form-encoded body field.
                    var content = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("email", email)
                    });

                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    Log_TextBox.AppendText("Sending an authorization request...\r\n");

                    HttpResponseMessage response = await client.PostAsync(url, content);
                    string responseBody = await response.Content.ReadAsStringAsync();

                    // Status is logged only; success or failure is judged from the JSON body
                    // below.
                    Log_TextBox.AppendText($"Response status: {response.StatusCode}\r\n");

                    // A non-JSON body throws JsonException, which the outer catch shows as a
                    // failed request.
                    using (JsonDocument doc = JsonDocument.Parse(responseBody))
                    {
                        var root = doc.RootElement;
                        if (root.TryGetProperty("error", out var error))
                        {
                            // Prefers error.message; falls back to error.errors.email; if neither
                            // exists, nothing is shown.
                            if (error.TryGetProperty("message", out var message))
                                MessageBox.Show(message.GetString());
                            else if (error.TryGetProperty("errors", out var errors) && errors.TryGetProperty("email", out var emailError))
                                MessageBox.Show(emailError.GetString());
                        }
                        else if (root.TryGetProperty("message", out var msg))
                        {
                            // A body without an error object shows its message, if it has one.
                            MessageBox.Show(msg.GetString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fail request: " + ex.Message);
            }
        }

        /// <summary>
        /// Map and Scenario are required only when no extra parameters are entered; with extra
        /// parameters the command may lack a map.
        /// </summary>
        private string BuildServerCommand()
        {
            // Если пользователь не ввел команду вручную, формируем из ключей
            if (string.IsNullOrEmpty(settings.AddParameter))
            {
                if (string.IsNullOrEmpty(settings.Map) || string.IsNullOrEmpty(settings.Scenario))
                {
                    Log_TextBox.AppendText("Cannot start server: Map or Scenario is missing!\r\n");
                    return "";
                }
            }
            // Формируем команду запуска
            var parts = new List<string>();            
            // Options are chained onto the map with "?". Example: Map MapA, Scenario ScnA,
            // MaxPlayer 16, BotQuota 4 gives MapA?Scenario=ScnA?MaxPlayers=16?bBots=1?BotQuota=4.
            string mapAndQuery = "";


            if (!string.IsNullOrEmpty(settings.Map)) mapAndQuery = settings.Map;
            if (!string.IsNullOrEmpty(settings.Scenario)) mapAndQuery += "?Scenario=" + settings.Scenario;
            if (!string.IsNullOrEmpty(settings.MaxPlayer)) mapAndQuery += "?MaxPlayers=" + settings.MaxPlayer;
            // bBots=1 is added only for a quota that parses to more than zero; a quota of 0 or
            // non-numeric text is still passed as BotQuota without it.
            if (!string.IsNullOrEmpty(settings.BotQuota) && int.TryParse(settings.BotQuota, out int bots) && bots > 0)
                mapAndQuery += "?bBots=1";
            if (!string.IsNullOrEmpty(settings.BotQuota)) mapAndQuery += "?BotQuota=" + settings.BotQuota;
            // The password is inserted as typed, with no escaping.
            if (!string.IsNullOrEmpty(settings.Password)) mapAndQuery += "?Password=" + settings.Password;

            // Моды и Security Code
            if (settings.Mod)
            {
                parts.Add("-Mods");
                // With mods on, the map string is not a separate argument but the value of
                // -ModDownloadTravelTo.
                parts.Add("-ModDownloadTravelTo=" + mapAndQuery);

                // We only pass the custom code if the user explicitly changed it from the stored login code.
                bool isCustomCode = settings.AuthCode != AppSettings.GetStoredAuthCode();
                // The stored code starts as the code loaded at startup, so an unchanged code sends
                // "none".
                string authCodeToSend = isCustomCode ? settings.AuthCode : "none";
                parts.Add("-SecurityCode=" + authCodeToSend);

                // Save the auth code after auth
                if (isCustomCode)
                {
                    // Updating the stored code means the next launch sends "none" again until the
                    // code is edited once more.
                    AppSettings.InitializeStoredAuthCode(settings.AuthCode);
                }
            }
            else
                parts.Add(mapAndQuery);


            // Network & Ports
            if (!string.IsNullOrEmpty(settings.ServerPort)) parts.Add("-Port=" + settings.ServerPort);
            if (!string.IsNullOrEmpty(settings.ServerQueryPort)) parts.Add("-QueryPort=" + settings.ServerQueryPort);            
            if (!string.IsNullOrEmpty(settings.Mutator)) parts.Add("-Mutators=" + settings.Mutator);
            if (settings.IncludeMapCycle) parts.Add("-MapCycle");
            // Double quotes are removed from the name so it can't close the quoted argument early.
            if (!string.IsNullOrEmpty(settings.ServerName)) parts.Add("-hostname=\"" + settings.ServerName.Replace("\"", "") + "\"");

            // Other & Logging
            if (!string.IsNullOrEmpty(settings.AddParameter)) parts.Add(settings.AddParameter);
            // Extra parameters go in as typed, before -log, which always ends the command.
            parts.Add("-log");

            return string.Join(" ", parts);
        }

        // ===== Processing of several mutators and adding them to the existing parameter =======
        private void MutatorList_Button_Click(object sender, EventArgs e)
        {
            // Show/Hide Panel
            MutatorList_Panel.Visible = !MutatorList_Panel.Visible;
        }

        // ===== List of Mutators ======
        private void BuildMutatorsUI()
        {
            // Rebuilt from scratch each time, so calling it again never leaves duplicate labels.
            MutatorList_Panel.Controls.Clear();

            int y = 2;
            // An empty list shows a single hint label with no click handler.
            if (settings.MutatorsList.Count == 0)
            {
                Label lbl = new Label
                {
                    Text = "Edit settings.json",
                    AutoSize = false,
                    Width = MutatorList_Panel.Width - 10,
                    Height = 18,
                    Left = 5,
                    Top = y,
                    TextAlign = ContentAlignment.MiddleLeft,

                    BackColor = settings.IsDarkTheme ? Color.FromArgb(30, 30, 30) : Color.White,
                    ForeColor = settings.IsDarkTheme ? Color.White : Color.Black
                };

                MutatorList_Panel.Controls.Add(lbl);
                return;
            }
            foreach (string mutator in settings.MutatorsList)
            {
                // Blank entries are skipped without advancing y, so no gaps appear.
                if (string.IsNullOrWhiteSpace(mutator)) continue;

                Label lbl = new Label
                {
                    Text = mutator,
                    AutoSize = false,
                    Width = MutatorList_Panel.Width - 30,
                    Height = 18,
                    Left = 5,
                    Top = y,
                    TextAlign = ContentAlignment.MiddleLeft,

                    BackColor = settings.IsDarkTheme ? Color.FromArgb(30, 30, 30) : Color.White,
                    ForeColor = settings.IsDarkTheme ? Color.White : Color.Black
                };

                lbl.Click += MutatorLabel_Click;

                MutatorList_Panel.Controls.Add(lbl);
                // Labels stack at 18 pixels each; past the panel's 107-pixel height, AutoScroll
                // adds a scroll bar.
                y += lbl.Height;
            }

        }
        private void MutatorLabel_Click(object sender, EventArgs e)
        {
            if (sender is Label lbl)
            {
                // The trim only decides whether a comma is needed; the appended text keeps the
                // box's original spacing. Example: empty gives MutA, then MutA gives MutA,MutB.
                string existing = Mutator_TextBox.Text.Trim();

                if (string.IsNullOrEmpty(existing))
                    Mutator_TextBox.Text = lbl.Text;
                else
                    Mutator_TextBox.Text += "," + lbl.Text;

                // вернуть курсор в конец
                Mutator_TextBox.Focus();
                // Setting Text fired TextChanged, so the new mutator list is already saved; the
                // same name can be added twice.
                Mutator_TextBox.SelectionStart = Mutator_TextBox.Text.Length;
                Mutator_TextBox.SelectionLength = 0;
            }
        }
    }
}
