/*
 * Message texts for validation findings, grouped as critical, warning and row messages;
 * CONST_Crit_Cell_ExceedsDBLength takes the field name as {0} and the length limit as {1}.
 */
namespace Analytics_Excel_Add_In
{
    public static class ValidationErrorText
    {
        //Critical errors 
        public const string CONST_Crit_Cell_ExceedsDBLength = "{0} value exceeds the database length.  Data will be truncated to {1} characters";
        /// <summary>
        /// The remaining messages take no format arguments.
        /// </summary>
        public const string CONST_Crit_Range_NoValueSelected = "You must specifiy a column for this data";
        public const string CONST_Crit_Range_InvalidExcelCol = "You must enter a valid Excel column letter";

        public const string CONST_Warn_Range_IDWithNoNumber = "This column does not contain any numbers";
        public const string CONST_Warn_Range_NameWithNumber = "This column contains numbers";
        public const string CONST_Warn_Range_BlankCells = "This column contains no values";

        public const string CONST_Warn_RowInvalid = "You must enter a valid row number";
    }
}
