namespace Models
{
    using Resources;

    /// <summary>
    /// Describes the chosen game; code, name and process name start with table defaults, while the
    /// paths and config file stay null until filled in.
    /// </summary>
    public class SelectedGame
    {
        private string gameInstallPath;
        private string gameExePath;
        private string gameHomeDirPath;
        /// <summary>
        /// The three defaults are read from the string table once, when each instance is
        /// constructed, so a changed table value only affects instances created afterwards.
        /// </summary>
        private string gameCode = StringTable.GetEntry4();
        private string gameName = StringTable.GetEntry5();
        /// <summary>
        /// Used as the process name when looking for the running game, so it must match that name
        /// without the extension.
        /// </summary>
        private string processName = StringTable.GetEntry6();
        private GameConfigFile gameConfigFile;

        /// <summary>
        /// Gets or sets the gameInstallPath.
        /// </summary>
        /// <value>The gameInstallPath.</value>
        public string GameInstallPath
        {
            get { return this.gameInstallPath; }
            set { this.gameInstallPath = value; }
        }

        /// <summary>
        /// Gets or sets the gameExePath.
        /// </summary>
        /// <value>The gameExePath.</value>
        public string GameExePath
        {
            get { return this.gameExePath; }
            set { this.gameExePath = value; }
        }

        /// <summary>
        /// Gets or sets the gameHomeDirPath.
        /// </summary>
        /// <value>The gameHomeDirPath.</value>
        public string GameHomeDirPath
        {
            get { return this.gameHomeDirPath; }
            set { this.gameHomeDirPath = value; }
        }

        /// <summary>
        /// Gets or sets the gameCode.
        /// </summary>
        /// <value>The gameCode.</value>
        public string GameCode
        {
            get { return this.gameCode; }
            set { this.gameCode = value; }
        }

        /// <summary>
        /// Gets or sets the gameName.
        /// </summary>
        /// <value>The gameName.</value>
        public string GameName
        {
            get { return this.gameName; }
            set { this.gameName = value; }
        }

        /// <summary>
        /// Gets or sets the game's process name.
        /// </summary>
        /// <value>The processName.</value>
        public string ProcessName
        {
            get { return this.processName; }
            set { this.processName = value; }
        }

        /// <summary>
        /// Gets or sets the gameConfigFile.
        /// </summary>
        /// <value>The gameConfigFile.</value>
        public GameConfigFile GameConfigFile
        {
            get { return this.gameConfigFile; }
            set { this.gameConfigFile = value; }
        }
    }
}
