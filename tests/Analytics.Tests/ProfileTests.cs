/*
 * Tests the profiles window: saving a profile with custom filters and proxy settings, the
 * single-default rule, deleting profiles and switching online mode. After each change it checks
 * the ribbon tab and both settings.jsn files. OpenProfiles clicks the ribbon button and waits for
 * the form. CloseProfiles clicks Close and waits until the form is gone, after which the tab shows
 * the change. The first test also reruns the add-in's start on the saved files to check they load
 * back, then uses the profile offline.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analytics_Excel_Add_In;
using Analytics_Excel_Add_In.Forms;
using Analytics_Excel_Add_In.Model;
using Xunit;

namespace Analytics.Tests
{
    public class ProfileTests
    {
        private static frmUserProfiles OpenProfiles()
        {
            Host.Click(Host.Ribbon.btnProfiles);
            return Host.Form<frmUserProfiles>();
        }

        private static void CloseProfiles(frmUserProfiles form)
        {
            Host.Ui(() => form.btnClose.PerformClick());
            Host.WaitFor(() => !Application.OpenForms.OfType<frmUserProfiles>().Any());
        }

        /// <summary>
        /// Named File, which hides System.IO.File inside this class, hence the full name in its
        /// body.
        /// </summary>
        private static string File(string folder) { return System.IO.File.ReadAllText(Path.Combine(folder, "settings.jsn")); }

        [Fact]
        public void AProfileIsSavedToBothFilesAndComesBackAfterARestart()
        {
            Host.Restart(null);
            Assert.Contains("grpHelp", Host.Tab());
            var form = OpenProfiles();

            // Count taken first so Skip picks only the message from this save.
            int boxes = Host.MessageBoxes.Count;
            Host.Ui(() => { form.txtAddInCode.Text = "HILL-01"; form.btnSaveProfile.PerformClick(); });
            // A code without a school name is refused with a message, and no profile is stored.
            Assert.Contains("school name", Host.MessageBoxes.Skip(boxes).Single());
            Assert.Empty(Host.Ui(() => Globals.ThisAddIn.Settings.UserProfileList));

            Host.Ui(() =>
            {
                form.txtSchName.Text = "Hill School";
                form.chkDefaultProfile.Checked = true;
                foreach (string filter in new[] { "House", "Bus Route" })
                {
                    form.txtFilter.Text = filter;
                    form.btnAddFilter.PerformClick();
                }
                // btnSaveProfile stores the profile; btnSave further down stores the proxy tab.
                form.btnSaveProfile.PerformClick();
                form.tabControl.SelectedTab = form.tabProxy;
                form.chkProxyIsDefault.Checked = false;
                form.txtProxyURL.Text = "http://127.0.0.1";
                form.txtProxyPort.Text = "3128";
                form.txtProxyUsername.Text = "staff";
                form.txtProxyPassword.Text = "p4ss word";
                form.btnSave.PerformClick();
            });
            CloseProfiles(form);
            // With a default profile saved, the Data group appears and the Help group goes.
            Assert.Contains("grpData", Host.Tab());
            Assert.DoesNotContain("grpHelp", Host.Tab());

            string local = File(Host.LocalFolder);
            // Both folders hold the same text.
            Assert.Equal(local, File(Host.RoamingFolder));
            Assert.Contains("\"Sch_Name\":\"Hill School\"", local);
            Assert.Contains("\"FilterName\":\"Bus Route\"", local);
            // The password is stored only as Encryption.Encrypt output. The test recomputes it,
            // which relies on Encrypt giving the same output for the same input.
            Assert.Contains("\"ProxyPassword\":\"" + Encryption.Encrypt("p4ss word", "CRYPTION_KEY_PLACEHOLDER") + "\"", local);
            Assert.DoesNotContain("p4ss", local);

            // The add-in's start again, on the saved files.
            Host.Ui(Host.RunStart);
            Host.Ui(() =>
            {
                AddInSettings settings = Globals.ThisAddIn.Settings;
                UserProfileBO profile = settings.DefaultUserProfile;
                Assert.Equal("HILL-01", profile.SchAddIn_Code);
                Assert.Equal("(Default Profile) Hill School", profile.ProfileDisplayName);
                // Custom filters are numbered from 11, after the ten fixed columns, and are
                // user-created with length 40.
                Assert.Equal(new[] { "11 House UserCreated 40", "12 Bus Route UserCreated 40" },
                    profile.CustomFilters.Select(f => f.ColumnNumber + " " + f.FilterName + " " + f.FilterType + " " + f.MaxLength));
                // PlainProxyPassword gives back the password decrypted.
                Assert.Equal("p4ss word", settings.PlainProxyPassword);
                Assert.Equal("http://127.0.0.1:3128 staff", settings.ProxyURL + ":" + settings.ProxyPort + " " + settings.ProxyUsername);
                Assert.False(settings.ProxyIsDefault);
                // Turned offline in memory only, so the next click does not call the service.
                settings.OnlineMode = false;
            });

            // Offline, Pupil Attainment Data lists the custom filters after the fixed ten.
            Host.Open("UPN,Name\nA1,Amelia Hart\n");
            Host.Click(Host.Ribbon.btnPrepareStuData);
            var data = Host.Form<frmStudentData>();
            // lbl_10 is the last fixed column; the two custom filters follow it.
            Assert.Equal(new[] { "Looked After:", "House:", "Bus Route:" }, Host.Ui(() => new[] { 10, 11, 12 }.Select(n => data.Controls.Find("lbl_" + n, true).Single().Text).ToArray()));
            Host.Ui(data.Close);
            Host.Restart(null);
        }

        [Fact]
        public void DefaultProfileRuleDeletingAndOnlineMode()
        {
            // Two profiles, offline, the first one default.
            var start = new AddInSettings { OnlineMode = false };
            Host.Ui(() =>
            {
                start.UserProfileList.Add(new UserProfileBO { Sch_Name = "Hill School", SchAddIn_Code = "HILL-01" });
                start.UserProfileList.Add(new UserProfileBO { Sch_Name = "Vale School", SchAddIn_Code = "VALE-02" });
                start.UserProfileList[0].IsDefaultProfile = true;
            });
            Host.Restart(start);
            var form = OpenProfiles();

            // Marking Vale School default clears Hill School.
            Host.Ui(() =>
            {
                form.lstProfiles.SelectedIndex = 1;
                form.chkDefaultProfile.Checked = true;
                form.btnSaveProfile.PerformClick();
            });
            Assert.Equal(new[] { "Hill School", "(Default Profile) Vale School" },
                Host.Ui(() => form.lstProfiles.Items.Cast<UserProfileBO>().Select(p => p.ProfileDisplayName).ToArray()));
            // The roaming file already shows Hill School as not default, so saving a profile
            // writes the file at once.
            Assert.Contains("\"Sch_Name\":\"Hill School\",\"SchAddIn_Code\":\"HILL-01\",\"IsDefaultProfile\":false", File(Host.RoamingFolder));

            // Without profiles the Data group stays while offline; online mode brings the Help group back.
            Host.Ui(() =>
            {
                // Index 0 is deleted twice because the list moves up after each delete.
                for (int i = 0; i < 2; i++)
                {
                    form.lstProfiles.SelectedIndex = 0;
                    form.btnDeleteProfile.PerformClick();
                }
            });
            Assert.Empty(Host.Ui(() => Globals.ThisAddIn.Settings.UserProfileList));
            CloseProfiles(form);
            // Offline, the Data group stays even with no profiles.
            Assert.Contains("grpData", Host.Tab());

            form = OpenProfiles();
            Host.Ui(() =>
            {
                form.tabControl.SelectedTab = form.tabOnline;
                form.chkOnlineMode.Checked = true;
                form.btnSave.PerformClick();
            });
            CloseProfiles(form);
            Assert.Contains("grpHelp", Host.Tab());
            Assert.DoesNotContain("grpData", Host.Tab());
            // Relies on the serializer writing OnlineMode first, followed by the empty profile
            // list.
            Assert.Contains("{\"OnlineMode\":true,\"UserProfileList\":[]", File(Host.LocalFolder));
            Host.Restart(null);
        }
    }
}
