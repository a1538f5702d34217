using System.Configuration;

namespace SyteZa.Properties
{
    /// <summary>
    /// Settings of the save editor (frmMainForm.cs and its SaveEditor parts).
    /// </summary>
    internal sealed partial class Settings
    {
        /// <summary>Font size of the owner-drawn lists (item height is 3.5 times this).</summary>
        [UserScopedSetting, DefaultSettingValue("9")]
        public float FontSize
        {
            get => (float)this[nameof(FontSize)];
            set => this[nameof(FontSize)] = value;
        }

        /// <summary>Set by a new version so that the settings of the previous one are copied once.</summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool UpgradeSettings
        {
            get => (bool)this[nameof(UpgradeSettings)];
            set => this[nameof(UpgradeSettings)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DeprecatedVersion
        {
            get => (bool)this[nameof(DeprecatedVersion)];
            set => this[nameof(DeprecatedVersion)] = value;
        }

        /// <summary>Game chosen last (ETS2 or ATS).</summary>
        [UserScopedSetting, DefaultSettingValue("ETS2")]
        public string GameCodeSelected
        {
            get => (string)this[nameof(GameCodeSelected)];
            set => this[nameof(GameCodeSelected)] = value;
        }

        /// <summary>Culture name of the interface ("en-US"); empty means the system's.</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Language
        {
            get => (string)this[nameof(Language)];
            set => this[nameof(Language)] = value;
        }

        /// <summary>Folder of the profile backups (under local application data unless rooted).</summary>
        [UserScopedSetting, DefaultSettingValue("SyteZa/Backups")]
        public string SaveEditorBackupsFolder
        {
            get => (string)this[nameof(SaveEditorBackupsFolder)];
            set => this[nameof(SaveEditorBackupsFolder)] = value;
        }

        /// <summary>Paths (after WebServicesUrl) of the help, change log, documentation and convoy pages.</summary>
        [UserScopedSetting, DefaultSettingValue("help")]
        public string SaveEditorHelpPage
        {
            get => (string)this[nameof(SaveEditorHelpPage)];
            set => this[nameof(SaveEditorHelpPage)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("changelog")]
        public string SaveEditorChangeLogPage
        {
            get => (string)this[nameof(SaveEditorChangeLogPage)];
            set => this[nameof(SaveEditorChangeLogPage)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("docs")]
        public string SaveEditorDocumentationPage
        {
            get => (string)this[nameof(SaveEditorDocumentationPage)];
            set => this[nameof(SaveEditorDocumentationPage)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("convoys")]
        public string NexusModsGlobalLinkConvoys
        {
            get => (string)this[nameof(NexusModsGlobalLinkConvoys)];
            set => this[nameof(NexusModsGlobalLinkConvoys)] = value;
        }
    }
}
