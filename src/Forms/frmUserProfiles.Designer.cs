namespace Analytics_Excel_Add_In.Forms
{
    partial class frmUserProfiles
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabProfiles = new System.Windows.Forms.TabPage();
            this.tabOnline = new System.Windows.Forms.TabPage();
            this.tabProxy = new System.Windows.Forms.TabPage();
            this.lblProfiles = new System.Windows.Forms.Label();
            this.lstProfiles = new System.Windows.Forms.ListBox();
            this.btnNewProfile = new System.Windows.Forms.Button();
            this.btnDeleteProfile = new System.Windows.Forms.Button();
            this.lblSchName = new System.Windows.Forms.Label();
            this.txtSchName = new System.Windows.Forms.TextBox();
            this.lblAddInCode = new System.Windows.Forms.Label();
            this.txtAddInCode = new System.Windows.Forms.TextBox();
            this.chkOnlineProfile = new System.Windows.Forms.CheckBox();
            this.chkDefaultProfile = new System.Windows.Forms.CheckBox();
            this.lblFilters = new System.Windows.Forms.Label();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.btnAddFilter = new System.Windows.Forms.Button();
            this.lstFilters = new System.Windows.Forms.ListBox();
            this.btnRemoveFilter = new System.Windows.Forms.Button();
            this.btnSaveProfile = new System.Windows.Forms.Button();
            this.chkOnlineMode = new System.Windows.Forms.CheckBox();
            this.lblOnline = new System.Windows.Forms.Label();
            this.chkProxyIsDefault = new System.Windows.Forms.CheckBox();
            this.lblProxyURL = new System.Windows.Forms.Label();
            this.txtProxyURL = new System.Windows.Forms.TextBox();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyUsername = new System.Windows.Forms.Label();
            this.txtProxyUsername = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabProfiles.SuspendLayout();
            this.tabOnline.SuspendLayout();
            this.tabProxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabProfiles);
            this.tabControl.Controls.Add(this.tabOnline);
            this.tabControl.Controls.Add(this.tabProxy);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(418, 368);
            this.tabControl.TabIndex = 0;
            // 
            // tabProfiles
            // 
            this.tabProfiles.Controls.Add(this.btnSaveProfile);
            this.tabProfiles.Controls.Add(this.btnRemoveFilter);
            this.tabProfiles.Controls.Add(this.lstFilters);
            this.tabProfiles.Controls.Add(this.btnAddFilter);
            this.tabProfiles.Controls.Add(this.txtFilter);
            this.tabProfiles.Controls.Add(this.lblFilters);
            this.tabProfiles.Controls.Add(this.chkDefaultProfile);
            this.tabProfiles.Controls.Add(this.chkOnlineProfile);
            this.tabProfiles.Controls.Add(this.txtAddInCode);
            this.tabProfiles.Controls.Add(this.lblAddInCode);
            this.tabProfiles.Controls.Add(this.txtSchName);
            this.tabProfiles.Controls.Add(this.lblSchName);
            this.tabProfiles.Controls.Add(this.btnDeleteProfile);
            this.tabProfiles.Controls.Add(this.btnNewProfile);
            this.tabProfiles.Controls.Add(this.lstProfiles);
            this.tabProfiles.Controls.Add(this.lblProfiles);
            this.tabProfiles.Location = new System.Drawing.Point(4, 22);
            this.tabProfiles.Name = "tabProfiles";
            this.tabProfiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabProfiles.Size = new System.Drawing.Size(410, 342);
            this.tabProfiles.TabIndex = 0;
            this.tabProfiles.Text = "Profiles";
            this.tabProfiles.UseVisualStyleBackColor = true;
            // 
            // tabOnline
            // 
            this.tabOnline.Controls.Add(this.lblOnline);
            this.tabOnline.Controls.Add(this.chkOnlineMode);
            this.tabOnline.Location = new System.Drawing.Point(4, 22);
            this.tabOnline.Name = "tabOnline";
            this.tabOnline.Padding = new System.Windows.Forms.Padding(3);
            this.tabOnline.Size = new System.Drawing.Size(410, 342);
            this.tabOnline.TabIndex = 1;
            this.tabOnline.Text = "Online";
            this.tabOnline.UseVisualStyleBackColor = true;
            // 
            // tabProxy
            // 
            this.tabProxy.Controls.Add(this.txtProxyPassword);
            this.tabProxy.Controls.Add(this.lblProxyPassword);
            this.tabProxy.Controls.Add(this.txtProxyUsername);
            this.tabProxy.Controls.Add(this.lblProxyUsername);
            this.tabProxy.Controls.Add(this.txtProxyPort);
            this.tabProxy.Controls.Add(this.lblProxyPort);
            this.tabProxy.Controls.Add(this.txtProxyURL);
            this.tabProxy.Controls.Add(this.lblProxyURL);
            this.tabProxy.Controls.Add(this.chkProxyIsDefault);
            this.tabProxy.Location = new System.Drawing.Point(4, 22);
            this.tabProxy.Name = "tabProxy";
            this.tabProxy.Padding = new System.Windows.Forms.Padding(3);
            this.tabProxy.Size = new System.Drawing.Size(410, 342);
            this.tabProxy.TabIndex = 2;
            this.tabProxy.Text = "Proxy";
            this.tabProxy.UseVisualStyleBackColor = true;
            // 
            // lblProfiles
            // 
            this.lblProfiles.AutoSize = true;
            this.lblProfiles.Location = new System.Drawing.Point(8, 8);
            this.lblProfiles.Name = "lblProfiles";
            this.lblProfiles.Size = new System.Drawing.Size(60, 15);
            this.lblProfiles.TabIndex = 0;
            this.lblProfiles.Text = "Profiles:";
            // 
            // lstProfiles
            // 
            this.lstProfiles.DisplayMember = "ProfileDisplayName";
            this.lstProfiles.FormattingEnabled = true;
            this.lstProfiles.IntegralHeight = false;
            this.lstProfiles.Location = new System.Drawing.Point(8, 26);
            this.lstProfiles.Name = "lstProfiles";
            this.lstProfiles.Size = new System.Drawing.Size(280, 92);
            this.lstProfiles.TabIndex = 1;
            this.lstProfiles.SelectedIndexChanged += new System.EventHandler(this.lstProfiles_SelectedIndexChanged);
            // 
            // btnNewProfile
            // 
            this.btnNewProfile.Location = new System.Drawing.Point(296, 26);
            this.btnNewProfile.Name = "btnNewProfile";
            this.btnNewProfile.Size = new System.Drawing.Size(104, 23);
            this.btnNewProfile.TabIndex = 2;
            this.btnNewProfile.Text = "New Profile";
            this.btnNewProfile.Click += new System.EventHandler(this.btnNewProfile_Click);
            // 
            // btnDeleteProfile
            // 
            this.btnDeleteProfile.Location = new System.Drawing.Point(296, 55);
            this.btnDeleteProfile.Name = "btnDeleteProfile";
            this.btnDeleteProfile.Size = new System.Drawing.Size(104, 23);
            this.btnDeleteProfile.TabIndex = 3;
            this.btnDeleteProfile.Text = "Delete Profile";
            this.btnDeleteProfile.Click += new System.EventHandler(this.btnDeleteProfile_Click);
            // 
            // lblSchName
            // 
            this.lblSchName.AutoSize = true;
            this.lblSchName.Location = new System.Drawing.Point(8, 133);
            this.lblSchName.Name = "lblSchName";
            this.lblSchName.Size = new System.Drawing.Size(80, 15);
            this.lblSchName.TabIndex = 4;
            this.lblSchName.Text = "School name:";
            // 
            // txtSchName
            // 
            this.txtSchName.Location = new System.Drawing.Point(110, 130);
            this.txtSchName.Name = "txtSchName";
            this.txtSchName.Size = new System.Drawing.Size(290, 20);
            this.txtSchName.TabIndex = 5;
            // 
            // lblAddInCode
            // 
            this.lblAddInCode.AutoSize = true;
            this.lblAddInCode.Location = new System.Drawing.Point(8, 159);
            this.lblAddInCode.Name = "lblAddInCode";
            this.lblAddInCode.Size = new System.Drawing.Size(76, 15);
            this.lblAddInCode.TabIndex = 6;
            this.lblAddInCode.Text = "Add-in code:";
            // 
            // txtAddInCode
            // 
            this.txtAddInCode.Location = new System.Drawing.Point(110, 156);
            this.txtAddInCode.Name = "txtAddInCode";
            this.txtAddInCode.Size = new System.Drawing.Size(290, 20);
            this.txtAddInCode.TabIndex = 7;
            // 
            // chkOnlineProfile
            // 
            this.chkOnlineProfile.AutoSize = true;
            this.chkOnlineProfile.Location = new System.Drawing.Point(110, 182);
            this.chkOnlineProfile.Name = "chkOnlineProfile";
            this.chkOnlineProfile.Size = new System.Drawing.Size(100, 19);
            this.chkOnlineProfile.TabIndex = 8;
            this.chkOnlineProfile.Text = "Online profile";
            this.chkOnlineProfile.UseVisualStyleBackColor = true;
            // 
            // chkDefaultProfile
            // 
            this.chkDefaultProfile.AutoSize = true;
            this.chkDefaultProfile.Location = new System.Drawing.Point(240, 182);
            this.chkDefaultProfile.Name = "chkDefaultProfile";
            this.chkDefaultProfile.Size = new System.Drawing.Size(110, 19);
            this.chkDefaultProfile.TabIndex = 9;
            this.chkDefaultProfile.Text = "Default profile";
            this.chkDefaultProfile.UseVisualStyleBackColor = true;
            // 
            // lblFilters
            // 
            this.lblFilters.AutoSize = true;
            this.lblFilters.Location = new System.Drawing.Point(8, 211);
            this.lblFilters.Name = "lblFilters";
            this.lblFilters.Size = new System.Drawing.Size(88, 15);
            this.lblFilters.TabIndex = 10;
            this.lblFilters.Text = "Custom filters:";
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(110, 208);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(200, 20);
            this.txtFilter.TabIndex = 11;
            // 
            // btnAddFilter
            // 
            this.btnAddFilter.Location = new System.Drawing.Point(316, 207);
            this.btnAddFilter.Name = "btnAddFilter";
            this.btnAddFilter.Size = new System.Drawing.Size(84, 23);
            this.btnAddFilter.TabIndex = 12;
            this.btnAddFilter.Text = "Add Filter";
            this.btnAddFilter.Click += new System.EventHandler(this.btnAddFilter_Click);
            // 
            // lstFilters
            // 
            this.lstFilters.FormattingEnabled = true;
            this.lstFilters.IntegralHeight = false;
            this.lstFilters.Location = new System.Drawing.Point(110, 234);
            this.lstFilters.Name = "lstFilters";
            this.lstFilters.Size = new System.Drawing.Size(200, 70);
            this.lstFilters.TabIndex = 13;
            // 
            // btnRemoveFilter
            // 
            this.btnRemoveFilter.Location = new System.Drawing.Point(316, 234);
            this.btnRemoveFilter.Name = "btnRemoveFilter";
            this.btnRemoveFilter.Size = new System.Drawing.Size(84, 23);
            this.btnRemoveFilter.TabIndex = 14;
            this.btnRemoveFilter.Text = "Remove";
            this.btnRemoveFilter.Click += new System.EventHandler(this.btnRemoveFilter_Click);
            // 
            // btnSaveProfile
            // 
            this.btnSaveProfile.BackColor = System.Drawing.Color.LimeGreen;
            this.btnSaveProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveProfile.ForeColor = System.Drawing.Color.White;
            this.btnSaveProfile.Location = new System.Drawing.Point(296, 310);
            this.btnSaveProfile.Name = "btnSaveProfile";
            this.btnSaveProfile.Size = new System.Drawing.Size(104, 23);
            this.btnSaveProfile.TabIndex = 15;
            this.btnSaveProfile.Text = "Save Profile";
            this.btnSaveProfile.UseVisualStyleBackColor = false;
            this.btnSaveProfile.Click += new System.EventHandler(this.btnSaveProfile_Click);
            // 
            // chkOnlineMode
            // 
            this.chkOnlineMode.AutoSize = true;
            this.chkOnlineMode.Location = new System.Drawing.Point(8, 8);
            this.chkOnlineMode.Name = "chkOnlineMode";
            this.chkOnlineMode.Size = new System.Drawing.Size(100, 19);
            this.chkOnlineMode.TabIndex = 16;
            this.chkOnlineMode.Text = "Online mode";
            this.chkOnlineMode.UseVisualStyleBackColor = true;
            // 
            // lblOnline
            // 
            this.lblOnline.Location = new System.Drawing.Point(8, 36);
            this.lblOnline.Name = "lblOnline";
            this.lblOnline.Size = new System.Drawing.Size(392, 90);
            this.lblOnline.TabIndex = 17;
            this.lblOnline.Text = "In online mode the add-in downloads the columns of the default profile's school from the OBRIREX Analytics server. In offline mode you set the columns you wish to upload yourself, and the custom filters of the default profile follow the fixed columns.";
            // 
            // chkProxyIsDefault
            // 
            this.chkProxyIsDefault.AutoSize = true;
            this.chkProxyIsDefault.Location = new System.Drawing.Point(8, 8);
            this.chkProxyIsDefault.Name = "chkProxyIsDefault";
            this.chkProxyIsDefault.Size = new System.Drawing.Size(130, 19);
            this.chkProxyIsDefault.TabIndex = 18;
            this.chkProxyIsDefault.Text = "Use the default proxy";
            this.chkProxyIsDefault.UseVisualStyleBackColor = true;
            // 
            // lblProxyURL
            // 
            this.lblProxyURL.AutoSize = true;
            this.lblProxyURL.Location = new System.Drawing.Point(8, 39);
            this.lblProxyURL.Name = "lblProxyURL";
            this.lblProxyURL.Size = new System.Drawing.Size(68, 15);
            this.lblProxyURL.TabIndex = 19;
            this.lblProxyURL.Text = "Proxy URL:";
            // 
            // txtProxyURL
            // 
            this.txtProxyURL.Location = new System.Drawing.Point(110, 36);
            this.txtProxyURL.Name = "txtProxyURL";
            this.txtProxyURL.Size = new System.Drawing.Size(290, 20);
            this.txtProxyURL.TabIndex = 20;
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AutoSize = true;
            this.lblProxyPort.Location = new System.Drawing.Point(8, 65);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(32, 15);
            this.lblProxyPort.TabIndex = 21;
            this.lblProxyPort.Text = "Port:";
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new System.Drawing.Point(110, 62);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(80, 20);
            this.txtProxyPort.TabIndex = 22;
            // 
            // lblProxyUsername
            // 
            this.lblProxyUsername.AutoSize = true;
            this.lblProxyUsername.Location = new System.Drawing.Point(8, 91);
            this.lblProxyUsername.Name = "lblProxyUsername";
            this.lblProxyUsername.Size = new System.Drawing.Size(68, 15);
            this.lblProxyUsername.TabIndex = 23;
            this.lblProxyUsername.Text = "User name:";
            // 
            // txtProxyUsername
            // 
            this.txtProxyUsername.Location = new System.Drawing.Point(110, 88);
            this.txtProxyUsername.Name = "txtProxyUsername";
            this.txtProxyUsername.Size = new System.Drawing.Size(290, 20);
            this.txtProxyUsername.TabIndex = 24;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.AutoSize = true;
            this.lblProxyPassword.Location = new System.Drawing.Point(8, 117);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(64, 15);
            this.lblProxyPassword.TabIndex = 25;
            this.lblProxyPassword.Text = "Password:";
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new System.Drawing.Point(110, 114);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.Size = new System.Drawing.Size(290, 20);
            this.txtProxyPassword.TabIndex = 26;
            this.txtProxyPassword.PasswordChar = '*';
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.LimeGreen;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(232, 386);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(96, 23);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(334, 386);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 23);
            this.btnClose.TabIndex = 28;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmUserProfiles
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(442, 421);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserProfiles";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manage Profiles";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUserProfiles_FormClosed);
            this.tabControl.ResumeLayout(false);
            this.tabProfiles.ResumeLayout(false);
            this.tabProfiles.PerformLayout();
            this.tabOnline.ResumeLayout(false);
            this.tabOnline.PerformLayout();
            this.tabProxy.ResumeLayout(false);
            this.tabProxy.PerformLayout();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.TabControl tabControl;
        internal System.Windows.Forms.TabPage tabProfiles;
        internal System.Windows.Forms.TabPage tabOnline;
        internal System.Windows.Forms.TabPage tabProxy;
        internal System.Windows.Forms.Label lblProfiles;
        internal System.Windows.Forms.ListBox lstProfiles;
        internal System.Windows.Forms.Button btnNewProfile;
        internal System.Windows.Forms.Button btnDeleteProfile;
        internal System.Windows.Forms.Label lblSchName;
        internal System.Windows.Forms.TextBox txtSchName;
        internal System.Windows.Forms.Label lblAddInCode;
        internal System.Windows.Forms.TextBox txtAddInCode;
        internal System.Windows.Forms.CheckBox chkOnlineProfile;
        internal System.Windows.Forms.CheckBox chkDefaultProfile;
        internal System.Windows.Forms.Label lblFilters;
        internal System.Windows.Forms.TextBox txtFilter;
        internal System.Windows.Forms.Button btnAddFilter;
        internal System.Windows.Forms.ListBox lstFilters;
        internal System.Windows.Forms.Button btnRemoveFilter;
        internal System.Windows.Forms.Button btnSaveProfile;
        internal System.Windows.Forms.CheckBox chkOnlineMode;
        internal System.Windows.Forms.Label lblOnline;
        internal System.Windows.Forms.CheckBox chkProxyIsDefault;
        internal System.Windows.Forms.Label lblProxyURL;
        internal System.Windows.Forms.TextBox txtProxyURL;
        internal System.Windows.Forms.Label lblProxyPort;
        internal System.Windows.Forms.TextBox txtProxyPort;
        internal System.Windows.Forms.Label lblProxyUsername;
        internal System.Windows.Forms.TextBox txtProxyUsername;
        internal System.Windows.Forms.Label lblProxyPassword;
        internal System.Windows.Forms.TextBox txtProxyPassword;
        internal System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Button btnClose;
    }
}
