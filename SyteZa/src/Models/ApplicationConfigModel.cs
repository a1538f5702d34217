using System;
using System.IO;
using Microsoft.Win32;
using SyteZa.Properties;

namespace Models
{
    /// <summary>
    /// The game folder that TruckersMP starts, kept in the registry per game, and the Steam client's
    /// own registration.
    /// </summary>
    public class ApplicationConfigModel
    {
        private static string ValueName(string gameName)
        {
            return gameName == frmConfigurationMessages.AmericanTruckSimulator ? "InstallLocationATS" : "InstallLocationETS2";
        }

        /// <summary>A value of the Steam client's registration, or of its <paramref name="subKey"/>; null when missing.</summary>
        private static object SteamValue(string name, string subKey = "")
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Settings.Default.SteamRegistryKey + subKey))
            {
                return key?.GetValue(name);
            }
        }

        /// <summary>The Steam client's folder; empty when Steam is not registered.</summary>
        public string GetSteamClientInstallPath()
        {
            return SteamValue("SteamPath") as string ?? string.Empty;
        }

        /// <summary>
        /// The 64-bit Steam id of the user signed in to the Steam client (its 32-bit account id plus the
        /// ids' base); empty when none is registered.
        /// </summary>
        public string GetSteamActiveUserId()
        {
            long accountId = Convert.ToInt64(SteamValue("ActiveUser", @"\ActiveProcess")) & uint.MaxValue;
            return accountId == 0 ? string.Empty : (76561197960265728 + accountId).ToString();
        }

        /// <summary>
        /// The game folder registered for TruckersMP; throws when none is registered.
        /// </summary>
        public string GetNameMpInstallDirectory(string gameName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Settings.Default.TruckersMpRegistryKey))
            {
                string path = key?.GetValue(ValueName(gameName)) as string;
                if (string.IsNullOrEmpty(path))
                {
                    throw new DirectoryNotFoundException(gameName);
                }
                return path;
            }
        }

        /// <summary>
        /// The registered game folder, checked to be <paramref name="path"/> and to exist.
        /// </summary>
        public string GetNameMpInstallDirectory(string gameName, string path)
        {
            string registered = GetNameMpInstallDirectory(gameName);
            if (registered != path || !Directory.Exists(registered))
            {
                throw new DirectoryNotFoundException(registered);
            }
            return registered;
        }

        /// <summary>
        /// Registers <paramref name="path"/> as the game folder TruckersMP starts; false when it
        /// is not a folder or cannot be written.
        /// </summary>
        public bool CreateMpInstallDirectory(string gameName, string path)
        {
            if (!Directory.Exists(path))
            {
                return false;
            }
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Settings.Default.TruckersMpRegistryKey))
                {
                    key.SetValue(ValueName(gameName), path);
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
