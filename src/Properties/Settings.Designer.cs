namespace Sweet_Bomanza.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float bakiye {
            get {
                return ((float)(this["bakiye"]));
            }
            set {
                this["bakiye"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string sonTarih {
            get {
                return ((string)(this["sonTarih"]));
            }
            set {
                this["sonTarih"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ilkDefaMiGiriliyor {
            get {
                return ((bool)(this["ilkDefaMiGiriliyor"]));
            }
            set {
                this["ilkDefaMiGiriliyor"] = value;
            }
        }
    }
}
