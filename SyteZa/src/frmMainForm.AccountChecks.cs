/*
 * Decides at startup whether the current Steam user may use the tool, using two remote lookups
 * keyed by UserData.UserInformation.SteamId. UserHasTruckersMpAccount stores the TruckersMP
 * profile, warns banned members, and for users of another company logs the attempt and shows a
 * warning. UserIsTransportsDonor stores donor data, derives IsUserEnabled from the donation date
 * or VTC acceptation date, then enables or disables tool buttons and explains a refusal. Both
 * write into the shared UserData.UserInformation object, and both may run off the UI thread, so
 * every control and dialog access is marshalled through Invoke when InvokeRequired.
 */
using BusinessLogic;
using IOExtensions;
using Models;
using Models.Forms;
using Models.Forms.App;
using Models.SQLite;
using Models.TruckersMP;
using SyteZa.Properties;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utils;

namespace SyteZa
{
    public partial class frmMainForm : Form
    {
        /// <summary>
        /// Checks if the user exists in the TruckersMP Clan rank index
        /// and takes proper action depending on the validation result
        /// </summary>
        /// <returns>True if the user is a member of VTLog or the check could not be made, otherwise false</returns>
        public async Task<bool> UserHasTruckersMpAccount()
        {
            try
            {
                // The response is stored on the shared user object before any test, so later code
                // (including UserIsTransportsDonor) sees it even when this method returns false.
                var truckersMpResponse = await TruckersMppUser.GetTruckersMpClanMembersAllControlAsync(UserData.UserInformation.SteamId);

                UserData.UserInformation.TruckersMpResponse = truckersMpResponse;

                // A null response skips all checks and falls through to the existing
                // IsVTLogVtcMember flag below.
                if (UserData.UserInformation.TruckersMpResponse != null)
                {
                    const byte vtLogVtcId = 175;

                    // Only a matching VTC id counts as membership; being in any other VTC goes to
                    // the rejection branch.
                    if (UserData.UserInformation.TruckersMpResponse.Vtc.Id == vtLogVtcId)
                    {
                        UserData.UserInformation.IsTmpVtcMember = true;

                        if (UserData.UserInformation.TruckersMpResponse.Banned)
                        {
                            // The ban dialog is throttled by a persisted counter: at 0 it shows
                            // and moves to 1, later calls count up and wrap from 10 back to 0, so
                            // while banned the dialog appears on calls 1, 11, 21 and so on.
                            if (Settings.Default.BannedCount == 0)
                            {
                                using (var accountBanned = new frmUserBanned())
                                {
                                    accountBanned.ShowDialog();
                                }
                                Settings.Default.BannedCount++;
                            }
                            else
                            {
                                Settings.Default.BannedCount++;

                                if (Settings.Default.BannedCount == 10)
                                {
                                    Settings.Default.BannedCount = 0;
                                }
                            }
                        }

                        // Saving persists the counter across restarts; a banned member still gets
                        // true, so the ban only produces the dialog and never blocks access.
                        Settings.Default.Save();
                        return true;
                    }
                    else
                    {
                        // Non-members are refused: the attempt is appended to a log, a warning is
                        // shown and false is returned.
                        UserData.UserInformation.IsTmpVtcMember = false;

                        string logFolder = AppSettings.LogFolderName;

                        if (!Directory.Exists(logFolder))
                        {
                            Directory.CreateDirectory(logFolder);
                        }

                        // The file name is the log folder, the current time in
                        // AppSettings.LogFormat and the extension, so all attempts within one
                        // formatted period share one file, opened in append mode.
                        string[] logFile = { String.Concat(logFolder, DateTime.Now.ToString(AppSettings.LogFormat), AppSettings.LogFileExtension) };

                        using (StreamWriter sw = new StreamWriter(logFile[0], true))
                        {
                            sw.WriteLine(String.Concat(DateTime.Now.ToString(), frmMainMessages.TruckersMPNotInVTLog, UserData.UserInformation.SteamId, frmMainMessages.TruckersMPInsertQuerySymbols, String.Format(frmMainMessages.TruckersMPLogProfileId, UserData.UserInformation.TruckersMpResponse.Id), frmMainMessages.TruckersMPInsertQuerySymbols, UserData.UserInformation.TruckersMpResponse.Name, frmMainMessages.TruckersMPInitialLogMsg2));
                        }

                        // Log cleanup is started on the thread pool and not awaited, so the
                        // warning is shown without waiting for it.
                        Task.Run(ApplicationUpdater.LogInfoDeletionAsync);

                        string messageboxColoredString;

                        messageboxColoredString = String.Concat(frmMainMessages.TruckersMPInsertQuerySymbols, UserData.UserInformation.TruckersMpResponse.Name, frmMainMessages.TruckersMPInsertQuerySymbols, String.Format(frmMainMessages.TruckersMPProfileId, UserData.UserInformation.TruckersMpResponse.Id), String.Concat(frmMainMessages.TruckersMpAccessDenied, frmMainMessages.TruckersMPInitialLogMsg2));
                        // When the profile reports membership of another VTC, that VTC's name is
                        // appended to the warning.
                        if (UserData.UserInformation.TruckersMpResponse.Vtc.InVTC)
                        {
                            messageboxColoredString = String.Concat(messageboxColoredString, frmMainMessages.TruckersMPAnotherVTC, frmMainMessages.TruckersMPInsertQuerySymbols, UserData.UserInformation.TruckersMpResponse.Vtc.Name, frmMainMessages.TruckersMPInitialLogMsg2);
                        }

                        messageboxColoredString = String.Concat(messageboxColoredString, frmUserAccountInfoMessages.TruckersMpUserApplication);

                        // The box is built through the factory with a lambda, so MessageBox.Show
                        // runs with this form as owner whenever AutoClosingMessageBox calls it.
                        AutoClosingMessageBox AutoClosingMessageBoxMain = AutoClosingMessageBox.Factory((title, buttons) => MessageBox.Show(this, messageboxColoredString, title, buttons, MessageBoxIcon.Warning), SharedMessages.TitleWarning);

                        void DoVTCUserActions()
                        {
                            AutoClosingMessageBoxMain.Show(50000, MessageBoxButtons.OK);
                        }

                        // Showing the box from a background thread would touch the form from the
                        // wrong thread, so the local function is marshalled onto the UI thread
                        // instead.
                        if (InvokeRequired)
                        {
                            Invoke(new Action(DoVTCUserActions));
                        }
                        else
                        {
                            AutoClosingMessageBoxMain.Show(50000, MessageBoxButtons.OK);
                        }

                        return false;
                    }
                }

                // Reached only when the lookup returned null; the result then depends solely on
                // the membership flag already held on the user object.
                if (UserData.UserInformation.IsVTLogVtcMember)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any failure, such as a network error, is swallowed and treated as a pass, so the
                // lookup never blocks startup.
                return true;
            }
        }

