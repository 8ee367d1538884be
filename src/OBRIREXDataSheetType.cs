/*
 * Three sheet kinds, implicitly numbered 0 to 2.
 */
namespace Analytics_Excel_Add_In
{
    public enum OBRIREXDataSheetType
    {
        StudentData,
        GradeDataResultList,
        GradeDataBroadSheet
    }
}
