using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using SyteZa.Properties;

namespace Game.ModManagement
{
    public partial class ProfileUpdater
    {
        /// <summary>
        /// Deletes the profile's empty saves (a save folder without a game.sii, or with an empty
        /// one) and their names, reads the profile into ProfileCache and writes it into the profile
        /// database. Reports 0, 25, 50 and 100 to the worker when it reports progress.
        /// </summary>
        private void SaveProfileAndCleanEmptyCareerSavesFull(ProfileSource profileSource, GameInfo gameInfo, ProfileSettings profileSettings, ProfileContext profileContext, BackgroundWorker backgroundWorker, Dictionary<string, string> currentSaveGameNameDictionary)
        {
            ReportProgress(backgroundWorker, 0);

            string savesFolder = Path.Combine(profileSource.ProfilePath, SiiText.SavesFolder);

            if (Directory.Exists(savesFolder))
            {
                foreach (string saveFolder in Directory.GetDirectories(savesFolder))
                {
                    FileInfo gameFile = new FileInfo(Path.Combine(saveFolder, SiiText.GameFile));

                    if (!gameFile.Exists || gameFile.Length == 0)
                    {
                        Directory.Delete(saveFolder, true);
                        currentSaveGameNameDictionary?.Remove(Path.GetFileName(saveFolder));
                    }
                }
            }

            ReportProgress(backgroundWorker, 25);
            ProfileCache.Load(profileSource.ProfilePath, gameInfo, currentSaveGameNameDictionary);
            ReportProgress(backgroundWorker, 50);
            this.SaveProfileData(profileSource, profileSettings, profileContext);
            ReportProgress(backgroundWorker, 100);
        }

        /// <summary>
        /// Appends one line (time, game code, profile folder, the saves written) to the log file
        /// of the setting GameModManagementLogFile.
        /// </summary>
        private void LogSavedProfile(List<SaveEntry> saveEntries, string gameCode, string profileFolderName)
        {
            string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Settings.Default.GameModManagementLogFile);

            Directory.CreateDirectory(Path.GetDirectoryName(logFile));
            File.AppendAllText(logFile, string.Format(CultureInfo.InvariantCulture, "{0:u} {1} {2}: {3}{4}", DateTime.Now, gameCode, profileFolderName, string.Join(", ", saveEntries.Select(s => s.FolderName)), Environment.NewLine));
        }

        private static void ReportProgress(BackgroundWorker backgroundWorker, int percent)
        {
            if (backgroundWorker != null && backgroundWorker.WorkerReportsProgress)
            {
                backgroundWorker.ReportProgress(percent);
            }
        }
    }
}
