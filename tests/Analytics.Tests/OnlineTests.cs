/*
 * Tests the add-in's online mode against a web service started inside this test process on a free
 * loopback port. The static Port field starts that server once, when the class is first used, and
 * then polls until it accepts connections. Each test points the add-in's web-service URL setting
 * at the server, restarts the add-in with a default profile carrying a school code, opens a
 * one-row sheet and clicks Pupil Attainment Data. The tests check the school name and column
 * template that come back, that an unknown code is refused, and that an unreachable server turns
 * the add-in offline.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Analytics_Excel_Add_In;
using Analytics_Excel_Add_In.ExcelAddInWS;
using Analytics_Excel_Add_In.Forms;
using Analytics_Excel_Add_In.Model;
using Xunit;

namespace Analytics.Tests
{
    /// <summary>Online mode against the web service's stand-in (stubs/WebService, schools.xml), run in this process.</summary>
    public class OnlineTests
    {
        /// <summary>
        /// Set once, when the class is first used. StartServer returns once the server accepts
        /// connections or after 100 polls of 50 ms (about five seconds), whichever comes first, so
        /// a server that never starts only shows up later as failed calls.
        /// </summary>
        private static readonly int Port = StartServer();

        /// <summary>
        /// Port 0 makes the OS pick an unused port. The listener is stopped at once, so the number
        /// is free again, with nothing listening on it.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static int StartServer()
        {
            int port = FreePort();
            // Main keeps serving until the process ends, so it runs on a background thread that
            // will not hold the test run open.
            new Thread(() => WebService.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            for (int i = 0; i < 100 && !Listening(port); i++)
                Thread.Sleep(50);
            return port;
        }

        private static bool Listening(int port)
        {
            // A refused connection throws SocketException, which is how "not listening yet" is
            // detected.
            try { new TcpClient("127.0.0.1", port).Close(); return true; }
            catch (SocketException) { return false; }
        }

        /// <summary>Points the add-in's web service setting at url and starts it online with a default profile of that code.</summary>
        private static void Online(string url, string code, AddInSettings settings = null)
        {
            // Overwrites the web service URL in the add-in's settings for this process, so the
            // next service call goes to the given url.
            Analytics_Excel_Add_In.Properties.Settings.Default["Analytics_Excel_Add_In_ExcelAddInWS_ExcelAddinWS"] = url;
            settings = settings ?? new AddInSettings();
            // The name "Old Name" lets the test check later that the profile's school name was
            // replaced with the one the service returned.
            Host.Ui(() => settings.UserProfileList.Add(new UserProfileBO { Sch_Name = "Old Name", SchAddIn_Code = code, IsDefaultProfile = true }));
            Host.Restart(settings);
            // One pupil row is enough for Pupil Attainment Data to have data to send.
            Host.Open("UPN,Name,Subject,Class\nA100200300401,Amelia Hart,Maths,10A/Ma1\n");
        }

        /// <summary>Clicks Pupil Attainment Data; returns the progress window, shown before the call completes.</summary>
        private static frmAccessWebServProgress ClickPupilData()
        {
            // Click and checks run in one UI call, so they see the state before the service call
            // finishes: the button is already disabled and exactly one progress window is visible.
            return Host.Ui(() =>
            {
                Host.Ribbon.btnPrepareStuData.PerformClick();
                Assert.False(Host.Ribbon.btnPrepareStuData.Enabled);
                return Application.OpenForms.OfType<frmAccessWebServProgress>().Single(f => f.Visible);
            });
        }

        [Fact]
        public void OnlineProfileFetchesTheSchoolAndItsTemplateThenOpensStudentData()
        {
            Online("http://127.0.0.1:" + Port + "/ExcelAddinWS.asmx", "HILL-01");
            frmAccessWebServProgress progress = ClickPupilData();
            frmStudentData form = Host.Form<frmStudentData>();
            // The title takes the school name from the service, and lbl_11 shows the template's
            // user-created filter after the fixed columns.
            Assert.Equal("Prepare Student Data for \nHill School", Host.Ui(() => form.Controls.Find("lblTitle", true).Single().Text));
            Assert.Equal("Reading Age:", Host.Ui(() => form.Controls.Find("lbl_11", true).Single().Text));
            Host.Ui(form.Close);
            // The default profile now holds the school name from the service instead of "Old
            // Name".
            Assert.Equal("Hill School", Host.Ui(() => Globals.ThisAddIn.Settings.DefaultUserProfile.Sch_Name));
            // Reads the progress window's private studentDataProfile field by reflection: the
            // template rows it received.
            var rows = (List<StudentDataFilterRowBO>)typeof(frmAccessWebServProgress).GetField("studentDataProfile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(progress);
            // Column numbers 6, 8 and 10 are absent, so the numbers are the template's own and not
            // positions in the list.
            Assert.Equal(new[] { "1 StudentID 20", "2 StudentName 60", "3 Subject 60", "4 Class 30", "5 Gender 40", "7 SEN 40", "9 FSM Ever 6 40", "11 Reading Age 40" },
                rows.Select(r => r.ColumnNumber + " " + r.FilterName + " " + r.MaxLength));
            Assert.Equal("154 UserCreated", rows.Last().FilterID + " " + rows.Last().FilterType);

            // Through the proxy of the settings (the stand-in answers as the proxy; the service's host is never resolved).
            var proxied = new AddInSettings { ProxyIsDefault = false, ProxyURL = "http://127.0.0.1", ProxyPort = Port.ToString() };
            // ProxyIsDefault = false makes the add-in send the request to the proxy URL and port
            // from the settings, which here is the local server.
            Online("http://exceladdin.schooldata.example/ExcelAddinWS.asmx", "BROOK-02", proxied);
            ClickPupilData();
            Host.Ui(Host.Form<frmStudentData>().Close);
            // The second code gives a different school name, so the request reached the server
            // through the proxy.
            Assert.Equal("Brook Academy", Host.Ui(() => Globals.ThisAddIn.Settings.DefaultUserProfile.Sch_Name));
            // Deletes both settings files and starts again with none, so later tests begin from
            // defaults.
            Host.Restart(null);
        }

        [Fact]
        public void UnknownCodeIsRefusedAndAnUnreachableServerTurnsTheAddInOffline()
        {
            Online("http://127.0.0.1:" + Port + "/ExcelAddinWS.asmx", "NO-SUCH-SCHOOL");
            ClickPupilData();
            // Host records each message box as caption, colon, then text.
            Host.WaitFor(() => Host.MessageBoxes.Contains("Excel Add In Error: The school profile you are trying to access is invalid."));
            // The button being enabled again, with the progress window gone, marks the end of the
            // failed call.
            Host.WaitFor(() => Host.Ribbon.btnPrepareStuData.Enabled && !Application.OpenForms.OfType<frmAccessWebServProgress>().Any());
            // A refused code leaves online mode on; only the unreachable server below turns it
            // off.
            Assert.True(Host.Ui(() => Globals.ThisAddIn.Settings.OnlineMode));
            Assert.Empty(Host.Ui(() => Application.OpenForms.OfType<frmStudentData>().ToList()));

            // A fresh FreePort number has nothing listening on it, so the connection fails.
            Online("http://127.0.0.1:" + FreePort() + "/ExcelAddinWS.asmx", "HILL-01");
            ClickPupilData();
            Host.WaitFor(() => Host.MessageBoxes.Any(m => m.StartsWith("Offline Mode Enabled: The add-in cannot reach the OBRIREX Analytics server")));
            Host.WaitFor(() => Host.Ribbon.btnPrepareStuData.Enabled);
            Assert.False(Host.Ui(() => Globals.ThisAddIn.Settings.OnlineMode));
            // Offline, the tab enables the Data group and its button next to the profile group,
            // and no Help group.
            Assert.Equal(new[] { "grpData", "btnPrepareStuData", "grpProfile", "btnProfiles", "btnAbout" }, Host.Tab(enabledOnly: true));
            Host.Restart(null);
        }
    }
}
