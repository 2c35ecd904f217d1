namespace GooglePolymer.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("330, 82")]
        public global::System.Drawing.Size SIZE_HEADER_PANEL {
            get {
                return ((global::System.Drawing.Size)(this["SIZE_HEADER_PANEL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("82, 82")]
        public global::System.Drawing.Size SIZE_BUTTON {
            get {
                return ((global::System.Drawing.Size)(this["SIZE_BUTTON"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50, 50")]
        public global::System.Drawing.Size SIZE_HEADER_ICO {
            get {
                return ((global::System.Drawing.Size)(this["SIZE_HEADER_ICO"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("330, 48")]
        public global::System.Drawing.Size SIZE_ITEM_PANEL {
            get {
                return ((global::System.Drawing.Size)(this["SIZE_ITEM_PANEL"]));
            }
            set {
                this["SIZE_ITEM_PANEL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48, 48")]
        public global::System.Drawing.Size SIZE_ITEM_ICO {
            get {
                return ((global::System.Drawing.Size)(this["SIZE_ITEM_ICO"]));
            }
            set {
                this["SIZE_ITEM_ICO"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("407, 155")]
        public global::System.Drawing.Size SIZE_BUTTON_PANEL {
            get {
                return ((global::System.Drawing.Size)(this["SIZE_BUTTON_PANEL"]));
            }
            set {
                this["SIZE_BUTTON_PANEL"] = value;
            }
        }
    }
}
