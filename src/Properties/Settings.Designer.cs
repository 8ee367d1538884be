namespace Analytics_Excel_Add_In.Properties {

    /// <summary>
    /// The add-in's application settings, read from the host's configuration file
    /// (applicationSettings, section Analytics_Excel_Add_In.Properties.Settings).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://exceladdin.schooldata.example/ExcelAddinWS.asmx")]
        public string Analytics_Excel_Add_In_ExcelAddInWS_ExcelAddinWS {
            get {
                return ((string)(this["Analytics_Excel_Add_In_ExcelAddInWS_ExcelAddinWS"]));
            }
        }
    }
}
