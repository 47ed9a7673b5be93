using System.Drawing;
using System.Windows.Forms;

namespace ServerAdminPanel
{
    partial class MainWindow : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Button SendRequest_Button;
        private Label Email_label;
        private Label AuthCode_label;
        private GroupBox Auth_GroupBox;
        private TextBox AuthCode_TextBox;
        private TextBox Email_TextBox;
        private GroupBox ServerConfig_groupBox;
        private TextBox ServerQueryPort_TextBox;
        private TextBox ServerPort_TextBox;
        private TextBox ServerPassword_TextBox;
        private TextBox ServerName_TextBox;
        private Label QueryPort_label;
        private Label ServerPort_label;
        private Label Password_label;
        private Label ServerName_label;
        private TextBox BotQuota_TextBox;
        private TextBox MaxPlayer_TextBox;
        private TextBox ScenarioName_TextBox;
        private TextBox MapName_TextBox;
        private Label BotQuota_label;
        private Label MaxPlayer_label;
        private Label ScenarioName_label;
        private Label MapName_label;
        private CheckBox MapCycle_CheckBox;
        private CheckBox Mod_CheckBox;
        private Label AddParameter_label;
        private Label MutatorName_label;
        private TextBox AddParameter_TextBox;
        private TextBox Mutator_TextBox;
        private Button RunServer_Button;
        private Button DeleteAllMods_Button;
        private Button ClearDataCache_Button;
        private Button ClearDataConf_Button;
        private TextBox Log_TextBox;
        private Button Theme_Button;
        private GroupBox Log_groupBox;
        private Label Company_label;
        private Label Version_label;
        private ToolTip SecCode_hint;
        private ToolTip Mutator_hint;
        private Button MutatorList_Button;
        private Panel MutatorList_Panel;

       
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

       
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SendRequest_Button = new Button();
            Email_label = new Label();
            AuthCode_label = new Label();
            Auth_GroupBox = new GroupBox();
            AuthCode_TextBox = new TextBox();
            Email_TextBox = new TextBox();
            Theme_Button = new Button();
            ServerConfig_groupBox = new GroupBox();
            MutatorList_Panel = new Panel();
            MutatorList_Button = new Button();
            DeleteAllMods_Button = new Button();
            ClearDataCache_Button = new Button();
            ClearDataConf_Button = new Button();
            RunServer_Button = new Button();
            AddParameter_TextBox = new TextBox();
            Mutator_TextBox = new TextBox();
            MapCycle_CheckBox = new CheckBox();
            Mod_CheckBox = new CheckBox();
            AddParameter_label = new Label();
            MutatorName_label = new Label();
            BotQuota_label = new Label();
            MaxPlayer_label = new Label();
            ScenarioName_label = new Label();
            MapName_label = new Label();
            BotQuota_TextBox = new TextBox();
            MaxPlayer_TextBox = new TextBox();
            ScenarioName_TextBox = new TextBox();
            MapName_TextBox = new TextBox();
            QueryPort_label = new Label();
            ServerPort_label = new Label();
            Password_label = new Label();
            ServerName_label = new Label();
            ServerQueryPort_TextBox = new TextBox();
            ServerPort_TextBox = new TextBox();
            ServerPassword_TextBox = new TextBox();
            ServerName_TextBox = new TextBox();
            Log_TextBox = new TextBox();
            Log_groupBox = new GroupBox();
            Company_label = new Label();
            Version_label = new Label();
            SecCode_hint = new ToolTip(components);
            Mutator_hint = new ToolTip(components);
            Auth_GroupBox.SuspendLayout();
            ServerConfig_groupBox.SuspendLayout();
            Log_groupBox.SuspendLayout();
            SuspendLayout();
            // 
            // SendRequest_Button
            // 
            SendRequest_Button.BackColor = SystemColors.GradientActiveCaption;
            SendRequest_Button.Location = new Point(17, 57);
            SendRequest_Button.Name = "SendRequest_Button";
            SendRequest_Button.Size = new Size(130, 35);
            SendRequest_Button.TabIndex = 0;
            SendRequest_Button.Text = "Send Auth Request";
            SendRequest_Button.UseVisualStyleBackColor = true;
            SendRequest_Button.Click += SendRequest_Button_Click;
            // 
            // Email_label
            // 
            Email_label.AutoSize = true;
            Email_label.Location = new Point(18, 27);
            Email_label.Name = "Email_label";
            Email_label.Size = new Size(45, 18);
            Email_label.TabIndex = 1;
            Email_label.Text = "Email:";
            // 
            // AuthCode_label
            // 
            AuthCode_label.AutoSize = true;
            AuthCode_label.Location = new Point(406, 27);
            AuthCode_label.Name = "AuthCode_label";
            AuthCode_label.Size = new Size(86, 18);
            AuthCode_label.TabIndex = 2;
            AuthCode_label.Text = "Security code:";
            // 
            // Auth_GroupBox
            // 
            Auth_GroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Auth_GroupBox.Controls.Add(AuthCode_TextBox);
            Auth_GroupBox.Controls.Add(Email_TextBox);
            Auth_GroupBox.Controls.Add(SendRequest_Button);
            Auth_GroupBox.Controls.Add(Email_label);
            Auth_GroupBox.Controls.Add(AuthCode_label);
            Auth_GroupBox.Font = new Font("Sitka Subheading", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Auth_GroupBox.Location = new Point(12, 21);
            Auth_GroupBox.Name = "Auth_GroupBox";
            Auth_GroupBox.Size = new Size(760, 114);
            Auth_GroupBox.TabIndex = 3;
            Auth_GroupBox.TabStop = false;
            Auth_GroupBox.Text = " Mod server authorization: ";
            // 
            // AuthCode_TextBox
            // 
            AuthCode_TextBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            AuthCode_TextBox.ForeColor = SystemColors.WindowFrame;
            AuthCode_TextBox.Location = new Point(491, 26);
            AuthCode_TextBox.MaxLength = 32;
            AuthCode_TextBox.Name = "AuthCode_TextBox";
            AuthCode_TextBox.Size = new Size(115, 21);
            AuthCode_TextBox.TabIndex = 4;
            SecCode_hint.SetToolTip(AuthCode_TextBox, "When the security code is changed, reauthorization will occur");
            // 
            // Email_TextBox
            // 
            Email_TextBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            Email_TextBox.ForeColor = SystemColors.WindowFrame;
            Email_TextBox.Location = new Point(106, 26);
            Email_TextBox.Name = "Email_TextBox";
            Email_TextBox.Size = new Size(250, 21);
            Email_TextBox.TabIndex = 3;
            Email_TextBox.Tag = "";
            // 
            // Theme_Button
            // 
            Theme_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Theme_Button.BackgroundImageLayout = ImageLayout.Zoom;
            Theme_Button.FlatAppearance.BorderColor = Color.Black;
            Theme_Button.Font = new Font("Segoe UI", 6F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Theme_Button.Location = new Point(750, 8);
            Theme_Button.Name = "Theme_Button";
            Theme_Button.Size = new Size(20, 20);
            Theme_Button.TabIndex = 5;
            Theme_Button.Text = "☀";
            Theme_Button.TextImageRelation = TextImageRelation.TextAboveImage;
            Theme_Button.UseVisualStyleBackColor = false;
            Theme_Button.Click += Theme_Button_Click;
            // 
            // ServerConfig_groupBox
            // 
            ServerConfig_groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ServerConfig_groupBox.Controls.Add(MutatorList_Panel);
            ServerConfig_groupBox.Controls.Add(MutatorList_Button);
            ServerConfig_groupBox.Controls.Add(DeleteAllMods_Button);
            ServerConfig_groupBox.Controls.Add(ClearDataCache_Button);
            ServerConfig_groupBox.Controls.Add(ClearDataConf_Button);
            ServerConfig_groupBox.Controls.Add(RunServer_Button);
            ServerConfig_groupBox.Controls.Add(AddParameter_TextBox);
            ServerConfig_groupBox.Controls.Add(Mutator_TextBox);
            ServerConfig_groupBox.Controls.Add(MapCycle_CheckBox);
            ServerConfig_groupBox.Controls.Add(Mod_CheckBox);
            ServerConfig_groupBox.Controls.Add(AddParameter_label);
            ServerConfig_groupBox.Controls.Add(MutatorName_label);
            ServerConfig_groupBox.Controls.Add(BotQuota_label);
            ServerConfig_groupBox.Controls.Add(MaxPlayer_label);
            ServerConfig_groupBox.Controls.Add(ScenarioName_label);
            ServerConfig_groupBox.Controls.Add(MapName_label);
            ServerConfig_groupBox.Controls.Add(BotQuota_TextBox);
            ServerConfig_groupBox.Controls.Add(MaxPlayer_TextBox);
            ServerConfig_groupBox.Controls.Add(ScenarioName_TextBox);
            ServerConfig_groupBox.Controls.Add(MapName_TextBox);
            ServerConfig_groupBox.Controls.Add(QueryPort_label);
            ServerConfig_groupBox.Controls.Add(ServerPort_label);
            ServerConfig_groupBox.Controls.Add(Password_label);
            ServerConfig_groupBox.Controls.Add(ServerName_label);
            ServerConfig_groupBox.Controls.Add(ServerQueryPort_TextBox);
            ServerConfig_groupBox.Controls.Add(ServerPort_TextBox);
            ServerConfig_groupBox.Controls.Add(ServerPassword_TextBox);
            ServerConfig_groupBox.Controls.Add(ServerName_TextBox);
            ServerConfig_groupBox.Font = new Font("Sitka Subheading", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ServerConfig_groupBox.Location = new Point(12, 129);
            ServerConfig_groupBox.Name = "ServerConfig_groupBox";
            ServerConfig_groupBox.Size = new Size(760, 265);
            ServerConfig_groupBox.TabIndex = 4;
            ServerConfig_groupBox.TabStop = false;
            ServerConfig_groupBox.Text = " Server configuration: ";
            // 
            // MutatorList_Panel
            // 
            MutatorList_Panel.AutoScroll = true;
            MutatorList_Panel.BorderStyle = BorderStyle.FixedSingle;
            MutatorList_Panel.Location = new Point(106, 153);
            MutatorList_Panel.Name = "MutatorList_Panel";
            MutatorList_Panel.Size = new Size(250, 107);
            MutatorList_Panel.TabIndex = 29;
            MutatorList_Panel.Visible = false;
            // 
            // MutatorList_Button
            // 
            MutatorList_Button.Font = new Font("Sitka Subheading", 6F, FontStyle.Bold, GraphicsUnit.Point, 0);
            MutatorList_Button.Location = new Point(335, 131);
            MutatorList_Button.Name = "MutatorList_Button";
            MutatorList_Button.Size = new Size(21, 21);
            MutatorList_Button.TabIndex = 28;
            MutatorList_Button.Text = "▼";
            MutatorList_Button.UseVisualStyleBackColor = true;
            MutatorList_Button.Click += MutatorList_Button_Click;
            // 
            // DeleteAllMods_Button
            // 
            DeleteAllMods_Button.Location = new Point(513, 198);
            DeleteAllMods_Button.Name = "DeleteAllMods_Button";
            DeleteAllMods_Button.Size = new Size(115, 45);
            DeleteAllMods_Button.TabIndex = 27;
            DeleteAllMods_Button.Text = "Delete All Mods";
            DeleteAllMods_Button.UseVisualStyleBackColor = true;
            DeleteAllMods_Button.Click += DeleteAllMods_Button_Click;
            // 
            // ClearDataCache_Button
            // 
            ClearDataCache_Button.Location = new Point(395, 198);
            ClearDataCache_Button.Name = "ClearDataCache_Button";
            ClearDataCache_Button.Size = new Size(115, 45);
            ClearDataCache_Button.TabIndex = 26;
            ClearDataCache_Button.Text = "Clear Data Cache";
            ClearDataCache_Button.UseVisualStyleBackColor = true;
            ClearDataCache_Button.Click += ClearDataCache_Button_Click;
            // 
            // ClearDataConf_Button
            // 
            ClearDataConf_Button.Location = new Point(631, 198);
            ClearDataConf_Button.Name = "ClearDataConf_Button";
            ClearDataConf_Button.Size = new Size(115, 45);
            ClearDataConf_Button.TabIndex = 25;
            ClearDataConf_Button.Text = "Clear  All Configuration";
            ClearDataConf_Button.UseVisualStyleBackColor = true;
            ClearDataConf_Button.Click += ClearDataConf_Button_Click;
            // 
            // RunServer_Button
            // 
            RunServer_Button.Location = new Point(17, 203);
            RunServer_Button.Name = "RunServer_Button";
            RunServer_Button.Size = new Size(130, 40);
            RunServer_Button.TabIndex = 24;
            RunServer_Button.Text = "Run Server";
            RunServer_Button.UseVisualStyleBackColor = true;
            RunServer_Button.Click += RunServer_Button_Click;
            // 
            // AddParameter_TextBox
            // 
            AddParameter_TextBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            AddParameter_TextBox.ForeColor = SystemColors.WindowFrame;
            AddParameter_TextBox.Location = new Point(106, 155);
            AddParameter_TextBox.Name = "AddParameter_TextBox";
            AddParameter_TextBox.Size = new Size(250, 21);
            AddParameter_TextBox.TabIndex = 23;
            // 
            // Mutator_TextBox
            // 
            Mutator_TextBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            Mutator_TextBox.ForeColor = SystemColors.WindowFrame;
            Mutator_TextBox.Location = new Point(106, 131);
            Mutator_TextBox.Name = "Mutator_TextBox";
            Mutator_TextBox.Size = new Size(230, 21);
            Mutator_TextBox.TabIndex = 22;
            Mutator_hint.SetToolTip(Mutator_TextBox, "More than one mutator is indicated by a comma");
            // 
            // MapCycle_CheckBox
            // 
            MapCycle_CheckBox.AutoSize = true;
            MapCycle_CheckBox.Location = new Point(413, 156);
            MapCycle_CheckBox.Name = "MapCycle_CheckBox";
            MapCycle_CheckBox.Size = new Size(124, 22);
            MapCycle_CheckBox.TabIndex = 21;
            MapCycle_CheckBox.Text = "Include map cycle";
            MapCycle_CheckBox.UseVisualStyleBackColor = true;
            // 
            // Mod_CheckBox
            // 
            Mod_CheckBox.AutoSize = true;
            Mod_CheckBox.Location = new Point(413, 133);
            Mod_CheckBox.Name = "Mod_CheckBox";
            Mod_CheckBox.Size = new Size(52, 22);
            Mod_CheckBox.TabIndex = 20;
            Mod_CheckBox.Text = "Mod";
            Mod_CheckBox.UseVisualStyleBackColor = true;
            // 
            // AddParameter_label
            // 
            AddParameter_label.AutoSize = true;
            AddParameter_label.Location = new Point(18, 158);
            AddParameter_label.Name = "AddParameter_label";
            AddParameter_label.Size = new Size(89, 18);
            AddParameter_label.TabIndex = 19;
            AddParameter_label.Text = "Other params:";
            // 
            // MutatorName_label
            // 
            MutatorName_label.AutoSize = true;
            MutatorName_label.Location = new Point(18, 132);
            MutatorName_label.Name = "MutatorName_label";
            MutatorName_label.Size = new Size(59, 18);
            MutatorName_label.TabIndex = 18;
            MutatorName_label.Text = "Mutator:";
            // 
            // BotQuota_label
            // 
            BotQuota_label.AutoSize = true;
            BotQuota_label.Location = new Point(406, 108);
            BotQuota_label.Name = "BotQuota_label";
            BotQuota_label.Size = new Size(68, 18);
            BotQuota_label.TabIndex = 15;
            BotQuota_label.Text = "Bot Quota:";
            // 
            // MaxPlayer_label
            // 
            MaxPlayer_label.AutoSize = true;
            MaxPlayer_label.Location = new Point(406, 84);
            MaxPlayer_label.Name = "MaxPlayer_label";
            MaxPlayer_label.Size = new Size(74, 18);
            MaxPlayer_label.TabIndex = 14;
            MaxPlayer_label.Text = "Max Player:";
            // 
            // ScenarioName_label
            // 
            ScenarioName_label.AutoSize = true;
            ScenarioName_label.Location = new Point(17, 110);
            ScenarioName_label.Name = "ScenarioName_label";
            ScenarioName_label.Size = new Size(60, 18);
            ScenarioName_label.TabIndex = 13;
            ScenarioName_label.Text = "Scenario:";
            // 
            // MapName_label
            // 
            MapName_label.AutoSize = true;
            MapName_label.Location = new Point(18, 86);
            MapName_label.Name = "MapName_label";
            MapName_label.Size = new Size(36, 18);
            MapName_label.TabIndex = 12;
            MapName_label.Text = "Map:";
            // 
            // BotQuota_TextBox
            // 
            BotQuota_TextBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            BotQuota_TextBox.ForeColor = SystemColors.WindowFrame;
            BotQuota_TextBox.Location = new Point(493, 107);
            BotQuota_TextBox.Name = "BotQuota_TextBox";
            BotQuota_TextBox.Size = new Size(115, 21);
            BotQuota_TextBox.TabIndex = 11;
            // 
            // MaxPlayer_TextBox
            // 
            MaxPlayer_TextBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            MaxPlayer_TextBox.ForeColor = SystemColors.WindowFrame;
            MaxPlayer_TextBox.Location = new Point(493, 83);
            MaxPlayer_TextBox.Name = "MaxPlayer_TextBox";
            MaxPlayer_TextBox.Size = new Size(115, 21);
            MaxPlayer_TextBox.TabIndex = 10;
            // 
            // ScenarioName_TextBox
            // 
            ScenarioName_TextBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            ScenarioName_TextBox.ForeColor = SystemColors.WindowFrame;
            ScenarioName_TextBox.Location = new Point(106, 107);
            ScenarioName_TextBox.Name = "ScenarioName_TextBox";
            ScenarioName_TextBox.Size = new Size(250, 21);
            ScenarioName_TextBox.TabIndex = 9;
            // 
            // MapName_TextBox
            // 
            MapName_TextBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            MapName_TextBox.ForeColor = SystemColors.WindowFrame;
            MapName_TextBox.Location = new Point(106, 83);
            MapName_TextBox.Name = "MapName_TextBox";
            MapName_TextBox.Size = new Size(250, 21);
            MapName_TextBox.TabIndex = 8;
            // 
            // QueryPort_label
            // 
            QueryPort_label.AutoSize = true;
            QueryPort_label.Location = new Point(406, 47);
            QueryPort_label.Name = "QueryPort_label";
            QueryPort_label.Size = new Size(73, 18);
            QueryPort_label.TabIndex = 7;
            QueryPort_label.Text = "Query Port:";
            // 
            // ServerPort_label
            // 
            ServerPort_label.AutoSize = true;
            ServerPort_label.Location = new Point(406, 23);
            ServerPort_label.Name = "ServerPort_label";
            ServerPort_label.Size = new Size(77, 18);
            ServerPort_label.TabIndex = 6;
            ServerPort_label.Text = "Server Port:";
            // 
            // Password_label
            // 
            Password_label.AutoSize = true;
            Password_label.Location = new Point(18, 49);
            Password_label.Name = "Password_label";
            Password_label.Size = new Size(67, 18);
            Password_label.TabIndex = 5;
            Password_label.Text = "Password:";
            // 
            // ServerName_label
            // 
            ServerName_label.AutoSize = true;
            ServerName_label.Location = new Point(18, 25);
            ServerName_label.Name = "ServerName_label";
            ServerName_label.Size = new Size(84, 18);
            ServerName_label.TabIndex = 4;
            ServerName_label.Text = "Server Name:";
            // 
            // ServerQueryPort_TextBox
            // 
            ServerQueryPort_TextBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            ServerQueryPort_TextBox.ForeColor = SystemColors.WindowFrame;
            ServerQueryPort_TextBox.Location = new Point(493, 46);
            ServerQueryPort_TextBox.Name = "ServerQueryPort_TextBox";
            ServerQueryPort_TextBox.Size = new Size(115, 21);
            ServerQueryPort_TextBox.TabIndex = 3;
            // 
            // ServerPort_TextBox
            // 
            ServerPort_TextBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            ServerPort_TextBox.ForeColor = SystemColors.WindowFrame;
            ServerPort_TextBox.Location = new Point(493, 22);
            ServerPort_TextBox.Name = "ServerPort_TextBox";
            ServerPort_TextBox.Size = new Size(115, 21);
            ServerPort_TextBox.TabIndex = 2;
            // 
            // ServerPassword_TextBox
            // 
            ServerPassword_TextBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold);
            ServerPassword_TextBox.ForeColor = SystemColors.WindowFrame;
            ServerPassword_TextBox.Location = new Point(106, 46);
            ServerPassword_TextBox.Name = "ServerPassword_TextBox";
            ServerPassword_TextBox.Size = new Size(250, 21);
            ServerPassword_TextBox.TabIndex = 1;
            // 
            // ServerName_TextBox
            // 
            ServerName_TextBox.Font = new Font("Times New Roman", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ServerName_TextBox.ForeColor = SystemColors.WindowFrame;
            ServerName_TextBox.Location = new Point(106, 22);
            ServerName_TextBox.Name = "ServerName_TextBox";
            ServerName_TextBox.Size = new Size(250, 21);
            ServerName_TextBox.TabIndex = 0;
            // 
            // Log_TextBox
            // 
            Log_TextBox.Dock = DockStyle.Fill;
            Log_TextBox.Location = new Point(3, 19);
            Log_TextBox.Multiline = true;
            Log_TextBox.Name = "Log_TextBox";
            Log_TextBox.ReadOnly = true;
            Log_TextBox.ScrollBars = ScrollBars.Vertical;
            Log_TextBox.Size = new Size(754, 120);
            Log_TextBox.TabIndex = 5;
            // 
            // Log_groupBox
            // 
            Log_groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Log_groupBox.Controls.Add(Log_TextBox);
            Log_groupBox.Font = new Font("Sitka Subheading", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Log_groupBox.Location = new Point(12, 397);
            Log_groupBox.Name = "Log_groupBox";
            Log_groupBox.Size = new Size(760, 142);
            Log_groupBox.TabIndex = 6;
            Log_groupBox.TabStop = false;
            Log_groupBox.Text = " Log: ";
            // 
            // Company_label
            // 
            Company_label.Anchor = AnchorStyles.Bottom;
            Company_label.AutoSize = true;
            Company_label.Font = new Font("Times New Roman", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Company_label.Location = new Point(321, 541);
            Company_label.Name = "Company_label";
            Company_label.Size = new Size(130, 15);
            Company_label.TabIndex = 7;
            Company_label.Text = "©  2026  LanlaLor";
            // 
            // Version_label
            // 
            Version_label.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Version_label.AutoSize = true;
            Version_label.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Version_label.Location = new Point(731, 538);
            Version_label.Name = "Version_label";
            Version_label.Size = new Size(36, 13);
            Version_label.TabIndex = 8;
            Version_label.Text = "v 1.02";
            // 
            // MainWindow
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 561);
            Controls.Add(Version_label);
            Controls.Add(Company_label);
            Controls.Add(Log_groupBox);
            Controls.Add(Theme_Button);
            Controls.Add(ServerConfig_groupBox);
            Controls.Add(Auth_GroupBox);
            MinimumSize = new Size(800, 600);
            Name = "MainWindow";
            Text = "Server admin panel";
            Load += MainWindow_Load;
            Auth_GroupBox.ResumeLayout(false);
            Auth_GroupBox.PerformLayout();
            ServerConfig_groupBox.ResumeLayout(false);
            ServerConfig_groupBox.PerformLayout();
            Log_groupBox.ResumeLayout(false);
            Log_groupBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
