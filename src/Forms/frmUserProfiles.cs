/*
 * Edits the add-in's user profiles, online mode and proxy settings held in
 * Globals.ThisAddIn.Settings, and stores them with Settings.Save. The constructor copies the
 * settings into the controls, then FillProfileList selects the default profile, and the list's
 * SelectedIndexChanged handler passes it to ShowProfile, which loads _profile into the fields.
 * Save Profile writes the fields back into _profile, or into a new profile added to the list, then
 * SaveSettings. SaveSettings also stores the Online and Proxy tabs, so every profile save or
 * delete writes those tabs as well.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Analytics_Excel_Add_In.ExcelAddInWS;
using Analytics_Excel_Add_In.Model;

namespace Analytics_Excel_Add_In.Forms
{
    /// <summary>
    /// Manages the user profiles, online mode and proxy settings, and writes them to settings.jsn.
    /// </summary>
    public partial class frmUserProfiles : Form
    {
        /// <summary>
        /// The pass phrase that AppSettings.Load decrypts the proxy password with.
        /// </summary>
        private const string PassPhrase = "CRYPTION_KEY_PLACEHOLDER";
        /// <summary>
        /// Counts the enum members from CustomFilter1 through CustomFilter10, inclusive. The Add
        /// Filter button is disabled once the list holds that many, so saved filters stay within
        /// that column range.
        /// </summary>
        private const int MaxCustomFilters = StuDataColumns.CustomFilter10 - StuDataColumns.CustomFilter1 + 1;

        /// <summary>
        /// The profile shown in the fields; null while a new profile is entered.
        /// </summary>
        private UserProfileBO _profile;

        public frmUserProfiles()
        {
            InitializeComponent();
            // Typed filter names are limited to the same MaxLength that each saved filter row
            // carries.
            txtFilter.MaxLength = ColumnConstants.MaxLength_Filter;

            AddInSettings settings = Globals.ThisAddIn.Settings;
            chkOnlineMode.Checked = settings.OnlineMode;

            // SaveSettings checks the same flag, so when proxy settings are not allowed, the
            // stored proxy values are left unchanged.
            if (Globals.ThisAddIn.AllowProxySettings)
            {
                chkProxyIsDefault.Checked = settings.ProxyIsDefault;
                txtProxyURL.Text = settings.ProxyURL;
                txtProxyPort.Text = settings.ProxyPort;
                txtProxyUsername.Text = settings.ProxyUsername;
                txtProxyPassword.Text = settings.PlainProxyPassword;
            }
            else
            {
                tabControl.TabPages.Remove(tabProxy);
            }

            // Selecting an item raises SelectedIndexChanged, which sets _profile. With no default
            // profile nothing is selected and _profile stays null, so the fields are cleared
            // explicitly.
            FillProfileList(settings.DefaultUserProfile);
            if (_profile == null)
                ShowProfile(null);
        }

        private void FillProfileList(UserProfileBO selected)
        {
            lstProfiles.Items.Clear();
            // The list holds the profile objects themselves. SelectedItem therefore returns the
            // same instance that Save Profile edits in place.
            lstProfiles.Items.AddRange(Globals.ThisAddIn.Settings.UserProfileList.ToArray());
            lstProfiles.SelectedItem = selected;
        }

        /// <summary>
        /// A null profile means a new profile is being entered: the fields are blank, Delete is
        /// disabled, and Save Profile adds a new entry.
        /// </summary>
        private void ShowProfile(UserProfileBO profile)
        {
            _profile = profile;
            txtSchName.Text = profile == null ? "" : profile.Sch_Name;
            txtAddInCode.Text = profile == null ? "" : profile.SchAddIn_Code;
            chkOnlineProfile.Checked = profile != null && profile.OnlineProfile;
            chkDefaultProfile.Checked = profile != null && profile.IsDefaultProfile;
            lstFilters.Items.Clear();
            if (profile != null)
                lstFilters.Items.AddRange(profile.CustomFilters.Select(f => f.FilterName).ToArray());
            txtFilter.Text = "";
            btnAddFilter.Enabled = lstFilters.Items.Count < MaxCustomFilters;
            btnDeleteProfile.Enabled = profile != null;
        }

        private void lstProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselection also raises this event with no item. Skipping it keeps the fields that
            // are being entered for a new profile.
            if (lstProfiles.SelectedItem != null)
                ShowProfile((UserProfileBO)lstProfiles.SelectedItem);
        }

        private void btnNewProfile_Click(object sender, EventArgs e)
        {
            lstProfiles.ClearSelected();
            ShowProfile(null);
            txtSchName.Focus();
        }

        private void btnAddFilter_Click(object sender, EventArgs e)
        {
            // Blank names are ignored and names are stored trimmed. Duplicate names are accepted.
            if (txtFilter.Text.Trim() == "")
                return;
            lstFilters.Items.Add(txtFilter.Text.Trim());
            txtFilter.Text = "";
            btnAddFilter.Enabled = lstFilters.Items.Count < MaxCustomFilters;
        }

        private void btnRemoveFilter_Click(object sender, EventArgs e)
        {
            if (lstFilters.SelectedIndex < 0)
                return;
            lstFilters.Items.RemoveAt(lstFilters.SelectedIndex);
            // A removal always frees a slot below MaxCustomFilters, so adding can be re-enabled
            // without counting.
            btnAddFilter.Enabled = true;
        }

        private void btnSaveProfile_Click(object sender, EventArgs e)
        {
            if (txtSchName.Text.Trim() == "" || txtAddInCode.Text.Trim() == "")
            {
                MessageBox.Show("Please enter the school name and the add-in code of the profile.", "Profile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A new profile joins the list before its fields are set. It is the same reference, so
            // the list sees the values assigned below.
            UserProfileBO profile = _profile ?? new UserProfileBO();
            if (_profile == null)
                Globals.ThisAddIn.Settings.UserProfileList.Add(profile);

            profile.Sch_Name = txtSchName.Text.Trim();
            profile.SchAddIn_Code = txtAddInCode.Text.Trim();
            profile.OnlineProfile = chkOnlineProfile.Checked;
            // Setting it clears the flag on every other profile.
            profile.IsDefaultProfile = chkDefaultProfile.Checked;

            // Custom filters take the columns from CustomFilter1 on, in the order of the list.
            profile.CustomFilters.Clear();
            for (int i = 0; i < lstFilters.Items.Count; i++)
            {
                // Example: three listed filters take CustomFilter1, CustomFilter1 + 1 and
                // CustomFilter1 + 2, and each FilterID equals its column number.
                int column = (int)StuDataColumns.CustomFilter1 + i;
                profile.CustomFilters.Add(new StudentDataFilterRowBO() { ColumnNumber = column, FilterName = (string)lstFilters.Items[i], FilterID = column, FilterType = FilterType_ID.UserCreated, MaxLength = ColumnConstants.MaxLength_Filter });
            }

            SaveSettings();
            // Reselecting the saved profile reloads it through ShowProfile, so the list text
            // reflects the edited values.
            FillProfileList(profile);
        }

        private void btnDeleteProfile_Click(object sender, EventArgs e)
        {
            // _profile is not null here, because ShowProfile disables Delete while no profile is
            // shown.
            Globals.ThisAddIn.Settings.UserProfileList.Remove(_profile);
            SaveSettings();
            FillProfileList(null);
            ShowProfile(null);
        }

        /// <summary>
        /// Takes the online mode and proxy settings from the form and writes all settings to the
        /// local and roaming settings.jsn.
        /// </summary>
        private void SaveSettings()
        {
            AddInSettings settings = Globals.ThisAddIn.Settings;
            settings.OnlineMode = chkOnlineMode.Checked;

            if (Globals.ThisAddIn.AllowProxySettings)
            {
                settings.ProxyIsDefault = chkProxyIsDefault.Checked;
                settings.ProxyURL = txtProxyURL.Text;
                settings.ProxyPort = txtProxyPort.Text;
                settings.ProxyUsername = txtProxyUsername.Text;
                settings.PlainProxyPassword = txtProxyPassword.Text;
                // Only the encrypted password is stored.
                settings.ProxyPassword = txtProxyPassword.Text == "" ? "" : Encryption.Encrypt(txtProxyPassword.Text, PassPhrase);
            }

            settings.Save();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmUserProfiles_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the form closes, whether through the Close button or the title bar, so
            // the ribbon buttons are always refreshed.
            Globals.Ribbons.OBRIREXRibbon.SetAllRibbonButtons(RibbonLoadingType.FormClosing);
        }
    }
}
