namespace MS.Programs.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.3.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The update feed; {0} is the program's name.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/update/{0}.xml")]
        public string UrlUpdate {
            get {
                return ((string)(this["UrlUpdate"]));
            }
        }
        
        /// <summary>
        /// The licence server.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/activate")]
        public string UrlActivate {
            get {
                return ((string)(this["UrlActivate"]));
            }
        }
        
        /// <summary>
        /// Where the users' messages go.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/feedback")]
        public string UrlFeedback {
            get {
                return ((string)(this["UrlFeedback"]));
            }
        }
        
        /// <summary>
        /// Where error reports go.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/error")]
        public string UrlErrorReport {
            get {
                return ((string)(this["UrlErrorReport"]));
            }
        }
        
        /// <summary>
        /// The data services (organisation lookup...).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/flex/")]
        public string UrlFlexAPI {
            get {
                return ((string)(this["UrlFlexAPI"]));
            }
        }
        
        /// <summary>
        /// The translation service.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/translate")]
        public string UrlTranslate {
            get {
                return ((string)(this["UrlTranslate"]));
            }
        }
        
        /// <summary>
        /// The official currency rates.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/rates/")]
        public string UrlRates {
            get {
                return ((string)(this["UrlRates"]));
            }
        }
        
        /// <summary>
        /// The exact time.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/time")]
        public string UrlTime {
            get {
                return ((string)(this["UrlTime"]));
            }
        }
    }
}
