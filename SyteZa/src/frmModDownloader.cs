using ContentSync;
using Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyteZa.Properties;

namespace SyteZa {
    /// <summary>
    /// The downloader's catalogue loading, package choice and check of the installed mod files.
    /// </summary>
    public partial class frmModDownloader : Form {
        /// <summary>
        /// Reads the server time, the mods and the packages from the mod server, then fills the
        /// game list. A failed request leaves libraries null, which RefreshTask reports.
        /// </summary>
        private async void LoadDataAsync() {
            // The mod server is read in order: server time first, then mods and packages, both
            // requested with that one timestamp.
            try {
                ModServiceClient _client = new ModServiceClient();
                // Without a user profile the requests go out as a non-member with
                // DateTime.MinValue as the acceptance date.
                bool _vtcMember = userProfile != null && userProfile.IsVTLogVtcMember;
                DateTime _vtcAcceptationDate = userProfile != null ? userProfile.VtcAcceptationDate : DateTime.MinValue;
                modListTimeStamp = await _client.GetServerTimeAsync();
                allMods = await _client.GetModListAsync(_vtcMember, modListTimeStamp, _vtcAcceptationDate);
                libraries = await _client.GetPackageListAsync(string.Empty, _vtcMember, modListTimeStamp, _vtcAcceptationDate);
            } catch ( Exception ex ) {
                NovaLog.Error($"{Properties.SharedMessages.ErrorRefreshTasks}{ex.Message}");
                // Any failure, even after the mod list arrived, leaves libraries null so
                // RefreshTask sees one failed state.
                libraries = null;
            }

            // The await can resume after the window was closed; a disposed form gets no refresh.
            if ( !IsDisposed ) {
                RefreshTask();
            }
        }

        /// <summary>
        /// Fills the package combo with the chosen game's packages and sets the game whose mod
        /// folder the packages install into.
        /// </summary>
        private void RefreshVersionsCombo() {
            // The handler is detached while the source is swapped so filling the combo fires no
            // selection, and removing it first keeps it from being attached twice.
            cmbVersionsModDownloader.SelectedIndexChanged -= new EventHandler(cmbVersionsModDownloader_SelectedIndexChanged);
            if ( cmbGameModDownloader.SelectedIndex < 0 || libraries == null ) {
                return;
            }

            List<ModPackage> _packages = libraries.FindAll(IsPackageOfSelectedGame);
            // Relies on at least one package matching the selected game; an empty match throws
            // here.
            string _gameName = _packages[0].GameName;
            game = new SelectedGame {
                GameCode = _packages[0].Game,
                GameName = _gameName,
                GameHomeDirPath = Path.Combine(GetGamesHomeFolder(_gameName), _gameName)
            };

            dgvModsModDownloader.AutoGenerateColumns = false;
            cmbVersionsModDownloader.DisplayMember = nameof(ModPackage.ModPackageName);
            cmbVersionsModDownloader.DataSource = _packages;
            // No package is chosen until the user picks one, since binding the source would
            // otherwise select the first.
            cmbVersionsModDownloader.SelectedIndex = -1;
            cmbVersionsModDownloader.SelectedIndexChanged += new EventHandler(cmbVersionsModDownloader_SelectedIndexChanged);
        }

