namespace Flash.Processing.Client.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.5.0.0")]
    public sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(Synchronized(new Settings())));

        /// <summary>
        /// Gets the default instance of the settings.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int SleepAfterNetworkError {
            get {
                return ((int)(this["SleepAfterNetworkError"]));
            }
            set {
                this["SleepAfterNetworkError"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SleepAfterClientError {
            get {
                return ((int)(this["SleepAfterClientError"]));
            }
            set {
                this["SleepAfterClientError"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SleepAfterDoingWork {
            get {
                return ((int)(this["SleepAfterDoingWork"]));
            }
            set {
                this["SleepAfterDoingWork"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int SleepWhenNoWork {
            get {
                return ((int)(this["SleepWhenNoWork"]));
            }
            set {
                this["SleepWhenNoWork"] = value;
            }
        }

        public Settings()
        {
        }
    }
}
