using System.CodeDom.Compiler;
using System.Configuration;
namespace ContentSync {
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
    internal sealed class AppSettings : ApplicationSettingsBase {
        private static AppSettings defaultInstance = ((AppSettings)(ApplicationSettingsBase.Synchronized(new AppSettings())));
        public static AppSettings Default => defaultInstance;
    }
}
