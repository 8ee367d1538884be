/*
 * Helpers for the add-in's column mapping forms: converting between Excel column letters and
 * numbers, guessing which student or grade field a header names, checking column-picker combo
 * boxes against the active sheet, asking for a CSV save path, and listing grade data columns.
 * ValidateCombo ties most of these together. It reads a column letter from the combo text,
 * converts it with NumberFromExcelColumn, then asks Globals.ThisAddIn for that column's range to
 * inspect its cells. Header matching returns StuDataColumns or GradeDataColumns values as ints,
 * with -1 meaning no match.
 */
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using Excel = Microsoft.Office.Interop.Excel;
using ComboBox = System.Windows.Forms.ComboBox;
using Label = System.Windows.Forms.Label;
using Analytics_Excel_Add_In.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Analytics_Excel_Add_In
{
    public static class CommonMethods
    {
        #region Excel Related
        /// <summary>
        /// Converts a 1-based column number to letters in bijective base 26, building the string
        /// from its last letter backwards. For 28, (28-1)%26=1 gives 'B' and (28-2)/26=1 remains;
        /// then (1-1)%26=0 gives 'A', so the result is "AB". Zero or negative input returns an
        /// empty string.
        /// </summary>
        public static string ExcelColumnFromNumber(int column)
        {
            string columnString = "";
            decimal columnNumber = column;
            while (columnNumber > 0)
            {
                // Subtracting 1 first maps 1..26 onto 0..25, because this numbering has no zero
                // digit; 26 therefore becomes 'Z' instead of carrying into a new letter.
                decimal currentLetterNumber = (columnNumber - 1) % 26;
                char currentLetter = (char)(currentLetterNumber + 65);
                columnString = currentLetter + columnString;
                // Taking away the digit plus one leaves an exact multiple of 26, so the division
                // never leaves a fraction.
                columnNumber = (columnNumber - (currentLetterNumber + 1)) / 26;
            }
            return columnString;
        }

        /// <summary>
        /// Inverse of ExcelColumnFromNumber. After upper-casing, each letter (A=1 to Z=26) is
        /// weighted by 26 raised to its distance from the rightmost character, so "ab" gives 2*1 +
        /// 1*26 = 28. An empty string gives 0.
        /// </summary>
        public static int NumberFromExcelColumn(string column)
        {
            int retVal = 0;
            string col = column.ToUpper();
            for (int iChar = col.Length - 1; iChar >= 0; iChar--)
            {
                char colPiece = col[iChar];
                // Subtracting 64 maps 'A' (code 65) to 1.
                int colNum = colPiece - 64;
                retVal = retVal + colNum * (int)Math.Pow(26, col.Length - (iChar + 1));
            }
            return retVal;
        }

        /// <summary>
        /// Returns the auto match name of Header for Excel columns of OBRIREX_Analytics Results Data Sheet For student data
        /// </summary>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public static int GetAutoMatchNameForStudentDataColumn(string searchText)
        {
            // Matching is an exact, case-sensitive switch on keys that are all lower case with no
            // spaces, so a header only matches in that form, for example "studentid" for "Student
            // ID". Anything else falls to the default and returns -1.
            int result = -1;
            switch (searchText)
            {
                case "lastname":
                case "surname":
                case "legalsurname":
                case "pupilsurname":
                    result = (int)StuDataColumns.Surname;
                    break;
                case "studentno.":
                case "upn":
                case "cmisid":
                case "candidateno.":
                case "candidateno":
                case "stuid":
                case "adno.":
                case "examno.":
                case "adminno":
                case "adnum":
                case "no.":
                case "enrolnumber":
                case "studentid":
                case "pupilid":
                case "cand":
                case "candno.":
                case "examid":
                case "candno":

                // The blank lines only split the list visually; every label down to "adno" falls
                // through to StuID.
                case "candidatenumber":
                case "candnum":
                case "candidateid":
                case "examnumber":
                case "examno":
                case "examnumbers":
                case "exam_number":
                case "uniquelearnernumber":
                case "uniquepupilnumber":

                case "admissionno.":
                case "adminnumber":
                case "upnnumber":
                case "id":
                case "studentsid":
                case "admissionno":
                case "uniquecandidateidentifier":
                case "admissionnumber":
                case "admno":
                case "adno":
                    result = (int)StuDataColumns.StuID;
                    break;
                case "firstname":
                case "forenames":
                case "firstsurname":
                case "forename":
                case "fullname":
                case "name":
                case "sname":
                case "studentname":
                case "examname":
                case "pupilname":
                case "student_name":
                case "pupil":
                case "forenamesurname":
                case "surnameforename":
                case "pupil_name":
                case "students":
                case "stuname":
                case "student":
                case "fnames":
                case "forname":
                case "pupilforename":
                    result = (int)StuDataColumns.StuName;
                    break;
                case "subject":
                case "subjectname":
                case "subjects":
                case "schoolsubject":
                case "option":
                case "module":
                case "subjectcode":
                case "subj":
                case "sub":
                case "subjectfull":
                case "subjectstaken(codes)":
                case "moduleid":
                case "subcode":
                    result = (int)StuDataColumns.SetOfClasses;
                    break;
                case "classcode":
                case "classes":
                case "class":
                case "clss":
                case "teachinggroup":
                case "reggroup":
                case "set":
                case "groupcode":
                case "teachingsets":
                case "tgp":
                case "teachinggrp":
                case "groups":
                case "tchgrp":
                case "group":
                // Generic headers such as "description" and "tutor" are also taken as the class
                // column.
                case "description":
                case "tutor":
                case "tutorgroup":
                    result = (int)StuDataColumns.Class;
                    break;
                case "gender":
                case "gen":
                case "sex":
                case "pupilgender":
                    result = (int)StuDataColumns.Gender;
                    break;
                case "eth":
                case "ethnic":
                case "ethnicgroup":
                case "ethnicorigin(dcsfcode)":
                case "ethnictycode":
                case "ethnicitycode":
                case "ethcode":
                case "ethn":
                case "ethnicity":
                case "ethnicorigin":
                case "ethniccode":
                case "ethniccategory":
                    result = (int)StuDataColumns.Ethnic;
                    break;
                case "senstage":
                case "senstatus":
                case "sen":
                case "sencode":
                case "senstatuscode":
                case "currentsenstage":
                    result = (int)StuDataColumns.SEN;
                    break;
                case "g+t":
                case "gnt":
                case "gifted&talented":
                case "gt":
                case "gifted":
                case "gifted/talented":
                case "g&t":
                case "g/t":
                case "gandt":
                case "gift/talent":
                case "gat":
                case "giftedonly":
                case "g-t":
                case "creative":
                case "giftedandtalented":
                case "giftedtalented":
                case "gited":
                case "gift":
                    result = (int)StuDataColumns.Gifted;
                    break;
                // Both "ever6" and the shorter "ever" select the Ever6 column.
                case "ever6":
                case "ever":
                    result = (int)StuDataColumns.Ever6;
                    break;
                case "care":
                case "inleacare":
                case "incarecurrently":
                case "incare":
                case "leacare":
                case "lac":
                case "lea_care":
                case "childrenincare":
                case "lookedafter":
                case "cic":
                    result = (int)StuDataColumns.Care;
                    break;
                default:
                    result = -1;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns the auto match name of Header for Excel columns of OBRIREX_Analytics Results Data Sheet For grade data
        /// </summary>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public static int GetAutoMatchNameForGradeDataColumn(string searchText)
        {
            // Follows the same matching rules as the student version, but only surname, ID and
            // name headers are recognised here. Subject, gender, care and the other student
            // headers return -1.
            int result = -1;
            switch (searchText)
            {
                case "lastname":
                case "surname":
                case "legalsurname":
                case "pupilsurname":
                    result = (int)GradeDataColumns.Surname;
                    break;
                // Holds much the same ID aliases as the student method in a different order; order
                // inside a fall-through group does not change the result.
                case "cmisid":
                case "studentno.":
                case "upn":
                case "adno.":
                case "examno.":
                case "adminno":
                case "no.":
                case "enrolnumber":
                case "studentid":
                case "pupilid":
                case "cand":
                case "candno.":
                case "examid":
                case "candno":

                case "candidatenumber":
                case "candnum":
                case "candidateid":
                case "examnumber":
                case "examno":
                case "examnumbers":
                case "exam_number":
                case "uniquelearnernumber":
                case "uniquepupilnumber":

                case "stuid":

                case "admissionno.":
                case "adminnumber":
                case "upnnumber":
                case "id":
                case "studentsid":
                case "admissionno":
                case "uniquecandidateidentifier":
                case "admissionnumber":
                case "adnum":
                case "admno":
                case "adno":
                case "candidateno.":
                case "candidateno":
                    result = (int)GradeDataColumns.StuID;
                    break;
                case "firstname":
                case "forenames":
                case "firstsurname":
                case "forename":
                case "fullname":
                case "name":
                case "sname":
                case "studentname":
                case "examname":
                case "pupilname":
                case "student_name":
                case "pupil":
                case "forenamesurname":
                case "surnameforename":
                case "pupil_name":
                case "students":
                case "stuname":
                case "student":
                case "fnames":
                case "forname":
                case "pupilforename":
                    result = (int)GradeDataColumns.StuName;
                    break;
                default:
                    result = -1;
                    break;
            }

            return result;
        }

        #endregion

        #region File Methods
        public static string SaveFileAsCSVMSDOS(Application xlApp, OBRIREXDataSheetType prepType)
        {
            // Stays empty if the user cancels, which is how callers can tell that no path was
            // chosen.
            string saveFilename = string.Empty;
            string saveFileType = string.Empty;
            // Any other sheet type leaves saveFileType empty, so the suggested name is only the
            // timestamp.
            switch (prepType)
            {
                case OBRIREXDataSheetType.StudentData:
                    saveFileType = FileConstants.FileTitle_StudentData;
                    break;
                case OBRIREXDataSheetType.GradeDataResultList:
                case OBRIREXDataSheetType.GradeDataBroadSheet:
                    saveFileType = FileConstants.FileTitle_GradeData;
                    break;
            }

            Microsoft.Office.Core.FileDialog dlgSaveFile = xlApp.get_FileDialog(Microsoft.Office.Core.MsoFileDialogType.msoFileDialogSaveAs);
            // The suggested name is the sheet title followed by the current time, formatted with
            // FileConstants.FileTitle_DateTimeFormat.
            dlgSaveFile.InitialFileName = saveFileType + DateTime.Now.ToString(FileConstants.FileTitle_DateTimeFormat);
            dlgSaveFile.FilterIndex = 20; // For CSV

            // Show returns 0 when the dialog is cancelled; then nothing is saved and the empty
            // string is returned.
            if (dlgSaveFile.Show() != 0)
            {
                // Execute makes Excel perform the Save As with the chosen name and file type;
                // without it the dialog would only collect a path.
                dlgSaveFile.Execute();
                // SelectedItems is 1-based, so Item(1) is the chosen path.
                saveFilename = dlgSaveFile.SelectedItems.Item(1);
            }
            return saveFilename;
        }
        #endregion

        /// <summary>
        /// It applies error and warning colors to the comboBox and shows a tooltip
        /// </summary>
        /// <param name="thisCombo"></param>
        /// <param name="valCheck"></param>
        /// <param name="thisFrm"></param>
        public static void ValidateCombo(ComboBox thisCombo, ref ValidationCheck valCheck, Form thisFrm)
        {
            // Pale red marks critical errors, pale green a valid column and light yellow a
            // warning.
            var critColour = Color.FromArgb(255, 192, 192);
            var okColour = Color.FromArgb(192, 255, 192);
            var warnColour = Color.LightGoldenrodYellow;

            // Resetting to the OK colour and removing this combo's earlier error first means each
            // call replaces the previous result instead of adding to it.
            thisCombo.BackColor = okColour;
            valCheck.RemoveError(thisCombo);

            #region Critical Checks
            // Every failing check returns at once, so a single call records at most one error for
            // the combo, and critical checks take priority over warnings.
            if (!val_TextHasValue(thisCombo.Text))
            {
                thisCombo.BackColor = critColour;
                valCheck.AddError(thisCombo, ValidationErrorType.Crit_NoValueSelected);
                return;
            }

            // Text such as "C - Surname" passes, because only the part before the first '-' is
            // tested.
            if (!val_IsValidExcelColumn(thisCombo.Text))
            {
                thisCombo.BackColor = critColour;
                valCheck.AddError(thisCombo, ValidationErrorType.Crit_InvalidExcelCol);
                return;
            }
            #endregion

            // The field ID comes from the number after '_' in the combo's name, via GetComboID; it
            // is -1 when there is none.
            int comboColumnId = thisCombo.GetComboID();
            // For "AB - Student ID" the part before '-' is trimmed to "AB", giving column 28.
            int excelColumn = CommonMethods.NumberFromExcelColumn(thisCombo.Text.Split('-').First().Trim());

            #region Warning Checks
            bool validRange = true;
            // Columns past 256 skip the sheet lookups and get the blank-cells warning in the else
            // branch.
            if (excelColumn > 256)
            {
                validRange = false;
            }

            if (validRange)
            {
                Range colAsRange = Globals.ThisAddIn.GetColumnRange(excelColumn);
                // A column with no values warns here, before any checks on its content.
                if (!Globals.ThisAddIn.CheckRangeHasValues(colAsRange))
                {
                    thisCombo.BackColor = warnColour;
                    valCheck.AddError(thisCombo, ValidationErrorType.Warn_BlankCells);
                    return;
                }

                // Content checks on digits apply only to the ID and name fields, compared against
                // StuDataColumns values.
                if (comboColumnId == (int)StuDataColumns.StuID || comboColumnId == (int)StuDataColumns.StuName)
                {
                    bool hasNumber = Globals.ThisAddIn.CheckRangeHasNumberInCells(colAsRange);

                    // An ID column with no digit anywhere warns, and a name column that contains a
                    // digit warns; both use the same hasNumber result.
                    if (comboColumnId == (int)StuDataColumns.StuID && !hasNumber)
                    {
                        thisCombo.BackColor = warnColour;
                        valCheck.AddError(thisCombo, ValidationErrorType.Warn_IDWithNoNumber);
                        return;
                    }

                    if (comboColumnId == (int)StuDataColumns.StuName)
                    {
                        if (hasNumber)
                        {
                            thisCombo.BackColor = warnColour;
                            valCheck.AddError(thisCombo, ValidationErrorType.Warn_NameWithNumber);
                            return;
                        }
                    }
                }

            }
            else
            {
                // This is the last step, so no return is needed after adding the warning.
                thisCombo.BackColor = warnColour;
                valCheck.AddError(thisCombo, ValidationErrorType.Warn_BlankCells);
            }
            #endregion
        }

        /// <summary>
        /// Returns true if field has value
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool val_TextHasValue(string text)
        {
            return !String.IsNullOrEmpty(text);
        }

        /// <summary>
        /// Returns true if field has valid single column excel reference
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool val_IsValidExcelColumn(string text)
        {
            // Tests only the text before the first '-', which must be one or more letters: "AB -
            // Name" passes, while "A1" and "" fail. ValidateCombo calls this only after
            // val_TextHasValue has passed.
            return Regex.IsMatch(text.Split('-').First().Trim(), "^[a-zA-Z]+$");
        }

        /// <summary>
        /// Returns true if field has 1 or more numbers in text
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool val_TextContainsNumber(string text)
        {
            // True when any character is a digit from 0 to 9; the .* on either side does not
            // change the result.
            return Regex.IsMatch(text, ".*[0-9].*");
        }

        /// <summary>
        /// Get the column name indicated by the corresponding Label Name
        /// </summary>
        /// <param name="thisCombo"></param>
        /// <param name="frm"></param>
        /// <returns></returns>
        public static string GetColumnNameFromLabel(ComboBox thisCombo, Form frm)
        {
            string retText = "";

            // Pairs a combo named like "prefix_3" with the control "lbl_3", searching nested
            // controls of the form, and returns the label text with trailing colons removed, so
            // "Surname:" gives "Surname".
            string[] parts = thisCombo.Name.Split('_');
            // A name with no '_' yields a single part, and an empty string is returned.
            if (parts.GetUpperBound(0) > 0)
            {
                Label resLabel = (Label)frm.Controls.Find("lbl_" + parts[1], true).First();

                if (resLabel != null)
                {
                    retText = resLabel.Text.TrimEnd(':');
                }

                return retText;
            }

            return string.Empty;
        }

        #region For Filling Grade Data
        public static List<GradeDataBO> GetGradeDataColumns()
        {
            // Builds a new list on each call. The Qualification and Grade MaxLength values are
            // read from the static fields in ColumnConstants at that moment, so changes to those
            // fields show up in later calls.
            List<GradeDataBO> retList = new List<GradeDataBO>()
            {
               new GradeDataBO() { ColumnName = "Student ID", ColumnNumber = 1, MaxLength = ColumnConstants.MaxLength_StudentID },
               new GradeDataBO() { ColumnName = "Student Name", ColumnNumber = 2, MaxLength = ColumnConstants.MaxLength_StudentName },
               new GradeDataBO() { ColumnName = "Qualification", ColumnNumber = 1, MaxLength = ColumnConstants.MaxLength_Qualification },
               new GradeDataBO() { ColumnName = "Grade", ColumnNumber = 1, MaxLength = ColumnConstants.MaxLength_Grade }     
            };

            return retList;
        }
        #endregion
    }
}
