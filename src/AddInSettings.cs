using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using Analytics_Excel_Add_In.Model;

namespace Analytics_Excel_Add_In
{
    /// <summary>
    /// The add-in's settings, kept in settings.jsn by AppSettings.
    /// </summary>
    public class AddInSettings : AppSettings<AddInSettings>
    {
        public AddInSettings()
        {
            OnlineMode = true;
            ProxyIsDefault = true;
            UserProfileList = new List<UserProfileBO>();
        }

        public bool OnlineMode { get; set; }
        public List<UserProfileBO> UserProfileList { get; set; }

        [ScriptIgnore]
        public UserProfileBO DefaultUserProfile
        {
            get { return UserProfileList.FirstOrDefault(m => m.IsDefaultProfile); }
        }

        public bool ProxyIsDefault { get; set; }
        public string ProxyURL { get; set; }
        public string ProxyPort { get; set; }
        public string ProxyUsername { get; set; }

        /// <summary>
        /// Stored encrypted with Encryption.Encrypt.
        /// </summary>
        public string ProxyPassword { get; set; }

        /// <summary>
        /// Filled by Load from ProxyPassword; never stored.
        /// </summary>
        [ScriptIgnore]
        public string PlainProxyPassword { get; set; }
    }
}
