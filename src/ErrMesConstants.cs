/*
 * Compile-time text for a failed connection and a general error title; the message uses \n for its
 * line breaks.
 */
namespace Analytics_Excel_Add_In
{
    public static class ErrMesConstants
    {
        public const string WebService_CouldNotConnect = "The Excel Add In could not connect to OBRIREX Analytics. please contact your system administrator to ensure you can connect to the internet.\n\nIf this error continues please switch to Offline mode.";
        public const string GeneralError_ErrorTitle = "Excel Add In Error";
    }
}
