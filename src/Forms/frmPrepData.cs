/*
 * Maps columns of the active sheet to output columns and writes the prepared rows to a new
 * workbook. SetUp builds a label and combo per column, reads the used range once into data and
 * sets the header row, whose TextChanged handler lists the sheet's columns in every combo and
 * preselects those whose headers match. Prepare sends each nonblank row below the header row to
 * the subclass's PrepareRow, which reads through ReadMapped or Read; over-long values are cut and
 * recorded in Validations.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Analytics_Excel_Add_In.Model;
using Excel = Microsoft.Office.Interop.Excel;

namespace Analytics_Excel_Add_In.Forms
{
    /// <summary>
    /// What the three preparation forms share: one combo per output column (cmb_N beside lbl_N, N the
    /// column's number, 0 the optional surname), the header row, the checks, and writing the prepared
    /// rows to a new workbook that is saved as CSV. The forms give their columns and PrepareRow.
    /// </summary>
    public partial class frmPrepData : Form
    {
        /// <summary>
        /// Vertical step between combo rows; e.g. three combos in gbColumns make that group 24 + 3
        /// × 29 = 111 pixels high.
        /// </summary>
        private const int CONST_RowHeight = 29;

        /// <summary>
        /// Shared by every instance; entries 0 to 3 are read as Student ID, Student Name,
        /// qualification and grade, and their MaxLength values cap the cells read.
        /// </summary>
        protected static readonly List<GradeDataBO> GradeColumns = CommonMethods.GetGradeDataColumns();

        /// <summary>
        /// Collects the errors of both ErrorProviders; Prepare refuses while its ErrorCount is
        /// above zero.
        /// </summary>
        private ValidationCheck valCheck;
        private List<ComboBox> combos = new List<ComboBox>();
        /// <summary>
        /// Used-range values read once in SetUp, so later edits to the sheet are not seen; firstRow
        /// and firstCol are the sheet position of its top-left cell, which Cell uses to map sheet
        /// coordinates into the array.
        /// </summary>
        private DataRange data;
        private int firstRow;
        private int firstCol;
        private string progressMessage;
        private OBRIREXDataSheetType sheetType;
        /// <summary>
        /// Maps a header, lowercased with spaces removed, to the number of the combo to preselect.
        /// </summary>
        private Func<string, int> autoMatch;
        /// <summary>
        /// The first output row; its length also sets how many values of each prepared row are
        /// written.
        /// </summary>
        private string[] outputHeaders;

        /// <summary>
        /// The cuts made while preparing, each with its cell.
        /// </summary>
        protected List<ValidationBO> Validations { get; private set; }

        public frmPrepData()
        {
            InitializeComponent();
            valCheck = new ValidationCheck(ref epCritical, ref epWarning);
        }

        /// <summary>
        /// Builds the rows of combos (the surname row last), reads the active sheet's used range once
        /// and fills the combos from its first row.
        /// </summary>
        protected void SetUp(string title, string progress, OBRIREXDataSheetType type, Func<string, int> match, IEnumerable<string> headers, IEnumerable<KeyValuePair<int, string>> columns)
        {
            UserProfileBO profile = Globals.ThisAddIn.Settings.DefaultUserProfile;
            lblTitle.Text = string.Format(title, profile == null ? "" : profile.Sch_Name);
            progressMessage = progress;
            sheetType = type;
            autoMatch = match;
            outputHeaders = headers.ToArray();

            foreach (KeyValuePair<int, string> column in columns)
                AddColumn(column.Key, column.Value);
            AddColumn((int)StuDataColumns.Surname, "Surname");
            ShowSurname();

            // Sizes the group to its rows, then puts the buttons 10 pixels below it and the form's
            // bottom 12 pixels below the buttons.
            gbColumns.Height = 24 + CONST_RowHeight * gbColumns.Controls.OfType<ComboBox>().Count();
            btnPrepare.Top = btnClose.Top = gbColumns.Bottom + 10;
            ClientSize = new Size(ClientSize.Width, btnPrepare.Bottom + 12);

            Excel.Range used = ((Excel._Worksheet)Globals.ThisAddIn.Application.ActiveSheet).UsedRange;
            firstRow = used.Row;
            firstCol = used.Column;
            // Value2 of a single-cell range is the bare value, not an array, so it is wrapped in a
            // 1-by-1 array with lower bounds 1, the layout Excel gives larger ranges.
            object values = used.Value2;
            if (!(values is object[,]))
            {
                object[,] single = (object[,])Array.CreateInstance(typeof(object), new[] { 1, 1 }, new[] { 1, 1 });
                single[1, 1] = values;
                values = single;
            }
            data = new DataRange((object[,])values);

            // Raises txtHeaderRow_TextChanged, which fills the combos only once data is set, so
            // this must stay after it.
            txtHeaderRow.Text = firstRow.ToString();
        }

        /// <summary>
        /// The Grade List and the Broadsheet: Student ID and Name, two columns of their own, written
        /// under the headers of GetGradeDataColumns.
        /// </summary>
        protected void SetUpGradeData(string title, OBRIREXDataSheetType type, string column3, string column4)
        {
            SetUp(title, FormConstants.PrepDataProgress_GradeData, type, CommonMethods.GetAutoMatchNameForGradeDataColumn, GradeColumns.Select(m => m.ColumnName), new[]
            {
                new KeyValuePair<int, string>((int)GradeDataColumns.StuID, GradeColumns[0].ColumnName),
                new KeyValuePair<int, string>((int)GradeDataColumns.StuName, GradeColumns[1].ColumnName),
                new KeyValuePair<int, string>((int)GradeDataColumns.Qualification, column3),
                new KeyValuePair<int, string>((int)GradeDataColumns.Grade, column4)
            });
        }

        protected static string[] GradeRow(GradeBO grade)
        {
            // The order must match outputHeaders, as btnPrepare_Click writes each value under the
            // header at the same position.
            return new[] { grade.StudentID, grade.StudentName, grade.Qualification, grade.Grade };
        }

        /// <summary>
        /// The output rows that a data row of the sheet (its row number) gives.
        /// </summary>
        protected virtual IEnumerable<string[]> PrepareRow(int row)
        {
            yield break;
        }

        /// <summary>
        /// The sheet column picked in the combo with this number.
        /// </summary>
        protected int ColumnOf(int number)
        {
            // Takes the letters before the first dash of the combo text, so "AB - Grade" gives AB,
            // and turns them into a column number.
            return CommonMethods.NumberFromExcelColumn(Combo(number).Text.Split('-').First().Trim());
        }

        protected int HeaderRow
        {
            get
            {
                int row;
                // Gives -1 unless the text is a whole number from 1 to the last used row; a used
                // range starting at row 3 with 10 rows accepts 1 to 12. Rows above the used range
                // read as empty.
                return int.TryParse(txtHeaderRow.Text.Trim(), out row) && row >= 1 && row <= data.GetNumberOfRows + firstRow - 1 ? row : -1;
            }
        }

        /// <summary>
        /// The row's value in the column picked in combo number, checked against maxLength; with the
        /// surname in its own column, the Student Name holds the forename and the surname.
        /// </summary>
        protected string ReadMapped(int row, int number, int maxLength)
        {
            // An empty or out-of-range cell gives null, which Convert.ToString turns into an empty
            // string.
            string text = Convert.ToString(Cell(row, ColumnOf(number)));
            if (number == (int)StuDataColumns.StuName && chkTwoNames.Checked)
            {
                // Joined with a space and trimmed, so a missing part leaves no stray space; the
                // length check sees the joined text.
                text = (text + " " + Convert.ToString(Cell(row, ColumnOf((int)StuDataColumns.Surname)))).Trim();
            }
            return CheckLength(text, row, ColumnOf(number), CommonMethods.GetColumnNameFromLabel(Combo(number), this), maxLength);
        }

        /// <summary>
        /// A cell's value, checked against maxLength.
        /// </summary>
        protected string Read(int row, int column, string columnName, int maxLength)
        {
            return CheckLength(Convert.ToString(Cell(row, column)), row, column, columnName, maxLength);
        }

        /// <summary>
        /// Over-long text is cut to maxLength, so "Jonathan" with a limit of 5 becomes "Jonat", and
        /// the cell is recorded as a critical cut.
        /// </summary>
        private string CheckLength(string text, int row, int column, string columnName, int maxLength)
        {
            if (text.Length <= maxLength)
                return text;

            // A cell may be read more than once, as the Broadsheet reads a header cell for each
            // pupil, so each cell is recorded only once.
            if (!Validations.Any(m => m.Row == row && m.Col == column))
            {
                Validations.Add(new ValidationBO(row, column, CommonMethods.ExcelColumnFromNumber(column),
                    string.Format(ValidationErrorText.CONST_Crit_Cell_ExceedsDBLength, columnName, maxLength),
                    ValidationErrorType.Crit_ExceedsDBLength, ValidationErrorCategory.Critical));
            }
            return text.Substring(0, maxLength);
        }

        /// <summary>
        /// A cell of the sheet (row and column numbers) from the used range read at the start.
        /// </summary>
        private object Cell(int row, int column)
        {
            // Shifts sheet coordinates to array indices: with the used range at row 3 and the
            // array starting at 1, sheet row 5 is array row 3.
            int r = row - firstRow + data.FirstRow;
            int c = column - firstCol + data.FirstCol;
            if (r < data.FirstRow || r > data.GetNumberOfRows || c < data.FirstCol || c > data.GetNumberOfCols)
                return null;
            return data.DataArray[r, c];
        }

        private ComboBox Combo(int number)
        {
            return combos.FirstOrDefault(m => m.GetComboID() == number);
        }

        private void AddColumn(int number, string name)
        {
            // Numbers up to the Student Name go in the Student group, the rest in the Columns
            // group.
            GroupBox box = number <= (int)StuDataColumns.StuName ? gbStudentData : gbColumns;
            // The Student group starts at 49 to clear chkTwoNames; each combo already in the group
            // pushes the new row down 29 pixels, so the third row in gbColumns sits at 20 + 2 × 29
            // = 78.
            int top = (box == gbStudentData ? 49 : 20) + CONST_RowHeight * box.Controls.OfType<ComboBox>().Count();

            Label label = new Label();
            label.Location = new Point(10, top + 3);
            label.Name = "lbl_" + number;
            label.Size = new Size(155, 15);
            label.Text = name + ":";

            ComboBox combo = new ComboBox();
            combo.Location = new Point(170, top);
            combo.Name = "cmb_" + number;
            combo.Size = new Size(200, 21);
            combo.TextChanged += new EventHandler(this.cmb_TextChanged);

            box.Controls.Add(label);
            box.Controls.Add(combo);
            combos.Add(combo);
        }

        /// <summary>
        /// Lists the used columns as "A - header" in every combo and preselects the matching headers.
        /// </summary>
        private void FillCombos()
        {
            int headerRow = HeaderRow;
            foreach (ComboBox combo in combos)
            {
                // Clearing drops earlier picks, so a new header row redoes every selection.
                combo.Items.Clear();
                combo.Text = "";
                // Added in column order, so an item's index is its column minus firstCol, which
                // the matching below relies on.
                for (int column = firstCol; column < firstCol + data.GetNumberOfCols; column++)
                    combo.Items.Add(CommonMethods.ExcelColumnFromNumber(column) + " - " + Convert.ToString(Cell(headerRow, column)));
            }

            for (int column = firstCol; column < firstCol + data.GetNumberOfCols; column++)
            {
                int number = autoMatch(Convert.ToString(Cell(headerRow, column)).ToLower().Replace(" ", ""));
                ComboBox combo = Combo(number);
                // Only an unselected combo is set, so when two headers match one combo the
                // leftmost wins.
                if (combo != null && combo.SelectedIndex < 0)
                {
                    combo.SelectedIndex = column - firstCol;
                    // Ticking chkTwoNames runs its handler, which enlarges the form and shows the
                    // surname row.
                    if (number == (int)StuDataColumns.Surname)
                        chkTwoNames.Checked = true;
                }
            }

            foreach (ComboBox combo in combos)
                ValidateColumn(combo);
        }

        private void ValidateColumn(ComboBox combo)
        {
            // A hidden surname combo is cleared of errors so that, left empty, it does not block
            // Prepare.
            if (combo.GetComboID() == (int)StuDataColumns.Surname && !chkTwoNames.Checked)
            {
                valCheck.RemoveError(combo);
                combo.BackColor = SystemColors.Window;
                return;
            }
            CommonMethods.ValidateCombo(combo, ref valCheck, this);
        }

        private void ShowSurname()
        {
            Control[] surname = gbStudentData.Controls.Find("lbl_0", false).Concat(gbStudentData.Controls.Find("cmb_0", false)).ToArray();
            foreach (Control control in surname)
                control.Visible = chkTwoNames.Checked;
        }

        private void cmb_TextChanged(object sender, EventArgs e)
        {
            ValidateColumn((ComboBox)sender);
        }

        private void chkTwoNames_CheckedChanged(object sender, EventArgs e)
        {
            // Everything under the Student group moves by the same amount, so unticking puts it
            // back where it was.
            int move = chkTwoNames.Checked ? FormConstants.FormPos_2NameAdjust : -FormConstants.FormPos_2NameAdjust;
            gbStudentData.Height = chkTwoNames.Checked ? FormConstants.FormHeight_gbStudentData_With2Names : FormConstants.FormHeight_gbStudentData_With1Name;
            gbColumns.Top += move;
            btnPrepare.Top += move;
            btnClose.Top += move;
            Height += move;
            ShowSurname();
            if (Combo((int)StuDataColumns.Surname) != null)
                ValidateColumn(Combo((int)StuDataColumns.Surname));
        }

        private void txtHeaderRow_TextChanged(object sender, EventArgs e)
        {
            if (data == null)
                return;

            epCritical.SetError(txtHeaderRow, "");
            if (HeaderRow < 0)
            {
                epCritical.SetError(txtHeaderRow, ValidationErrorText.CONST_Warn_RowInvalid);
                return;
            }
            FillCombos();
        }

        /// <summary>
        /// Refused while a combo or the header row is in error. Writes the header row and the rows
        /// that each data row below the header row gives (blank rows left out) to a new workbook,
        /// reports the cuts and saves the workbook as CSV.
        /// </summary>
        private void btnPrepare_Click(object sender, EventArgs e)
        {
            foreach (ComboBox combo in combos)
                ValidateColumn(combo);
            if (valCheck.ErrorCount > 0 || HeaderRow < 0)
                return;

            frmProgress progress = new frmProgress(progressMessage);
            try
            {
                // Refresh paints the progress form now, before the loop below holds the UI thread.
                progress.Show(Globals.ThisAddIn.ThisWindow);
                progress.Refresh();

                // New for each run, so cuts from an earlier attempt are not reported again;
                // CheckLength needs it set.
                Validations = new List<ValidationBO>();
                List<string[]> rows = new List<string[]>();
                // Runs from the row under the headers to the last used row; a row is blank when
                // every used cell in it reads as empty.
                for (int row = HeaderRow + 1; row < firstRow + data.GetNumberOfRows; row++)
                {
                    if (Enumerable.Range(firstCol, data.GetNumberOfCols).Any(column => Convert.ToString(Cell(row, column)) != ""))
                        rows.AddRange(PrepareRow(row));
                }

                // Zero-based block with the headers in row 0 and one row per prepared row; with no
                // rows it holds only the headers.
                object[,] output = new object[rows.Count + 1, outputHeaders.Length];
                for (int column = 0; column < outputHeaders.Length; column++)
                {
                    output[0, column] = outputHeaders[column];
                    for (int row = 0; row < rows.Count; row++)
                        output[row + 1, column] = rows[row][column];
                }

                Excel.Workbook book = Globals.ThisAddIn.Application.Workbooks.Add(Type.Missing);
                Excel._Worksheet sheet = (Excel._Worksheet)book.ActiveSheet;
                // One assignment writes the whole block, starting at A1, in a single call to
                // Excel.
                sheet[sheet.Cells[1, 1], sheet.Cells[rows.Count + 1, outputHeaders.Length]].Value2 = output;
                progress.Close();

                if (Validations.Count > 0)
                    MessageBox.Show(string.Join(Environment.NewLine, Validations.Select(m => m.DisplayText)), "Data truncated");

                string fileName = CommonMethods.SaveFileAsCSVMSDOS(Globals.ThisAddIn.Application, sheetType);
                if (fileName != string.Empty)
                    MessageBox.Show(string.Format(FileConstants.MsgBox_PrepSuccess, fileName), FileConstants.MsgBox_PrepSuccessTitle);
                else
                    MessageBox.Show(FileConstants.MsgBox_PrepCompleteNoSave);

                Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open, so the picks can be changed and Prepare tried
                // again.
                progress.Close();
                frmError errorForm = new frmError(ex);
                errorForm.Show(Globals.ThisAddIn.ThisWindow);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPrepData_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the form closes: after Prepare, by the Close button or by the title
            // bar.
            Globals.Ribbons.OBRIREXRibbon.SetAllRibbonButtons(RibbonLoadingType.FormClosing);
        }
    }
}
