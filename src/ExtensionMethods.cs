/*
 * Extension methods that give the first and last row and column numbers covered by an Excel Range.
 * The last values are start plus count minus one, so a range starting at row 5 with 3 rows ends at
 * row 7.
 */
using System;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;

namespace Analytics_Excel_Add_In
{
    public static class ExtensionMethods
    {
        public static int GetFirstRow(this Range thisRange)
        {
            return thisRange.Row;
        }

        public static int GetLastRow(this Range thisRange)
        {
            return thisRange.Row + thisRange.Rows.Count - 1;
        }

        public static int GetFirstColumn(this Range thisRange)
        {
            return thisRange.Column;
        }

        public static int GetLastColumn(this Range thisRange)
        {
            return thisRange.Column + thisRange.Columns.Count - 1;
        }
    }
}
