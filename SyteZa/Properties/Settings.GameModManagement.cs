using System.Configuration;

namespace SyteZa.Properties
{
    /// <summary>
    /// Settings read by Game.ModManagement through App.Resources.StringTable and its log.
    /// </summary>
    internal sealed partial class Settings
    {
        /// <summary>Shell verb of ApplicationRestarter.RestartElevated.</summary>
        [UserScopedSetting, DefaultSettingValue("runas")]
        public string LoadString41
        {
            get => (string)this[nameof(LoadString41)];
            set => this[nameof(LoadString41)] = value;
        }

        /// <summary>Regular expression of ApplicationRestarter.MatchesPattern.</summary>
        [UserScopedSetting, DefaultSettingValue("SyteZa")]
        public string LoadString42
        {
            get => (string)this[nameof(LoadString42)];
            set => this[nameof(LoadString42)] = value;
        }

        /// <summary>Game folder under Documents that holds the profiles folder.</summary>
        [UserScopedSetting, DefaultSettingValue("Euro Truck Simulator 2")]
        public string LoadString81
        {
            get => (string)this[nameof(LoadString81)];
            set => this[nameof(LoadString81)] = value;
        }

        /// <summary>Game code that uses the primary experience table.</summary>
        [UserScopedSetting, DefaultSettingValue("ETS2")]
        public string LoadString90
        {
            get => (string)this[nameof(LoadString90)];
            set => this[nameof(LoadString90)] = value;
        }

        /// <summary>Log file of ProfileUpdater, relative to the local application data folder unless rooted.</summary>
        [UserScopedSetting, DefaultSettingValue("SyteZa/GameModManagement.log")]
        public string GameModManagementLogFile
        {
            get => (string)this[nameof(GameModManagementLogFile)];
            set => this[nameof(GameModManagementLogFile)] = value;
        }
    }
}
