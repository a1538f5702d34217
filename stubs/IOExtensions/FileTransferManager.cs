// Replaces the IOExtensions package (FileTransferManager), which is not served here: copies a
// folder with progress reports. Only the members called.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace IOExtensions
{
    public enum TransferResult
    {
        Success,
        Failed
    }

    /// <summary>
    /// Progress of a transfer; <see cref="Percentage"/> runs from 0 to 100.
    /// </summary>
    public class TransferProgress
    {
        public long Total { get; set; }

        public long Transferred { get; set; }

        public double Percentage => Total == 0 ? 100 : Transferred * 100.0 / Total;
    }

    public static class FileTransferManager
    {
        /// <summary>
        /// Copies <paramref name="source"/> (its contents, or the folder itself into
        /// <paramref name="destination"/>) on a worker thread, reporting progress after each file.
        /// </summary>
        public static Task<TransferResult> CopyWithProgressAsync(string source, string destination, Action<TransferProgress> progress, bool allowOverwrite, bool copyContentOfSourceDirectory)
        {
            return Task.Run(() =>
            {
                try
                {
                    string target = copyContentOfSourceDirectory ? destination : Path.Combine(destination, Path.GetFileName(source.TrimEnd(Path.DirectorySeparatorChar)));
                    FileInfo[] files = new DirectoryInfo(source).GetFiles("*", SearchOption.AllDirectories);
                    TransferProgress state = new TransferProgress { Total = files.Sum(f => f.Length) };
                    Directory.CreateDirectory(target);
                    foreach (FileInfo file in files)
                    {
                        string to = Path.Combine(target, file.FullName.Substring(source.TrimEnd(Path.DirectorySeparatorChar).Length + 1));
                        Directory.CreateDirectory(Path.GetDirectoryName(to));
                        file.CopyTo(to, allowOverwrite);
                        state.Transferred += file.Length;
                        progress?.Invoke(state);
                    }
                    return TransferResult.Success;
                }
                catch (Exception)
                {
                    return TransferResult.Failed;
                }
            });
        }
    }
}
