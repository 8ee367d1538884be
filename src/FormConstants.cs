/*
 * Titles, sizes and progress text for the data preparation forms; each title puts its single {0}
 * argument on a second line after \n.
 */
namespace Analytics_Excel_Add_In
{
    public static class FormConstants
    {
        public const string FormTitle_StudentData = "Prepare Student Data for \n{0}";
        public const string FormTitle_Broadsheet = "Prepare Broadsheet to List for \n{0}";
        public const string FormTitle_GradeList = "Prepare Grade List for \n{0}";
        /// <summary>
        /// Group box heights for the two-name and one-name layouts, kept as separate literals
        /// rather than computed.
        /// </summary>
        public const int FormHeight_gbStudentData_With2Names = 153;
        public const int FormHeight_gbStudentData_With1Name = 122;
        public const int FormPos_2NameAdjust = 29;
        public const string PrepDataProgress_StudentData = "Preparing Student Data. Please wait.";
        public const string PrepDataProgress_GradeData = "Preparing Grade Data. Please wait.";
        public const int ColumnCount_GradeColumn = 4; //4 because the pull down in the grade column includes Headings, StuId, StuName & Qual.
    }
}
