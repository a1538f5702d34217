namespace Game.ModManagement
{
    public partial class ProfileLoader
    {
        public ProfileLoader()
        {
        }

        /// <summary>
        /// Loads a profile document from a path and profile name. Exceptions propagate unchanged.
        /// </summary>
        public ProfileDocument LoadProfile(string profilePath, string profileName)
        {
            try
            {
                return this.LoadProfileDocument(profilePath, profileName);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the result of the save. Exceptions propagate unchanged.
        /// </summary>
        public bool SaveProfile(ProfileDocument profileDocument)
        {
            try
            {
                return this.SaveProfileDocument(profileDocument);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
    }
}
