/*
 * Runs the three data-preparation forms (pupil attainment, broadsheet and grade list) end to end.
 * Each test opens a CSV as the active workbook, clicks the ribbon button and checks which columns
 * were guessed into the cmb_ combos. It then clicks Prepare and reads back the new sheet, the
 * saved file and the recorded messages. RefusedWhileEmpty shows that an empty required combo is
 * marked and blocks Prepare, then fills it in. Prepare answers the host's Save As prompt through
 * ExcelApplication.AnswerSaveAs and waits for the form to be disposed. The last test covers the
 * cases where no form opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analytics_Excel_Add_In;
using Analytics_Excel_Add_In.ExcelAddInWS;
using Analytics_Excel_Add_In.Forms;
using Analytics_Excel_Add_In.Model;
using ExcelHost;
using Xunit;

namespace Analytics.Tests
{
    public class PrepTests
    {
        /// <summary>
        /// Goes five levels up from the test binaries to the examples folder, so it depends on the
        /// depth of the build output folder.
        /// </summary>
        private static readonly string Examples = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../examples"));
        /// <summary>
        /// The back colour a required combo gets while it is empty. It is compared by ToArgb
        /// because Color equality also compares the colour's name.
        /// </summary>
        private static readonly Color Critical = Color.FromArgb(255, 192, 192);

        /// <summary>
        /// Online mode off plus one default profile: Pupil Attainment Data then opens its form from
        /// the local template without calling the service.
        /// </summary>
        private static void Offline()
        {
            var settings = new AddInSettings { OnlineMode = false };
            Host.Ui(() => settings.UserProfileList.Add(new UserProfileBO { Sch_Name = "Hill School", SchAddIn_Code = "HILL-01", IsDefaultProfile = true }));
            Host.Restart(settings);
        }

        /// <summary>
        /// Find searches child controls recursively; [0] throws if no combo with that number
        /// exists.
        /// </summary>
        private static ComboBox Combo(Form form, int number) { return (ComboBox)form.Controls.Find("cmb_" + number, true)[0]; }

        private static string[] Texts(Form form, params int[] numbers) { return Host.Ui(() => numbers.Select(n => Combo(form, n).Text).ToArray()); }

        /// <summary>
        /// Prepare adds a workbook, so an unchanged count shows that nothing was prepared.
        /// </summary>
        private static int Books { get { return Host.Ui(() => Host.Excel.Workbooks.Cast<object>().Count()); } }

        /// <summary>Leaves combo `number` empty: it is marked and Prepare is refused; then picks `index` for it.</summary>
        private static void RefusedWhileEmpty(Form form, int number, int index)
        {
            int books = Books;
            // Both the index and the text are cleared, since an editable combo can keep text
            // without a selection.
            Host.Ui(() => { Combo(form, number).SelectedIndex = -1; Combo(form, number).Text = ""; });
            Assert.Equal(Critical.ToArgb(), Host.Ui(() => Combo(form, number).BackColor.ToArgb()));
            Host.Ui(() => ((Button)form.Controls.Find("btnPrepare", true)[0]).PerformClick());
            // The same workbook count and a still-visible form show that Prepare was refused.
            Assert.Equal(books, Books);
            Assert.True(Host.Ui(() => form.Visible));
            Host.Ui(() => Combo(form, number).SelectedIndex = index);
        }

        /// <summary>Clicks Prepare, answering the Save As dialog with a path (or cancelling); returns the new sheet as CSV and the messages.</summary>
        private static Tuple<string, string[]> Prepare(Form form, string path)
        {
            // Cleared so the result holds only the messages from this Prepare.
            lock (Host.MessageBoxes) Host.MessageBoxes.Clear();
            // A static hook the host calls for Save As: a path saves, null cancels. It is reset in
            // finally so that later dialogs are not answered.
            ExcelApplication.AnswerSaveAs = name => path;
            try
            {
                // UiLater, because Prepare can open modal message boxes; Host's timer closes them,
                // and an Invoke would wait until then.
                Host.UiLater(() => ((Button)form.Controls.Find("btnPrepare", true)[0]).PerformClick());
                // The form is disposed once Prepare has finished.
                Host.WaitFor(() => form.IsDisposed);
            }
            finally { ExcelApplication.AnswerSaveAs = null; }
            lock (Host.MessageBoxes)
                return Tuple.Create(Host.Ui(() => Host.Excel.ActiveWorkbook.Sheet.ToCsv()), Host.MessageBoxes.ToArray());
        }

        [Fact]
        public void PupilAttainmentDataIsMappedTruncatedAndSaved()
        {
            Offline();
            Host.Open(File.ReadAllText(Path.Combine(Examples, "pupils.csv")));
            Host.Click(Host.Ribbon.btnPrepareStuData);
            var form = Host.Form<frmStudentData>();
            Assert.Equal("Prepare Student Data for \nHill School", Host.Ui(() => form.Controls.Find("lblTitle", true)[0].Text));
            // Each combo shows the column letter and header the form guessed for it, for all ten
            // fixed columns.
            Assert.Equal(new[] { "A - UPN", "B - Name", "C - Subject", "D - Class", "E - Gender", "F - Ethnicity", "G - SEN", "H - G&T", "I - Ever 6", "J - LAC" }, Texts(form, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10));
            Assert.False(Host.Ribbon.btnPrepareStuData.Enabled);
            // Combo 4 is the Class column; it is emptied, then set to index 3.
            RefusedWhileEmpty(form, 4, 3);

            string path = Path.Combine(Host.Root, "pupils-prepared.csv");
            var result = Prepare(form, path);
            string[] lines = File.ReadAllLines(path);
            // The saved file holds the same text as the new sheet.
            Assert.Equal(result.Item1, File.ReadAllText(path));
            Assert.Equal("StudentID,StudentName,Subject,Class,Gender,Ethnic Code,SEN,Gifted Talented,FSM Ever 6,Looked After", lines[0]);
            // Sheet row 7 holds the name cut to 60 characters, as the truncation message for B7
            // says.
            Assert.Equal("A100200300406,Maximilian Alexander Fitzgerald-Montgomery Worthington-Smyth,Science,10C/Sc1,M,WOTH,N,N,N,N", lines[6]);
            // A header plus six pupil rows.
            Assert.Equal(7, lines.Length);
            // First the truncation warning naming cell B7, then the success message with the path
            // that was saved.
            Assert.Equal(new[] { "Data truncated: B7 - StudentName value exceeds the database length.  Data will be truncated to 60 characters",
                FileConstants.MsgBox_PrepSuccessTitle + ": " + string.Format(FileConstants.MsgBox_PrepSuccess, path) }, result.Item2);
            // The button is enabled again once the form has closed.
            Assert.True(Host.Ribbon.btnPrepareStuData.Enabled);
        }

        [Fact]
        public void BroadsheetGivesOneGradeRowPerFilledCell()
        {
            // No profile at all: the broadsheet button (button1) still works, as the tab check at
            // the end shows.
            Host.Restart(null);
            Host.Open(File.ReadAllText(Path.Combine(Examples, "broadsheet.csv")));
            Host.Click(Host.Ribbon.button1);
            var form = Host.Form<frmBroadsheet>();
            // Only columns A and B are guessed; combos 3 and 4 start empty.
            Assert.Equal(new[] { "A - Adno", "B - Name", "", "" }, Texts(form, 1, 2, 3, 4));
            Host.Ui(() => Combo(form, 3).SelectedIndex = 2);
            RefusedWhileEmpty(form, 4, 4);

            string path = Path.Combine(Host.Root, "broadsheet-prepared.csv");
            var result = Prepare(form, path);
            string[] lines = File.ReadAllLines(path);
            Assert.Equal("Student ID,Student Name,Qualification,Grade", lines[0]);
            // A header and eight grade rows, one for each filled grade cell.
            Assert.Equal(9, lines.Length);
            Assert.Equal("1002,Oliver Quinn,Design and Technology: Product Design (Resistant Materials) ,6", lines[5]);
            // That student's English cell is empty, so no row is made for it.
            Assert.DoesNotContain(lines, l => l.StartsWith("1002,Oliver Quinn,English"));
            // The qualification comes from a header cell, so the warning names E1.
            Assert.StartsWith("Data truncated: E1 - Qualification value exceeds the database length.  Data will be truncated to 60", result.Item2[0]);
            // After the form closes, the tab is the same as at a start without a profile.
            Assert.Equal(new[] { "grpProfile", "btnProfiles", "btnAbout", "grpHelp", "label2", "button1" }, Host.Tab(enabledOnly: true));
        }

        /// <summary>Also: the header row box, a blank row left out, the surname column joined to the name, cancelling Save As.</summary>
        [Fact]
        public void GradeListGivesOneGradeRowPerRow()
        {
            Offline();
            // The headers are in row 3, and rows 2 and 5 are blank.
            Host.Open("Grades 2024\n\nAdno,Forename,Surname,Subject,Grade\n1001,Amelia,Hart,Maths,7\n\n1002,Oliver,Quinn,English,Distinction* (Level 2)\n");
            Host.Click(Host.Ribbon.btnGradeList);
            var form = Host.Form<frmGradeList>();
            var header = (MaskedTextBox)form.Controls.Find("txtHeaderRow", true)[0];
            // Combo 0 is the surname column. Before a valid header row is set, nothing is guessed.
            Assert.Equal(new[] { "", "", "" }, Texts(form, 1, 2, 0));
            Host.Ui(() => header.Text = "99");
            // Reads the private epCritical ErrorProvider of the base form frmPrepData. Row 99 is
            // past the sheet's last row, so the box gets the invalid-row warning.
            Assert.Equal(ValidationErrorText.CONST_Warn_RowInvalid, Host.Ui(() => ((ErrorProvider)typeof(frmPrepData).GetField("epCritical", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).GetError(header)));
            Host.Ui(() => header.Text = "3");
            // With the header row at 3, the guesses come from that row.
            Assert.Equal(new[] { "A - Adno", "B - Forename", "C - Surname" }, Texts(form, 1, 2, 0));
            Host.Ui(() => Combo(form, 3).SelectedIndex = 3);
            RefusedWhileEmpty(form, 4, 4);

            // A null answer cancels Save As; the prepared sheet is still there to read.
            var result = Prepare(form, null);
            // Blank row 5 is left out, forename and surname are joined with a space, and the grade
            // is cut to 15 characters.
            Assert.Equal("Student ID,Student Name,Qualification,Grade\r\n1001,Amelia Hart,Maths,7\r\n1002,Oliver Quinn,English,Distinction* (L\r\n", result.Item1);
            // The no-save message comes with an empty caption, so only ": " comes before it.
            Assert.Equal(new[] { "Data truncated: E6 - Grade value exceeds the database length.  Data will be truncated to 15 characters", ": " + FileConstants.MsgBox_PrepCompleteNoSave }, result.Item2);
            Assert.True(Host.Ribbon.btnGradeList.Enabled);
        }

        [Fact]
        public void NothingOpensOnAnEmptySheetInEditModeOrWithAnEmptyProfile()
        {
            Offline();
            // An empty sheet gives frmNoData instead of the preparation form.
            Host.Open("");
            Host.Click(Host.Ribbon.btnPrepareStuData);
            var noData = Host.Form<frmNoData>();
            Host.Ui(() => ((Button)noData.Controls.Find("btnClose", true)[0]).PerformClick());
            Assert.True(Host.Ui(() => noData.IsDisposed));

            Host.Open("UPN\n1\n");
            // Puts the grid's first cell into edit mode, which the click must detect.
            Host.Ui(() => { Host.Window.ActiveGrid.Focus(); Host.Window.ActiveGrid.CurrentCell = Host.Window.ActiveGrid[0, 0]; Host.Window.ActiveGrid.BeginEdit(true); });
            Host.Click(Host.Ribbon.btnPrepareStuData);
            var error = Host.Form<frmError>();
            Assert.Equal("Excel is in Edit Mode. Please click out of the cell to exit Edit Mode.", Host.Ui(() => error.Controls.Find("txtError", true)[0].Text));
            // The edit is ended so later tests start with the grid out of edit mode.
            Host.Ui(() => { Host.Window.ActiveGrid.EndEdit(); error.Close(); });

            lock (Host.MessageBoxes) Host.MessageBoxes.Clear();
            // Called directly with an empty column list: it shows a message, opens no form, and
            // the button stays enabled.
            Host.Ui(() => Host.Ribbon.openStuDataForm(new List<StudentDataFilterRowBO>()));
            Assert.Equal(new[] { "Pupil Attainment Data: The profile holds no student data columns to prepare." }, Host.MessageBoxes);
            Assert.False(Host.Ui(() => Application.OpenForms.OfType<frmPrepData>().Any()));
            Assert.True(Host.Ribbon.btnPrepareStuData.Enabled);
        }
    }
}
