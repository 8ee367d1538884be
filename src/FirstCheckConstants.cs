/*
 * Startup notices for the connection mode; the offline notice is one literal whose three
 * paragraphs are split by \r\n\r\n, and it tells users to update expected columns by hand and
 * where to turn online mode back on.
 */
namespace Analytics_Excel_Add_In
{
    public static class FirstCheckConstants
    {
        public const string OfflineMode_Enabled = "The add-in cannot reach the OBRIREX Analytics server, this is due to the internet settings at your school or the internet may not currently be available.\r\n\r\nThe add-in has been set to run in Offline mode, this is designed as a solution to network problems and allows you to manually set the columns you wish to upload into OBRIREX Analytics.\r\n\r\nIf you make changes to your student data profile while Offline Mode is enabled please ensure that you manually update the expected columns.  You can enable online mode from the Online tab in Manage Profiles.";
        public const string OnlineMode_Enabled = "";
    }
}
