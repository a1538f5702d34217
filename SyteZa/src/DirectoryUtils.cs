using System.IO;
using System.Linq;

namespace Utils
{
    // Folder helpers of the developer tools.
    public static class DirectoryUtils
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
