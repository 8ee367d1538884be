/*
 * Maximum field lengths; GetGradeDataColumns reads several of them. The Qualification and Grade
 * limits are static fields rather than const, so they can be changed at runtime.
 */
namespace Analytics_Excel_Add_In
{
    /// <summary>
    /// General ones - not form specific
    /// </summary>
    public static class ColumnConstants
    {
        public const int MaxLength_StudentID = 20;
        public const int MaxLength_StudentName = 60;
        public const int MaxLength_SetOfClasses = 60;
        public const int MaxLength_TeachingGroup = 30;
        public const int MaxLength_Filter = 40;

        public static int MaxLength_Qualification = 60;
        public static int MaxLength_Grade = 15;
    }
}
