/*
 * Grade data fields 0 to 4, ending with Qualification then Grade.
 */
namespace Analytics_Excel_Add_In
{
    public enum GradeDataColumns
    {
        Surname = 0,
        StuID = 1,
        StuName = 2,
        Qualification = 3,
        Grade = 4
    }
}
