namespace Fraktexport.UserControls
{
    partial class VismaSettingsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AdminGroup = new System.Windows.Forms.GroupBox();
            TBCompanyName = new System.Windows.Forms.TextBox();
            TBPassword = new System.Windows.Forms.TextBox();
            TBUsername = new System.Windows.Forms.TextBox();
            PasswordLabel = new System.Windows.Forms.Label();
            UserLabel = new System.Windows.Forms.Label();
            TBCompanyPath = new System.Windows.Forms.TextBox();
            bindingsource = new System.Windows.Forms.BindingSource(components);
            CommonFilesLabel = new System.Windows.Forms.Label();
            BrowseCommonFilesBtn = new System.Windows.Forms.Button();
            TBCommonFiles = new System.Windows.Forms.TextBox();
            btnInstallIntegrationMenu = new System.Windows.Forms.Button();
            btnTestConnection = new System.Windows.Forms.Button();
            TBIntegrationPath = new System.Windows.Forms.TextBox();
            AdkPathLabel = new System.Windows.Forms.Label();
            btnSelectAdkDLLPath = new System.Windows.Forms.Button();
            CompanyFolderLabel = new System.Windows.Forms.Label();
            btnSelectVismaPath = new System.Windows.Forms.Button();
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            SqlGroupbox = new System.Windows.Forms.GroupBox();
            tbSQLResult = new System.Windows.Forms.TextBox();
            buttonTESTSQL = new System.Windows.Forms.Button();
            SqlAuthModeLabel = new System.Windows.Forms.Label();
            CBSQLAuthMode = new System.Windows.Forms.ComboBox();
            TBSQLPassword = new System.Windows.Forms.TextBox();
            TBSQLUsername = new System.Windows.Forms.TextBox();
            SqlPasswordLabel = new System.Windows.Forms.Label();
            SqlUserLabel = new System.Windows.Forms.Label();
            AdminGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bindingsource).BeginInit();
            SqlGroupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // AdminGroup
            // 
            AdminGroup.Controls.Add(TBCompanyName);
            AdminGroup.Controls.Add(TBPassword);
            AdminGroup.Controls.Add(TBUsername);
            AdminGroup.Controls.Add(PasswordLabel);
            AdminGroup.Controls.Add(UserLabel);
            AdminGroup.Controls.Add(TBCompanyPath);
            AdminGroup.Controls.Add(CommonFilesLabel);
            AdminGroup.Controls.Add(BrowseCommonFilesBtn);
            AdminGroup.Controls.Add(TBCommonFiles);
            AdminGroup.Controls.Add(btnInstallIntegrationMenu);
            AdminGroup.Controls.Add(btnTestConnection);
            AdminGroup.Controls.Add(TBIntegrationPath);
            AdminGroup.Controls.Add(AdkPathLabel);
            AdminGroup.Controls.Add(btnSelectAdkDLLPath);
            AdminGroup.Controls.Add(CompanyFolderLabel);
            AdminGroup.Controls.Add(btnSelectVismaPath);
            AdminGroup.Location = new System.Drawing.Point(4, 3);
            AdminGroup.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            AdminGroup.Name = "AdminGroup";
            AdminGroup.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            AdminGroup.Size = new System.Drawing.Size(534, 470);
            AdminGroup.TabIndex = 3;
            AdminGroup.TabStop = false;
            AdminGroup.Text = "Visma Administration";
            // 
            // TBCompanyName
            // 
            TBCompanyName.AccessibleDescription = "";
            TBCompanyName.AccessibleName = "Anslutet företag";
            TBCompanyName.Location = new System.Drawing.Point(26, 133);
            TBCompanyName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TBCompanyName.Name = "TBCompanyName";
            TBCompanyName.Size = new System.Drawing.Size(311, 23);
            TBCompanyName.TabIndex = 5;
            // 
            // TBPassword
            // 
            TBPassword.AccessibleDescription = "";
            TBPassword.AccessibleName = "Lösenord";
            TBPassword.Location = new System.Drawing.Point(100, 103);
            TBPassword.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TBPassword.Name = "TBPassword";
            TBPassword.PasswordChar = '*';
            TBPassword.Size = new System.Drawing.Size(236, 23);
            TBPassword.TabIndex = 3;
            // 
            // TBUsername
            // 
            TBUsername.AccessibleDescription = "";
            TBUsername.AccessibleName = "Vismaanvändare";
            TBUsername.Location = new System.Drawing.Point(100, 77);
            TBUsername.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TBUsername.Name = "TBUsername";
            TBUsername.Size = new System.Drawing.Size(236, 23);
            TBUsername.TabIndex = 2;
            // 
            // PasswordLabel
            // 
            PasswordLabel.AutoSize = true;
            PasswordLabel.Location = new System.Drawing.Point(26, 106);
            PasswordLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Size = new System.Drawing.Size(56, 15);
            PasswordLabel.TabIndex = 17;
            PasswordLabel.Text = "Lösenord";
            // 
            // UserLabel
            // 
            UserLabel.AutoSize = true;
            UserLabel.Location = new System.Drawing.Point(26, 81);
            UserLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            UserLabel.Name = "UserLabel";
            UserLabel.Size = new System.Drawing.Size(64, 15);
            UserLabel.TabIndex = 16;
            UserLabel.Text = "Användare";
            // 
            // TBCompanyPath
            // 
            TBCompanyPath.AccessibleDescription = "";
            TBCompanyPath.AccessibleName = "Företagsmapp";
            TBCompanyPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingsource, "CompanyPath", true));
            TBCompanyPath.Location = new System.Drawing.Point(26, 47);
            TBCompanyPath.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TBCompanyPath.Name = "TBCompanyPath";
            TBCompanyPath.Size = new System.Drawing.Size(425, 23);
            TBCompanyPath.TabIndex = 0;
            // 
            // bindingsource
            // 
            bindingsource.DataSource = typeof(DataTypes.FraktExportSettings);
            // 
            // CommonFilesLabel
            // 
            CommonFilesLabel.AutoSize = true;
            CommonFilesLabel.Location = new System.Drawing.Point(26, 223);
            CommonFilesLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            CommonFilesLabel.Name = "CommonFilesLabel";
            CommonFilesLabel.Size = new System.Drawing.Size(280, 15);
            CommonFilesLabel.TabIndex = 11;
            CommonFilesLabel.Text = "Visma Administrations mapp för gemensamma filer";
            // 
            // BrowseCommonFilesBtn
            // 
            BrowseCommonFilesBtn.AccessibleName = "Välj mapp för Gemensamma filer";
            BrowseCommonFilesBtn.BackColor = System.Drawing.SystemColors.Control;
            BrowseCommonFilesBtn.Location = new System.Drawing.Point(344, 271);
            BrowseCommonFilesBtn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            BrowseCommonFilesBtn.Name = "BrowseCommonFilesBtn";
            BrowseCommonFilesBtn.Size = new System.Drawing.Size(107, 48);
            BrowseCommonFilesBtn.TabIndex = 7;
            BrowseCommonFilesBtn.Text = "Bl&äddra";
            BrowseCommonFilesBtn.UseVisualStyleBackColor = false;
            BrowseCommonFilesBtn.Click += BrowseCommonFilesBtn_Click;
            // 
            // TBCommonFiles
            // 
            TBCommonFiles.AccessibleDescription = "";
            TBCommonFiles.AccessibleName = "Mapp för Gemensamma filer";
            TBCommonFiles.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingsource, "CommonFiles", true));
            TBCommonFiles.Location = new System.Drawing.Point(26, 241);
            TBCommonFiles.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TBCommonFiles.Name = "TBCommonFiles";
            TBCommonFiles.Size = new System.Drawing.Size(425, 23);
            TBCommonFiles.TabIndex = 6;
            // 
            // btnInstallIntegrationMenu
            // 
            btnInstallIntegrationMenu.AccessibleName = "Installera i Integrationsmenyn";
            btnInstallIntegrationMenu.Location = new System.Drawing.Point(26, 400);
            btnInstallIntegrationMenu.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnInstallIntegrationMenu.Name = "btnInstallIntegrationMenu";
            btnInstallIntegrationMenu.Size = new System.Drawing.Size(168, 48);
            btnInstallIntegrationMenu.TabIndex = 10;
            btnInstallIntegrationMenu.Text = "Installera integrationsmeny";
            btnInstallIntegrationMenu.UseVisualStyleBackColor = true;
            btnInstallIntegrationMenu.Click += BtnInstallIntegrationMenu_Click;
            // 
            // btnTestConnection
            // 
            btnTestConnection.AccessibleName = "Testa anslutning";
            btnTestConnection.Location = new System.Drawing.Point(344, 133);
            btnTestConnection.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnTestConnection.Name = "btnTestConnection";
            btnTestConnection.Size = new System.Drawing.Size(107, 48);
            btnTestConnection.TabIndex = 4;
            btnTestConnection.Text = "Hämta namn\r\npå företag";
            btnTestConnection.UseVisualStyleBackColor = true;
            btnTestConnection.Click += BtnTestConnection_Click;
            // 
            // TBIntegrationPath
            // 
            TBIntegrationPath.AccessibleName = "Mapp för Visma Integration (om den inte hittas automatiskt)";
            TBIntegrationPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingsource, "AdkPath", true));
            TBIntegrationPath.Location = new System.Drawing.Point(26, 332);
            TBIntegrationPath.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TBIntegrationPath.Name = "TBIntegrationPath";
            TBIntegrationPath.Size = new System.Drawing.Size(425, 23);
            TBIntegrationPath.TabIndex = 8;
            // 
            // AdkPathLabel
            // 
            AdkPathLabel.AutoSize = true;
            AdkPathLabel.Location = new System.Drawing.Point(26, 312);
            AdkPathLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            AdkPathLabel.Name = "AdkPathLabel";
            AdkPathLabel.Size = new System.Drawing.Size(275, 15);
            AdkPathLabel.TabIndex = 7;
            AdkPathLabel.Text = "Visma Integration - Används om Integration strular";
            // 
            // btnSelectAdkDLLPath
            // 
            btnSelectAdkDLLPath.AccessibleName = "Välj mapp för Visma Integration";
            btnSelectAdkDLLPath.BackColor = System.Drawing.SystemColors.Control;
            btnSelectAdkDLLPath.Location = new System.Drawing.Point(344, 360);
            btnSelectAdkDLLPath.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnSelectAdkDLLPath.Name = "btnSelectAdkDLLPath";
            btnSelectAdkDLLPath.Size = new System.Drawing.Size(107, 48);
            btnSelectAdkDLLPath.TabIndex = 9;
            btnSelectAdkDLLPath.Text = "Bläddra";
            btnSelectAdkDLLPath.UseVisualStyleBackColor = false;
            btnSelectAdkDLLPath.Click += BtnSelectAdkDLLPath_Click;
            // 
            // CompanyFolderLabel
            // 
            CompanyFolderLabel.AutoSize = true;
            CompanyFolderLabel.Location = new System.Drawing.Point(26, 29);
            CompanyFolderLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            CompanyFolderLabel.Name = "CompanyFolderLabel";
            CompanyFolderLabel.Size = new System.Drawing.Size(208, 15);
            CompanyFolderLabel.TabIndex = 4;
            CompanyFolderLabel.Text = "Visma Administration - Företagsmapp";
            // 
            // btnSelectVismaPath
            // 
            btnSelectVismaPath.AccessibleName = "Välj företagsmapp";
            btnSelectVismaPath.BackColor = System.Drawing.SystemColors.Control;
            btnSelectVismaPath.Location = new System.Drawing.Point(344, 77);
            btnSelectVismaPath.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnSelectVismaPath.Name = "btnSelectVismaPath";
            btnSelectVismaPath.Size = new System.Drawing.Size(107, 48);
            btnSelectVismaPath.TabIndex = 1;
            btnSelectVismaPath.Text = "Bläddra";
            btnSelectVismaPath.UseVisualStyleBackColor = false;
            btnSelectVismaPath.Click += BtnSelectVismaPath_Click;
            // 
            // SqlGroupbox
            // 
            SqlGroupbox.Controls.Add(tbSQLResult);
            SqlGroupbox.Controls.Add(buttonTESTSQL);
            SqlGroupbox.Controls.Add(SqlAuthModeLabel);
            SqlGroupbox.Controls.Add(CBSQLAuthMode);
            SqlGroupbox.Controls.Add(TBSQLPassword);
            SqlGroupbox.Controls.Add(TBSQLUsername);
            SqlGroupbox.Controls.Add(SqlPasswordLabel);
            SqlGroupbox.Controls.Add(SqlUserLabel);
            SqlGroupbox.Location = new System.Drawing.Point(4, 480);
            SqlGroupbox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SqlGroupbox.Name = "SqlGroupbox";
            SqlGroupbox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SqlGroupbox.Size = new System.Drawing.Size(534, 168);
            SqlGroupbox.TabIndex = 37;
            SqlGroupbox.TabStop = false;
            SqlGroupbox.Text = "SQL";
            // 
            // tbSQLResult
            // 
            tbSQLResult.AccessibleDescription = "";
            tbSQLResult.AccessibleName = "Anslutet företag via Sql";
            tbSQLResult.Location = new System.Drawing.Point(19, 106);
            tbSQLResult.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tbSQLResult.Name = "tbSQLResult";
            tbSQLResult.Size = new System.Drawing.Size(308, 23);
            tbSQLResult.TabIndex = 30;
            // 
            // buttonTESTSQL
            // 
            buttonTESTSQL.AccessibleName = "Testa anslutning via Sql";
            buttonTESTSQL.Location = new System.Drawing.Point(346, 16);
            buttonTESTSQL.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            buttonTESTSQL.Name = "buttonTESTSQL";
            buttonTESTSQL.Size = new System.Drawing.Size(107, 48);
            buttonTESTSQL.TabIndex = 29;
            buttonTESTSQL.Text = "Hämta namn\r\npå företag";
            buttonTESTSQL.UseVisualStyleBackColor = true;
            buttonTESTSQL.Click += buttonTESTSQL_Click;
            // 
            // SqlAuthModeLabel
            // 
            SqlAuthModeLabel.AutoSize = true;
            SqlAuthModeLabel.Location = new System.Drawing.Point(22, 18);
            SqlAuthModeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            SqlAuthModeLabel.Name = "SqlAuthModeLabel";
            SqlAuthModeLabel.Size = new System.Drawing.Size(78, 15);
            SqlAuthModeLabel.TabIndex = 28;
            SqlAuthModeLabel.Text = "Autentisering";
            // 
            // CBSQLAuthMode
            // 
            CBSQLAuthMode.AccessibleName = "Anslutningsläge för Sql";
            CBSQLAuthMode.FormattingEnabled = true;
            CBSQLAuthMode.Location = new System.Drawing.Point(115, 15);
            CBSQLAuthMode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CBSQLAuthMode.Name = "CBSQLAuthMode";
            CBSQLAuthMode.Size = new System.Drawing.Size(212, 23);
            CBSQLAuthMode.TabIndex = 27;
            // 
            // TBSQLPassword
            // 
            TBSQLPassword.AccessibleDescription = "";
            TBSQLPassword.AccessibleName = "Lösenord för Sql";
            TBSQLPassword.Location = new System.Drawing.Point(115, 76);
            TBSQLPassword.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TBSQLPassword.Name = "TBSQLPassword";
            TBSQLPassword.PasswordChar = '*';
            TBSQLPassword.Size = new System.Drawing.Size(212, 23);
            TBSQLPassword.TabIndex = 24;
            // 
            // TBSQLUsername
            // 
            TBSQLUsername.AccessibleDescription = "";
            TBSQLUsername.AccessibleName = "Användare för Sql";
            TBSQLUsername.Location = new System.Drawing.Point(115, 46);
            TBSQLUsername.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TBSQLUsername.Name = "TBSQLUsername";
            TBSQLUsername.Size = new System.Drawing.Size(212, 23);
            TBSQLUsername.TabIndex = 23;
            // 
            // SqlPasswordLabel
            // 
            SqlPasswordLabel.AutoSize = true;
            SqlPasswordLabel.Location = new System.Drawing.Point(31, 80);
            SqlPasswordLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            SqlPasswordLabel.Name = "SqlPasswordLabel";
            SqlPasswordLabel.Size = new System.Drawing.Size(56, 15);
            SqlPasswordLabel.TabIndex = 26;
            SqlPasswordLabel.Text = "Lösenord";
            // 
            // SqlUserLabel
            // 
            SqlUserLabel.AutoSize = true;
            SqlUserLabel.Location = new System.Drawing.Point(22, 50);
            SqlUserLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            SqlUserLabel.Name = "SqlUserLabel";
            SqlUserLabel.Size = new System.Drawing.Size(64, 15);
            SqlUserLabel.TabIndex = 25;
            SqlUserLabel.Text = "Användare";
            // 
            // VismaSettingsControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(SqlGroupbox);
            Controls.Add(AdminGroup);
            Font = new System.Drawing.Font("Segoe UI", 9F);
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "VismaSettingsControl";
            Size = new System.Drawing.Size(562, 669);
            Load += VismaSettingsControl_Load;
            AdminGroup.ResumeLayout(false);
            AdminGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bindingsource).EndInit();
            SqlGroupbox.ResumeLayout(false);
            SqlGroupbox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox AdminGroup;
        private System.Windows.Forms.Label CommonFilesLabel;
        private System.Windows.Forms.Button BrowseCommonFilesBtn;
        private System.Windows.Forms.TextBox TBCommonFiles;
        private System.Windows.Forms.Button btnInstallIntegrationMenu;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.TextBox TBIntegrationPath;
        private System.Windows.Forms.Label AdkPathLabel;
        private System.Windows.Forms.Button btnSelectAdkDLLPath;
        private System.Windows.Forms.Label CompanyFolderLabel;
        private System.Windows.Forms.Button btnSelectVismaPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        public System.Windows.Forms.BindingSource bindingsource;
        private System.Windows.Forms.TextBox TBCompanyPath;
        private System.Windows.Forms.TextBox TBPassword;
        private System.Windows.Forms.TextBox TBUsername;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.Label UserLabel;
        private System.Windows.Forms.TextBox TBCompanyName;
        private System.Windows.Forms.GroupBox SqlGroupbox;
        private System.Windows.Forms.TextBox tbSQLResult;
        private System.Windows.Forms.Button buttonTESTSQL;
        private System.Windows.Forms.Label SqlAuthModeLabel;
        private System.Windows.Forms.ComboBox CBSQLAuthMode;
        private System.Windows.Forms.TextBox TBSQLPassword;
        private System.Windows.Forms.TextBox TBSQLUsername;
        private System.Windows.Forms.Label SqlPasswordLabel;
        private System.Windows.Forms.Label SqlUserLabel;
    }
}
