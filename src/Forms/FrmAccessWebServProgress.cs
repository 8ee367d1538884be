/*
 * Shows a topmost marquee window while a BackgroundWorker fetches the student data template and
 * school name for the default user profile's code from the web service. GetProfileInfo starts the
 * worker. bgWorker_DoWork runs off the UI thread and fills the list and name fields, assigns
 * per-column maximum lengths, or records error state in the flag and message fields.
 * BwRunWorkerCompleted reads those fields once the worker finishes. It shows an offline notice or
 * an error box and resets the ribbon buttons, or opens the student data form, and then closes this
 * window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using Analytics_Excel_Add_In.ExcelAddInWS;

namespace Analytics_Excel_Add_In.Forms
{
    /// <summary>
    /// Displays simple progress spinner whilst downloading the StudentDataFilterRow class instances for the current school from the web service
    /// </summary>
    public partial class frmAccessWebServProgress : Form
    {
        /// <summary>
        /// Set only by bgWorker_DoWork and passed on to the ribbon only when hasError stayed false.
        /// </summary>
        private List<StudentDataFilterRowBO> studentDataProfile;
        private string schoolName;
        private string errorMessage;
        private string errorTitle;
        /// <summary>
        /// True only after a WebException, so the completion handler shows the offline notice
        /// instead of the general error box.
        /// </summary>
        private bool connError;
        private bool hasError;

        private readonly BackgroundWorker _bw = new BackgroundWorker();

        public frmAccessWebServProgress()
        {
            InitializeComponent();
            progressBar.MarqueeAnimationSpeed = 30;
            this.errorMessage = string.Empty;
            this.errorTitle = string.Empty;
            this.hasError = false;
            this.connError = false;

            // With handlers wired here, GetProfileInfo only needs RunWorkerAsync. That call throws
            // InvalidOperationException if the worker is still busy from an earlier call.
            _bw.DoWork += bgWorker_DoWork;
            _bw.RunWorkerCompleted += BwRunWorkerCompleted;
        }

        private void BwRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hiding first removes the topmost progress window before any modal message box or
            // form appears.
            Hide();
            if (this.hasError)
            {
                if (connError)
                {
                    MessageBox.Show(
                        FirstCheckConstants.OfflineMode_Enabled,
                        @"Offline Mode Enabled", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(errorMessage, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Every error path, network or otherwise, resets the ribbon buttons with the
                // FormClosing loading type.
                Globals.Ribbons.OBRIREXRibbon.SetAllRibbonButtons(RibbonLoadingType.FormClosing);
            }
            else
                Globals.Ribbons.OBRIREXRibbon.openStuDataForm(studentDataProfile);

            // Runs in both branches, after the message box is dismissed or after openStuDataForm
            // returns.
            Close();
        }

        internal void GetProfileInfo()
        {
            _bw.RunWorkerAsync();
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A custom proxy is used only when proxy settings are allowed and the default proxy
                // is not chosen; otherwise the client keeps its default proxy and timeout.
                if (Globals.ThisAddIn.AllowProxySettings && !Globals.ThisAddIn.Settings.ProxyIsDefault)
                {
                    ICredentials networkCredentials = new NetworkCredential(Globals.ThisAddIn.Settings.ProxyUsername, Globals.ThisAddIn.Settings.PlainProxyPassword);
                    var proxy = new WebProxy(Globals.ThisAddIn.Settings.ProxyURL + ":" + Globals.ThisAddIn.Settings.ProxyPort, false, null, networkCredentials);
                    using (var accessWS = new ExcelAddInWS.ExcelAddinWS() { Timeout = 5000, Proxy = proxy, Credentials = networkCredentials })
                    {
                        string userProfileCode = Globals.ThisAddIn.Settings.DefaultUserProfile.SchAddIn_Code;
                        studentDataProfile = new List<StudentDataFilterRowBO>(accessWS.GetStuDataTemplate(userProfileCode));
                        schoolName = accessWS.GetSchoolName(userProfileCode);
                    }
                }
                else
                {
                    using (var accessWS = new ExcelAddInWS.ExcelAddinWS())
                    {
                        string userProfileCode = Globals.ThisAddIn.Settings.DefaultUserProfile.SchAddIn_Code;
                        studentDataProfile = new List<StudentDataFilterRowBO>(accessWS.GetStuDataTemplate(userProfileCode));
                        schoolName = accessWS.GetSchoolName(userProfileCode);
                    }
                }
                
                // A null name marks the profile code as invalid. The thrown exception falls into
                // the general catch below, so its message is shown under the general error title.
                if (schoolName == null)
                    throw new Exception("The school profile you are trying to access is invalid.");

                Globals.ThisAddIn.Settings.DefaultUserProfile.Sch_Name = schoolName;

                foreach (var studentDataFilterRowBo in studentDataProfile)
                {
                    // Four columns get their own limits. Any other ColumnNumber, including values
                    // outside the enum, gets the filter limit.
                    switch ((StuDataColumns)studentDataFilterRowBo.ColumnNumber)
                    {
                        case StuDataColumns.StuID:
                            studentDataFilterRowBo.MaxLength = ColumnConstants.MaxLength_StudentID;
                            break;
                        case StuDataColumns.StuName:
                            studentDataFilterRowBo.MaxLength = ColumnConstants.MaxLength_StudentName;
                            break;
                        case StuDataColumns.SetOfClasses:
                            studentDataFilterRowBo.MaxLength = ColumnConstants.MaxLength_SetOfClasses;
                            break;
                        case StuDataColumns.Class:
                            studentDataFilterRowBo.MaxLength = ColumnConstants.MaxLength_TeachingGroup;
                            break;
                        default:
                            studentDataFilterRowBo.MaxLength = ColumnConstants.MaxLength_Filter;
                            break;
                    }
                }
            }
            catch (WebException)
            {
                this.errorMessage = FirstCheckConstants.OfflineMode_Enabled;
                this.errorTitle = "Offline Mode Enabled";
                this.hasError = true;
                this.connError = true;
                Globals.ThisAddIn.Settings.OnlineMode = false;
            }
            catch (Exception ex)
            {
                // Other failures, including the invalid-profile case, leave OnlineMode unchanged.
                this.errorMessage = ex.Message;
                this.errorTitle = ErrMesConstants.GeneralError_ErrorTitle;
                this.hasError = true;
            }
        }
    }
}
