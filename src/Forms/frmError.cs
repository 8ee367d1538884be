/*
 * Shows an exception to the user in a fixed-size, top-most dialog and lets them either discard it
 * or open an email that carries the error details. One constructor checks the message against
 * known failure texts and, for each one it recognises, shows advice in place of the raw message
 * and hides the send button. The other constructor puts a caller's own text above the message and
 * keeps both buttons. Both button handlers reset the ribbon buttons with FormClosing before
 * closing the form.
 */
using System;
using System.Windows.Forms;

namespace Analytics_Excel_Add_In.Forms
{
    public partial class frmError : Form
    {
        private Exception _err;
        /// <summary>
        /// The error must not be null, because its Message is read straight away.
        /// </summary>
        public frmError(Exception error)
        {
            InitializeComponent();
            _err = error;

            // This check stands apart from the chain below. Neither exact message contains any of
            // the substrings tested there, so each one still reaches the final else and is shown
            // as it is, but with the send button hidden.
            if (_err.Message == "You cannot save this workbook with the same name as another open workbook or add-in. Choose a different name, or close the other workbook or add-in before saving." || _err.Message == "Excel is in Edit Mode. Please click out of the cell to exit Edit Mode.")
            {
                SetSendErrorAndCloseButtons();
            }

            // The substring tests run in order, and the first match wins. A message that contains,
            // say, both the HRESULT text and "Not enough storage" gets only the HRESULT advice.
            // Each matched branch replaces the raw message with advice and hides the send button.
            if (_err.Message.Contains("Exception from HRESULT: 0x800A03EC"))
            {
                txtError.Text = "Exception from HRESULT: You may have several processes running on your computer or multiple spreadsheets open. Try closing Excel and re-opening the file to reformat it." + Environment.NewLine + Environment.NewLine +
                        "Alternatively, it may be an issue with your file such as blank cells or formatting. Check your file to ensure there are no blank cells or formatting / hidden formulas." + Environment.NewLine + Environment.NewLine +
                        "Another cause could be that you have tried to type in a combo box. Please use the arrow on the drop down to select a value instead of typing." + Environment.NewLine + Environment.NewLine +
                        "Try restarting Excel and this should resolve the issue. If you are still experiencing problems feel free to contact us, quoting the error type at the start of this message and providing a copy of the file you are trying to process so we can investigate this further.";

                SetSendErrorAndCloseButtons();
            }
            else if (_err.Message.Contains("System.Runtime.InteropServices.COMException (0x80004005): Cannot access"))
            {
                txtError.Text = "Cannot access file: You may be trying to save over a file with the same name. Please ensure you are giving the formatted file a unique name. Also, ensure you are saving the file in a place on your computer you have permission to access." + Environment.NewLine + Environment.NewLine +
                        "If you still experience issues check you have the latest version of the Add-In available from the Help section of Analytics, under Downloads and try re-installing this." + Environment.NewLine + Environment.NewLine +
                        "If this does not resolve the issue and you're still experiencing the error feel free to contact us, quoting the error type at the start of this message and providing any further details, such as a copy of the file you were trying to format so we can then investigate this further.";

                SetSendErrorAndCloseButtons();
            }
            else if (_err.Message.Contains("Not enough storage is available to complete this operation"))
            {
                txtError.Text = "Not enough storage is available to complete this operation: You may not have enough storage space available on your computer. Ensure that your hard drive has enough space to save the file by asking your IT department to check this for you." + Environment.NewLine + Environment.NewLine +
                                "If you are still experiencing problems feel free to contact us, quoting the error type at the start of this message and providing the version number of the Add-In being used. You can check this in Excel and the OBRIREX tab, then 'About'.";

                SetSendErrorAndCloseButtons();
            }
            else if (_err.Message.Contains("The process cannot access the file"))
            {
                txtError.Text = "The process cannot access the file: You may have two versions of Excel open on your PC or your file has not opened correctly and you have re-opened it again while it is loading. Alternatively, your internet connection may have temporarily cut out." + Environment.NewLine + Environment.NewLine +
                    "Try closing and re-opening Excel. Alternatively, try clicking 'Manage Profiles' to ensure the correct school profile is selected (if you're using Online Mode)." + Environment.NewLine + Environment.NewLine +
                    "If this does not resolve the issue and you're still experiencing the error feel free to contact us, quoting the error type at the start of this message and providing any further details, such as which option you were selecting in the Add-In and a copy of the file you were trying to format so we can then investigate this further.";

                SetSendErrorAndCloseButtons();
            }
            else if (_err.Message.Contains("Could not find a part of the path"))
            {
                txtError.Text = "Could not find a part of the path: There may be a problem locating the Add-In Settings file. It may have been removed, corrupted or there may be permission restrictions on that file location." + Environment.NewLine + Environment.NewLine +
                    "Try closing and re-opening Excel and format your file again. Alternatively, contact your IT department to check it is not a permissions issue which is restricting the Add-In from accessing the settings file. The settings file is located at C:\\Users\\[username]\\AppData, Local or Roaming, OBRIREX, although Windows XP differs." + Environment.NewLine + Environment.NewLine +
                    "If this is not the issue ask your IT department to check the settings file has not been corrupted. This can be done by closing Excel, deleting the settings.jsn file, re-opening Excel and setting this up again.";

                SetSendErrorAndCloseButtons();
            }
            else if (_err.Message.Contains("Exception of type 'System.OutOfMemoryException' was thrown"))
            {
                txtError.Text = "Exception of type 'System.OutOfMemoryException' was thrown: The Add-In may have timed out due to other sheets being open in Excel, or the time it was taking to load. Try closing and re-opening Excel and reformatting your file." + Environment.NewLine + Environment.NewLine +
                    "Hidden cells or formulas may also have caused the error. Check for hidden columns / rows. Also, try copying the data in your file and paste it into another spreadsheet (ensuring you paste as 'values')." + Environment.NewLine + Environment.NewLine +
                    "If you are still experiencing problems feel free to contact us, quoting the error type at the start of this message and providing any further information such as which option you selected in the Add-In (Prepare Student Data, Grades Broadsheet or Grades List) and a copy of your file.";

                SetSendErrorAndCloseButtons();
            }

            else
            {
                // An unrecognised message is shown unchanged, and both buttons stay as the
                // designer set them, so the user can still send it.
                txtError.Text = _err.Message;
            }
        }

