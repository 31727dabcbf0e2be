namespace Torvoza.Eip.Agent.Controls.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:40913/RegentWebServiceGeneric/RegentWarehouse.asmx")]
        public string Torvoza_Fgs_Agent_localhost_RegentWarehouse {
            get {
                return ((string)(this["Torvoza_Fgs_Agent_localhost_RegentWarehouse"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:2935/RegentWebServiceGeneric/RegentReport.asmx")]
        public string Torvoza_Fgs_Agent_RegentReport_RegentReport {
            get {
                return ((string)(this["Torvoza_Fgs_Agent_RegentReport_RegentReport"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:4624/RegentModule.asmx")]
        public string Torvoza_Fgs_Agent_RegentModule_RegentModule {
            get {
                return ((string)(this["Torvoza_Fgs_Agent_RegentModule_RegentModule"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:4624/RegentReport.asmx")]
        public string Torvoza_Fgs_Agent_RegentReportService_RegentReport {
            get {
                return ((string)(this["Torvoza_Fgs_Agent_RegentReportService_RegentReport"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:4624/RegentGeneric.asmx")]
        public string Torvoza_Fgs_Agent_RegentGeneric_RegentGeneric {
            get {
                return ((string)(this["Torvoza_Fgs_Agent_RegentGeneric_RegentGeneric"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:4624/RegentCommon.asmx")]
        public string Torvoza_Fgs_Agent_RegentCommon_RegentCommon {
            get {
                return ((string)(this["Torvoza_Fgs_Agent_RegentCommon_RegentCommon"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:4624/RegentWarehouse.asmx")]
        public string Torvoza_Fgs_Agent_FgsService_RegentWarehouse {
            get {
                return ((string)(this["Torvoza_Fgs_Agent_FgsService_RegentWarehouse"]));
            }
        }
    }
}
