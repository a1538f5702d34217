namespace Models
{
    using System.Data;

    /// <summary>
    /// Represents the user game profile data.
    /// </summary>
    public class GameProfilesData
    {
        /// <summary>
        /// Gets or sets the profile name.
        /// </summary>
        /// <value>The profile name.</value>
        public string ProfileName { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the path of the selected profile.
        /// </summary>
        /// <value>The path of the selected profile.</value>
        public string ProfileSelectedPath { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the code of the selected profile.
        /// </summary>
        /// <value>The code of the selected profile.</value>
        public string ProfileSelectedCode { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the profile data base path.
        /// </summary>
        /// <value>The profile data base path.</value>
        public string ProfileDataBasePath { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets a value indicating whether a custom map is used.
        /// </summary>
        /// <value>A value indicating whether a custom map is used.</value>
        public bool IsCustomMap { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether there are profiles in ETS2.
        /// </summary>
        /// <value>A value indicating whether there are profiles in ETS2.</value>
        public bool HasProfilesInETS2 { get; set; } = true;

        /// <summary>
        /// Gets or sets a value indicating whether the user profile current data base has a valid saves profiles or not .
        /// </summary>
        /// <value>A value indicating whether the user profile current data.</value>
        public bool HasProfilesInATS { get; set; } = true;

        /// <summary>
        /// Gets or sets the LocalProfilesList.
        /// </summary>
        /// <value>The LocalProfilesList.</value>
        public DataTable LocalProfilesList { get; set; }

        /// <summary>
        /// Gets or sets the SteamCloudProfilesList.
        /// </summary>
        /// <value>The SteamCloudProfilesList.</value>
        public DataTable SteamCloudProfilesList { get; set; }

        /// <summary>
        /// Gets or sets the SaveFilesList.
        /// </summary>
        /// <value>The SaveFilesList.</value>
        public DataTable SaveFilesList { get; set; }

        /// <summary>
        /// Gets or sets the profileFileData.
        /// </summary>
        /// <value>The profileFileData.</value>
        public ProfileData ProfileFileData { get; set; }

        /// <summary>
        /// Gets or sets the MeasureUnits.
        /// </summary>
        /// <value>The MeasureUnits.</value>
        public MeasureUnits MeasureUnits { get; set; }

        /// <summary>
        /// Gets or sets the profileConfigFile.
        /// </summary>
        /// <value>The profileConfigFile.</value>
        public ProfileConfig ProfileConfigFile { get; set; }

        /// <summary>
        /// Gets or sets the profileConfigLocalFile.
        /// </summary>
        /// <value>The profileConfigLocalFile.</value>
        public LocalProfileConfig ProfileConfigLocalFile { get; set; }
    }
}
