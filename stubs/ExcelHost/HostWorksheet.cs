// Stand-in for Excel's Worksheet and Range: a sheet of cells held in memory, read and written as CSV.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using Analytics_Excel_Add_In;

namespace ExcelHost
{
    [Interop("Microsoft.Office.Interop.Excel._Worksheet")]
    public class HostWorksheet
    {
        internal const int MaxRows = 65536;
        internal const int MaxColumns = 256;
        private readonly Dictionary<long, object> _cells = new Dictionary<long, object>();

        internal HostWorksheet(HostWorkbook book, string name)
        {
            Workbook = book;
            Name = name;
        }

        public HostWorkbook Workbook { get; private set; }
        public string Name { get; set; }
        public int Index { get { return 1; } }

        /// <summary>Raised when cells change, so the window redraws the sheet.</summary>
        public event EventHandler Changed;

        internal void NotifyChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        public void Activate() { Workbook.Activate(); }

        /// <summary>A cell's value: a double, a string, or null when empty.</summary>
        public object GetCell(int row, int column)
        {
            object value;
            return _cells.TryGetValue(Key(row, column), out value) ? value : null;
        }

        public void SetCell(int row, int column, object value)
        {
            if (value is string && (string)value == "")
                value = null;
            if (value == null)
                _cells.Remove(Key(row, column));
            else
                _cells[Key(row, column)] = value is string || value is double ? value : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        private static long Key(int row, int column) { return (long)row * (MaxColumns + 1) + column; }

        public int LastRow { get { return _cells.Count == 0 ? 0 : _cells.Keys.Max(k => (int)(k / (MaxColumns + 1))); } }
        public int LastColumn { get { return _cells.Count == 0 ? 0 : _cells.Keys.Max(k => (int)(k % (MaxColumns + 1))); } }

        public HostRange Cells { get { return new HostRange(this, 1, 1, MaxRows, MaxColumns, HostRange.Kind.Cells); } }
        public HostRange Rows { get { return new HostRange(this, 1, 1, MaxRows, MaxColumns, HostRange.Kind.Rows); } }
        public HostRange Columns { get { return new HostRange(this, 1, 1, MaxRows, MaxColumns, HostRange.Kind.Columns); } }

        /// <summary>From the first to the last used row and column; A1 on an empty sheet.</summary>
        public HostRange UsedRange
        {
            get
            {
                if (_cells.Count == 0)
                    return new HostRange(this, 1, 1, 1, 1, HostRange.Kind.Cells);
                int firstRow = _cells.Keys.Min(k => (int)(k / (MaxColumns + 1)));
                int firstColumn = _cells.Keys.Min(k => (int)(k % (MaxColumns + 1)));
                return new HostRange(this, firstRow, firstColumn, LastRow, LastColumn, HostRange.Kind.Cells);
            }
        }

        /// <summary>Range[Cell1, Cell2]: each is an address such as "B3" or a range; with both, the block they span.</summary>
        [IndexerName("Range")]
        public HostRange this[object Cell1, object Cell2]
        {
            get
            {
                HostRange first = ToRange(Cell1);
                HostRange last = Cell2 == null || Cell2 is System.Reflection.Missing ? first : ToRange(Cell2);
                return new HostRange(this, Math.Min(first.Row, last.Row), Math.Min(first.Column, last.Column),
                    Math.Max(first.LastRow, last.LastRow), Math.Max(first.LastColumn, last.LastColumn), HostRange.Kind.Cells);
            }
        }

        private HostRange ToRange(object cell)
        {
            var range = cell as HostRange;
            if (range != null)
                return range;
            string address = ((string)cell).Replace("$", "").ToUpperInvariant();
            if (address.Contains(":"))
                return this[address.Split(':')[0], address.Split(':')[1]];
            string letters = new string(address.TakeWhile(char.IsLetter).ToArray());
            int column = CommonMethods.NumberFromExcelColumn(letters);
            int row = int.Parse(address.Substring(letters.Length), CultureInfo.InvariantCulture);
            return new HostRange(this, row, column, row, column, HostRange.Kind.Cells);
        }

        /// <summary>Fills the sheet from CSV text: numbers become doubles, empty fields empty cells.</summary>
        public void LoadCsv(string text)
        {
            int row = 1, column = 1, i = 0;
            var field = new StringBuilder();
            bool quoted = false, wasQuoted = false;
            Action store = () =>
            {
                string value = field.ToString();
                SetCell(row, column, wasQuoted ? value : Value(value));
                field.Clear();
                wasQuoted = false;
            };
            while (i < text.Length)
            {
                char c = text[i++];
                if (quoted)
                {
                    if (c == '"' && i < text.Length && text[i] == '"') { field.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else field.Append(c);
                }
                else if (c == '"') { quoted = true; wasQuoted = true; }
                else if (c == ',') { store(); column++; }
                else if (c == '\r') { }
                else if (c == '\n') { store(); row++; column = 1; }
                else field.Append(c);
            }
            if (field.Length > 0 || column > 1)
                store();
            NotifyChanged();
        }

        /// <summary>The sheet from A1 to its last used cell as CSV, as Excel's "CSV (MS-DOS)" writes it.</summary>
        public string ToCsv()
        {
            var csv = new StringBuilder();
            for (int row = 1; row <= LastRow; row++)
            {
                var fields = new List<string>();
                for (int column = 1; column <= LastColumn; column++)
                    fields.Add(Format(GetCell(row, column)));
                csv.Append(string.Join(",", fields)).Append("\r\n");
            }
            return csv.ToString();
        }

        /// <summary>Text as a cell takes it: a number becomes a double, other text stays as it is.</summary>
        internal static object Value(string text)
        {
            double number;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : text;
        }

        /// <summary>A cell's value as the grid shows it.</summary>
        internal static string Text(object value)
        {
            return value is double ? ((double)value).ToString(CultureInfo.InvariantCulture) : (value == null ? "" : value.ToString());
        }

        /// <summary>A cell's value as a CSV field, quoted where it holds a comma, a quote or a line break.</summary>
        internal static string Format(object value)
        {
            string text = Text(value);
            return text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + text.Replace("\"", "\"\"") + "\"" : text;
        }
    }

    /// <summary>A block of cells of a sheet; Rows and Columns are the same block taken by rows or by columns.</summary>
    [Interop("Microsoft.Office.Interop.Excel.Range")]
    public class HostRange : IEnumerable
    {
        public enum Kind { Cells, Rows, Columns }

        private readonly HostWorksheet _sheet;
        private readonly Kind _kind;

        internal HostRange(HostWorksheet sheet, int row, int column, int lastRow, int lastColumn, Kind kind)
        {
            _sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
            _kind = kind;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        internal int LastRow { get; private set; }
        internal int LastColumn { get; private set; }

        public HostRange Rows { get { return new HostRange(_sheet, Row, Column, LastRow, LastColumn, Kind.Rows); } }
        public HostRange Columns { get { return new HostRange(_sheet, Row, Column, LastRow, LastColumn, Kind.Columns); } }

        public int Count
        {
            get
            {
                int rows = LastRow - Row + 1, columns = LastColumn - Column + 1;
                return _kind == Kind.Rows ? rows : _kind == Kind.Columns ? columns : rows * columns;
            }
        }

        /// <summary>
        /// [row, column] is a cell, relative to the top left cell. With one index, Rows and Columns give
        /// that row or column, and a block of cells counts along its rows.
        /// </summary>
        [IndexerName("_Default")]
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                bool noColumn = ColumnIndex == null || ColumnIndex is System.Reflection.Missing;
                int index = Convert.ToInt32(RowIndex);
                if (noColumn && _kind == Kind.Rows)
                    return new HostRange(_sheet, Row + index - 1, Column, Row + index - 1, LastColumn, Kind.Cells);
                if (noColumn && _kind == Kind.Columns)
                    return new HostRange(_sheet, Row, Column + index - 1, LastRow, Column + index - 1, Kind.Cells);
                int width = LastColumn - Column + 1;
                int row = noColumn ? Row + (index - 1) / width : Row + index - 1;
                int column = noColumn ? Column + (index - 1) % width : Column + Convert.ToInt32(ColumnIndex) - 1;
                return new HostRange(_sheet, row, column, row, column, Kind.Cells);
            }
            set { ((HostRange)this[RowIndex, ColumnIndex]).Value2 = value; }
        }

        /// <summary>One cell's value, or a 1-based object[,] for a block.</summary>
        public object Value2
        {
            get
            {
                if (Row == LastRow && Column == LastColumn)
                    return _sheet.GetCell(Row, Column);
                int lastRow = Math.Min(LastRow, Math.Max(Row, _sheet.LastRow));
                int lastColumn = Math.Min(LastColumn, Math.Max(Column, _sheet.LastColumn));
                var values = (object[,])Array.CreateInstance(typeof(object), new[] { lastRow - Row + 1, lastColumn - Column + 1 }, new[] { 1, 1 });
                for (int r = Row; r <= lastRow; r++)
                    for (int c = Column; c <= lastColumn; c++)
                        values[r - Row + 1, c - Column + 1] = _sheet.GetCell(r, c);
                return values;
            }
            set
            {
                var values = value as object[,];
                for (int r = Row; r <= LastRow; r++)
                    for (int c = Column; c <= LastColumn; c++)
                    {
                        if (values == null)
                            _sheet.SetCell(r, c, value);
                        else if (r - Row < values.GetLength(0) && c - Column < values.GetLength(1))
                            _sheet.SetCell(r, c, values[values.GetLowerBound(0) + r - Row, values.GetLowerBound(1) + c - Column]);
                    }
                _sheet.NotifyChanged();
            }
        }

        public object get_Value(object RangeValueDataType) { return Value2; }
        public void set_Value(object RangeValueDataType, object value) { Value2 = value; }

        /// <summary>The values of the block's cells, up to the sheet's last used cell.</summary>
        internal IEnumerable<object> CellValues()
        {
            object value = Value2;
            return value is object[,] ? ((object[,])value).Cast<object>() : new[] { value };
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = Row; r <= LastRow; r++)
                for (int c = Column; c <= LastColumn; c++)
                    yield return new HostRange(_sheet, r, c, r, c, Kind.Cells);
        }
    }
}
