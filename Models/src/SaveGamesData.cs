namespace Models
{
    using System.Collections.Generic;

    /// <summary>
    /// State for the selected save; the list and the current save file stay null until a save is
    /// loaded.
    /// </summary>
    public class SaveGamesData
    {
        /// <summary>
        /// Starts empty rather than null, so path checks can test for an empty string.
        /// </summary>
        private string saveFileSelectedPath = string.Empty;
        private bool hasChangesReported;
        private bool isSaveFileDecrypted;
        /// <summary>
        /// Null until assigned, so code iterating it must check for null first.
        /// </summary>
        private List<SaveFile> saveFilesList;
        private SaveFile saveFile;

        /// <summary>
        /// Gets or sets the saveFileSelectedPath.
        /// </summary>
        /// <value>The saveFileSelectedPath.</value>
        public string SaveFileSelectedPath
        {
            get { return this.saveFileSelectedPath; }
            set { this.saveFileSelectedPath = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether changes have been reported.
        /// </summary>
        /// <value> Value indicating whether changes have been reported.</value>
        public bool HasChangesReported
        {
            get { return this.hasChangesReported; }
            set { this.hasChangesReported = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the isSaveFileDecrypted.
        /// </summary>
        /// <value>A value indicating whether the isSaveFileDecrypted.</value>
        public bool IsSaveFileDecrypted
        {
            get { return this.isSaveFileDecrypted; }
            set { this.isSaveFileDecrypted = value; }
        }

        /// <summary>
        /// Gets or sets the SaveFilesList.
        /// </summary>
        /// <value>The SaveFilesList.</value>
        public List<SaveFile> SaveFilesList
        {
            get { return this.saveFilesList; }
            set { this.saveFilesList = value; }
        }

        /// <summary>
        /// Gets or sets the saveFile.
        /// </summary>
        /// <value>The saveFile.</value>
        public SaveFile SaveFile
        {
            get { return this.saveFile; }
            set { this.saveFile = value; }
        }
    }
}
