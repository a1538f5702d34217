namespace Models
{
    /// <summary>
    /// Version strings start empty rather than null, so they can be compared or displayed without a
    /// null check.
    /// </summary>
    public partial class InstallationConfig
    {
        private string steamClientInstallPath = string.Empty;

        /// <summary>
        /// Kept as a float, so a multi-part version cannot be held exactly and comparisons are
        /// numeric rather than textual.
        /// </summary>
        private float gameVersion;
        private string steamInstalledGameVersion = string.Empty;
        private string tmpAtsVersion = string.Empty;
        private string tmpEts2Version = string.Empty;
        private string steamAtsVersion = string.Empty;
        private string steamEts2Version = string.Empty;

        /// <summary>
        /// These flags are public fields with no property wrapper and default to false until
        /// detection sets them.
        /// </summary>
        public bool IsEts2Installed;
        public bool IsAtsInstalled;
        public bool IsEts2Found;
        public bool IsAtsFound;
        public bool IsGameRunning;

        /// <summary>
        /// Set while map or player data files are imported; the settings dialog refuses a factory
        /// reset meanwhile and sets CopyFilesPuddle.
        /// </summary>
        public bool MapFilesImported { get; set; }
        public bool PlayerDataFilesImported { get; set; }
        public bool CopyFilesPuddle { get; set; }

        /// <summary>
        /// Gets or sets the SteamClientInstallPath.
        /// </summary>
        /// <value>The SteamClientInstallPath.</value>
        public string SteamClientInstallPath
        {
            get { return this.steamClientInstallPath; }
            set { this.steamClientInstallPath = value; }
        }

        /// <summary>
        /// Gets or sets the GameVersion.
        /// </summary>
        /// <value>The GameVersion.</value>
        public float GameVersion
        {
            get { return this.gameVersion; }
            set { this.gameVersion = value; }
        }

        /// <summary>
        /// Gets or sets the SteamInstalledGameVersion.
        /// </summary>
        /// <value>The SteamInstalledGameVersion.</value>
        public string SteamInstalledGameVersion
        {
            get { return this.steamInstalledGameVersion; }
            set { this.steamInstalledGameVersion = value; }
        }

        /// <summary>
        /// Gets or sets the TmpAtsVersion.
        /// </summary>
        /// <value>The TmpAtsVersion.</value>
        public string TmpAtsVersion
        {
            get { return this.tmpAtsVersion; }
            set { this.tmpAtsVersion = value; }
        }

        /// <summary>
        /// Gets or sets the TmpEts2Version.
        /// </summary>
        /// <value>The TmpEts2Version.</value>
        public string TmpEts2Version
        {
            get { return this.tmpEts2Version; }
            set { this.tmpEts2Version = value; }
        }

        /// <summary>
        /// Gets or sets the SteamAtsVersion.
        /// </summary>
        /// <value>The SteamAtsVersion.</value>
        public string SteamAtsVersion
        {
            get { return this.steamAtsVersion; }
            set { this.steamAtsVersion = value; }
        }

        /// <summary>
        /// Gets or sets the SteamEts2Version.
        /// </summary>
        /// <value>The SteamEts2Version.</value>
        public string SteamEts2Version
        {
            get { return this.steamEts2Version; }
            set { this.steamEts2Version = value; }
        }
    }
}
