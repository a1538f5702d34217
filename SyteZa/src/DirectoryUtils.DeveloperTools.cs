using System.IO;
using System.Linq;

namespace Utils
{
    // Folder helpers of the developer tools. Partial: others add their own members in their own files.
    public static partial class DirectoryUtils
    {
        /// <summary>Deletes a folder with everything in it, when it exists.</summary>
        public static void DeleteDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        /// <summary>Total size in bytes of the files in a folder and its subfolders.</summary>
        public static long GetDirectorySize(this DirectoryInfo directory)
        {
            return directory.GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
        }
    }
}
