using Game.ModManagement;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SiiDecrypt;

namespace SyteZa
{
    /// <summary>
    /// Decrypts the selected save's game.sii in place through the decryption library, once the game
    /// is closed. Runs without being shown (the main window calls DecryptSaveFile_Load off the UI thread).
    /// </summary>
    public class frmDecryptSaveFile : Form
    {
        private readonly string libraryPath;

        public frmDecryptSaveFile(string libraryPath)
        {
            this.libraryPath = libraryPath;
        }

        /// <summary>True when the save's entities were written back readable as text.</summary>
        public bool DecryptEntitiesSaved { get; private set; }

        /// <summary>True when no game process is left running (the game would overwrite the save).</summary>
        public bool TrucksKilled { get; private set; }

        /// <summary>True when the save was already text, so nothing had to be decrypted.</summary>
        public bool WasAlreadyText { get; private set; }

        public void DecryptSaveFile_Load()
        {
            string processName = frmMainForm.Globals.UserGameSelected.ProcessName;
            foreach (Process process in Process.GetProcessesByName(processName ?? string.Empty))
            {
                process.Kill();
                process.WaitForExit(10000);
            }
            TrucksKilled = Process.GetProcessesByName(processName ?? string.Empty).Length == 0;

            string gameFile = Path.Combine(frmMainForm.Globals.UserGameSavesData.SaveFileSelectedPath, SiiText.GameFile);
            SiiDecryptResult result = SiiDecryptLibrary.DecryptAndDecodeFile(libraryPath, gameFile, gameFile);
            WasAlreadyText = result == SiiDecryptResult.AlreadyText;
            DecryptEntitiesSaved = result != SiiDecryptResult.Failed;
            frmMainForm.Globals.UserGameSavesData.IsSaveFileDecrypted = DecryptEntitiesSaved;
        }
    }
}
