using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Models;
using Models.SQLite;
using SyteZa.Properties;
using Xunit;

namespace SyteZa.Tests
{
    /// <summary>
    /// Settings dialog and developer tools, each job through the form's own
    /// handlers; the forms run on their own thread and every message box is answered.
    /// </summary>
    [Collection("frmMainForm")]
    public class SettingsAndToolsTests : IDisposable
    {
        const string Cfg = "# prism3d variable config data\r\n\r\nuset g_developer \"0\"\r\nuset g_console \"1\"\r\nuset g_save_format \"0\"\r\nuset g_traffic \"3\"\r\nuset r_buffer_page_size \"10\"\r\n";
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own folder tree.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "F1-" + Guid.NewGuid().ToString("N"));
        readonly string install, home, profile;
        readonly InstallationConfig steam = new InstallationConfig { SteamInstalledGameVersion = "1.49", TmpEts2Version = "1.49", SteamEts2Version = "1.50" };

        public SettingsAndToolsTests()
        {
            install = Path.Combine(root, "common", "Euro Truck Simulator 2");
            home = Path.Combine(root, "Euro Truck Simulator 2");
            profile = Path.Combine(home, "profiles", "p1");
            Directory.CreateDirectory(Path.Combine(install, "bin"));
            Directory.CreateDirectory(profile);
            // 5000 bytes of content, compared after copying to the TruckersMP folder.
            File.WriteAllText(Path.Combine(install, "bin", "game.bin"), new string('x', 5000));
            File.WriteAllText(Path.Combine(home, "config.cfg"), Cfg);
            File.WriteAllText(Path.Combine(profile, "config.cfg"), "uset g_phys_mirrors \"1\"\nuset g_cargo_load_require_park_brake \"0\"\n");
            File.WriteAllText(Path.Combine(profile, "config_local.cfg"), "uset r_steering_wheel \"0\"\nuset g_cam_window_lock \"0\"\n");
            // Each test gets its own registry subkey under one parent, which Dispose removes
            // whole.
            Settings.Default.TruckersMpRegistryKey = @"Software\SyteZaTests\" + Path.GetFileName(root);
            // Registers the real install first, so switching back is expected to restore this
            // path.
            new ApplicationConfigModel().CreateMpInstallDirectory("Euro Truck Simulator 2", install);
        }

        public void Dispose()
        {
            // Passing false means a missing key is not an error.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\SyteZaTests", false);
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        /// <summary>
        /// With no arguments, a *_Click handler gets (null, EventArgs.Empty) as sender and e. Other
        /// methods get exactly the arguments given.
        /// </summary>
        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args.Length == 0 && name.EndsWith("_Click") ? new object[] { null, EventArgs.Empty } : args);

