// Stand-in for Excel's Application, Workbooks, CommandBars, WorksheetFunction and the Save As FileDialog,
// implemented over the workbooks of this program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace ExcelHost
{
    [Interop("Microsoft.Office.Interop.Excel.Application")]
    public class ExcelApplication
    {
        public ExcelApplication()
        {
            Workbooks = new HostWorkbooks();
        }

        /// <summary>The window that shows the workbooks; null until it exists.</summary>
        public HostWindow Window { get; set; }

        public HostWorkbooks Workbooks { get; private set; }
        public HostWorkbook ActiveWorkbook { get { return Workbooks.Active; } }
        public object ActiveSheet { get { return Workbooks.Active == null ? null : Workbooks.Active.ActiveSheet; } }
        public HostCommandBars CommandBars { get { return new HostCommandBars(this); } }
        public HostWorksheetFunction WorksheetFunction { get { return new HostWorksheetFunction(); } }
        /// <summary>
        /// Gives 0 while no HostWindow is attached, where Excel always has a main window handle.
        /// </summary>
        public int Hwnd { get { return Window == null ? 0 : Window.Handle.ToInt32(); } }

        public HostSaveAsDialog get_FileDialog(object fileDialogType)
        {
            // Only type 2, Save As, is supported here; any other dialog type throws, while Excel
            // also offers its other file dialogs.
            if (Convert.ToInt32(fileDialogType) != 2)
                throw new NotSupportedException("Only the Save As dialog is available.");
            return new HostSaveAsDialog(this);
        }

        /// <summary>
        /// When set, answers the Save As dialog in place of the user: it gets the suggested name and
        /// returns the chosen path, or null to cancel. Only a test sets it.
        /// </summary>
        public static Func<string, string> AnswerSaveAs { get; set; }

        /// <summary>True while a cell of the active workbook's grid is being edited.</summary>
        internal bool IsEditing
        {
            get { return Window != null && Window.ActiveGrid != null && Window.ActiveGrid.IsCurrentCellInEditMode; }
        }
    }

    [Interop("Microsoft.Office.Interop.Excel.Workbooks")]
    public class HostWorkbooks : IEnumerable
    {
        private readonly List<HostWorkbook> _books = new List<HostWorkbook>();

        public HostWorkbook Active { get; internal set; }

        /// <summary>Raised when a workbook is added, so the window shows it.</summary>
        public event EventHandler<HostWorkbook> Added;

        /// <summary>
        /// Template is ignored, unlike Excel, which builds the new book from it.
        /// </summary>
        public HostWorkbook Add(object Template)
        {
            return AddBook(new HostWorkbook(this, "Book" + (_books.Count + 1)));
        }

        /// <summary>Opens a CSV file as a workbook of one sheet.</summary>
        public HostWorkbook Open(string path)
        {
            // Reads the file as CSV into one sheet whatever its format, where Excel opens any
            // format it knows.
            var book = new HostWorkbook(this, Path.GetFileName(path));
            book.Sheet.LoadCsv(File.ReadAllText(path));
            return AddBook(book);
        }

        private HostWorkbook AddBook(HostWorkbook book)
        {
            _books.Add(book);
            Active = book;
            if (Added != null)
                Added(this, book);
            return book;
        }

        [IndexerName("_Default")]
        public HostWorkbook this[object Index]
        {
            get
            {
                if (Index is string)
                    return _books.First(b => b.Name == (string)Index);
                return _books[Convert.ToInt32(Index) - 1];
            }
        }

        public IEnumerator GetEnumerator() { return _books.GetEnumerator(); }

        internal void Remove(HostWorkbook book)
        {
            _books.Remove(book);
            if (Active == book)
                Active = _books.LastOrDefault();
        }
    }

    [Interop("Microsoft.Office.Interop.Excel.Workbook"), Interop("Microsoft.Office.Interop.Excel._Workbook")]
    public class HostWorkbook
    {
        private readonly HostWorkbooks _owner;

        internal HostWorkbook(HostWorkbooks owner, string name)
        {
            _owner = owner;
            Name = name;
            Sheet = new HostWorksheet(this, "Sheet1");
        }

        public string Name { get; internal set; }
        public HostWorksheet Sheet { get; private set; }
        public object ActiveSheet { get { return Sheet; } }
        public HostSheets Sheets { get { return new HostSheets(Sheet); } }
        public HostSheets Worksheets { get { return Sheets; } }

        /// <summary>Raised when the workbook is closed, so the window drops it.</summary>
        public event EventHandler Closed;

        public void Activate() { _owner.Active = this; }

        /// <summary>
        /// All three arguments are ignored: the book is dropped without saving or asking, where
        /// Excel may prompt or save.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            _owner.Remove(this);
            if (Closed != null)
                Closed(this, EventArgs.Empty);
        }
    }

    [Interop("Microsoft.Office.Interop.Excel.Sheets")]
    public class HostSheets : IEnumerable
    {
        private readonly HostWorksheet _sheet;

        internal HostSheets(HostWorksheet sheet) { _sheet = sheet; }

        [IndexerName("_Default")]
        public object this[object Index]
        {
            get
            {
                if ((Index is string && (string)Index == _sheet.Name) || (!(Index is string) && Convert.ToInt32(Index) == 1))
                    return _sheet;
                throw new ArgumentException("No such sheet: " + Index);
            }
        }

        public IEnumerator GetEnumerator() { return new[] { _sheet }.GetEnumerator(); }
    }

    [Interop("Microsoft.Office.Interop.Excel.WorksheetFunction")]
    public class HostWorksheetFunction
    {
        /// <summary>Counts the cells that are not empty in the ranges and the values that are given.</summary>
        public double CountA(object Arg1, object Arg2, object Arg3, object Arg4, object Arg5, object Arg6, object Arg7, object Arg8, object Arg9, object Arg10, object Arg11, object Arg12, object Arg13, object Arg14, object Arg15, object Arg16, object Arg17, object Arg18, object Arg19, object Arg20, object Arg21, object Arg22, object Arg23, object Arg24, object Arg25, object Arg26, object Arg27, object Arg28, object Arg29, object Arg30)
        {
            object[] args = { Arg1, Arg2, Arg3, Arg4, Arg5, Arg6, Arg7, Arg8, Arg9, Arg10, Arg11, Arg12, Arg13, Arg14, Arg15, Arg16, Arg17, Arg18, Arg19, Arg20, Arg21, Arg22, Arg23, Arg24, Arg25, Arg26, Arg27, Arg28, Arg29, Arg30 };
            double count = 0;
            foreach (object arg in args)
            {
                if (arg == null || arg == Type.Missing || arg is System.Reflection.Missing)
                    continue;
                var range = arg as HostRange;
                count += range == null ? 1 : range.CellValues().Count(v => v != null);
            }
            return count;
        }
    }

    [Interop("Microsoft.Office.Core.CommandBars")]
    public class HostCommandBars
    {
        private readonly ExcelApplication _excel;

        internal HostCommandBars(ExcelApplication excel) { _excel = excel; }

        public HostCommandBar this[object Index]
        {
            get
            {
                // Only the bar named Worksheet Menu Bar exists here; a numeric index already fails
                // at the string cast.
                if ((string)Index != "Worksheet Menu Bar")
                    throw new ArgumentException("No such command bar: " + Index);
                return new HostCommandBar(_excel);
            }
        }
    }

    /// <summary>The worksheet menu bar. Its only control is 18 (type 1), disabled while a cell is being edited.</summary>
    [Interop("Microsoft.Office.Core.CommandBar")]
    public class HostCommandBar
    {
        private readonly ExcelApplication _excel;

        internal HostCommandBar(ExcelApplication excel) { _excel = excel; }

        public HostCommandBarControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive)
        {
            // Tag, Visible and Recursive are ignored, and only type 1 with id 18 finds a control.
            if (Convert.ToInt32(Type) == 1 && Convert.ToInt32(Id) == 18)
                return new HostCommandBarControl(_excel);
            return null;
        }
    }

    [Interop("Microsoft.Office.Core.CommandBarControl")]
    public class HostCommandBarControl
    {
        private readonly ExcelApplication _excel;

        internal HostCommandBarControl(ExcelApplication excel) { _excel = excel; }

        public bool Enabled
        {
            get { return !_excel.IsEditing; }
            // Setting Enabled does nothing here, unlike Excel, where it enables or disables the
            // control.
            set { }
        }
    }

    /// <summary>The Save As dialog: Show asks for a path, Execute writes the active sheet there as CSV.</summary>
    [Interop("Microsoft.Office.Core.FileDialog")]
    public class HostSaveAsDialog
    {
        private readonly ExcelApplication _excel;

        internal HostSaveAsDialog(ExcelApplication excel) { _excel = excel; }

        public string InitialFileName { get; set; }
        public int FilterIndex { get; set; }

        public int Show()
        {
            string path;
            if (ExcelApplication.AnswerSaveAs != null)
            {
                path = ExcelApplication.AnswerSaveAs(InitialFileName);
            }
            else
            {
                using (var dialog = new SaveFileDialog { FileName = InitialFileName, Filter = "CSV (MS-DOS) (*.csv)|*.csv", DefaultExt = "csv" })
                    path = dialog.ShowDialog(_excel.Window) == DialogResult.OK ? dialog.FileName : null;
            }
            if (path == null)
                return 0;
            SelectedItems = new HostSelectedItems(path);
            return -1;
        }

        /// <summary>The path chosen in Show; InitialFileName stays as it was set.</summary>
        public HostSelectedItems SelectedItems { get; private set; }

        public void Execute()
        {
            HostWorkbook book = _excel.Workbooks.Active;
            string path = SelectedItems.Item(1);
            // Always writes CSV and ignores FilterIndex, which in Excel picks the saved file
            // format.
            File.WriteAllText(path, book.Sheet.ToCsv());
            book.Name = Path.GetFileName(path);
            book.Sheet.NotifyChanged();
        }
    }

    [Interop("Microsoft.Office.Core.FileDialogSelectedItems")]
    public class HostSelectedItems
    {
        private readonly string[] _paths;

        internal HostSelectedItems(params string[] paths) { _paths = paths; }

        public string Item(int index) { return _paths[index - 1]; }
    }
}
