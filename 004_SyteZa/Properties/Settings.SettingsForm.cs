using System.Configuration;

namespace SyteZa.Properties
{
    /// <summary>
    /// Settings of the settings, account and developer tools dialogs.
    /// </summary>
    internal sealed partial class Settings
    {
        /// <summary>Look for updates at start.</summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsSearchUpdateEnabled
        {
            get => (bool)this[nameof(IsSearchUpdateEnabled)];
            set => this[nameof(IsSearchUpdateEnabled)] = value;
        }

        /// <summary>Offer beta updates.</summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool BetaUpdate
        {
            get => (bool)this[nameof(BetaUpdate)];
            set => this[nameof(BetaUpdate)] = value;
        }

        /// <summary>Warn about real route distances.</summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool RouteRealDistanceWarning
        {
            get => (bool)this[nameof(RouteRealDistanceWarning)];
            set => this[nameof(RouteRealDistanceWarning)] = value;
        }

        /// <summary>Game install paths may be chosen by hand.</summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsGameCustomPathEnabled
        {
            get => (bool)this[nameof(IsGameCustomPathEnabled)];
            set => this[nameof(IsGameCustomPathEnabled)] = value;
        }

        /// <summary>True until the program has started once.</summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool IsFirstStart
        {
            get => (bool)this[nameof(IsFirstStart)];
            set => this[nameof(IsFirstStart)] = value;
        }

        /// <summary>ATSHomeDir is used instead of Documents.</summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsATSHomeDirEnabled
        {
            get => (bool)this[nameof(IsATSHomeDirEnabled)];
            set => this[nameof(IsATSHomeDirEnabled)] = value;
        }

        /// <summary>ETS2HomeDir is used instead of Documents.</summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsETS2HomeDirEnabled
        {
            get => (bool)this[nameof(IsETS2HomeDirEnabled)];
            set => this[nameof(IsETS2HomeDirEnabled)] = value;
        }

        /// <summary>The server-ordered database backup was uploaded.</summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DataBaseUploaded
        {
            get => (bool)this[nameof(DataBaseUploaded)];
            set => this[nameof(DataBaseUploaded)] = value;
        }

        /// <summary>The backup was uploaded before the server-ordered delete.</summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DataBaseUploadedBeforeDelete
        {
            get => (bool)this[nameof(DataBaseUploadedBeforeDelete)];
            set => this[nameof(DataBaseUploadedBeforeDelete)] = value;
        }

        /// <summary>ATS install path chosen by hand.</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ATSCustomPath
        {
            get => (string)this[nameof(ATSCustomPath)];
            set => this[nameof(ATSCustomPath)] = value;
        }

        /// <summary>ETS2 install path chosen by hand.</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ETS2CustomPath
        {
            get => (string)this[nameof(ETS2CustomPath)];
            set => this[nameof(ETS2CustomPath)] = value;
        }

        /// <summary>Folder holding the ATS game folder.</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ATSHomeDir
        {
            get => (string)this[nameof(ATSHomeDir)];
            set => this[nameof(ATSHomeDir)] = value;
        }

        /// <summary>Folder holding the ETS2 game folder.</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ETS2HomeDir
        {
            get => (string)this[nameof(ETS2HomeDir)];
            set => this[nameof(ETS2HomeDir)] = value;
        }



        /// <summary>Hours a cached answer stays valid.</summary>
        [UserScopedSetting, DefaultSettingValue("720")]
        public int ExpirationTime
        {
            get => (int)this[nameof(ExpirationTime)];
            set => this[nameof(ExpirationTime)] = value;
        }

        /// <summary>Starts left before the ban notice shows again.</summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int BannedCount
        {
            get => (int)this[nameof(BannedCount)];
            set => this[nameof(BannedCount)] = value;
        }

        /// <summary>File filter of the database restore.</summary>
        [UserScopedSetting, DefaultSettingValue("Database backup (*.zip)|*.zip")]
        public string LBT_INFO_SELECT_RESTORE_PATH
        {
            get => (string)this[nameof(LBT_INFO_SELECT_RESTORE_PATH)];
            set => this[nameof(LBT_INFO_SELECT_RESTORE_PATH)] = value;
        }

        /// <summary>Path of the donation page.</summary>
        [UserScopedSetting, DefaultSettingValue("donate")]
        public string SponsorshipLink
        {
            get => (string)this[nameof(SponsorshipLink)];
            set => this[nameof(SponsorshipLink)] = value;
        }

        /// <summary>Path of the VTLog account page.</summary>
        [UserScopedSetting, DefaultSettingValue("vtlog/account")]
        public string VTLogLink
        {
            get => (string)this[nameof(VTLogLink)];
            set => this[nameof(VTLogLink)] = value;
        }

        /// <summary>Registry key (under the current user) of the TruckersMP game folders.</summary>
        [UserScopedSetting, DefaultSettingValue(@"Software\TruckersMP")]
        public string TruckersMpRegistryKey
        {
            get => (string)this[nameof(TruckersMpRegistryKey)];
            set => this[nameof(TruckersMpRegistryKey)] = value;
        }
    }
}
