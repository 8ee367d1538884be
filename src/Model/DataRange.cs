using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Tools.Excel;

namespace Analytics_Excel_Add_In.Model
{
    /// <summary>
    /// This takes the whole range and stores it as an object. It is important to note that if we want to extend something we will need to load more columns in the add-in
    /// The object array is not 0 base, It starts at position 1 for both the rows and columns (In OBRIREX Analytics at least). 
    /// We use this in an attempt to reduce calls to excel. We load the data into an array that we can work with
    /// The class also keeps details of hidden rows and columns (e.g Intermediate Data column)
    /// </summary>
    public class DataRange
    {
        private const int CONST_StartColAndRow = 1;
        public object[,] DataArray { get; set; }

        /// <summary>
        /// Since we store the whole column/row that it is hidden on regardless of whether its in the used range we can simply this list
        /// Keeps the state of the column or rows individual Visible property e.g Level: 5, 9, 13, 17, 21
        /// </summary>
        public List<HiddenRowCol> ColumnInfo { get; set; }
        public List<HiddenRowCol> RowInfo { get; set; }

        /// <summary>
        /// Used to get the number of rows that this data array contains
        /// </summary>
        public int GetNumberOfRows
        {
            get
            {
                int rowCount = -1;
                if (DataArray != null)
                {
                    // With a 1-based array the upper bound equals the count, so rows 1 to 10 give
                    // 10. The value -1 means no array is loaded.
                    rowCount = DataArray.GetUpperBound(0);
                }
                return rowCount;
            }
        }

        public int GetNumberOfUnhiddenRows
        {
            get
            {
                // Index 0 is a hidden placeholder, so it is never counted. Rows appear here only
                // after callers add their entries.
                return RowInfo.Where(m => m.Hidden == false).Count();
            }
        }

        /// <summary>
        /// Used to get the number of columns that this data array contains
        /// </summary>
        public int GetNumberOfCols
        {
            get
            {
                int colCount = -1;
                if (DataArray != null)
                {
                    colCount = DataArray.GetUpperBound(1);
                }
                return colCount;
            }
        }

        /// <summary>
        /// Since our base isn't 0 then first row is 1
        /// </summary>
        public int FirstRow
        {
            get { return CONST_StartColAndRow; }
        }

        /// <summary>
        /// Since our base isn't 0 then first col is 1
        /// </summary>
        public int FirstCol
        {
            get { return CONST_StartColAndRow; }
        }

        public DataRange(object[,] dataArray)
        {
            DataArray = dataArray;
            // This sets capacity only, so the list holds just the placeholder. A null array gives
            // a capacity of -1, which makes the List constructor throw.
            ColumnInfo = new List<HiddenRowCol>(GetNumberOfCols);
            // The placeholder at index 0 is marked hidden, so entry n lines up with array column
            // n.
            ColumnInfo.Add(new HiddenRowCol(true));
            RowInfo = new List<HiddenRowCol>(GetNumberOfRows);
            RowInfo.Add(new HiddenRowCol(true)); //Since our base isn't 0
        }
    }
}
