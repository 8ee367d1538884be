/*
 * Student data fields numbered consecutively from 0 to 20: the fixed fields first, then ten custom
 * filters at 11 to 20.
 */
namespace Analytics_Excel_Add_In
{
    public enum StuDataColumns
    {
        Surname = 0,
        StuID = 1,
        StuName = 2,
        SetOfClasses = 3,
        Class = 4,
        Gender = 5,
        Ethnic = 6,
        SEN = 7,
        Gifted = 8,
        Ever6 = 9,
        Care = 10,
        CustomFilter1 = 11,
        CustomFilter2 = 12,
        CustomFilter3 = 13,
        CustomFilter4 = 14,
        CustomFilter5 = 15,
        CustomFilter6 = 16,
        CustomFilter7 = 17,
        CustomFilter8 = 18,
        CustomFilter9 = 19,
        CustomFilter10 = 20,
    }
}