        /// <summary>
        /// Public is included as well, since a designer field may be either.
        /// </summary>
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// Shows the form, runs <paramref name="act"/> on its thread, then closes it; returns the
        /// texts of the message boxes, each answered by <paramref name="answer"/> (OK by default).
        /// </summary>
        static List<string> Drive<T>(Func<T> make, Action<T> act, Func<string, DialogResult> answer = null) where T : Form
        {
            var boxes = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    T form = make();
                    var answered = new HashSet<Form>();
                    // Two timers: Mono does not tick a timer again while its handler waits in a dialog.
                    var boxTimer = new System.Windows.Forms.Timer { Interval = 50 };
                    var actTimer = new System.Windows.Forms.Timer { Interval = 50 };
                    boxTimer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                        {
                            // The answered set records each modal dialog once, even if ticks come
                            // again before it closes. The form under test is never answered.
                            if (box != form && box.Modal && answered.Add(box))
                            {
                                // Reads msgbox_text by reflection; when a dialog lacks that field,
                                // the text is just the title followed by "|".
                                string text = box.Text + "|" + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box);
                                boxes.Add(text);
                                // BeginInvoke sets the result from the box's own loop after this
                                // tick returns. The answer callback sees the same "title|text"
                                // string that is recorded.
                                box.BeginInvoke(new Action(() => box.DialogResult = answer?.Invoke(text) ?? DialogResult.OK));
                            }
                        }
                    };
                    actTimer.Tick += (s, e) =>
                    {
                        // Stop first: act may open dialogs whose nested message loop keeps
                        // ticking, and act must run only once.
                        actTimer.Stop();
                        try { act(form); } catch (Exception ex) { error = ex; }
                        if (!form.IsDisposed) form.Close();
                    };
                    boxTimer.Start();
                    actTimer.Start();
                    Application.Run(form);
                    boxTimer.Stop();
                }
                catch (Exception ex) { error = ex; }
            });
            // WinForms dialogs need an STA thread. Run and Join keep each form and its message
            // loop apart from the test thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A hung form fails the test after 60 seconds instead of blocking the run. Any
            // exception from make or act fails through the null check.
            Assert.True(thread.Join(60000));
            Assert.Null(error);
            return boxes;
        }

        /// <summary>
        /// Raises Click through the protected OnClick, so handlers bound to Click run as on a real
        /// click.
        /// </summary>
        static void Click(Control c) => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        static void Toggle(Form f, Func<bool> done)
        {
            // With AutoInstall off, creating a control does not replace the context set on the
            // next line. The finally block turns it back on for later tests on this thread.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new ControlContext(f));
            try
            {
                Click(Get<ToggleSwitch>(f, "chkTruckersMp"));
                // Pumps messages until the condition holds and coreLayoutPanel is visible again,
                // or 20 seconds pass.
                Wait(() => done() && Get<TableLayoutPanel>(f, "coreLayoutPanel").Visible);
            }
            finally { WindowsFormsSynchronizationContext.AutoInstall = true; }
        }

        static void Wait(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end) Application.DoEvents();
        }

        [Fact]
        public void Settings_SaveKeepsEachChoiceAndTheFontPickedBack_CancelChangesNothing()
        {
            Settings s = Settings.Default;
            // Starts from a saved state opposite to every choice below, so the assertions show the
            // form wrote each one.
            s.IsSearchUpdateEnabled = s.BetaUpdate = false;
            s.IsGameCustomPathEnabled = true;
            s.ETS2CustomPath = "x";
            s.FontSize = 8.25f;
            s.Save();
            var boxes = Drive(() => new frmSettings(), f =>
            {
                Get<CustomCheckBox>(f, "checkBoxUpdate").Checked = Get<CustomCheckBox>(f, "checkBoxBetaUpdates").Checked = true;
                Get<CustomCheckBox>(f, "checkBoxGameCustomPath").Checked = false;
                // The font is moved away and back; saving must keep the final 8.25.
                Get<ComboBox>(f, "fontDefault").SelectedValue = 12.25f;
                Get<ComboBox>(f, "fontDefault").SelectedValue = 10.25f;
                Get<ComboBox>(f, "fontDefault").SelectedValue = 8.25f;
                Call(f, "GuardarCambios_Click");
            });
            s.Reload();
            Assert.Equal(new[] { "frmSettings|" + SettingsFormMessages.SettingsSaved }, boxes);
            Assert.True(s.IsSearchUpdateEnabled && s.BetaUpdate && !s.IsGameCustomPathEnabled);
            // Turning off the custom path also clears the stored path.
            Assert.Equal("", s.ETS2CustomPath);
            Assert.Equal(8.25f, s.FontSize);

            Drive(() => new frmSettings(), f =>
            {
                Get<CustomCheckBox>(f, "checkBoxUpdate").Checked = false;
                Get<ComboBox>(f, "fontDefault").SelectedValue = 13.25f;
                Call(f, "CancelButton_Click");
            });
            // Cancel must leave both the in-memory and the saved values alone.
            Assert.Equal(8.25f, s.FontSize);
            s.Reload();
            Assert.True(s.IsSearchUpdateEnabled);
            Assert.Equal(8.25f, s.FontSize);
        }

        [Fact]
        public void FactoryReset_IsRefusedWhileImporting_ElseRestoresTheDefaults()
        {
            Settings s = Settings.Default;
            s.BannedCount = 4;
            s.ATSHomeDir = "y";
            // While MapFilesImported is set, only one warning appears and the settings stay
            // unchanged.
            frmMainForm.instance.UserConfiguration.MapFilesImported = true;
            var boxes = Drive(() => new frmSettings(), f => Call(f, "RestoreFactory"));
            Assert.Equal(SharedMessages.TitleWarning + "|" + SettingsFormMessages.ImportInProgress, boxes.Single());
            Assert.True(frmMainForm.instance.UserConfiguration.CopyFilesPuddle);
            Assert.Equal(4, s.BannedCount);

            frmMainForm.instance.UserConfiguration.MapFilesImported = false;
            frmSettings form = null;
            // Both confirmation boxes are answered Yes.
            boxes = Drive(() => form = new frmSettings(), f => Call(f, "RestoreFactory"), t => DialogResult.Yes);
            s.Reload();
            Assert.Equal(2, boxes.Count);
            Assert.True(form.IsProgramNeedsRestart);
            foreach (string name in new[] { "Language", "IsFirstStart", "IsSearchUpdateEnabled", "GameCodeSelected", "ExpirationTime", "RouteRealDistanceWarning", "BannedCount", "DataBaseUploaded", "ATSHomeDir", "IsATSHomeDirEnabled", "ETS2CustomPath" })
            {
                // Compared in invariant culture, because defaults are stored as invariant strings.
                Assert.Equal(s.Properties[name].DefaultValue.ToString(), Convert.ToString(s[name], System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Fact]
        public void DatabaseBackupThenRestore_BringsTheDatabaseBack()
        {
            string bct = Settings.Default.bct, bsp = Settings.Default.bsp;
            Settings.Default.bct = Path.Combine(root, "db");
            Settings.Default.bsp = Path.Combine(root, "backup");
            Directory.CreateDirectory(Path.Combine(root, "db", "sub"));
            File.WriteAllText(Path.Combine(root, "db", "main.db"), "original");
            File.WriteAllText(Path.Combine(root, "db", "sub", "other.db"), "second");
            int percent = 0;
            using (frmSettings form = new frmSettings())
            {
                form.CreateBackUp(true, new SyncProgress(p => percent = p));
            }
            Assert.Equal(100, percent);
            File.WriteAllText(Path.Combine(root, "db", "main.db"), "changed");
            File.Delete(Path.Combine(root, "db", "sub", "other.db"));

            // The backup folder must hold exactly one archive.
            Assert.True(SqLiteDatabase.RestoreDatabase(Directory.GetFiles(Path.Combine(root, "backup")).Single()));
            Assert.Equal("original", File.ReadAllText(Path.Combine(root, "db", "main.db")));
            Assert.Equal("second", File.ReadAllText(Path.Combine(root, "db", "sub", "other.db")));
            // A missing archive gives false.
            Assert.False(SqLiteDatabase.RestoreDatabase(Path.Combine(root, "none.zip")));
            Settings.Default.bct = bct;
            Settings.Default.bsp = bsp;
        }

        /// <summary>
        /// Progress&lt;T&gt; would post each report to the synchronization context, so percent
        /// could still be 0 at the assertion. This class calls the action at once, on the reporting
        /// thread.
        /// </summary>
        class SyncProgress : IProgress<int>
        {
            readonly Action<int> report;
            public SyncProgress(Action<int> report) => this.report = report;
            public void Report(int value) => report(value);
        }

        [Fact]
        public void HomeFolder_IsAcceptedOnlyWhenItHoldsTheGameConfigFile()
        {
            // The folder dialog opens in the user's folder; answering OK chooses it.
            string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string game = Path.Combine(personal, SharedData.GameTernary.ATS);
            Settings.Default.ATSHomeDir = "";
            Settings.Default.IsATSHomeDirEnabled = false;
            // The incorrect-folder warning is answered Cancel; every other box, including the
            // folder dialog, gets OK.
            var boxes = Drive(() => new frmSettings(), f => Call(f, "BrowseHomeHOME_Click", Get<Button>(f, "browseATS"), EventArgs.Empty), t => t.Contains(frmMainMessages.GameSelectedHomeDirIncorrect) ? DialogResult.Cancel : DialogResult.OK);
            Assert.Contains(boxes, b => b.Contains(frmMainMessages.GameSelectedHomeDirIncorrect));
            Assert.False(Settings.Default.IsATSHomeDirEnabled);
            // The second half runs only when this test creates the folder, so finally deletes only
            // what it made.
            if (Directory.Exists(game)) return;
            Directory.CreateDirectory(game);
            try
            {
                File.WriteAllText(Path.Combine(game, "config.cfg"), Cfg);
                Drive(() => new frmSettings(), f => Call(f, "BrowseHomeHOME_Click", Get<Button>(f, "browseATS"), EventArgs.Empty));
                Assert.True(Settings.Default.IsATSHomeDirEnabled);
                Assert.Equal(personal, Settings.Default.ATSHomeDir);
            }
            finally { Directory.Delete(game, true); }
        }

        frmDeveloperTools Tools() => new frmDeveloperTools(steam, new SelectedGame { GameName = "Euro Truck Simulator 2", GameHomeDirPath = home, GameInstallPath = install }, new GameProfilesData { ProfileName = "p1", ProfileSelectedPath = profile });

        /// <summary>
        /// Lines of the file that are not in the earlier text. '\r' is removed so CRLF text
        /// compares equal to ReadAllLines output.
        /// </summary>
        static string[] Changed(string path, string before) => File.ReadAllLines(path).Except(before.Replace("\r", "").Split('\n')).ToArray();

        [Fact]
        public void GameAndProfileSwitches_SavedChangeExactlyTheirLines()
        {
            string cfg = Path.Combine(home, "config.cfg"), local = Path.Combine(profile, "config_local.cfg"), prof = Path.Combine(profile, "config.cfg");
            string localBefore = File.ReadAllText(local), profBefore = File.ReadAllText(prof);
            Drive(Tools, f =>
            {
                Get<ToggleSwitch>(f, "chkDeveloperMenu").Checked = true;
                Get<ToggleSwitch>(f, "chkSaveFileFormat").Checked = true;
                Get<TrackBar>(f, "trackBarTraffic").Value = 7;
                // Setting Value does not raise Scroll, so the handler is called directly.
                Call(f, "TrkTrafficScroll", null, EventArgs.Empty);
                Get<ToggleSwitch>(f, "chkSteeringWheel").Checked = true;
                Call(f, "BtnSave_Click");
            });
            Assert.Equal(new[] { "uset g_developer \"1\"", "uset g_save_format \"2\"", "uset g_traffic \"7\"" }, Changed(cfg, Cfg));
            // Cfg has 7 lines; splitting on '\n' gives 8 pieces, the last empty. Saving must
            // neither add nor drop lines.
            Assert.Equal(File.ReadAllLines(cfg).Length, Cfg.Split('\n').Length - 1);
            // Cfg uses CRLF, and the saved file must keep it.
            Assert.Contains("\r\n", File.ReadAllText(cfg));
            Assert.Equal(new[] { "uset r_steering_wheel \"1\"" }, Changed(local, localBefore));
            Assert.Equal(profBefore, File.ReadAllText(prof));
        }

        [Fact]
        public void EachOpening_ShowsAndSavesTheChosenProfilesOwnFiles()
        {
            string other = Path.Combine(home, "profiles", "p2");
            Directory.CreateDirectory(other);
            File.WriteAllText(Path.Combine(other, "config.cfg"), "uset g_phys_mirrors \"0\"\n");
            File.WriteAllText(Path.Combine(other, "config_local.cfg"), "uset r_steering_wheel \"1\"\n");
            var game = new SelectedGame { GameName = "Euro Truck Simulator 2", GameHomeDirPath = home, GameInstallPath = install };
            var chosen = new GameProfilesData { ProfileName = "p1", ProfileSelectedPath = profile };
            Drive(() => new frmDeveloperTools(steam, game, chosen), f => Assert.True(Get<ToggleSwitch>(f, "chkPhysicalMirrors").Checked));
            // The same profile object is changed in place; each new form must read the current
            // path.
            chosen.ProfileSelectedPath = other;
            Drive(() => new frmDeveloperTools(steam, game, chosen), f =>
            {
                Assert.False(Get<ToggleSwitch>(f, "chkPhysicalMirrors").Checked);
                Assert.True(Get<ToggleSwitch>(f, "chkSteeringWheel").Checked);
                Get<ToggleSwitch>(f, "chkPhysicalMirrors").Checked = true;
                Call(f, "BtnSave_Click");
            });
            Assert.Equal("uset g_phys_mirrors \"1\"", File.ReadAllText(Path.Combine(other, "config.cfg")).Trim());
            // Saving p2 leaves p1's file as it was.
            Assert.Contains("uset g_phys_mirrors \"1\"", File.ReadAllLines(Path.Combine(profile, "config.cfg")));
        }

        [Fact]
        public void UnsavedChanges_AreAskedAboutOnClose_AndSavedOnYes()
        {
            // The prompt on close is answered Yes, so the change is saved.
            var boxes = Drive(Tools, f => Get<ToggleSwitch>(f, "chkPhysicalMirrors").Checked = false, t => DialogResult.Yes);
            Assert.Contains(boxes, b => b.Contains(frmDeveloperToolsMessages.ChangesNotSaved));
            Assert.Contains("uset g_phys_mirrors \"0\"", File.ReadAllLines(Path.Combine(profile, "config.cfg")));
        }

        [Fact]
        public void SaveFormatCheck_WarnsUntilSavesAreText()
        {
            // With g_save_format "0" the check warns; answering No leaves the file as it is.
            var boxes = Drive(Tools, f => f.SaveFile(), t => DialogResult.No);
            Assert.Contains(frmDeveloperToolsMessages.SaveFileFormatWrong, boxes.Single());
            File.WriteAllText(Path.Combine(home, "config.cfg"), Cfg.Replace("g_save_format \"0\"", "g_save_format \"2\""));
            boxes = Drive(Tools, f => f.SaveFile());
            Assert.Contains(frmDeveloperToolsMessages.SaveFileFormatChanged, boxes.Single());
        }

        [Fact]
        public void TruckersMpCopy_CopiesAndRegisters_SwitchingBackRemovesOnlyTheCopy()
        {
            // The copy sits beside the install, named with the suffix and "1.49".
            string copy = install + frmDeveloperToolsMessages.forTempFolderFinal + "1.49";
            Drive(Tools, f => Toggle(f, () => Get<Label>(f, "lblTruckersMpModPathValue").Text == copy));
            Assert.Equal(File.ReadAllText(Path.Combine(install, "bin", "game.bin")), File.ReadAllText(Path.Combine(copy, "bin", "game.bin")));
            Assert.Equal(copy, new ApplicationConfigModel().GetNameMpInstallDirectory("Euro Truck Simulator 2"));

            Drive(Tools, f =>
            {
                Assert.True(Get<ToggleSwitch>(f, "chkTruckersMp").Checked);
                Click(Get<ToggleSwitch>(f, "chkTruckersMp"));
            });
            Assert.False(Directory.Exists(copy));
            Assert.True(File.Exists(Path.Combine(install, "bin", "game.bin")));
            Assert.Equal(install, new ApplicationConfigModel().GetNameMpInstallDirectory("Euro Truck Simulator 2"));
        }

        [Fact]
        public void SwitchingBack_WhenTheCopyFailedOrRegistrationFails_NeverDeletesTheGameInstall()
        {
            string copy = install + frmDeveloperToolsMessages.forTempFolderFinal + "1.49";
            // A file at the copy's path stops the folder from being created.
            File.WriteAllText(copy, "blocks the copy");
            var boxes = Drive(Tools, f =>
            {
                ToggleSwitch toggle = Get<ToggleSwitch>(f, "chkTruckersMp");
                Toggle(f, () => !toggle.Checked);
                Assert.False(toggle.Checked);
                // Put back on as if the failed copy had left it on; then registration fails.
                Call(f, "RemoveEventHandler");
                toggle.Checked = true;
                Call(f, "AddEventHandler");
                // A 300-character subkey name is over the registry's 255-character limit, so
                // registration fails.
                Settings.Default.TruckersMpRegistryKey = new string('k', 300);
                Click(toggle);
            });
            // One compatibility error for the blocked copy and one for the failed registration.
            // The game install must survive both.
            Assert.Equal(2, boxes.Count(b => b.Contains(frmDeveloperToolsMessages.TruckersMPCompatibilityError)));
            Assert.True(File.Exists(Path.Combine(install, "bin", "game.bin")));
        }
    }
}
