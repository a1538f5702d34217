using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Models;
using SyteZa.Properties;
using Xunit;

namespace SyteZa.Tests
{
    /// <summary>
    /// Start-up, checks, updater and account of the main window, run through the
    /// form's own start-up against the web-services stand-in.
    /// </summary>
    public class StartupTests
    {
        class Run
        {
            public frmMainForm Form;
            public bool ClosedItself, TimedOut;
            public readonly List<string> Boxes = new List<string>();
        }

        /// <summary>
        /// Reads a private instance field by name. A missing name makes GetField return null, so
        /// the test fails with a NullReferenceException rather than an assertion message.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Methods named *_Click or *_Load get the handler arguments (null sender,
        /// EventArgs.Empty). Every other method is called with no arguments, so it must take none.
        /// </summary>
        static void Call(object o, string name) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, name.EndsWith("_Click") || name.EndsWith("_Load") ? new object[] { null, EventArgs.Empty } : null);

        /// <summary>
        /// This is static, shared by every run in the process. Each test reads the state the latest
        /// run left behind.
        /// </summary>
        static UserInformation User => frmMainForm.userData.UserInformation;

        /// <summary>A new user in a new data folder; the stand-in knows its Steam player.</summary>
        static string NewUser(string id = null)
        {
            string url = WebServicesHost.Start();
            // Dropping the first five digits of the ticks keeps the fast-changing part, so each
            // call makes a new id beginning "7656".
            id = id ?? "7656" + DateTime.Now.Ticks.ToString().Substring(5);
            Settings s = Settings.Default;
            s.DataFolderName = Path.Combine(Path.GetTempPath(), "M2b-" + id);
            s.VTLogInstallationRelativePath = Path.Combine(s.DataFolderName, "VTLog", "VTLogClient.json");
            // A chained assignment clears all four flags, so no earlier test's first-start, update
            // or validity state carries over.
            s.UpgradeSettings = s.IsFirstStart = s.IsSearchUpdateEnabled = s.IsVtcUserValid = false;
            s.BannedCount = 0;
            s.SteamId = id;
            WebServicesHost.Post("test/add/steam_players", $"{{\"steamid\":\"{id}\",\"personaname\":\"Driver {id}\",\"avatarfull\":\"{url}avatars/{id}\"}}");
            return id;
        }

        /// <summary>The text of a message box (Mono draws it itself) or of every control of a dialog.</summary>
        static string Text(Form box)
        {
            // The field exists only on Mono's message box form. On any other dialog this is null,
            // and the texts of all nested controls are joined instead.
            string text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string;
            IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
            // The "[picture]" marker lets a test check that an image, such as the avatar, was
            // actually set.
            return box.Text + "|" + (text ?? string.Join("|", All(box).Select(c => c.Text + (c is PictureBox p && p.Image != null ? "[picture]" : ""))));
        }

