/*
 * Handles the clicks on the OBRIREX Analytics Excel ribbon. Each click opens a data-preparation,
 * profile or about form, owned by the add-in's Excel window. Most handlers first call
 * EditModeCheck, which stores a command-bar control in newMenu and throws when Excel is in cell
 * edit mode. They then call SetAllRibbonButtons(FormLoading) to disable the ribbon buttons while a
 * form is open; the RibbonInitialise and FormClosing cases enable them again from the profile
 * count and the online/offline setting. Exceptions inside a handler are caught and shown in an
 * frmError window instead of reaching Excel.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Tools.Ribbon;
using System.Web;
using Microsoft.Office.Core;
using System.Windows.Forms;
using Analytics_Excel_Add_In.Forms;
using Analytics_Excel_Add_In.ExcelAddInWS;

namespace Analytics_Excel_Add_In
{
    public partial class OBRIREXRibbon
    {
        /// <summary>
        /// Form references are kept in fields only so the last opened instance can be reached; each
        /// click assigns a new instance.
        /// </summary>
        private Analytics_Excel_Add_In.Forms.frmAccessWebServProgress frmProg;
        private frmStudentData frmPrepStuData;
        private frmUserProfiles frmUserProfile;
        private frmAbout frmAboutForm;
        private frmBroadsheet frmBroadSheetPrep;
        private frmGradeList frmGradeListPrep;
        private frmNoData frmNoDataToPrep;
        /// <summary>
        /// Set by EditModeCheck, which must run before a handler reads newMenu.Enabled.
        /// </summary>
        private CommandBarControl newMenu;

        /// <summary>
        /// Does nothing; the ribbon's initial layout comes from InitializeComponent.
        /// </summary>
        private void OBRIREXRibbon_Load(object sender, RibbonUIEventArgs e)
        {

        }

        private void btnPrepareStuData_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // Throws when Excel is in edit mode; the catch below turns that message into an
                // frmError window.
                EditModeCheck();

                if (newMenu.Enabled)
                {
                    // Online, the profile comes from the web service, so a progress form is shown
                    // and GetProfileInfo is called after the buttons are disabled.
                    if (Globals.ThisAddIn.Settings.OnlineMode && Globals.ThisAddIn.CanPrepData())
                    {
                        frmProg = new frmAccessWebServProgress();
                        frmProg.Show(Globals.ThisAddIn.ThisWindow);
                        SetAllRibbonButtons(RibbonLoadingType.FormLoading);
                        frmProg.GetProfileInfo();
                    }
                    else if (!Globals.ThisAddIn.Settings.OnlineMode && Globals.ThisAddIn.CanPrepData())
                    {
                        // Offline, a fixed profile is built in code: columns 1 to 4 are hidden
                        // student fields and columns 5 to 10 are default filters, so the default
                        // user profile's custom filters must follow from column 11 on.
                        List<StudentDataFilterRowBO> inputProfile = new List<StudentDataFilterRowBO>();
                        
                        // Add Student Data Hiddens
                        inputProfile.Add(new StudentDataFilterRowBO() { ColumnNumber = 1, FilterName = "StudentID", FilterID = 1, FilterType = FilterType_ID.OBRIREXHidden, MaxLength = ColumnConstants.MaxLength_StudentID });
                        inputProfile.Add(new StudentDataFilterRowBO() { ColumnNumber = 2, FilterName = "StudentName", FilterID = 2, FilterType = FilterType_ID.OBRIREXHidden, MaxLength = ColumnConstants.MaxLength_StudentName });
                        inputProfile.Add(new StudentDataFilterRowBO() { ColumnNumber = 3, FilterName = "Subject", FilterID = 3, FilterType = FilterType_ID.OBRIREXHidden, MaxLength = ColumnConstants.MaxLength_SetOfClasses });
                        inputProfile.Add(new StudentDataFilterRowBO() { ColumnNumber = 4, FilterName = "Class", FilterID = 4, FilterType = FilterType_ID.OBRIREXHidden, MaxLength = ColumnConstants.MaxLength_TeachingGroup });
                        
                        // Add Student Data Defaults
                        inputProfile.Add(new StudentDataFilterRowBO() { ColumnNumber = 5, FilterName = "Gender", FilterID = 5, FilterType = FilterType_ID.OBRIREXDefault, MaxLength = ColumnConstants.MaxLength_Filter });
                        inputProfile.Add(new StudentDataFilterRowBO() { ColumnNumber = 6, FilterName = "Ethnic Code", FilterID = 6, FilterType = FilterType_ID.OBRIREXDefault, MaxLength = ColumnConstants.MaxLength_Filter });
                        inputProfile.Add(new StudentDataFilterRowBO() { ColumnNumber = 7, FilterName = "SEN", FilterID = 7, FilterType = FilterType_ID.OBRIREXDefault, MaxLength = ColumnConstants.MaxLength_Filter });
                        inputProfile.Add(new StudentDataFilterRowBO() { ColumnNumber = 8, FilterName = "Gifted Talented", FilterID = 8, FilterType = FilterType_ID.OBRIREXDefault, MaxLength = ColumnConstants.MaxLength_Filter });
                        inputProfile.Add(new StudentDataFilterRowBO() { ColumnNumber = 9, FilterName = "FSM Ever 6", FilterID = 9, FilterType = FilterType_ID.OBRIREXDefault, MaxLength = ColumnConstants.MaxLength_Filter });
                        inputProfile.Add(new StudentDataFilterRowBO() { ColumnNumber = 10, FilterName = "Looked After", FilterID = 10, FilterType = FilterType_ID.OBRIREXDefault, MaxLength = ColumnConstants.MaxLength_Filter });

                        // Add Custom Filters
                        inputProfile.AddRange(Globals.ThisAddIn.Settings.DefaultUserProfile.CustomFilters);

                        // The finished list (10 fixed rows plus any custom filters) decides the
                        // columns of the student data form.
                        openStuDataForm(inputProfile);
                    }
                    else
                    {
                        // Shown when CanPrepData is false, in either mode.
                        frmNoDataToPrep = new frmNoData();
                        frmNoDataToPrep.Show(Globals.ThisAddIn.ThisWindow);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in this handler, including the edit-mode exception, ends here.
                frmError errorForm = new frmError(ex);
                errorForm.Show(Globals.ThisAddIn.ThisWindow);
            }
        }

        /// <summary>
        /// Builds the student data form from the given filter rows and shows it owned by the Excel
        /// window.
        /// </summary>
        internal void openStuDataForm(List<StudentDataFilterRowBO> studentDataProfile)
        {
            try
            {
                frmPrepStuData = new frmStudentData(studentDataProfile);
                
                // If the form is already disposed after construction, nothing is shown and the
                // ribbon buttons are left as they were.
                if (!frmPrepStuData.IsDisposed)
                {
                    // Buttons are disabled before Show so they cannot be clicked while the form
                    // opens.
                    SetAllRibbonButtons(RibbonLoadingType.FormLoading);
                    frmPrepStuData.Show(Globals.ThisAddIn.ThisWindow);
                }
            }
            catch (Exception ex)
            {
                frmError errorForm = new frmError(ex);
                errorForm.Show(Globals.ThisAddIn.ThisWindow);
            }
        }

        /// <summary>
        /// Opens the profile editor as a modal dialog, with no edit-mode or CanPrepData check.
        /// </summary>
        private void btnProfiles_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // The buttons are disabled before ShowDialog blocks; this method does not enable
                // them again itself.
                SetAllRibbonButtons(RibbonLoadingType.FormLoading);
                frmUserProfile = new frmUserProfiles();
                frmUserProfile.ShowDialog();
            }
            catch (Exception ex)
            {
                frmError errorForm = new frmError(ex);
                errorForm.Show(Globals.ThisAddIn.ThisWindow);
            }
        }

        /// <summary>
        /// Opens the about form without a modal loop, after disabling the ribbon buttons.
        /// </summary>
        private void btnAbout_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                SetAllRibbonButtons(RibbonLoadingType.FormLoading);
                frmAboutForm = new frmAbout();
                frmAboutForm.Show(Globals.ThisAddIn.ThisWindow);
            }
            catch (Exception ex)
            {
                frmError errorForm = new frmError(ex);
                errorForm.Show(Globals.ThisAddIn.ThisWindow);
            }
        }

        /// <summary>
        /// Sets button state and group visibility for a stage of the ribbon's life.
        /// </summary>
        internal void SetAllRibbonButtons(RibbonLoadingType loadType)
        {
            switch (loadType)
            {
                // RibbonInitialise and FormClosing run the same steps, so a closed form returns
                // the ribbon to its start-up state.
                case RibbonLoadingType.RibbonInitialise:
                    // Data buttons are usable when at least one user profile exists or the add-in
                    // is offline; offline mode needs no profile.
                    if (Globals.ThisAddIn.Settings.UserProfileList.Count > 0 || !Globals.ThisAddIn.Settings.OnlineMode)
                    {
                        btnPrepareStuData.Enabled = true;
                        btnGradeList.Enabled = true;
                        btnBroadSheetPrep.Enabled = true;
                    }
                    else
                    {
                        btnPrepareStuData.Enabled = false;
                        btnGradeList.Enabled = false;
                        btnBroadSheetPrep.Enabled = false;
                    }

                    // Profiles and About stay enabled in every state except FormLoading, so a user
                    // with no profile can still create one.
                    btnProfiles.Enabled = true;
                    btnAbout.Enabled = true;

                    // grpData and grpHelp use one condition and its negation, so exactly one is
                    // visible. Example: online with 0 profiles shows only grpHelp and its
                    // missing-account label.
                    grpData.Visible = (Globals.ThisAddIn.Settings.UserProfileList.Count > 0) || !Globals.ThisAddIn.Settings.OnlineMode;
                    grpHelp.Visible = !((Globals.ThisAddIn.Settings.UserProfileList.Count > 0) || !Globals.ThisAddIn.Settings.OnlineMode);
                    break;
                // While a form is open all five buttons are disabled; group visibility is left
                // unchanged.
                case RibbonLoadingType.FormLoading:
                    btnPrepareStuData.Enabled = false;
                    btnGradeList.Enabled = false;
                    btnBroadSheetPrep.Enabled = false;
                    btnProfiles.Enabled = false;
                    btnAbout.Enabled = false;
                    break;
                case RibbonLoadingType.FormClosing:
                    if (Globals.ThisAddIn.Settings.UserProfileList.Count > 0 || !Globals.ThisAddIn.Settings.OnlineMode)
                    {
                        btnPrepareStuData.Enabled = true;
                        btnGradeList.Enabled = true;
                        btnBroadSheetPrep.Enabled = true;
                    }
                    else
                    {
                        btnPrepareStuData.Enabled = false;
                        btnGradeList.Enabled = false;
                        btnBroadSheetPrep.Enabled = false;
                    }

                    btnProfiles.Enabled = true;
                    btnAbout.Enabled = true;

                    grpData.Visible = (Globals.ThisAddIn.Settings.UserProfileList.Count > 0) || !Globals.ThisAddIn.Settings.OnlineMode;
                    grpHelp.Visible = !((Globals.ThisAddIn.Settings.UserProfileList.Count > 0) || !Globals.ThisAddIn.Settings.OnlineMode);
                    break;
                default:
                    break;
            }

            // The layout is refreshed through the global ribbon instance so the changed Enabled
            // and Visible values take effect.
            Globals.Ribbons.OBRIREXRibbon.PerformLayout();
        }

        /// <summary>
        /// Wired to button1 in the Help group; unlike btnBroadSheetPrep_Click it skips the
        /// edit-mode check.
        /// </summary>
        private void btnBroadSheet_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (Globals.ThisAddIn.CanPrepData())
                {
                    SetAllRibbonButtons(RibbonLoadingType.FormLoading);

                    frmBroadSheetPrep = new frmBroadsheet();
                    
                    frmBroadSheetPrep.Show(Globals.ThisAddIn.ThisWindow);
                }
                else
                {
                    frmNoDataToPrep = new frmNoData();
                    frmNoDataToPrep.Show(Globals.ThisAddIn.ThisWindow);
                }
            }
            catch (Exception ex)
            {
                frmError errorForm = new frmError(ex);
                errorForm.Show(Globals.ThisAddIn.ThisWindow);
            }
        }

        /// <summary>
        /// Opens the broadsheet form with no CanPrepData check, no edit-mode check and no catch, so
        /// exceptions leave this method.
        /// </summary>
        private void sbtnGradeData_Click(object sender, RibbonControlEventArgs e)
        {
            SetAllRibbonButtons(RibbonLoadingType.FormLoading);

            frmBroadSheetPrep = new frmBroadsheet();
            frmBroadSheetPrep.Show(Globals.ThisAddIn.ThisWindow);
        }

        /// <summary>
        /// Same flow as the student data button: edit-mode check, then the broadsheet form or
        /// frmNoData, depending on CanPrepData.
        /// </summary>
        private void btnBroadSheetPrep_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                EditModeCheck();

                if (newMenu.Enabled)
                {
                    if (Globals.ThisAddIn.CanPrepData())
                    {
                        SetAllRibbonButtons(RibbonLoadingType.FormLoading);

                        frmBroadSheetPrep = new frmBroadsheet();
                        
                        frmBroadSheetPrep.Show(Globals.ThisAddIn.ThisWindow);
                    }
                    else
                    {
                        frmNoDataToPrep = new frmNoData();
                        frmNoDataToPrep.Show(Globals.ThisAddIn.ThisWindow);
                    }
                }
            }
            catch (Exception ex)
            {
                frmError errorForm = new frmError(ex);
                errorForm.Show(Globals.ThisAddIn.ThisWindow);
            }
        }

        /// <summary>
        /// Opens the grade list form after the edit-mode and CanPrepData checks.
        /// </summary>
        private void btnGradeList_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                EditModeCheck();

                if (newMenu.Enabled)
                {
                    if (Globals.ThisAddIn.CanPrepData())
                    {
                        SetAllRibbonButtons(RibbonLoadingType.FormLoading);

                        frmGradeListPrep = new frmGradeList();
                        frmGradeListPrep.Show(Globals.ThisAddIn.ThisWindow);
                    }
                    else
                    {
                        frmNoDataToPrep = new frmNoData();
                        frmNoDataToPrep.Show(Globals.ThisAddIn.ThisWindow);
                    }
                }
            }
            catch (Exception ex)
            {
                frmError errorForm = new frmError(ex);
                errorForm.Show(Globals.ThisAddIn.ThisWindow);
            }

            // Clearing the fields drops only the ribbon's references; forms already shown without
            // a modal loop stay open.
            frmGradeListPrep = null;
            frmNoDataToPrep = null;
        }

        /// <summary>
        /// Reads the enabled state of a control on the worksheet menu bar and treats a disabled
        /// control as Excel being in cell edit mode.
        /// </summary>
        public void EditModeCheck()
        {
            // FindControl searches the bar recursively; the result can be null, and in that case
            // no exception is thrown here.
            newMenu = Globals.ThisAddIn.Application.CommandBars["Worksheet Menu Bar"].FindControl(1, 18, Type.Missing, Type.Missing, true);

            // Check Edit Mode
            if (newMenu != null)
                if (!newMenu.Enabled)
                {
                    // The message is the text the user sees in frmError.
                    throw new Exception("Excel is in Edit Mode. Please click out of the cell to exit Edit Mode.");
                }
        }
    }

    // Arbitrary Window Class
    /// <summary>
    /// Provides a wrapper around an arbitrary HWND so it can be
    /// wrapped in an IWin32Window.
    /// </summary>
    public class ArbitraryWindow : IWin32Window
    {
        /// <summary>
        /// The handle is stored as given and not checked.
        /// </summary>
        public ArbitraryWindow(IntPtr handle) { Handle = handle; }
        /// <summary>
        /// Returns the handle to the win32 window being wrapped.
        /// </summary>
        public IntPtr Handle
        {
            get;
            private set;
        }
    }
}