        /// <summary>
        /// Hides the send button and relabels the close button from "Discard Error and Close" to
        /// "Close". Because it is public, a caller can also apply this after constructing the form.
        /// </summary>
        public void SetSendErrorAndCloseButtons()
        {
            btnSendError.Visible = false;
            btnClose.Text = "Close";
        }

        /// <summary>
        /// Shows the caller's text, then a blank line, then the exception message. This constructor
        /// skips the known-message matching and leaves the send button visible.
        /// </summary>
        public frmError(Exception error, string customError)
        {
            InitializeComponent();
            _err = error;

            this.txtError.Text = customError;
            this.txtError.Text += Environment.NewLine + Environment.NewLine + _err.Message;
        }

        /// <summary>
        /// Sets the ribbon buttons to the FormClosing state before closing, as the send handler
        /// also does.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Globals.Ribbons.OBRIREXRibbon.SetAllRibbonButtons(RibbonLoadingType.FormClosing);
            Close();
        }

        /// <summary>
        /// Builds a mail message with a fixed subject and one recipient. The body holds profile
        /// details when settings exist, followed by the exception text.
        /// </summary>
        private void btnSendError_Click(object sender, EventArgs e)
        {
            var email = new MapiMailMessage("Excel Add-In Error");

            email.Recipients.Add("errors@addin-support.example");

            email.Body = "An error occured in the Excel Add-In." + Environment.NewLine + Environment.NewLine;

            // Without settings, the Online Mode, School Name and Add In Code lines are left out
            // entirely.
            if (Globals.ThisAddIn.Settings != null)
            {
                var defaultUserProfile = Globals.ThisAddIn.Settings.DefaultUserProfile;
                string schName = null;
                string schAddInCode = null;

                // With settings but no default profile, both values stay null. Concatenation turns
                // them into empty strings, so the lines appear as "School Name: " and "Add In
                // Code: " with nothing after them.
                if (defaultUserProfile != null)
                {
                    schName = Globals.ThisAddIn.Settings.DefaultUserProfile.Sch_Name;
                    schAddInCode = Globals.ThisAddIn.Settings.DefaultUserProfile.SchAddIn_Code;
                }

                email.Body += "Online Mode: " + Globals.ThisAddIn.Settings.OnlineMode + Environment.NewLine;

                email.Body += "School Name: " + schName + Environment.NewLine;
                email.Body += "Add In Code: " + schAddInCode + Environment.NewLine + Environment.NewLine;
            }

            email.Body += _err.ToString()+"<br/><br/>" + _err.StackTrace;

            // The form does not close until the mail dialog returns. Only after that are the
            // ribbon buttons reset and the form closed.
            email.ShowDialog();

            Globals.Ribbons.OBRIREXRibbon.SetAllRibbonButtons(RibbonLoadingType.FormClosing);
            Close();
        }

        private void txtError_Click(object sender, EventArgs e)
        {

        }

    }
}
