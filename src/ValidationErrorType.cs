/*
 * Validation failure kinds, implicitly numbered from 0 in declaration order.
 */
namespace Analytics_Excel_Add_In
{
    public enum ValidationErrorType
    {
        //Critical Errors
        Crit_ExceedsDBLength = 0,
        Crit_NoValueSelected,
        Crit_InvalidExcelCol,

        //Warnings
        Warn_IDWithNoNumber,
        Warn_NameWithNumber,
        Warn_BlankCells,
        /// <summary>
        /// Numbered 6, after the warnings, despite its Crit prefix.
        /// </summary>
        Crit_InvalidRow
    }
}
