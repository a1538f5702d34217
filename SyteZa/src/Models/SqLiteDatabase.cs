using System;
using System.IO;
using System.IO.Compression;
using SyteZa;

namespace Models.SQLite
{
    /// <summary>
    /// Backup and restore of the program's local database folder, as one zip file.
    /// </summary>
    public static class SqLiteDatabase
    {
        /// <summary>
        /// Writes every file of the database folder into a new zip in <paramref name="folder"/>,
        /// reporting the percentage done. False when the folder is missing or the copy fails.
        /// </summary>
        public static bool BackupDatabase(string folder, bool automatic, IProgress<int> progress)
        {
            try
            {
                string source = a.bq.bct();
                if (!Directory.Exists(source))
                {
                    return false;
                }
                Directory.CreateDirectory(folder);
                string[] files = Directory.GetFiles(source, "*", SearchOption.AllDirectories);
                string target = Path.Combine(folder, $"SyteZa_{(automatic ? "auto" : "backup")}_{DateTime.Now:yyyyMMdd_HHmmss}.zip");
                using (ZipArchive zip = ZipFile.Open(target, ZipArchiveMode.Create))
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        zip.CreateEntryFromFile(files[i], files[i].Substring(source.TrimEnd(Path.DirectorySeparatorChar).Length + 1).Replace(Path.DirectorySeparatorChar, '/'));
                        progress?.Report((i + 1) * 100 / files.Length);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                SharedData.LogError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Puts the files of a backup zip back into the database folder, replacing those there.
        /// </summary>
        public static bool RestoreDatabase(string file)
        {
            try
            {
                ZipUtility.UnzipFile(file, a.bq.bct());
                return true;
            }
            catch (Exception ex)
            {
                SharedData.LogError(ex.Message);
                return false;
            }
        }
    }
}
