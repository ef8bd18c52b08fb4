namespace Eldevia.Selsaria.ModelDesigner.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200, 100")]
        public global::System.Drawing.Point WndMainLocation {
            get {
                return ((global::System.Drawing.Point)(this["WndMainLocation"]));
            }
            set {
                this["WndMainLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800, 500")]
        public global::System.Drawing.Size WndMainSize {
            get {
                return ((global::System.Drawing.Size)(this["WndMainSize"]));
            }
            set {
                this["WndMainSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState WndMainState {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["WndMainState"]));
            }
            set {
                this["WndMainState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection RecentFileList {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["RecentFileList"]));
            }
            set {
                this["RecentFileList"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Alphabetically")]
        public TypeModelShowMode TypeModelViewOptions_ShowMode {
            get {
                return ((TypeModelShowMode)(this["TypeModelViewOptions_ShowMode"]));
            }
            set {
                this["TypeModelViewOptions_ShowMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TypeModelViewOptions_ShowInherited {
            get {
                return ((bool)(this["TypeModelViewOptions_ShowInherited"]));
            }
            set {
                this["TypeModelViewOptions_ShowInherited"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool InstanceModelViewOptions_HideAbstract {
            get {
                return ((bool)(this["InstanceModelViewOptions_HideAbstract"]));
            }
            set {
                this["InstanceModelViewOptions_HideAbstract"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Alphabetically")]
        public InstanceModelShowMode InstanceModelViewOptions_ShowMode {
            get {
                return ((InstanceModelShowMode)(this["InstanceModelViewOptions_ShowMode"]));
            }
            set {
                this["InstanceModelViewOptions_ShowMode"] = value;
            }
        }
    }
}
