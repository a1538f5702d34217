// Replaces the save decryption library (a native DLL) that frmDecryptSaveFile loads from
// ConstantValues.DecryptSaveFileLibraryPath: that outside code cannot be had here. This stand-in
// passes a text save (SiiNunit) through unchanged and reports failure for any save it cannot read.
using System.IO;
using System.Text;

namespace SiiDecrypt
{
    public enum SiiDecryptResult
    {
        Decoded = 0,
        AlreadyText = 1,
        Failed = -1
    }

    public static class SiiDecryptLibrary
    {
        public static SiiDecryptResult DecryptAndDecodeFile(string libraryPath, string inputPath, string outputPath)
        {
            if (!File.Exists(inputPath))
            {
                return SiiDecryptResult.Failed;
            }

            byte[] header = new byte[8];
            using (FileStream stream = File.OpenRead(inputPath))
            {
                if (stream.Read(header, 0, header.Length) < header.Length || Encoding.ASCII.GetString(header) != "SiiNunit")
                {
                    return SiiDecryptResult.Failed;
                }
            }

            if (!string.Equals(Path.GetFullPath(inputPath), Path.GetFullPath(outputPath)))
            {
                File.Copy(inputPath, outputPath, true);
            }

            return SiiDecryptResult.AlreadyText;
        }
    }
}
