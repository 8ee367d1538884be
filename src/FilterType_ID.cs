/*
 * Filter kinds numbered from 1; the same-named web service enum counts from 0.
 */
namespace Analytics_Excel_Add_In
{
    public enum FilterType_ID
    {
        OBRIREXDefault = 1,
        OBRIREXHidden = 2,
        UserCreated = 3
    }
}
