/*
 * Runs the start-up membership check for the main form and handles the save-file decrypt button.
 * On load, the user's member record is fetched by SteamId, compared with a fixed group id and
 * confirmed through the API client. The outcome goes into UserInformation and Settings, and can
 * close the form. When VTLog is reported missing, a line is appended to a dated error file, which
 * is then uploaded in the background. If any step throws, the last stored validation and its date
 * decide whether the form keeps running or locks and closes.
 */
using Models;
using ContentSync;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Threading.Tasks;
using SyteZa.Properties;
using SyteZa.BusinessLogic.ExceptionHelpers;
using IOExtensions;
using AltoHttp;
using SyteZa.BusinessLogic;
using Newtonsoft.Json;
using System.Xml.XPath;
using System.Net;
using System.Security.Policy;
using Microsoft.Win32;

namespace SyteZa
{
    public partial class frmMainForm : Form
    {
        #region Functions

        /// <summary>
        /// An async void event handler: exceptions from the awaited calls are caught below rather
        /// than reaching the message loop, and membershipChecked is completed on every path,
        /// including the early returns that close the form.
        /// </summary>
        private async void frmMainForm_Load(object sender, EventArgs e)
        {
            try
            {
                UserInformationJson localSteamUser = UserInformation;
                // A null result leads to the outer branch, which only logs when VTLog is missing;
                // an exception from the fetch goes to the catch block.
                localSteamUser.VtLogUser = await GroupMemberScraper.FetchMemberAsync(UserInformation.SteamId);

                if (UserInformation.VtLogUser != null)
                {
                    // Only a record whose Vtc_id equals 5719 counts as a member; any other id
                    // takes the else branch, which marks the user as not valid and saves that
                    // setting.
                    if (UserInformation.VtLogUser.Vtc_id == 5719)
                    {

                        UserInformation.IsVTLogVtcMember = true;
                        UserInformation.VtcAcceptationDate = UserInformation.VtLogUser.Member_since;

                        // Settings are updated only when the API client also accepts the user; a
                        // false result leaves LastLogin and IsVtcUserValid as an earlier run saved
                        // them.
                        bool clientResult = await VTLogApiClientIsValidVtLogUser();
                        if (clientResult)
                        {
                            // The catch block measures its five-day grace period from LastLogin,
                            // so it has to be saved on each successful check.
                            Settings.Default.LastLogin = DateTime.Now;
                            Settings.Default.IsVtcUserValid = true;
                            Settings.Default.Save();

                            // The form is shut only when VTLogIsInstalled reports true and the
                            // file at the VTLog relative path under the roaming AppData folder
                            // does not exist.
                            if (await VTLogIsInstalled() && !new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ConstantValues.VTLogInstallationRelativePath)).Exists)
                            {
                                // The form is disabled so it can't be used while the modal message
                                // is open; the InvokeRequired check moves the change onto the
                                // form's thread when this code runs on another one.
                                if (this.InvokeRequired)
                                {
                                    this.Invoke(new Action(() => this.Enabled = false));
                                }
                                else
                                {
                                    this.Enabled = false;
                                }

                                DialogResult vtlogNotFound = MessageBox.Show(
                                    frmMainMessages.VTLogNotInstalled,
                                    SharedMessages.TitleError,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Stop);

                                if (vtlogNotFound == DialogResult.Yes)
                                {
                                    Process.Start(ConstantValues.VTLogDownloadLink);
                                }

                                // Both flags are set before Close, so anything that reads them
                                // while the form closes already sees them false.
                                UserConfiguration.IsConfigurationLoaded = false;
                                UserConfiguration.IsExitConfirmationEnabled = false;

                                if (this.InvokeRequired)
                                {
                                    this.Invoke(new Action(() => this.Close()));
                                }
                                else
                                {
                                    this.Close();
                                }

                                // The return still runs the finally block, so the start-up waiting
                                // on membershipChecked is released even though the form is
                                // closing.
                                return;
                            }

                        }
                        else if (await VTLogIsInstalled() == false)
                        {
                            // Reached when the API client rejects the user and VTLog is not
                            // installed; a rejected user with VTLog installed gets no log and no
                            // change to Settings.
                            VTLogFileExceptionData exceptionData = new VTLogFileExceptionData();

                            string directoryError = ConstantValues.VTLogExceptionDirectoryPath;
                            if (!Directory.Exists(directoryError))
                            {
                                Directory.CreateDirectory(directoryError);
                            }

                            // The path joins directory, formatted time and extension with no
                            // separator added, so the directory constant must end with one. Runs
                            // whose time formats to the same text share a file, and the append
                            // flag below adds to it.
                            exceptionData.RelativeFilePath =
                            new string[] { directoryError + DateTime.Now.ToString(ConstantBehavior.DateFileFormat) + ConstantValues.VTLogExceptionFileExtension };

                            using (StreamWriter writeError = new StreamWriter(exceptionData.RelativeFilePath[0], true))
                            {
                                // Each record is one line: time, spacer, SteamId, separator,
                                // persona name and the fixed message; when SteamApiPlayer is null,
                                // ?. yields null and the concatenation writes nothing there.
                                writeError.WriteLine(DateTime.Now  + 
                                    ConstantValues.LogFileExceptionSpacerSeperator + 
                                    UserInformation.SteamId + 
                                    ConstantValues.LogFileExceptionSeperator +
                                    UserInformation.SteamApiPlayer?.PersonaName +
                                    ConstantValues.VTLogLoadFailedExceptionMessage);
                            }
                            // The upload starts without being awaited, so loading goes on at once
                            // and a failure inside WriteAndUploadLogFileComments is not seen here;
                            // the writer is already disposed, so the file is closed first.
                            Task.Run(exceptionData.WriteAndUploadLogFileComments);
                        }
                    }
                    else
                    {
                        // A record with another group id clears the saved validity, so a later
                        // failed check takes the catch block's logging branch rather than the
                        // grace period.
                        UserInformation.IsVTLogVtcMember = false;
                        Settings.Default.IsVtcUserValid = false;
                        Settings.Default.Save();

                        if (await VTLogIsInstalled() == false)
                        {
                            VTLogFileExceptionData exceptionData = new VTLogFileExceptionData();

                            string directoryError = ConstantValues.VTLogExceptionDirectoryPath;
                            if (!Directory.Exists(directoryError))
                            {
                                Directory.CreateDirectory(directoryError);
                            }

                            exceptionData.RelativeFilePath = 
                            new string[] { directoryError + DateTime.Now.ToString(ConstantBehavior.DateFileFormat) + ConstantValues.VTLogExceptionFileExtension };

                            using (StreamWriter writeError = new StreamWriter(exceptionData.RelativeFilePath[0], true))
                            {
                                writeError.WriteLine(DateTime.Now +
                                    ConstantValues.LogFileExceptionSpacerSeperator +
                                    UserInformation.SteamId +
                                    ConstantValues.LogFileExceptionSeperator +
                                    UserInformation.SteamApiPlayer?.PersonaName +
                                    ConstantValues.VTLogLoadFailedExceptionMessage);
                            }

                            Task.Run(exceptionData.WriteAndUploadLogFileComments);

                        }
                    }
                }
                else if (await VTLogIsInstalled() == false)
                {
                    // With no member record, only the missing-VTLog case is acted on; the user's
                    // flags and Settings are left alone.
                    VTLogFileExceptionData exceptionData = new VTLogFileExceptionData();
                    string directoryError = ConstantValues.VTLogExceptionDirectoryPath;
                    if (!Directory.Exists(directoryError))
                    {
                        Directory.CreateDirectory(directoryError);
                    }

                    exceptionData.RelativeFilePath =
                        new string[] { directoryError + DateTime.Now.ToString(ConstantBehavior.DateFileFormat) + ConstantValues.VTLogExceptionFileExtension };

                    using (StreamWriter writeError = new StreamWriter(exceptionData.RelativeFilePath[0], true))
                    {
                        writeError.WriteLine(DateTime.Now +
                            ConstantValues.LogFileExceptionSpacerSeperator +
                            UserInformation.SteamId +
                            ConstantValues.LogFileExceptionSeperator +
                            UserInformation.SteamApiPlayer?.PersonaName +
                            ConstantValues.VTLogLoadFailedExceptionMessage);
                    }

                    Task.Run(exceptionData.WriteAndUploadLogFileComments);
                }
            }
            catch
            {
                // Any exception above lands here, including ones from the fetch or the API client;
                // a user validated on an earlier run keeps working until the grace period ends.
                if (Settings.Default.IsVtcUserValid)
                {
                    // Compares calendar dates, not times: with LastLogin on the 1st, the 5th gives
                    // 4 days and is still allowed, while the 6th gives 5 days and locks the
                    // application.
                    if ((DateTime.Now.Date - Settings.Default.LastLogin.Date).Days >= 5)
                    {
                        Settings.Default.SteamId = string.Empty;
                        Settings.Default.Save();

                        if (btnDecryptSaveFile.InvokeRequired)
                        {
                            btnDecryptSaveFile.Invoke(new Action(() => btnDecryptSaveFile.Enabled = false));
                        }
                        else
                        {
                            btnDecryptSaveFile.Enabled = false;
                        }

                        // The label is a ToolStripItem, which has no InvokeRequired of its own, so
                        // the strip returned by GetCurrentParent is asked instead.
                        if (lblApplicationSteamIdentifiedIcon.GetCurrentParent().InvokeRequired)
                        {
                            lblApplicationSteamIdentifiedIcon.GetCurrentParent().Invoke(new Action(
                                () => lblApplicationSteamIdentifiedIcon.Enabled = false));
                        }
                        else
                        {
                            lblApplicationSteamIdentifiedIcon.Enabled = false;
                        }

                        MessageBox.Show(
                            frmMainMessages.TruckersMpLastLoginError,
                            SharedMessages.TitleError,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);

                        UserConfiguration.IsConfigurationLoaded = false;
                        UserConfiguration.IsExitConfirmationEnabled = false;

                        if (this.InvokeRequired)
                        {
                            this.Invoke(new Action(() => this.Close()));
                        }
                        else
                        {
                            this.Close();
                        }

                        return;
                    }
                }
                else if (await VTLogIsInstalled() == false)
                {
                    // Only a user not validated before is logged here; a valid user within the
                    // five days gets neither a log nor a message.
                    VTLogFileExceptionData exceptionData = new VTLogFileExceptionData();

                    string directoryError = ConstantValues.VTLogExceptionDirectoryPath;
                    if (!Directory.Exists(directoryError))
                    {
                        Directory.CreateDirectory(directoryError);
                    }

                    exceptionData.RelativeFilePath =
                        new string[] { directoryError + DateTime.Now.ToString(ConstantBehavior.DateFileFormat) + ConstantValues.VTLogExceptionFileExtension };

                    using (StreamWriter writeError = new StreamWriter(exceptionData.RelativeFilePath[0], true))
                    {
                        writeError.WriteLine(DateTime.Now +
                            ConstantValues.LogFileExceptionSpacerSeperator +
                            UserInformation.SteamId +
                            ConstantValues.LogFileExceptionSeperator +
                            UserInformation.SteamApiPlayer?.PersonaName +
                            ConstantValues.VTLogLoadFailedExceptionMessage);
                    }

                    Task.Run(exceptionData.WriteAndUploadLogFileComments);
                }
            }
            finally
            {
                // The rest of the start-up (Shown) waits for this check.
                this.membershipChecked.TrySetResult(true);
            }
        }

        /// <summary>
        /// While UserGameSavesData.IsSaveFileDecrypted is true, a click only shows a warning; when
        /// no save is chosen in cboSaves, a click does nothing.
        /// </summary>
        private async void btnDecryptSaveFile_Click(object sender, EventArgs e)
        {
            if(!UserGameSavesData.IsSaveFileDecrypted)
            {
                if (cboSaves.SelectedValue != null)
                {
                    loadingAnimation(SyteZa.Properties.LoadingAnimationMessages.DecryptingSaveFile +
                        ConstantValues.LoadingAnimationSeperator +
                        cboProfiles.Text +
                        ConstantValues.LoadingAnimationLimitedWidthSpacerSeperator +
                        cboSaves.Text, btnDecryptSaveFile);

                    bool decryptEntitiesSaved = false;
                    bool trucksKilled = false;

                    bool isUserUsingLastSelectedSaveFile = false;

                    // When both paths are already set, a save was chosen earlier, and that decides
                    // below whether the combo values stay selected after decryption.
                    if(!string.IsNullOrEmpty(UserGameProfilesData.ProfileSelectedPath) && !string.IsNullOrEmpty(UserGameSavesData.SaveFileSelectedPath))
                    {
                        isUserUsingLastSelectedSaveFile = true;
                    }

                    // The selected paths go into the shared data before the worker starts, so they
                    // are in place when DecryptSaveFile_Load runs.
                    UserGameSavesData.SaveFileSelectedPath = cboSaves.SelectedValue.ToString();
                    UserGameProfilesData.ProfileSelectedPath = cboProfiles.SelectedValue.ToString();

                    // Decryption runs on a thread-pool thread so the UI and the loading animation
                    // keep responding; the two results are copied out through captured locals and
                    // read only after the await.
                    await Task.Run(() =>
                    {
                        frmDecryptSaveFile decryptSaveFile = new frmDecryptSaveFile(ConstantValues.DecryptSaveFileLibraryPath);
                        decryptSaveFile.DecryptSaveFile_Load();
                        decryptEntitiesSaved = decryptSaveFile.DecryptEntitiesSaved;
                        trucksKilled = decryptSaveFile.TrucksKilled;
                    });

                    loadingAnimation(btnDecryptSaveFile);

                    // Success needs all three flags true; the non-short-circuit & reads every flag
                    // but gives the same result as && for bools.
                    if (UserGameSavesData.IsSaveFileDecrypted & decryptEntitiesSaved & trucksKilled)
                    {
                        MessageBox.Show(
                            SyteZa.Properties.frmMainMessages.MainFormSaveFileDecryptedSuccess,
                            SyteZa.Properties.SharedMessages.TitleSaveFileDecrypt,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(
                            SyteZa.Properties.frmMainMessages.MainFormSaveFileDecryptedError,
                            SyteZa.Properties.SharedMessages.TitleSaveFileDecrypt,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);
                    }

                    // With no earlier selection, the paths are reset, so this click's choice does
                    // not stay as the selected save.
                    if (!isUserUsingLastSelectedSaveFile)
                    {
                        UserGameSavesData.SaveFileSelectedPath = string.Empty;
                        UserGameProfilesData.ProfileSelectedPath = string.Empty;
                    }
                }
            }
            else
            {
                MessageBox.Show(
                    SyteZa.Properties.frmMainMessages.MainFormSaveFileDecryptedAlready,
                    SyteZa.Properties.SharedMessages.TitleSaveFileDecrypt,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }
        #endregion

    }
}
