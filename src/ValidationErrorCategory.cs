/*
 * Two severities: Critical is 0 and Warning is implicitly 1.
 */
namespace Analytics_Excel_Add_In
{
    public enum ValidationErrorCategory
    {
        Critical = 0,
        Warning
    }
}
