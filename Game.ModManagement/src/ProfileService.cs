using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using App.Resources;
using Models;

namespace Game.ModManagement
{
    public partial class ProfileService
    {
        public ProfileService()
        {
        }

        /// <summary>
        /// Each public method in this class forwards to a private helper and rethrows any exception
        /// from it.
        /// </summary>
        public string GetProfileFilePath(string profileFolder, bool useCustomPath, string customPath)
        {
            try
            {
                return BuildProfileFilePath(profileFolder, useCustomPath, customPath);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataTable LoadDataTable(string path)
        {
            try
            {
                return ReadDataTable(path);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public Image LoadImage(string path, string fileName)
        {
            try
            {
                return ReadImage(path, fileName);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public Company LoadCompany(string path, string companyCode)
        {
            try
            {
                return ReadCompany(path, companyCode);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public ProfileData LoadProfileRecord(string path)
        {
            try
            {
                return ReadProfileData(path);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public ProfileData UpdateExperience(ProfileData profileData, ExperienceInfo experienceInfo, string gameCode)
        {
            try
            {
                return CalculateProfileLevel(profileData, experienceInfo, gameCode);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool ProfileExists(string path)
        {
            try
            {
                return CheckProfileExists(path);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public ProfileRecord LoadJobOffer(string path, string fileName)
        {
            try
            {
                return ReadProfileRecord(path, fileName);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool ValidateRecord(ProfileRecord profileRecord)
        {
            try
            {
                return CheckRecord(profileRecord);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool ValidateEntry(DataEntry dataEntry)
        {
            try
            {
                return CheckEntry(dataEntry);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataEntry LoadTable(string path, string fileName)
        {
            try
            {
                return ReadTable(path, fileName);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool HasFile(string path, string directory, string fileName)
        {
            try
            {
                return CheckFile(path, directory, fileName);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public List<SaveGameName> LoadJobOffers(string path)
        {
            try
            {
                return ReadJobOffers(path);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool SaveJobOffers(string path, List<SaveGameName> jobOffers)
        {
            try
            {
                return WriteJobOffers(path, jobOffers);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool SaveEntries(ProfileContext profileContext, ProfileSettings profileSettings)
        {
            try
            {
                return WriteEntries(profileContext, profileSettings);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns an empty string when the path cannot be used, never null. Callers should test
        /// for empty.
        /// </summary>
        private string BuildProfileFilePath(string profileFolder, bool useCustomPath, string customPath)
        {
            string profileFilePath;

            if (!useCustomPath)
            {
                // Without a custom path, the profile folder is looked up under the user's
                // Documents folder. A null folder name falls back to a fixed resource value.
                profileFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), profileFolder ?? StringTable.LoadString81());

                // The folder must exist and its data table must load. Otherwise an empty string is
                // returned.
                if (!Directory.Exists(profileFilePath) || ReadDataTable(profileFilePath) == null)
                {
                    return string.Empty;
                }
            }
            else
            {
                // A custom path is not checked for existence. Only a null or empty customPath
                // yields an empty result.
                profileFilePath = string.IsNullOrEmpty(customPath) ? string.Empty : Path.Combine(customPath, profileFolder ?? StringTable.LoadString81());
            }

            return profileFilePath;
        }

        /// <summary>
        /// Works out the level by walking cumulative experience thresholds. Each entry is the extra
        /// experience needed for the next level, not a running total. The result is written into
        /// profileData, and the same object is returned.
        /// </summary>
        private ProfileData CalculateProfileLevel(ProfileData profileData, ExperienceInfo experienceInfo, string gameCode)
        {
            // Thirty per-level increments for the game selected in the level-steps choice below.
            // Every value must fit in a short.
            short[] primaryGameLevelSteps = new short[] { 200, 500, 700, 900, 1000, 1100, 1300, 1600, 1700, 2100, 2300, 2600, 2700, 2900, 3000, 3100, 3400, 3700, 4000, 4300, 4600, 4700, 4900, 5200, 5700, 5900, 6000, 6200, 6600, 6800 };
            // Increments for every other game code. This table keeps the same length as the
            // primary one, so both tables cover thirty levels before the repeating rule takes
            // over.
            short[] otherGameLevelSteps = new short[] { 200, 500, 700, 900, 1100, 1300, 1500, 1700, 1900, 2100, 2300, 2500, 2700, 2900, 3100, 3300, 3500, 3700, 4000, 4300, 4600, 4900, 5200, 5500, 5800, 6100, 6400, 6700, 7000, 7300 };

            string levelKey = StringTable.LoadString136();
            string nextLevelExperienceKey = StringTable.LoadString137();
            string currentLevelExperienceKey = StringTable.LoadString138();

            // The dictionary is replaced on every call, so values from an earlier calculation
            // never carry over. All three entries start at zero.
            profileData.ProfileLevelData = new Dictionary<string, int>()
            {
                { levelKey, 0 },
                { nextLevelExperienceKey, 0 },
                { currentLevelExperienceKey, 0 }
            };

            // Only an exact, case-sensitive match on the game code selects the primary table. A
            // null gameCode throws here.
            short[] levelSteps = gameCode.Equals(StringTable.LoadString90()) ? primaryGameLevelSteps : otherGameLevelSteps;

            // Example with the primary table and 750 XP. Threshold 200 is passed, so the level is
            // 1. Threshold 700 is passed, so the level is 2. The next threshold is 1400 and is not
            // reached, so the result is level 2, current 700, next 1400.
            foreach (short levelStep in levelSteps)
            {
                // The previous upper threshold becomes the lower bound of the level being tested.
                profileData.ProfileLevelData[currentLevelExperienceKey] = profileData.ProfileLevelData[nextLevelExperienceKey];
                profileData.ProfileLevelData[nextLevelExperienceKey] += levelStep;

                // Strictly less than. Experience equal to a threshold counts as having reached
                // that level.
                if (experienceInfo.ExperiencePoints < profileData.ProfileLevelData[nextLevelExperienceKey])
                {
                    return profileData;
                }

                profileData.ProfileLevelData[levelKey]++;
            }

            // Past the end of the table, every further level costs the same as the final
            // increment. For the primary table that is 6800.
            short lastLevelStep = levelSteps[levelSteps.Length - 1];

            // This extends the thresholds once before the loop, so the loop only counts levels
            // beyond the table.
            profileData.ProfileLevelData[currentLevelExperienceKey] = profileData.ProfileLevelData[nextLevelExperienceKey];
            profileData.ProfileLevelData[nextLevelExperienceKey] += lastLevelStep;

            // This has no upper bound. Very large experience values are handled by repeated
            // addition, with the total held in an int.
            while (experienceInfo.ExperiencePoints >= profileData.ProfileLevelData[nextLevelExperienceKey])
            {
                profileData.ProfileLevelData[currentLevelExperienceKey] = profileData.ProfileLevelData[nextLevelExperienceKey];
                profileData.ProfileLevelData[nextLevelExperienceKey] += lastLevelStep;
                profileData.ProfileLevelData[levelKey]++;
            }

            return profileData;
        }
    }
}
