/*
 * Four ribbon states, explicitly numbered 0 to 3.
 */
namespace Analytics_Excel_Add_In
{
    public enum RibbonLoadingType
    {
        FormLoading = 0,
        FormClosing = 1,
        RibbonInitialise = 2,
        ErrorClosing = 3
    }
}
