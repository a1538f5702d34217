using System.Configuration;

namespace SyteZa.Properties
{
    /// <summary>
    /// Settings of the settings, account and developer tools dialogs.
    /// </summary>
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono writes an empty value for every setting not changed since the start, so each loaded
        /// value is marked changed first: a restart then reads back every setting.
        /// </summary>
        public override void Save()
        {
            // Covers every property value loaded so far, including ones still holding their
            // defaults.
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                // Assigning the value to itself marks it dirty, so base.Save writes it even when
                // it was never changed.
                value.PropertyValue = value.PropertyValue;
            }
            // Runs after the loop, so every value is already marked and gets written.
            base.Save();
        }

        /// <summary>
        /// Defaults to false, so updates are not searched until the user turns this on.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsSearchUpdateEnabled
        {
            // The cast unboxes the stored value. Its type comes from the property, so these casts
            // need no parsing.
            get => (bool)this[nameof(IsSearchUpdateEnabled)];
            set => this[nameof(IsSearchUpdateEnabled)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool BetaUpdate
        {
            get => (bool)this[nameof(BetaUpdate)];
            set => this[nameof(BetaUpdate)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool RouteRealDistanceWarning
        {
            get => (bool)this[nameof(RouteRealDistanceWarning)];
            set => this[nameof(RouteRealDistanceWarning)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsGameCustomPathEnabled
        {
            get => (bool)this[nameof(IsGameCustomPathEnabled)];
            set => this[nameof(IsGameCustomPathEnabled)] = value;
        }

        /// <summary>
        /// Stays true until the caller sets it to false and calls Save.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool IsFirstStart
        {
            get => (bool)this[nameof(IsFirstStart)];
            set => this[nameof(IsFirstStart)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsATSHomeDirEnabled
        {
            get => (bool)this[nameof(IsATSHomeDirEnabled)];
            set => this[nameof(IsATSHomeDirEnabled)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsETS2HomeDirEnabled
        {
            get => (bool)this[nameof(IsETS2HomeDirEnabled)];
            set => this[nameof(IsETS2HomeDirEnabled)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DataBaseUploaded
        {
            get => (bool)this[nameof(DataBaseUploaded)];
            set => this[nameof(DataBaseUploaded)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DataBaseUploadedBeforeDelete
        {
            get => (bool)this[nameof(DataBaseUploadedBeforeDelete)];
            set => this[nameof(DataBaseUploadedBeforeDelete)] = value;
        }

        /// <summary>
        /// Stored as text and read back as given. A path is kept only after Save.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ATSCustomPath
        {
            get => (string)this[nameof(ATSCustomPath)];
            set => this[nameof(ATSCustomPath)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ETS2CustomPath
        {
            get => (string)this[nameof(ETS2CustomPath)];
            set => this[nameof(ETS2CustomPath)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ATSHomeDir
        {
            get => (string)this[nameof(ATSHomeDir)];
            set => this[nameof(ATSHomeDir)] = value;
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ETS2HomeDir
        {
            get => (string)this[nameof(ETS2HomeDir)];
            set => this[nameof(ETS2HomeDir)] = value;
        }



        /// <summary>
        /// Stored as an int parsed from "720". A value that is not an integer can't be read.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("720")]
        public int ExpirationTime
        {
            get => (int)this[nameof(ExpirationTime)];
            set => this[nameof(ExpirationTime)] = value;
        }

        /// <summary>
        /// Starts at 0 and keeps its value between runs only after Save.
        /// </summary>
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
            // A relative path that the caller joins to a site address.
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
            // A verbatim string, so the backslash stays single in the stored key.
            get => (string)this[nameof(TruckersMpRegistryKey)];
            set => this[nameof(TruckersMpRegistryKey)] = value;
        }

        /// <summary>Registry key (under the current user) of the Steam client's registration.</summary>
        [UserScopedSetting, DefaultSettingValue(@"Software\Valve\Steam")]
        public string SteamRegistryKey
        {
            get => (string)this[nameof(SteamRegistryKey)];
            set => this[nameof(SteamRegistryKey)] = value;
        }
    }
}