        /// <summary>
        /// Checks if the user has made a donation or if the donation date hasn't expired
        /// and takes proper action depending on the validation result
        /// </summary>
        /// <returns>True if the user is a donor and the donation date isn't expired, otherwise return false</returns>
        public async Task<bool> UserIsTransportsDonor()
        {
            try
            {
                // As with the TruckersMP response, the donor record is stored on the shared user
                // object, null included.
                var evneDorUser = await EvneDorHelper.GetDonorInformationAsync(UserData.UserInformation.SteamId);

                UserData.UserInformation.EvneDorDonation = evneDorUser;
                string userMsg = String.Empty;

                if (UserData.UserInformation.EvneDorDonation != null)
                {
                    // DateTime.Parse uses the current culture; a string it cannot read throws and
                    // ends in the catch block below, which logs and rethrows.
                    DateTime donationDate = DateTime.Parse(UserData.UserInformation.EvneDorDonation.DonationDate);

                    if (UserData.UserInformation.IsVTLogVtcMember)
                    {
                        // Whole elapsed days, truncated: a donation 2 days 23 hours old gives 2.
                        var donationDays = (int)(DateTime.Now - donationDate).TotalDays;

                        // This is only the difference between the days of the month, not a day
                        // count; each day is 1–31, so it fits in an sbyte.
                        var remainingDaysByDay = Convert.ToSByte(donationDate.Day - DateTime.Now.Day);

                        // Members get a 3-day window: under 3 whole days passes, and exactly 3
                        // passes only if the donation day-of-month is not below today's; e.g.
                        // donated Jan 30, now Feb 2 late enough to make 3 days gives 30 - 2 = 28,
                        // so it passes.
                        if (donationDays < 3)
                        {
                            UserData.UserInformation.EvneDorDonation.IsValidDonation = true;
                            UserData.UserInformation.IsUserEnabled = true;
                        }
                        else if (donationDays == 3 && remainingDaysByDay >= 0)
                        {
                            UserData.UserInformation.EvneDorDonation.IsValidDonation = true;
                            UserData.UserInformation.IsUserEnabled = true;
                        }
                        else
                        {
                            userMsg = Properties.frmUserAccountInfoMessages.DonationInvalidVTLogMember;
                            UserData.UserInformation.EvneDorDonation.IsValidDonation = false;
                            UserData.UserInformation.IsUserEnabled = false;
                        }
                    }
                    else
                    {
                        // External users go through the same two values with a shorter first
                        // window.
                        var donationDays = (int)(DateTime.Now - donationDate).TotalDays;

                        var remainingDaysByDay = Convert.ToSByte(donationDate.Day - DateTime.Now.Day);

                        // Under 1 whole day passes; otherwise only the day-of-month test decides,
                        // so donated on the 20th and checked on the 15th of a later month gives 20
                        // - 15 = 5 and passes, while checked on the 25th gives -5 and fails.
                        if (donationDays < 1)
                        {
                            UserData.UserInformation.EvneDorDonation.IsValidDonation = true;
                            UserData.UserInformation.IsUserEnabled = true;
                        }
                        else if (remainingDaysByDay >= 0)
                        {
                            UserData.UserInformation.EvneDorDonation.IsValidDonation = true;
                            UserData.UserInformation.IsUserEnabled = true;
                        }
                        else
                        {
                            userMsg = Properties.frmUserAccountInfoMessages.DonationInvalidExternalUser;
                            UserData.UserInformation.EvneDorDonation.IsValidDonation = false;
                            UserData.UserInformation.IsUserEnabled = false;
                        }
                    }
                }
                else if (UserData.UserInformation.IsVTLogVtcMember)
                {
                    // Members without a donor record get one day from their VTC acceptation date
                    // instead of a donation date.
                    var donationDays = (int)(DateTime.Now - UserData.UserInformation.VtcAcceptationDate).TotalDays;

                    if (donationDays < 1)
                    {
                        UserData.UserInformation.IsUserEnabled = true;
                    }
                    else
                    {
                        // Past that day only the message is set; IsUserEnabled is left at whatever
                        // value it held before this call.
                        userMsg = Properties.frmUserAccountInfoMessages.DonationInvalidVTLogMember;
                    }
                }
                else
                {
                    // A non-member with no donor record is always refused.
                    userMsg = Properties.frmUserAccountInfoMessages.DonationInvalidExternalUser;
                    UserData.UserInformation.IsUserEnabled = false;
                }

                // Every branch above feeds into this flag; it alone decides which buttons are
                // turned on or off and whether the warning is shown.
                if (UserData.UserInformation.IsUserEnabled)
                {
                    void ButtonEnableTrue()
                    {
                        fixEditedModelButton.Enabled = true;
                    }

                    void AddTruckSpritesButtonEabled()
                    {
                        addTruckSpritesButton.Enabled = true;
                    }

                    void ExportFolderButtonNoVisible()
                    {
                        ExportModFolderButton.Visible = false;
                    }

                    void ExportFolderButtonNoEnabled()
                    {
                        ExportModFolderButton.Enabled = false;
                    }

                    // Each control update is run via Invoke when called off the UI thread,
                    // otherwise set directly; the local functions exist only to be wrapped in an
                    // Action for Invoke.
                    if (fixEditedModelButton.InvokeRequired)
                    {
                        fixEditedModelButton.Invoke(new Action(ButtonEnableTrue));
                    }
                    else
                    {
                        fixEditedModelButton.Enabled = true;
                    }

                    // addTruckSpritesButton is reached through GetCurrentParent, the ToolStrip
                    // that hosts it, because a ToolStripItem is not a Control and has no
                    // InvokeRequired or Invoke of its own.
                    if (addTruckSpritesButton.GetCurrentParent().InvokeRequired)
                    {
                        addTruckSpritesButton.GetCurrentParent().Invoke(new Action(AddTruckSpritesButtonEabled));
                    }
                    else
                    {
                        addTruckSpritesButton.Enabled = true;
                    }

                    // Enabled non-members also lose the export button: it is both hidden and
                    // disabled.
                    if (!UserData.UserInformation.IsVTLogVtcMember)
                    {
                        if (ExportModFolderButton.GetCurrentParent().InvokeRequired)
                        {
                            ExportModFolderButton.GetCurrentParent().Invoke(new Action(ExportFolderButtonNoVisible));
                            ExportModFolderButton.GetCurrentParent().Invoke(new Action(ExportFolderButtonNoEnabled));
                        }
                        else
                        {
                            ExportModFolderButton.Visible = false;
                            ExportModFolderButton.Enabled = false;
                        }
                    }

                    return true;
                }
                else
                {
                    void ButtonsDisabled()
                    {
                        fixEditedModelButton.Enabled = false;
                    }

                    void DisableAddTruckSpritesButtonEnabled()
                    {
                        addTruckSpritesButton.Enabled = false;
                    }

                    // The refusal path disables the same two buttons the enabled path turns on.
                    if (fixEditedModelButton.InvokeRequired)
                    {
                        fixEditedModelButton.Invoke(new Action(ButtonsDisabled));
                    }
                    else
                    {
                        fixEditedModelButton.Enabled = false;
                    }

                    if (addTruckSpritesButton.GetCurrentParent().InvokeRequired)
                    {
                        addTruckSpritesButton.GetCurrentParent().Invoke(new Action(DisableAddTruckSpritesButtonEnabled));
                    }
                    else
                    {
                        addTruckSpritesButton.Enabled = false;
                    }

                    // userMsg holds the text chosen by the branch that refused the user; on the
                    // member path past the acceptation day it is shown even when IsUserEnabled
                    // stayed true from earlier.
                    void MessageBoxOrAlert()
                    {
                        MessageBox.Show(this,
                                        userMsg,
                                        SharedMessages.TitleWarning,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                    }

                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(MessageBoxOrAlert));
                    }
                    else
                    {
                        MessageBox.Show(this,
                                        userMsg,
                                        SharedMessages.TitleWarning,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                    }

                    // False tells the caller the user is not enabled; the buttons are already
                    // disabled at this point.
                    return false;
                }
            }
            catch (Exception e)
            {
                // Unlike UserHasTruckersMpAccount, failures here are logged and rethrown, so the
                // caller must handle them.
                ExceptionLogger.LogError(String.Concat(frmMainMessages.CheckingDonationError, e.Message));
                throw e;
            }
        }
    }
}
