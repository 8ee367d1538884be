using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analytics_Excel_Add_In;
using Analytics_Excel_Add_In.Forms;
using Xunit;

namespace Analytics.Tests
{
    public class ErrorMailTests
    {
        private const string Pupils = "UPN,Name\nA1,Amelia Hart\n";

        [Fact]
        public void AboutNamesTheAddInAndItsVersionAndClosingHandsBackTheRibbon()
        {
            Host.Restart(null);
            Host.Click(Host.Ribbon.btnAbout);
            var about = Host.Form<frmAbout>();
            string texts = Host.Ui(() => string.Join("\n", about.Controls.Cast<Control>().Select(c => c.Text)));
            Assert.Contains("OBRIREX Analytics Add-In", texts);
            Assert.Contains("Version " + typeof(frmAbout).Assembly.GetName().Version, texts);
            // While the About form is open, its own button is not among the enabled tab items.
            Assert.DoesNotContain("btnAbout", Host.Tab(enabledOnly: true));

            Host.Ui(() => ((Button)about.Controls["btnClose"]).PerformClick());
            Assert.True(Host.Ui(() => about.IsDisposed));
            // After closing, the enabled items whose names start with "btn" are exactly these two,
            // in this order. No workbook has been opened since Restart(null).
            Assert.Equal(new[] { "btnProfiles", "btnAbout" }, Host.Tab(enabledOnly: true).Where(n => n.StartsWith("btn")));
        }

        [Fact]
        public void RecognisedMessagesHideTheSendButton()
        {
            Host.Restart(new AddInSettings { OnlineMode = false });
            Host.Open(Pupils);
            // Puts cell [0, 1] of the active grid into edit mode before the click, so the add-in
            // meets a sheet that is still being edited.
            Host.Ui(() => { var grid = Host.Window.ActiveGrid; grid.CurrentCell = grid[0, 1]; grid.BeginEdit(false); });
            Host.Click(Host.Ribbon.btnPrepareStuData);
            var error = Host.Form<frmError>();
            // A recognised message replaces the exception text, hides the send button, and leaves
            // the close button labelled "Close".
            Assert.Equal(new[] { "Excel is in Edit Mode. Please click out of the cell to exit Edit Mode.", "False", "Close" }, Shown(error));
            // Edit mode is ended before closing, so the later steps do not run against a cell
            // still in edit.
            Host.Ui(() => { Host.Window.ActiveGrid.EndEdit(); ((Button)error.Controls["btnClose"]).PerformClick(); });

            // Matched by substring, the first known phrase in the chain wins.
            error = Host.Ui(() => { var form = new frmError(new Exception("x: Not enough storage is available to complete this operation; Exception from HRESULT: 0x800A03EC")); form.Show(); return form; });
            string[] shown = Shown(error);
            // The text shown is the known phrase's message, not the exception's own text.
            Assert.StartsWith("Exception from HRESULT: You may have", shown[0]);
            Assert.Equal(new[] { "False", "Close" }, shown.Skip(1));
            Host.Ui(() => error.Close());
            Host.Restart(null);
        }

        [Fact]
        public void AnUnknownErrorIsShownAsItIsAndItsSendButtonHandsTheMailToTheMailClient()
        {
            string outbox = Path.Combine(Host.Root, "outbox");
            Directory.CreateDirectory(outbox);
            // Set before Restart, so this run of the add-in starts with the variable in place. The
            // test then expects exactly one .eml file in this folder.
            Environment.SetEnvironmentVariable("MAPI_OUTBOX", outbox);
            Host.Restart(new AddInSettings { OnlineMode = false });
            Host.Open(Pupils);
            Host.Click(Host.Ribbon.btnPrepareStuData);

            // Offline with no default profile: its custom filters are read from null.
            var error = Host.Form<frmError>();
            // An unknown error shows the exception's message unchanged. The send button is
            // visible, and the close button reads "Discard Error and Close".
            Assert.Equal(new[] { "Object reference not set to an instance of an object", "True", "Discard Error and Close" }, Shown(error));
            Host.Ui(() => ((Button)error.Controls["btnSendError"]).PerformClick());

            string mail = File.ReadAllText(Directory.GetFiles(outbox, "*.eml").Single());
            Assert.Contains("To: errors@addin-support.example\r\n", mail);
            Assert.Contains("Subject: Excel Add-In Error\r\n", mail);
            // Offline with no profile, the school name and add-in code lines are empty, and the
            // exception's type follows the header.
            Assert.Contains("\r\n\r\nAn error occured in the Excel Add-In.\r\n\r\nOnline Mode: False\r\nSchool Name: \r\nAdd In Code: \r\n\r\nSystem.NullReferenceException: ", mail);
            Assert.Contains("at Analytics_Excel_Add_In.OBRIREXRibbon.btnPrepareStuData_Click", mail);
            // Sending the mail also closes the form, and the ribbon button that failed is enabled
            // again.
            Assert.True(Host.Ui(() => error.IsDisposed));
            Assert.Contains("btnPrepareStuData", Host.Tab(enabledOnly: true));
            Host.Restart(null);
        }

        /// <summary>The error text, whether the send button shows, and the close button's text.</summary>
        private static string[] Shown(frmError error)
        {
            // Runs through Host.Ui and returns, in order, the error text, the send button's
            // visibility as "True" or "False", and the close button's label.
            return Host.Ui(() => new[] { error.Controls["txtError"].Text, error.Controls["btnSendError"].Visible.ToString(), error.Controls["btnClose"].Text });
        }
    }
}
