/*
 * Three profile scopes, implicitly numbered 0 to 2.
 */
namespace Analytics_Excel_Add_In
{
    public enum ProfileType
    {
        Local,
        Roaming,
        All
    }
}
