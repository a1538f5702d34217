using System.IO;
using System.Linq;

namespace Game.ModManagement
{
    public partial class ProfileLoader
    {
        /// <summary>
        /// Reads profile.sii of the profile in the profiles folder profilePath; the profile's folder
        /// is its name in hex. Null when the file is missing.
        /// </summary>
        private ProfileDocument LoadProfileDocument(string profilePath, string profileName)
        {
            string filePath = Path.Combine(profilePath, SiiText.EncodeFolderName(profileName), SiiText.ProfileFile);

            if (!File.Exists(filePath))
            {
                return null;
            }

            return new ProfileDocument { FilePath = filePath, Lines = File.ReadAllLines(filePath).ToList() };
        }

        /// <summary>Writes the lines back to the file. False when they are not a text SII file.</summary>
        private bool SaveProfileDocument(ProfileDocument profileDocument)
        {
            if (profileDocument == null || string.IsNullOrEmpty(profileDocument.FilePath) || !ProfileService.IsTextSii(profileDocument.Lines.ToArray()))
            {
                return false;
            }

            File.WriteAllLines(profileDocument.FilePath, profileDocument.Lines);

            return true;
        }
    }
}
