/*
 * Stores a settings object of type T as JSON with JavaScriptSerializer, writing the same text to a
 * local and a roaming folder taken from the add-in globals. Save writes both copies in turn and
 * overwrites any existing file, while Load reads one copy, preferring the roaming file and falling
 * back to the local one. When no file exists Load returns a new T, and when T is AddInSettings it
 * also fills the plain proxy password.
 */
using System.IO;
using System.Web.Script.Serialization;
using Analytics_Excel_Add_In.Model;

namespace Analytics_Excel_Add_In
{
    /// <summary>
    /// This class is used to serialise and deserialise our JSON object used for the add-in settings.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class AppSettings<T> where T : new()
    {
        private const string DEFAULT_FILENAME = "settings.jsn";
        private const string DEFAULT_FOLDER = "OBRIREX";

        /// <summary>
        /// This method is used to serialise
        /// </summary>
        /// <param name="fileName"></param>
        public void Save(string fileName = DEFAULT_FILENAME)
        {
            //Locally Save
            string path = Path.Combine(Globals.ThisAddIn.CONST_LOCALSAVEPATH, fileName);
            //Roaming - Due to the way xenApp works we cant use GetFolderPath
            string pathRoaming = Path.Combine(Globals.ThisAddIn.CONST_ROAMINGSAVEPATH, fileName);
            
            JavaScriptSerializer json = new JavaScriptSerializer();
            // Serialises this AppSettings instance rather than a T value; the static overload
            // below takes the settings object to write.
            string jsonString = json.Serialize(this);
           
            //Local
            using (var sw = new StreamWriter(path, false))
            {
                // The false argument overwrites instead of appending. The local file is written
                // first, so if this throws, the roaming copy stays as it was.
                sw.Write(jsonString);
            }

            //Roaming
            using (var sw = new StreamWriter(pathRoaming, false))
            {
                sw.Write(jsonString);
            }

        }

    
        /// <summary>
        /// This method is used to serialise
        /// </summary>
        /// <param name="fileName"></param>
        public static void Save(T pSettings, string fileName = DEFAULT_FILENAME)
        {
            //Local
            string path = Path.Combine(Globals.ThisAddIn.CONST_LOCALSAVEPATH, fileName);
            //Roaming
            string pathRoaming = Path.Combine(Globals.ThisAddIn.CONST_ROAMINGSAVEPATH, fileName);
            

            JavaScriptSerializer json = new JavaScriptSerializer();
            string jsonString = json.Serialize(pSettings);

            //Local
            
            using (var sw = new StreamWriter(path, false))
            {
                sw.Write(jsonString);
            }

            //Roaming
            using (var sw = new StreamWriter(pathRoaming, false))
            {
                sw.Write(jsonString);
            }

        }

        /// <summary>
        /// This is for deserialising
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static T Load(string fileName = DEFAULT_FILENAME)
        {
            //Local
            string pathLocal = System.IO.Path.Combine(Globals.ThisAddIn.CONST_LOCALSAVEPATH, fileName);
            //Roaming
            string pathRoaming = System.IO.Path.Combine(Globals.ThisAddIn.CONST_ROAMINGSAVEPATH, fileName);

            // The roaming file is used whenever it exists, even if the local file is newer; the
            // local path is read only when there is no roaming file.
            bool roamingFileExists = File.Exists(pathRoaming);

            string path = string.Empty;

            if (roamingFileExists)
            {
                path = pathRoaming;
            }
            else
            {
                path = pathLocal;
            }
         
            // For a reference type default(T) is null, so this gives new T(), which the new()
            // constraint allows; a missing file therefore yields constructor defaults rather than
            // null.
            T settingsResults = default(T) != null ? default(T) : new T();

            if (File.Exists(path))
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    JavaScriptSerializer jsSer = new JavaScriptSerializer();
                    settingsResults = jsSer.Deserialize<T>(sr.ReadToEnd());
                }
            }

            // Only AddInSettings gets this step: a non-blank ProxyPassword is decrypted with a
            // fixed key into PlainProxyPassword, and a blank one leaves PlainProxyPassword as
            // loaded.
            if (settingsResults is AddInSettings)
            {
                AddInSettings ade = settingsResults as AddInSettings;
                if (!string.IsNullOrWhiteSpace(ade.ProxyPassword))
                {
                    ade.PlainProxyPassword = Encryption.Decrypt(ade.ProxyPassword, "CRYPTION_KEY_PLACEHOLDER");
                }
            }

            return settingsResults;

        }
    }
}