        /// <summary>
        /// The folder holding the game's home folder: the one chosen in the settings, else My Documents.
        /// </summary>
        internal static string GetGamesHomeFolder(string gameName) {
            // Every game other than ETS2 takes the ATS settings.
            if ( gameName == GameRelated.Game.ETS2.GenGameName() ) {
                return Settings.Default.IsETS2HomeDirEnabled ? Settings.Default.ETS2HomeDir : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            return Settings.Default.IsATSHomeDirEnabled ? Settings.Default.ATSHomeDir : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        /// <summary>
        /// Runs on the worker: hashes the files of the game's mod folder, records them for reuse
        /// (GetRecordedFilePath) and marks each package mod installed (Updated), older (Update) or leaves it
        /// Verifying for the completion handler. False when cancelled or failed.
        /// </summary>
        private bool VerifyModFiles() {
            try {
                recordedModFiles = new List<Mod>();
                // Only top-level files with the mod extension are checked; subfolders are not
                // searched.
                string[] _files = Directory.GetFiles(modFolder, "*" + ConstantsNovaTask.ModExtension);
                for ( int i = 0; i < _files.Length; i++ ) {
                    // Cancellation is seen between files, never in the middle of a hash.
                    if ( taskWorker.CancellationPending ) {
                        return false;
                    }

                    string _fileName = Path.GetFileName(_files[i]);
                    // Integer percent: the 3rd of 8 files reports 3 * 100 / 8 = 37, and the last
                    // file reports 100. With no files the loop never runs, so nothing is divided
                    // by zero.
                    taskWorker.ReportProgress(( i + 1 ) * 100 / _files.Length, new Dictionary<string, string> { { "Status", Properties.frmModDownloader.StatusVerifying }, { "FileName", _fileName } });
                    string _sha = HashHelper.GetSHA256(_files[i]);
                    string _name = Path.GetFileNameWithoutExtension(_files[i]);

                    // Ordinal, case-sensitive prefix match; one file can match more than one
                    // catalogue code, and each match is recorded.
                    foreach ( Mod _catalogMod in allMods.Where(a => !a.IsWorkshop && _name.StartsWith(a.ModCode + "-", StringComparison.Ordinal)) ) {
                        string _rest = _name.Substring(_catalogMod.ModCode.Length + 1);
                        if ( _catalogMod.IsSingleFile ) {
                            // "{code}-{version}"
                            if ( Version.TryParse(_rest, out Version _version) ) {
                                recordedModFiles.Add(new Mod(_catalogMod.ModCode, _files[i], _version, _sha) { IsSingleFile = true });
                            }
                        } else {
                            // "{code}-{part}-{version}"
                            int _dash = _rest.IndexOf('-');
                            // "map-2-1.0.3" gives part 2 and version 1.0.3. The part must be
                            // non-empty and fit a byte (0 to 255).
                            if ( _dash > 0 && byte.TryParse(_rest.Substring(0, _dash), out byte _part) && Version.TryParse(_rest.Substring(_dash + 1), out Version _version) ) {
                                // Parts with the same code and version gather into one record; the
                                // first file found starts it.
                                Mod _recorded = recordedModFiles.Find(a => !a.IsSingleFile && a.ModCode == _catalogMod.ModCode && a.ModVersion == _version);
                                if ( _recorded == null ) {
                                    recordedModFiles.Add(new Mod(_catalogMod.ModCode, _files[i], _version, _sha, _part));
                                } else {
                                    _recorded.ModFiles.Add(new MultipartFile(_part, _sha, _files[i]));
                                }
                            }
                        }
                    }
                }

                foreach ( Mod _mod in libraryDetails.Mods.Where(a => !a.IsWorkshop) ) {
                    List<Mod> _recorded = recordedModFiles.FindAll(a => a.ModCode == _mod.ModCode);
                    Mod _current = _recorded.Find(a => a.ModVersion == _mod.ModVersion);
                    // Installed means the exact version is present with matching hashes. For
                    // multi-part mods every catalogue part must match, and extra local parts are
                    // ignored.
                    bool _installed = _current != null && ( _mod.IsSingleFile
                        ? _current.ModFileSHA256 == _mod.ModFileSHA256
                        : _mod.ModFiles.All(f => _current.ModFiles.Exists(r => r.FilePart == f.FilePart && r.FileSHA256 == f.FileSHA256)) );
                    // The newest local version below the package's version; newer local versions
                    // are not considered.
                    Mod _older = _recorded.Where(a => a.ModVersion < _mod.ModVersion).OrderByDescending(a => a.ModVersion).FirstOrDefault();
                    if ( _installed ) {
                        _mod.ModVersionInstalled = _mod.ModVersion;
                        _mod.Action = Properties.frmModDownloader.ActionUpdated;
                    } else if ( _older != null && !libraryDetails.ModPackageBlocked ) {
                        _mod.ModVersionInstalled = _older.ModVersion;
                        _mod.Action = Properties.frmModDownloader.ActionUpdate;
                    }
                }
                return true;
            } catch ( Exception ex ) {
                NovaLog.Error($"{Properties.SharedMessages.ErrorLoadMod}{ex.Message}");
                return false;
            }
        }
    }
}
