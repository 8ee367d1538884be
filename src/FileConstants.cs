/*
 * Titles, a date format and message box text for saved prepared files; MsgBox_PrepSuccess needs
 * the saved file name as its one {0} argument.
 */
namespace Analytics_Excel_Add_In
{
    public static class FileConstants
    {
        public const string FileTitle_StudentData = "Student Data ";
        public const string FileTitle_GradeData = "Grade Data ";
        /// <summary>
        /// Zero-padded year-month-day, so text in this format sorts in date order.
        /// </summary>
        public const string FileTitle_DateTimeFormat = "yyyy-MM-dd";
        public const string MsgBox_PrepSuccess = "Data preparation complete! \nThe file has been saved as {0} \n\nYou can now close the original document.";
        public const string MsgBox_PrepSuccessTitle = "Data preparation complete!";
        public const string MsgBox_PrepCompleteNoSave = "Data preparation complete! \n\n Please remember to save the file before closing!";
    }
}
