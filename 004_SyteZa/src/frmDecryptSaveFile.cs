using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Models;

namespace SyteZa
{
    /// <summary>
    /// Turns the selected save's encrypted game.sii ("ScsC": AES-256-CBC over zlib) into the text
    /// form the editor reads. Run by frmMainForm.5.cs on a worker; never shown.
    /// </summary>
    public class frmDecryptSaveFile : Form
    {
        /// <summary>The games' save file key (part of the save file format).</summary>
        private static readonly byte[] SaveKey =
        {
            0x2a, 0x5f, 0xcb, 0x17, 0x91, 0xd2, 0x2f, 0xb6, 0x02, 0x45, 0xb3, 0xd8, 0x36, 0x9e, 0xd0, 0xb2,
            0xc2, 0x73, 0x71, 0x56, 0x3f, 0xbf, 0x1f, 0x3c, 0x9e, 0xdf, 0x6b, 0x11, 0x82, 0x5a, 0x5d, 0x0a,
        };

        private const uint EncryptedSignature = 0x43736353;
        private const string TextSignature = "SiiNunit";
        private readonly string libraryPath;

        public frmDecryptSaveFile(string libraryPath)
        {
            this.libraryPath = libraryPath;
        }

        /// <summary>The decrypted text was written over the save.</summary>
        public bool DecryptEntitiesSaved { get; private set; }

        /// <summary>No game is running, so it cannot write the save meanwhile.</summary>
        public bool TrucksKilled { get; private set; }

        /// <summary>Decrypts the save selected in UserGameSavesData and writes the text back.</summary>
        public void DecryptSaveFile_Load()
        {
            SaveGamesData saves = frmMainForm.of.UserGameSavesData;
            try
            {
                this.TrucksKilled = Process.GetProcessesByName("eurotrucks2").Length == 0 && Process.GetProcessesByName("amtrucks").Length == 0;
                string path = saves.SaveFileSelectedPath;
                if (Directory.Exists(path))
                {
                    path = Path.Combine(path, "game.sii");
                }

                byte[] data = File.ReadAllBytes(path);
                byte[] text = Decrypt(data);
                if (text == null)
                {
                    // Already text: nothing to write.
                    saves.IsSaveFileDecrypted = IsText(data);
                    this.DecryptEntitiesSaved = saves.IsSaveFileDecrypted;
                    return;
                }

                if (IsText(text) && this.TrucksKilled)
                {
                    File.WriteAllBytes(path, text);
                    this.DecryptEntitiesSaved = true;
                    saves.IsSaveFileDecrypted = true;
                }
            }
            catch (Exception ex)
            {
                AppLog.Write("ERROR", Properties.frmMainMessages.MainFormSaveFileDecryptedError + " " + ex.Message);
            }
        }

        private static bool IsText(byte[] data)
        {
            return data.Length >= TextSignature.Length && Encoding.ASCII.GetString(data, 0, TextSignature.Length) == TextSignature;
        }

        /// <summary>The file's content, or null when it is not encrypted. Header: signature, HMAC (32), IV (16), size (4).</summary>
        internal static byte[] Decrypt(byte[] data)
        {
            if (data.Length < 56 || BitConverter.ToUInt32(data, 0) != EncryptedSignature)
            {
                return null;
            }

            byte[] iv = data.Skip(36).Take(16).ToArray();
            int size = BitConverter.ToInt32(data, 52);
            using (Aes aes = Aes.Create())
            {
                aes.Key = SaveKey;
                aes.IV = iv;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                byte[] packed = aes.CreateDecryptor().TransformFinalBlock(data, 56, data.Length - 56);

                // zlib: a 2-byte header, then deflate.
                using (MemoryStream input = new MemoryStream(packed, 2, packed.Length - 2))
                using (DeflateStream inflate = new DeflateStream(input, CompressionMode.Decompress))
                using (MemoryStream output = new MemoryStream(size))
                {
                    inflate.CopyTo(output);
                    return output.ToArray();
                }
            }
        }
    }
}
