using System.Configuration;

namespace SyteZa.Properties
{
    // Settings read by the map and route forms and their helpers (GlobalConstants, Utilities.GeneralTags, a.bq.bcn).
    internal sealed partial class Settings
    {
        /// <summary>Text a save path must contain for the route watcher to patch it (the game's save folder).</summary>
        [UserScopedSetting, DefaultSettingValue("save")]
        public string MySavedGameFolder
        {
            get => (string)this[nameof(MySavedGameFolder)];
            set => this[nameof(MySavedGameFolder)] = value;
        }

        /// <summary>Path of the VTLog map page, relative to WebServicesUrl; country and city follow.</summary>
        [UserScopedSetting, DefaultSettingValue("vtlog/map/")]
        public string VTLogMapBaseLink
        {
            get => (string)this[nameof(VTLogMapBaseLink)];
            set => this[nameof(VTLogMapBaseLink)] = value;
        }

        /// <summary>Dependency type of a mod in a save's dependency list ("mod|name|title").</summary>
        [UserScopedSetting, DefaultSettingValue("mod")]
        public string ModDependencyType
        {
            get => (string)this[nameof(ModDependencyType)];
            set => this[nameof(ModDependencyType)] = value;
        }

        /// <summary>Text of an empty weight box in frmEditWeight.</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string bcn
        {
            get => (string)this[nameof(bcn)];
            set => this[nameof(bcn)] = value;
        }
    }
}
