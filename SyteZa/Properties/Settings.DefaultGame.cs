using System.Configuration;

namespace SyteZa.Properties
{
    /// <summary>
    /// Settings read by Models through Models.Resources.StringTable: the default game.
    /// </summary>
    internal sealed partial class Settings
    {
        /// <summary>
        /// The property name is the stored key through nameof. Renaming it means values a user
        /// already stored under the old name are no longer read.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("ETS2")]
        public string GetEntry4
        {
            get => (string)this[nameof(GetEntry4)];
            set => this[nameof(GetEntry4)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("Euro Truck Simulator 2")]
        public string GetEntry5
        {
            get => (string)this[nameof(GetEntry5)];
            set => this[nameof(GetEntry5)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("eurotrucks2")]
        public string GetEntry6
        {
            get => (string)this[nameof(GetEntry6)];
            set => this[nameof(GetEntry6)] = value;
        }
    }
}
