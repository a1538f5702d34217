using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SyteZa
{
    /// <summary>
    /// Folder and file names of the games' mods.
    /// </summary>
    internal static class ConstantsApi
    {
        /// <summary>The mods sub-folder of a game's home folder.</summary>
        public const string GameModFolder = "mod";

        /// <summary>Key of the tool's version for LogicApi.GetInformation.</summary>
        public const string ToolInfoVersion = nameof(ToolInfoVersion);
    }

    internal static class ConstantsNovaTask
    {
        public const string ModExtension = ".scs";
    }

    internal static class LogicApi
    {
        /// <summary>Information about the tool by key; only the version is known.</summary>
        public static string GetInformation(string key) => key == ConstantsApi.ToolInfoVersion ? $"v{Application.ProductVersion}" : string.Empty;
    }

    internal static class HashHelper
    {
        /// <summary>SHA-256 of a file as upper-case hex, the form the mod server sends.</summary>
        public static string GetSHA256(string path)
        {
            using (SHA256 sha = SHA256.Create())
            using (FileStream stream = File.OpenRead(path))
            {
                return BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", string.Empty);
            }
        }
    }

    internal static class ZipUtility
    {
        /// <summary>Unpacks every entry of the archive into the folder, replacing existing files.</summary>
        public static void UnzipFile(string zipPath, string destinationFolder)
        {
            string root = Path.GetFullPath(destinationFolder + Path.DirectorySeparatorChar);
            using (ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(zipPath))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = Path.GetFullPath(Path.Combine(root, entry.FullName));
                    if (!target.StartsWith(root, StringComparison.Ordinal))
                    {
                        continue;
                    }
                    if (entry.FullName.EndsWith("/"))
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    if (File.Exists(target))
                    {
                        File.SetAttributes(target, FileAttributes.Normal);
                    }
                    entry.ExtractToFile(target, true);
                }
            }
        }
    }

    internal static class ModDownloaderExtensions
    {
        public static string ToHumanReadableSize(this long bytes)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double size = bytes;
            int unit = 0;
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return $"{size:0.##} {units[unit]}";
        }

        public static string ToHumanReadableSize(this int bytes) => ((long)bytes).ToHumanReadableSize();

        public static string EncodeToBase64(this string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
    }

    /// <summary>
    /// The two games by the name of their home folder, which the mod server also uses as game name.
    /// </summary>
    internal static class GameRelated
    {
        internal sealed class Game
        {
            public static readonly Game ETS2 = new Game(Configuration.DefaultGameName());
            public static readonly Game ATS = new Game(Configuration.GameName(StringDefinitions.GameId2));

            private readonly string name;

            private Game(string name) => this.name = name;

            public string GenGameName() => name;
        }
    }

    internal static class GameRelatedMap
    {
        internal static class Map
        {
            /// <summary>The profiles folder below a game's home folder.</summary>
            public static readonly string BaseFolder = Path.DirectorySeparatorChar + "profiles";
        }
    }
}

namespace Utils
{
    /// <summary>
    /// Zip unpacking of the standalone-map dialog.
    /// </summary>
    internal static class ZipFile
    {
        public static void ExtractZip(string zipPath, string destinationFolder) => SyteZa.ZipUtility.UnzipFile(zipPath, destinationFolder);
    }
}

namespace SyteZa.ControlsExtensions
{
    /// <summary>
    /// A check box whose tool tip is set in the designer's resources.
    /// </summary>
    public class CheckBoxWithToolTip : CheckBox
    {
    }
}
