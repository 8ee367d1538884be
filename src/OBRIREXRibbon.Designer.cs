namespace Analytics_Excel_Add_In
{
    partial class OBRIREXRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public OBRIREXRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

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
            this.Tab1 = this.Factory.CreateRibbonTab();
            this.grpData = this.Factory.CreateRibbonGroup();
            this.separator2 = this.Factory.CreateRibbonSeparator();
            this.btnPrepareStuData = this.Factory.CreateRibbonButton();
            this.btnGradeList = this.Factory.CreateRibbonButton();
            this.btnBroadSheetPrep = this.Factory.CreateRibbonButton();
            this.grpProfile = this.Factory.CreateRibbonGroup();
            this.lblNoProfile = this.Factory.CreateRibbonLabel();
            this.lblNoProfile2 = this.Factory.CreateRibbonLabel();
            this.btnProfiles = this.Factory.CreateRibbonButton();
            this.btnAbout = this.Factory.CreateRibbonButton();
            this.grpHelp = this.Factory.CreateRibbonGroup();
            this.label2 = this.Factory.CreateRibbonLabel();
            this.sepAbout = this.Factory.CreateRibbonSeparator();
            this.separator1 = this.Factory.CreateRibbonSeparator();
            this.button1 = this.Factory.CreateRibbonButton();
            this.Tab1.SuspendLayout();
            this.grpData.SuspendLayout();
            this.grpProfile.SuspendLayout();
            this.grpHelp.SuspendLayout();
            // 
            // Tab1
            // 
            this.Tab1.Groups.Add(this.grpData);
            this.Tab1.Groups.Add(this.grpProfile);
            this.Tab1.Groups.Add(this.grpHelp);
            this.Tab1.Label = "OBRIREX Analytics";
            this.Tab1.Name = "Tab1";
            // 
            // grpData
            // 
            this.grpData.Items.Add(this.separator2);
            this.grpData.Items.Add(this.btnPrepareStuData);
            this.grpData.Items.Add(this.btnGradeList);
            this.grpData.Items.Add(this.btnBroadSheetPrep);
            this.grpData.Label = "Data";
            this.grpData.Name = "grpData";
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // btnPrepareStuData
            // 
            this.btnPrepareStuData.Label = "Pupil Attainment Data";
            this.btnPrepareStuData.Name = "btnPrepareStuData";
            this.btnPrepareStuData.OfficeImageId = "PictureInsert";
            this.btnPrepareStuData.ShowImage = true;
            this.btnPrepareStuData.SuperTip = "Prepare Pupil level data in a format that can be stored in the OBRIREX Analytics da" +
    "tabase.  Also contains the pre-requisite data for the other options.";
            this.btnPrepareStuData.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnPrepareStuData_Click);
            // 
            // btnGradeList
            // 
            this.btnGradeList.Label = "Grade List";
            this.btnGradeList.Name = "btnGradeList";
            this.btnGradeList.OfficeImageId = "ScriptExplorerSaveAll";
            this.btnGradeList.ShowImage = true;
            this.btnGradeList.SuperTip = "Maintain the list of Grades used in the OBRIREX Analytics database.";
            this.btnGradeList.Visible = false;
            this.btnGradeList.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGradeList_Click);
            // 
            // btnBroadSheetPrep
            // 
            this.btnBroadSheetPrep.Label = "Broadsheets (Classes and Tutor Groups)";
            this.btnBroadSheetPrep.Name = "btnBroadSheetPrep";
            this.btnBroadSheetPrep.OfficeImageId = "SlideNew";
            this.btnBroadSheetPrep.ShowImage = true;
            this.btnBroadSheetPrep.SuperTip = "Prepare grade data in the broadsheet format for upload to the OBRIREX Analytics dat" +
    "abase. This option provides automatic error validation on class lists.";
            this.btnBroadSheetPrep.Visible = false;
            this.btnBroadSheetPrep.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnBroadSheetPrep_Click);
            // 
            // grpProfile
            // 
            this.grpProfile.Items.Add(this.lblNoProfile);
            this.grpProfile.Items.Add(this.lblNoProfile2);
            this.grpProfile.Items.Add(this.btnProfiles);
            this.grpProfile.Items.Add(this.btnAbout);
            this.grpProfile.Label = "Profile";
            this.grpProfile.Name = "grpProfile";
            // 
            // lblNoProfile
            // 
            this.lblNoProfile.Label = "No user profiles found.";
            this.lblNoProfile.Name = "lblNoProfile";
            this.lblNoProfile.Visible = false;
            // 
            // lblNoProfile2
            // 
            this.lblNoProfile2.Label = "Please create one below.";
            this.lblNoProfile2.Name = "lblNoProfile2";
            this.lblNoProfile2.Visible = false;
            // 
            // btnProfiles
            // 
            this.btnProfiles.Label = "Profiles";
            this.btnProfiles.Name = "btnProfiles";
            this.btnProfiles.OfficeImageId = "OrganizationChartMenu";
            this.btnProfiles.ScreenTip = "Specify Profiles for Student Data Prep";
            this.btnProfiles.ShowImage = true;
            this.btnProfiles.SuperTip = "Create, maintain and/or delete Profiles for Student Data Preparation.\r\n\r\nProfiles" +
    " are used to define which data will be uploaded to the OBRIREX Analytics server.";
            this.btnProfiles.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnProfiles_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Label = "About";
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.OfficeImageId = "InformationRightManagement";
            this.btnAbout.ScreenTip = "OBRIREX Analytics Add-In";
            this.btnAbout.ShowImage = true;
            this.btnAbout.SuperTip = "About OBRIREX Analytics Add-In";
            this.btnAbout.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAbout_Click);
            // 
            // grpHelp
            // 
            this.grpHelp.Items.Add(this.label2);
            this.grpHelp.Items.Add(this.sepAbout);
            this.grpHelp.Items.Add(this.separator1);
            this.grpHelp.Items.Add(this.button1);
            this.grpHelp.Label = "Help";
            this.grpHelp.Name = "grpHelp";
            this.grpHelp.Visible = false;
            // 
            // label2
            // 
            this.label2.Label = "No OBRIREX Analytics account information in profiles";
            this.label2.Name = "label2";
            // 
            // sepAbout
            // 
            this.sepAbout.Name = "sepAbout";
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // button1
            // 
            this.button1.Label = "OBRIREXVerify";
            this.button1.Name = "button1";
            this.button1.OfficeImageId = "ExportToWord";
            this.button1.SuperTip = "Export the Contents of the OBRIREX Analytics Main Panel to MS Word (2007) Document" +
    ".";
            this.button1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnBroadSheet_Click);
            // 
            // OBRIREXRibbon
            // 
            this.Name = "OBRIREXRibbon";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.Tab1);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.OBRIREXRibbon_Load);
            this.Tab1.ResumeLayout(false);
            this.Tab1.PerformLayout();
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.grpProfile.ResumeLayout(false);
            this.grpProfile.PerformLayout();
            this.grpHelp.ResumeLayout(false);
            this.grpHelp.PerformLayout();

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab Tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpData;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnPrepareStuData;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpProfile;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnProfiles;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnAbout;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator sepAbout;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnBroadSheetPrep;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel lblNoProfile;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel lblNoProfile2;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpHelp;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel label2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnGradeList;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator2;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button1;
    }
}
