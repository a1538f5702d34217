using System.Configuration;

namespace SyteZa.Properties
{
    /// <summary>
    /// The program's settings. Each library or area adds the settings it reads in a partial file beside this one.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Address of the web services; every web address the program calls starts with it.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("http://127.0.0.1:8765/")]
        public string WebServicesUrl
        {
            get => (string)this[nameof(WebServicesUrl)];
            set => this[nameof(WebServicesUrl)] = value;
        }
    }
}
