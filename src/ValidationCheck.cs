/*
 * Tracks validation failures on combo boxes, keeping critical failures and warnings in two lists
 * keyed by combo ID and showing each through its own ErrorProvider. A caller adds or removes
 * failures per combo while scanning, then reads ErrorCount, WarningCount, CheckErrorByID or
 * GetDetailedErrorCount to decide what to do. The constructor stores the two providers and starts
 * with empty lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Analytics_Excel_Add_In
{
    /// <summary>
    /// This is used when past combos
    /// </summary>
    public class ValidationCheck
    {
        ErrorProvider _epCritical;
        ErrorProvider _epWarning;
        List<ComboValidationFail> warning { get; set; }
        List<ComboValidationFail> error { get; set; }

        /// <summary>
        /// The providers are kept as references, so SetError calls below change the same
        /// ErrorProvider objects the form passed in.
        /// </summary>
        public ValidationCheck(ref ErrorProvider epCritical, ref ErrorProvider epWarning)
        {
            _epCritical = epCritical;
            _epWarning = epWarning;
            ResetCounts();
        }

        /// <summary>
        /// resets all errors
        /// </summary>
        public void ResetCounts()
        {
            // Only the lists are replaced; icons already set on the providers stay until
            // RemoveError clears them.
            warning = new List<ComboValidationFail>();
            error = new List<ComboValidationFail>();
        }

        public void AddError(ComboBox thisCombo, ValidationErrorType valErrorType)
        {
            // Each type goes to exactly one provider and one list. No check is made for an
            // existing entry, so adding the same failure twice stores two entries and raises the
            // count by two. A type missing from the switch records nothing.
            ComboValidationFail validationFail = new ComboValidationFail { ComboID = thisCombo.GetComboID(), ValidationErrorType = valErrorType };
            switch (valErrorType)
            {
                case ValidationErrorType.Crit_ExceedsDBLength:
                    // Counted as critical, but the empty message means the provider shows no icon
                    // on this combo.
                    _epCritical.SetError(thisCombo, "");
                    error.Add(validationFail);
                    break;
                case ValidationErrorType.Crit_NoValueSelected:
                    _epCritical.SetError(thisCombo, ValidationErrorText.CONST_Crit_Range_NoValueSelected);
                    error.Add(validationFail);
                    break;
                case ValidationErrorType.Crit_InvalidExcelCol:
                    _epCritical.SetError(thisCombo, ValidationErrorText.CONST_Crit_Range_InvalidExcelCol);
                    error.Add(validationFail);
                    break;
                case ValidationErrorType.Warn_IDWithNoNumber:
                    _epWarning.SetError(thisCombo, ValidationErrorText.CONST_Warn_Range_IDWithNoNumber);
                    warning.Add(validationFail);
                    break;
                case ValidationErrorType.Warn_NameWithNumber:
                    _epWarning.SetError(thisCombo, ValidationErrorText.CONST_Warn_Range_NameWithNumber);
                    warning.Add(validationFail);
                    break;
                case ValidationErrorType.Warn_BlankCells:
                    _epWarning.SetError(thisCombo, ValidationErrorText.CONST_Warn_Range_BlankCells);
                    warning.Add(validationFail);
                    break;

                case ValidationErrorType.Crit_InvalidRow:
                    _epCritical.SetError(thisCombo, ValidationErrorText.CONST_Warn_RowInvalid);
                    error.Add(validationFail);
                    break;
            }
        }

        public void RemoveError(ComboBox thisCombo)
        {
            // Every entry for this ID goes from both lists and both providers, so a combo can be
            // cleared before re-checking whatever it held.
            int intComboID = thisCombo.GetComboID();

            //Remove both just incase we didn't scan something in the last iteration
            error.RemoveAll(m => m.ComboID == intComboID);
            warning.RemoveAll(m => m.ComboID == intComboID);

            _epCritical.SetError(thisCombo, "");
            _epWarning.SetError(thisCombo, "");
        }

        /// <summary>
        /// Returns true when the combo with this ID has a critical error logged
        /// </summary>
        /// <param name="comboID"></param>
        /// <returns></returns>
        public bool CheckErrorByID(int comboID)
        {
            // Only the critical list is read, so a combo with warnings alone returns false.
            int cCount = error.Where(m => m.ComboID == comboID).Count();
            if (cCount <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Logs whether something has incurred in error in our loop
        /// </summary>
        public int ErrorCount
        {
            // These count entries, not distinct combos: one combo with two failures counts twice.
            get { return error.Count; }
        }
        /// <summary>
        /// Logs whether something has incurred in a warning in our loop
        /// </summary>
        public int WarningCount
        {
            get { return warning.Count; }
        }

        /// <summary>
        /// Counts the errors and warnings of the given type
        /// </summary>
        /// <param name="valErrorType"></param>
        /// <returns></returns>
        public int GetDetailedErrorCount(ValidationErrorType valErrorType)
        {
            int cErrorCount = error.Where(m => m.ValidationErrorType == valErrorType).Count();
            int cWarningCount = warning.Where(m => m.ValidationErrorType == valErrorType).Count();

            // Since AddError files each type in one list only, one of these two counts is always
            // zero; the sum lets callers skip knowing which list holds a type.
            return cErrorCount + cWarningCount;
        }
    }

    public class ComboValidationFail
    {
        public int ComboID { get; set; }
        public ValidationErrorType ValidationErrorType { get; set; }
    }
}
