/*
 * Column positions 0 to 4, with FirstQual and LastQual last.
 */
namespace Analytics_Excel_Add_In
{
    public enum GradeDataColMap
    {
        Surname = 0,
        StuID = 1,
        StuName = 2,
        FirstQual = 3,
        LastQual = 4
    }
}
