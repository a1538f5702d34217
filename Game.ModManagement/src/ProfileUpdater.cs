using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Game.ModManagement
{
    public partial class ProfileUpdater
    {
        public ProfileUpdater()
        {
        }

        /// <summary>
        /// Saves the profile and tidies the career saves in one pass. Any failure propagates to the
        /// caller.
        /// </summary>
        public void UpdateProfile(ProfileSource profileSource, GameInfo gameInfo, ProfileSettings profileSettings, ProfileContext profileContext, BackgroundWorker backgroundWorker, Dictionary<string, string> currentSaveGameNameDictionary)
        {
            try
            {
                this.SaveProfileAndCleanEmptyCareerSavesFull(profileSource, gameInfo, profileSettings, profileContext, backgroundWorker, currentSaveGameNameDictionary);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Loads every cached collection first, then writes each one under the profile's data base
        /// path.
        /// </summary>
        private void SaveProfileData(ProfileSource profileSource, ProfileSettings profileSettings, ProfileContext profileContext)
        {
            List<ModEntry> modEntries = ProfileCache.GetModEntries();
            List<Company> companies = ProfileCache.GetCompanies();
            List<SaveEntry> saveEntries = ProfileCache.GetSaveEntries();
            List<SaveGameName> saveGameNames = ProfileCache.GetSaveGameNames();
            Dictionary<string, Dictionary<string, string>> licensePlatesDictionary = ProfileCache.GetLicensePlates();
            List<DlcInfo> dlcs = ProfileCache.GetDlcs();
            List<GameInfo> games = ProfileCache.GetGames();

            // The filtered mod entries replace the cached list. The later saves therefore use the
            // filtered set, so this call must stay first.
            modEntries = new DlcFilterSet().SaveFiltered(profileSource, modEntries, saveEntries, dlcs, games, profileContext.ProfileDataBasePath);

            //Salvar os dicionários de informação:
            new DlcFilterSet().SaveFiltered(licensePlatesDictionary, profileContext.ProfileDataBasePath);

            new DlcFilterSet().SaveFiltered(saveGameNames, profileContext.ProfileDataBasePath);

            new DlcFilterSet().SaveFiltered(modEntries, saveEntries, companies, profileContext.ProfileDataBasePath);

            new DlcFilterSet().SaveFiltered(dlcs, modEntries, games, profileContext.ProfileDataBasePath);

            // Logs using the game code and the last folder name of the selected profile path.
            this.LogSavedProfile(saveEntries, profileSettings.GameCode, Path.GetFileName(profileContext.ProfileSelectedPath));
        }
    }
}