        /// <summary>
        /// Starts the main window and answers its dialogs (No unless <paramref name="answer"/> says
        /// otherwise); once <paramref name="ready"/> holds runs <paramref name="then"/>, and closes the
        /// window once <paramref name="done"/> holds.
        /// </summary>
        static Run Start(Func<Run, bool> ready, Action<frmMainForm> then = null, Func<Run, bool> done = null, Func<string, DialogResult> answer = null)
        {
            // Mono's shared context is bound to the thread that first makes one: the test thread, not a run's.
            GC.KeepAlive(new WindowsFormsSynchronizationContext());
            Run run = new Run();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Off, so Application.Run does not replace the ControlContext set next with
                    // its own context.
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(new ControlContext());
                    frmMainForm form = run.Form = new frmMainForm();
                    bool closing = false, started = false;
                    // The 40-second deadline sits well under the 90-second Join below, so a stuck
                    // start-up is closed and reported as a timeout rather than a hang.
                    DateTime end = DateTime.Now.AddSeconds(40);
                    HashSet<Form> answered = new HashSet<Form>();
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                    // Tells a close by the form itself apart from one this timer ordered.
                    form.FormClosed += (s, e) => { run.ClosedItself = !closing; timer.Stop(); };
                    timer.Tick += (s, e) =>
                    {
                        bool boxOpen = false;
                        // ToList snapshots the open forms, because setting DialogResult closes a
                        // box and changes OpenForms.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                        {
                            boxOpen = true;
                            // A box stays open for a tick or more after being answered. The set
                            // keeps it from being recorded or answered twice.
                            if (answered.Add(box))
                            {
                                string text = Text(box);
                                run.Boxes.Add(text);
                                // Queued on the box, so the result is set inside the box's own
                                // modal loop after this tick returns. Unmatched texts get No.
                                box.BeginInvoke(new Action(() => box.DialogResult = answer?.Invoke(text) ?? DialogResult.No));
                            }
                        }

                        // Steps run only while no dialog is open, never from inside a dialog's loop.
                        if (boxOpen)
                        {
                            return;
                        }

                        // ready is checked only until it first holds, so then runs at most once.
                        if (!started && ready(run))
                        {
                            started = true;
                            // Queued, so then runs after this tick. An async then returns to the
                            // loop at its first await.
                            form.BeginInvoke(new Action(() => then?.Invoke(form)));
                        }

                        run.TimedOut = DateTime.Now > end;
                        // Without done, the run closes on the same tick ready first holds, once
                        // then has been queued.
                        if ((started && (done ?? ready)(run)) || run.TimedOut)
                        {
                            closing = true;
                            timer.Stop();
                            // Otherwise Close would open a confirmation dialog and the run would
                            // never end.
                            frmMainForm.userData.UserConfiguration.IsExitConfirmationEnabled = false;
                            form.Close();
                        }
                    };
                    timer.Start();
                    Application.Run(form);
                }
                catch (Exception ex)
                {
                    // Kept and asserted on the test thread, because an exception on this thread
                    // would not fail the test.
                    error = ex;
                }
            });
            // The Windows Forms message loop and dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(90000), "The window did not close: " + string.Join("; ", run.Boxes));
            // Restored for the next test, since the run thread switched it off for the whole
            // process.
            WindowsFormsSynchronizationContext.AutoInstall = true;
            Assert.Null(error);
            Assert.False(run.TimedOut, "Timed out: " + string.Join("; ", run.Boxes) + " / " + (File.Exists(ConstantValues.LogFileExceptionPath) ? File.ReadAllText(ConstantValues.LogFileExceptionPath) : ""));
            return run;
        }

        /// <summary>
        /// Start-up counts as far along enough once the name label shows the Steam persona name.
        /// </summary>
        static bool Panel(Run run) => User?.SteamApiPlayer != null && Field<Label>(run.Form, "lblUserName").Text.Contains(User.SteamApiPlayer.PersonaName);

        [Fact]
        public void NewUser_StartUpRunsToTheEndAsNonMemberAndStaysOpen()
        {
            string id = NewUser();
            // For a non-member, the invalid-donation notice comes at the end of start-up, so the
            // run waits for both.
            Run run = Start(r => Panel(r) && r.Boxes.Any(b => b.Contains(frmUserAccountInfoMessages.DonationInvalidExternalUser)));

            Assert.False(run.ClosedItself);
            Assert.True(Field<frmSplashScreen>(run.Form, "splashScreen").IsDisposed);
            Assert.Equal("Driver " + id + " (" + id + ")", Field<Label>(run.Form, "lblUserName").Text);
            Assert.False(User.IsVTLogVtcMember || Settings.Default.IsVtcUserValid || User.IsUserEnabled);
            Assert.False(Field<Button>(run.Form, "fixEditedModelButton").Enabled);
            // Single also asserts that exactly one exception file was written.
            Assert.Contains(id, File.ReadAllText(Directory.GetFiles(ConstantValues.VTLogExceptionDirectoryPath).Single()));
        }

        [Fact]
        public void NewUser_IsIdentifiedFromTheSteamClientsSignedInUser()
        {
            // The modulo and +1 keep the account between 1 and 1,000,000,000. It stays non-zero
            // and below int.MaxValue, so the (int) cast on the DWord does not wrap.
            long account = DateTime.Now.Ticks % 1000000000 + 1;
            string id = NewUser((76561197960265728 + account).ToString());
            // With no stored id and an upgrade pending, the id has to be read from the registry
            // key set below.
            Settings.Default.SteamId = string.Empty;
            Settings.Default.UpgradeSettings = true;
            Settings.Default.SteamRegistryKey = @"Software\SyteZaTests\" + id;
            try
            {
                Registry.CurrentUser.CreateSubKey(Settings.Default.SteamRegistryKey + @"\ActiveProcess").SetValue("ActiveUser", (int)account, RegistryValueKind.DWord);
                Run run = Start(r => Panel(r) && r.Boxes.Any(b => b.Contains(frmUserAccountInfoMessages.DonationInvalidExternalUser)));
                Assert.Equal("Driver " + id + " (" + id + ")", Field<Label>(run.Form, "lblUserName").Text);
            }
            finally
            {
                // The false argument means no exception if the key was never created.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\SyteZaTests", false);
                Settings.Default.SteamRegistryKey = @"Software\Valve\Steam";
            }
            // The id read from the registry must be stored back in the settings.
            Assert.Equal(id, Settings.Default.SteamId);
        }

        [Fact]
        public void Member_IsConfirmedAndBannedTruckersMpAccountIsTold()
        {
            string id = NewUser();
            WebServicesHost.Post("test/add/members", $"{{\"steam_id\":\"{id}\",\"username\":\"m{id}\",\"vtc_id\":5719,\"member_since\":\"2024-03-01T00:00:00\"}}");
            WebServicesHost.Post("test/add/players", $"{{\"id\":7,\"name\":\"tmp{id}\",\"steamID\":\"{id}\",\"banned\":true,\"vtc\":{{\"id\":175,\"name\":\"VTLog\",\"inVTC\":true}}}}");
            // BannedCount of 1 shows the banned account was counted once as well as shown.
            Run run = Start(r => r.Boxes.Any(b => b.StartsWith(frmUserAccountInfoMessages.BannedTitle)) && Settings.Default.BannedCount == 1);

            Assert.False(run.ClosedItself);
            Assert.True(User.IsVTLogVtcMember, "member");
            Assert.True(User.IsTmpVtcMember, "TruckersMP company member");
            Assert.True(Settings.Default.IsVtcUserValid, "valid");
            Assert.Equal(new DateTime(2024, 3, 1), User.VtcAcceptationDate);
            Assert.True((DateTime.Now - Settings.Default.LastLogin).TotalMinutes < 5);
        }

        [Fact]
        public void TruckersMpPlayerOfAnotherCompany_IsLoggedAndWarned()
        {
            string id = NewUser();
            WebServicesHost.Post("test/add/players", $"{{\"id\":8,\"name\":\"tmp{id}\",\"steamID\":\"{id}\",\"banned\":false,\"vtc\":{{\"id\":9,\"name\":\"Other Co\",\"inVTC\":true}}}}");
            bool? member = null;
            // member stays null until the awaited check finishes, and done waits for that.
            Run run = Start(Panel, async f => member = await f.UserHasTruckersMpAccount(), r => member != null);

            Assert.False(member);
            Assert.False(User.IsTmpVtcMember);
            Assert.Contains(run.Boxes, b => b.StartsWith(SharedMessages.TitleWarning + "|") && b.Contains("tmp" + id) && b.Contains("Other Co"));
            // The dated log is uploaded, then deleted here.
            Thread.Sleep(1000);
            Assert.Empty(Directory.GetFiles(Models.Forms.App.AppSettings.LogFolderName));
            Assert.Contains(DateTime.Now.ToString(ConstantBehavior.DateFileFormat) + ".log", new WebClient().DownloadString(Settings.Default.WebServicesUrl + "logs/uploads"));
        }

        [Fact]
        public void Donor_UnlocksTheDonorToolsWithoutWarning()
        {
            string id = NewUser();
            WebServicesHost.Post("test/add/donations", $"{{\"SteamId\":\"{id}\",\"UserName\":\"d\",\"DonationDate\":\"{DateTime.Now:s}\",\"DonationPlatform\":\"PayPal\"}}");
            Run run = Start(r => Field<Button>(r.Form, "fixEditedModelButton").Enabled);

            Assert.True(User.IsUserEnabled && User.EvneDorDonation.IsValidDonation);
            Assert.False(Field<ToolStripButton>(run.Form, "ExportModFolderButton").Visible);
            Assert.DoesNotContain(run.Boxes, b => b.Contains(frmUserAccountInfoMessages.DonationInvalidExternalUser));
        }

        [Fact]
        public void FailedCheck_GivesFiveDaysOfflineGraceThenLocksOut()
        {
            // Two values, one on each side of the five-day limit.
            foreach (int days in new[] { 2, 6 })
            {
                string id = NewUser();
                // A reply the member client cannot read makes the check fail, as when offline (vtc 0: kept out of the member list).
                WebServicesHost.Post("test/add/members", $"{{\"steam_id\":\"{id}\",\"vtc_id\":0,\"member_since\":\"unreadable\"}}");
                Settings.Default.IsVtcUserValid = true;
                // A previously valid user whose last successful login was this many days ago.
                Settings.Default.LastLogin = DateTime.Now.AddDays(-days);
                Run run = Start(r => r.ClosedItself || Panel(r));

                Assert.Equal(days >= 5, run.ClosedItself);
                // Being locked out also clears the stored Steam id.
                Assert.Equal(days >= 5 ? "" : id, Settings.Default.SteamId);
                Assert.Equal(days >= 5, run.Boxes.Any(b => b.Contains(frmMainMessages.TruckersMpLastLoginError)));
            }
        }

        [Fact]
        public void AccountDialogShowsSteamNameAndAvatar_LogOutClearsThem()
        {
            string id = NewUser();
            // Only the logout confirmation gets Yes, so the log-out actually goes through.
            Run run = Start(Panel, f => { Call(f, "AccountSettings"); Call(f, "UserAccountLogOut"); }, r => User.SteamApiPlayer == null,
                t => t.Contains(frmMainMessages.TruckersMPLogout) ? DialogResult.Yes : DialogResult.No);

            Assert.Contains(run.Boxes, b => b.Contains("Driver " + id) && b.Contains("[picture]"));
            Assert.Equal("", Settings.Default.SteamId);
            Assert.Equal(StartupTexts.UserNotSignedIn, Field<Label>(run.Form, "lblUserName").Text);
        }

        [Fact]
        public void UpdateOffered_AndServerOrderedBackupIsUploaded()
        {
            NewUser();
            string databases = a.bq.bct();
            Directory.CreateDirectory(databases);
            File.WriteAllText(Path.Combine(databases, "local.db"), "rows");
            // Update search starts off in NewUser and is switched on only here.
            Settings.Default.IsSearchUpdateEnabled = true;
            WebServicesHost.Post("test/add/updates", $"{{\"version\":\"99.0.0\",\"downloadUrl\":\"vtlog/download\",\"steamEts2Version\":\"1.50.1\",\"uploadBackup\":true,\"deleteDatabases\":true,\"deleteDate\":\"{DateTime.Now:s}\"}}");
            // Yes to the update offer leads on to the ordered backup upload and database deletion.
            Run run = Start(r => r.Boxes.Any(b => b.Contains(frmMainMessages.UploadingBackupComplete)), answer: t => t.Contains(frmUpdaterMessages.UpdateAvailable) ? DialogResult.Yes : DialogResult.No);

            Assert.Contains(run.Boxes, b => b.StartsWith(SharedMessages.TitleUpdate + "|") && b.Contains("99.0.0"));
            Assert.True(Settings.Default.DataBaseUploaded && Settings.Default.DataBaseUploadedBeforeDelete);
            Assert.False(Directory.Exists(databases) || Directory.Exists(a.bq.bsp()));
            Assert.Equal("1.50.1", frmMainForm.userData.UserConfiguration.SteamEts2Version);
            string uploads = new WebClient().DownloadString(Settings.Default.WebServicesUrl + "backup/uploads");
            Assert.Contains("SyteZa_auto_", uploads);

            // A file where the backup folder goes: the check's error is shown and logged, and no backup stays under way.
            Directory.CreateDirectory(databases);
            File.WriteAllText(a.bq.bsp(), "");
            // Cleared so that this second start tries the backup again.
            Settings.Default.DataBaseUploadedBeforeDelete = false;
            Start(r => r.Boxes.Any(b => b.StartsWith(SharedMessages.TitleError + "|") && b.Contains(a.bq.bsp())));
            Assert.False(frmMainForm.userData.UserConfiguration.IsCreatingBackup);
            Assert.Contains(a.bq.bsp(), File.ReadAllText(ConstantValues.LogFileExceptionPath));
        }

        [Fact]
        public void HelpAbout_ShowsTheVersion()
        {
            NewUser();
            Run run = Start(Panel, f => Call(f, "tsmiAbout_Click"), r => r.Boxes.Any(b => b.StartsWith("About|")));
            // Going through Version gives the same text the About box is expected to show.
            Assert.Contains("About|" + new Version(run.Form.ProductVersion), run.Boxes);
        }

        [Fact]
        public void TheErrorLogWindowShowsClearsAndExportsTheLog()
        {
            NewUser();
            ActionsLog.WriteExceptionLog("n7");
            using (frmErrorLogFile form = new frmErrorLogFile())
            {
                Call(form, "frmErrorLogFile_Load");
                string shown = Field<TextBox>(form, "txtErrorLogFileBox").Text;
                Assert.Contains("n7", shown);

                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // The desktop folder may not exist on a test machine. CreateDirectory does nothing
                // if it does.
                Directory.CreateDirectory(desktop);
                Call(form, "btnSaveErrorLogFile_Click");
                string export = Path.Combine(desktop, ConstantValues.LogFileExceptionFormatStart + DateTime.Now.ToString(ConstantBehavior.DateFileFormat) + ConstantValues.LogFileExceptionExtension);
                Assert.Contains("n7", File.ReadAllText(export));
                File.Delete(export);

                Call(form, "btnClearErrorLogFile_Click");
                Assert.False(File.Exists(ConstantValues.LogFileExceptionPath));
                Assert.Equal("", Field<TextBox>(form, "txtErrorLogFileBox").Text);
            }
        }
    }
}
