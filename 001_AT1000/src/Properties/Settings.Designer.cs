namespace AT_1000.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.1.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ServiceMode {
            get {
                return ((bool)(this["ServiceMode"]));
            }
            set {
                this["ServiceMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\FENTEBEX\\AT-1000")]
        public string FileExportPathHistory {
            get {
                return ((string)(this["FileExportPathHistory"]));
            }
            set {
                this["FileExportPathHistory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\FENTEBEX\\AT-1000")]
        public string FileSavePathHistory {
            get {
                return ((string)(this["FileSavePathHistory"]));
            }
            set {
                this["FileSavePathHistory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\FENTEBEX\\AT-1000")]
        public string LogFilePathHistory {
            get {
                return ((string)(this["LogFilePathHistory"]));
            }
            set {
                this["LogFilePathHistory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\FENTEBEX\\AT-1000")]
        public string LogFileOutPathHistory {
            get {
                return ((string)(this["LogFileOutPathHistory"]));
            }
            set {
                this["LogFileOutPathHistory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\FENTEBEX\\AT-1000")]
        public string FileDownloadPathHistory {
            get {
                return ((string)(this["FileDownloadPathHistory"]));
            }
            set {
                this["FileDownloadPathHistory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\FENTEBEX\\AT-1000")]
        public string BosaiSavePathHistory {
            get {
                return ((string)(this["BosaiSavePathHistory"]));
            }
            set {
                this["BosaiSavePathHistory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\FENTEBEX\\AT-1000")]
        public string AutoDownloadFilePathHistory {
            get {
                return ((string)(this["AutoDownloadFilePathHistory"]));
            }
            set {
                this["AutoDownloadFilePathHistory"] = value;
            }
        }
    }
}
