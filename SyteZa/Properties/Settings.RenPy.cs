using System.Configuration;

namespace SyteZa.Properties
{
    // Settings of the Ren'Py translation editor (frmMainForm.RenPy*.cs).
    internal sealed partial class Settings
    {
        /// <summary>Folder whose sub-folders holding a game/ folder are listed as games; empty: RenPyGames in the user's profile.</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string RenPyGamesFolder
        {
            get => (string)this[nameof(RenPyGamesFolder)];
            set => this[nameof(RenPyGamesFolder)] = value;
        }

        /// <summary>Program that opens a script file (Visual Studio Code).</summary>
        [UserScopedSetting, DefaultSettingValue("code")]
        public string RenPyVSCodePath
        {
            get => (string)this[nameof(RenPyVSCodePath)];
            set => this[nameof(RenPyVSCodePath)] = value;
        }

        /// <summary>Ren'Py's launcher; it is started with the game folder.</summary>
        [UserScopedSetting, DefaultSettingValue("renpy.sh")]
        public string RenPyLauncherPath
        {
            get => (string)this[nameof(RenPyLauncherPath)];
            set => this[nameof(RenPyLauncherPath)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("https://www.renpy.org/doc/html/translation.html")]
        public string RenPyEnvironmentHelpUrl
        {
            get => (string)this[nameof(RenPyEnvironmentHelpUrl)];
            set => this[nameof(RenPyEnvironmentHelpUrl)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("https://www.renpy.org/doc/html/")]
        public string RenPyOtherHelpUrl
        {
            get => (string)this[nameof(RenPyOtherHelpUrl)];
            set => this[nameof(RenPyOtherHelpUrl)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("https://www.renpy.org/doc/html/translation.html#translation-files")]
        public string RenPyEditorHelpUrl
        {
            get => (string)this[nameof(RenPyEditorHelpUrl)];
            set => this[nameof(RenPyEditorHelpUrl)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("https://www.renpy.org/")]
        public string RenPyLogoUrl
        {
            get => (string)this[nameof(RenPyLogoUrl)];
            set => this[nameof(RenPyLogoUrl)] = value;
        }

        /// <summary>Path of the sheets service, after WebServicesUrl.</summary>
        [UserScopedSetting, DefaultSettingValue("sheets/rows")]
        public string RenPySheetsPath
        {
            get => (string)this[nameof(RenPySheetsPath)];
            set => this[nameof(RenPySheetsPath)] = value;
        }

        /// <summary>Languages (game/tl folder names) of the six flags.</summary>
        [UserScopedSetting, DefaultSettingValue("english,french,german,spanish,italian,japanese")]
        public string RenPyFlagLanguages
        {
            get => (string)this[nameof(RenPyFlagLanguages)];
            set => this[nameof(RenPyFlagLanguages)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool RenPyDarkMode
        {
            get => (bool)this[nameof(RenPyDarkMode)];
            set => this[nameof(RenPyDarkMode)] = value;
        }
    }
}
