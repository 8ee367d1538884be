/*
 * Holds one validation finding for a sheet cell: its row, column number and letter, description,
 * error type and category, all set by the constructor. DisplayText joins the letter, row and
 * description, so column "C", row 5 and "Blank" give "C5 - Blank".
 */
using Analytics_Excel_Add_In.Model;

namespace Analytics_Excel_Add_In.Model
{
    /// <summary>
    /// This is to collect Validation errors / warnings
    /// </summary>
    public class ValidationBO
    {
        public ValidationBO(int row, int col, string colLetter, string desc, ValidationErrorType valType, ValidationErrorCategory valCat)
        {
            Row = row;
            Col = col;
            ColLetter = colLetter;
            Desc = desc;
            ValType = valType;
            ValCat = valCat;
        }

        public int Row { get; set; }
        public int Col { get; set; }
        public string ColLetter { get; set; }
        public string Desc { get; set; }
        public ValidationErrorType ValType { get; set; }
        public ValidationErrorCategory ValCat { get; set; }

        public string DisplayText
        {
            get
            {
                return string.Format("{0}{1} - {2}", ColLetter, Row, Desc);
            }
        }

    }
}
