/*
 * Watches the given save folders for one save file name, queues each created or changed save, and
 * patches queued saves one at a time on a BackgroundWorker against the database at databasePath.
 * Watcher threads add entries under queueLock and then call StartProcess, which starts a worker
 * only when none is running. The worker patches the head of the queue until the queue is empty.
 * Its completion handler frees processRunning, drops a failed head, updates the status on the UI
 * thread and starts again if more saves arrived. Stopping or closing while a worker runs is put
 * off until that worker completes.
 */
using Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using static SyteZa.Constants;

namespace SyteZa
{
    /// <summary>
    /// Form that watches the save game folders and updates the routes data
    /// of the save files that are created or changed
    /// </summary>
    public partial class frmDistancesRoutesData : Form
    {
        /// <summary>
        /// Holds the FileSystemWatcher instances made by StartWatchers, so StopWatchers can detach
        /// and dispose them; it is replaced by an empty list once a stop finishes.
        /// </summary>
        ArrayList watchers;
        /// <summary>
        /// The folders this form watches.
        /// </summary>
        private List<string> routesFolders = new List<string>();

        /// <summary>
        /// Passed unchanged to every PatchRouteData.Patch call.
        /// </summary>
        readonly string databasePath;
        int currentProgress;
        /// <summary>
        /// Counts saves patched since the form was created; saves skipped as already patched are
        /// not counted, and stopping does not reset it.
        /// </summary>
        int filesProcessed;
        /// <summary>
        /// watching is true between a start and a finished stop; processRunning is true while a
        /// worker exists; stopRequested marks a stop clicked during a run, which the completion
        /// handler then carries out.
        /// </summary>
        bool hideForm, watching, processRunning, stopRequested;
        /// <summary>Saves waiting to be patched; the head entry is the one being patched.</summary>
        List<SaveFileWatched> savedFilesWatched;
        /// <summary>Per save, its file's write time as the last patch left it.</summary>
        readonly Dictionary<string, DateTime> patchedSaves = new Dictionary<string, DateTime>();
        /// <summary>Guards savedFilesWatched and processRunning, shared by the watcher threads and the worker.</summary>
        readonly object queueLock = new object();

        /// <summary>
        /// InitializeComponent must run before the two label texts are set, because it creates
        /// those labels.
        /// </summary>
        public frmDistancesRoutesData(string databasePath, string gameName, List<string> routesFolders, string folder, bool hideForm = false)
        {
            watchers = new ArrayList();
            savedFilesWatched = new List<SaveFileWatched>();

            this.databasePath = databasePath;
            this.routesFolders = routesFolders;
            this.hideForm = hideForm;

            InitializeComponent();

            LblTitleFile.Text = gameName;
            LblTitlePath.Text = folder;
        }

        void StartWatchers()
        {
            foreach (string sFolder in routesFolders)
            {
                // A folder that does not exist is skipped without any message, so it gets no
                // watcher.
                if (!Directory.Exists(sFolder))
                    continue;

                FileSystemWatcher watcher = new FileSystemWatcher();
                watcher.Path = sFolder;
                // Only last-write changes raise Changed, and only file names matching the filter
                // are reported.
                watcher.NotifyFilter = NotifyFilters.LastWrite;
                watcher.Filter = SaveFileNames.file_nhsf;
                watcher.Changed += new FileSystemEventHandler(Watcher_Changed);
                watcher.Created += new FileSystemEventHandler(Watcher_Created);
                watcher.EnableRaisingEvents = true;
                watchers.Add(watcher);
            }
        }

        /// <summary>
        /// Detaches both handlers from every watcher and disposes it, which releases its OS watch
        /// handle. A new delegate for the same method equals the one that was added, so the removal matches.
        /// </summary>
        private void StopWatchers()
        {
            foreach (FileSystemWatcher watcher in watchers)
            {
                watcher.Changed -= new FileSystemEventHandler(Watcher_Changed);
                watcher.Created -= new FileSystemEventHandler(Watcher_Created);
                watcher.Dispose();
            }
        }

        private void Watcher_Created(object sender, FileSystemEventArgs e)
        {
            // Events for paths that do not contain the saved-game folder from the settings are
            // ignored.
            if (!e.FullPath.Contains(SyteZa.Properties.Settings.Default.MySavedGameFolder))
                return;

            string watchedfile;
            // The key is built by removing the mod folder part or the single-player folder part
            // from the full path; the worker uses this string as the file path.
            if (e.FullPath.Contains(SaveFileNames.NhsfNovaModFolder))
            {
                watchedfile = e.FullPath.Replace(SaveFileNames.NhsfModFolder, string.Empty);
            }
            else
            {
                watchedfile = e.FullPath.Replace(SaveFileNames.NhsfSinglePlayerFolder, string.Empty);
            }

            lock (queueLock)
            {
                // Both branches add the same entry, so a path already in the queue is never added
                // twice. This includes the head while it is being patched, so an event for that
                // save during its patch adds nothing.
                if (savedFilesWatched.Count == 0)
                {
                    savedFilesWatched.Add(new SaveFileWatched { SaveFilePath = watchedfile, SaveFileData = new SaveFile() });
                }
                else if (savedFilesWatched.Where(x => x.SaveFilePath.Equals(watchedfile)).Count() == 0)
                {
                    savedFilesWatched.Add(new SaveFileWatched { SaveFilePath = watchedfile, SaveFileData = new SaveFile() });
                }
            }
            // Blocks the watcher's event thread for one second before trying to start a worker.
            Thread.Sleep(1000);
            StartProcess();
        }
        /// <summary>
        /// Does the same work as Watcher_Created for Changed events.
        /// </summary>
        private void Watcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (!e.FullPath.Contains(SyteZa.Properties.Settings.Default.MySavedGameFolder))
                return;

            string watchedfile;
            if (e.FullPath.Contains(SaveFileNames.NhsfNovaModFolder))
            {
                watchedfile = e.FullPath.Replace(SaveFileNames.NhsfModFolder, string.Empty);
            }
            else
            {
                watchedfile = e.FullPath.Replace(SaveFileNames.NhsfSinglePlayerFolder, string.Empty);
            }

            lock (queueLock)
            {
                if (savedFilesWatched.Count == 0)
                {
                    savedFilesWatched.Add(new SaveFileWatched { SaveFilePath = watchedfile, SaveFileData = new SaveFile() });
                }
                else if (savedFilesWatched.Where(x => x.SaveFilePath.Equals(watchedfile)).Count() == 0)
                {
                    savedFilesWatched.Add(new SaveFileWatched { SaveFilePath = watchedfile, SaveFileData = new SaveFile() });
                }
            }
            Thread.Sleep(1000);
            StartProcess();
        }

        private void BtnStartOrStop_Click(object sender, EventArgs e)
        {
            // The first click starts watching; the next click stops it.
            if (!watching)
            {
                StartWatchers();
                watching = true;
                BtnStartOrStop.Text = Properties.frmRoutesDataMessages.btn_routesDataStop;
            }
            else
            {
                // Watchers are disposed at once, so no new saves get queued even when the rest of
                // the stop has to wait.
                StopWatchers();
                if (!processRunning)
                {
                    BtnStartOrStop.Text = Properties.frmRoutesDataMessages.btn_routesDataStopping;
                    BtnStartOrStop.Text = Properties.frmRoutesDataMessages.btn_routesDataStart;
                    // A finished stop throws away the disposed watchers and any saves still
                    // queued.
                    watchers = new ArrayList();
                    savedFilesWatched = new List<SaveFileWatched>();
                    watching = false;
                }
                else
                {
                    // A worker is still running, so the rest of the stop is put off.
                    // Worker_RunWorkerCompleted calls this method again once processRunning is
                    // false.
                    stopRequested = true;
                    MessageBox.Show(Properties.frmRoutesDataMessages.ProcessRunning, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// A worker starts only when none runs and the list holds an entry. While a worker runs, it
        /// drains the list, so files queued in the meantime are picked up by its loop instead of a
        /// second worker.
        /// </summary>
        private void StartProcess()
        {
            // processRunning is set under the same lock as the check, so two watcher threads
            // calling at once cannot both start a worker.
            lock (queueLock)
            {
                if (!processRunning && savedFilesWatched.Count > 0)
                {
                    BackgroundWorker worker = new BackgroundWorker();
                    worker.WorkerSupportsCancellation = true; 
                    worker.WorkerReportsProgress = true;
                    worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
                    worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
                    processRunning = true;
                    worker.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// Runs when the worker's loop ends: the process is free again, a stop asked for meanwhile
        /// is finished, a save queued after the loop ended is patched, and the status shows whether
        /// the patch failed.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is read only when Error is null, because RunWorkerCompletedEventArgs.Result
            // throws when the work ended with an exception.
            bool succeeded = e.Error == null && (bool)e.Result;
            lock (queueLock)
            {
                if (!succeeded && savedFilesWatched.Count > 0)
                {
                    // The save that failed is dropped, so it is not patched again and again.
                    savedFilesWatched.RemoveAt(0);
                }
                processRunning = false;
            }
            // The UI updates and the deferred stop are bundled so they run on the UI thread. A
            // worker started from a watcher thread can complete on a thread-pool thread.
            Action finish = () =>
            {
                LblStatus.Text = succeeded ? Properties.frmRoutesDataMessages.PatchDone : Properties.frmRoutesDataMessages.PatchFailed;
                if (stopRequested)
                {
                    stopRequested = false;
                    BtnStartOrStop_Click(sender, e);
                }
            };
            if (InvokeRequired)
            {
                // Invoke waits for finish to return, so the check below sees the watching and
                // stopRequested values that finish left.
                Invoke(finish);
            }
            else
            {
                finish();
            }
            // Handles a save queued after the loop saw an empty queue but before processRunning
            // was cleared. The watcher's own StartProcess call saw a worker running and did
            // nothing, so this call picks the save up.
            if (watching && !stopRequested)
            {
                StartProcess();
            }
        }

        /// <summary>
        /// Shows the watched folders; a form opened hidden starts watching at once.
        /// </summary>
        private void FrmDistancesRoutesData_Load(object sender, EventArgs e)
        {
            BtnStartOrStop.Text = Properties.frmRoutesDataMessages.btn_routesDataStart;
            // Two folders "A" and "B" display as "A; B".
            LblPath.Text = string.Join("; ", routesFolders);
            if (hideForm)
            {
                // Acts as a Start click, so a hidden form begins watching before it is minimized.
                BtnStartOrStop_Click(sender, e);
                WindowState = FormWindowState.Minimized;
            }
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only the progress bar is updated here, because forceView stays false.
            UpdateProgress(e.ProgressPercentage);
        }
        /// <summary>
        /// Always patches the head entry and removes it only after patching. The entry therefore
        /// stays in the list while its patch runs. The list is read and changed under queueLock,
        /// which is not held while a patch runs. Any exception ends the whole loop and sets Result to false.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker is passed to Patch, which can report progress through it.
            var worker = sender as BackgroundWorker;
            try
            {
                while (true)
                {
                    SaveFileWatched saveFile;
                    lock (queueLock)
                    {
                        if (savedFilesWatched.Count == 0)
                            break;
                        saveFile = savedFilesWatched[0];
                    }
                    // A save still as its last patch left it (the patch's own write, or one write seen twice) is not a new save.
                    string path = saveFile.SaveFilePath;
                    // Example: a patch ends with write time T and patchedSaves stores T. The
                    // patch's own write raises Changed and queues the path again. On the next pass
                    // the file still shows T, so the entry is removed without a second patch.
                    // patchedSaves is touched only here, and only one worker runs at a time.
                    if (patchedSaves.TryGetValue(path, out DateTime patched) && patched == File.GetLastWriteTimeUtc(path))
                    {
                        lock (queueLock)
                        {
                            savedFilesWatched.RemoveAt(0);
                        }
                        continue;
                    }
                    new PatchRouteData().Patch(saveFile, databasePath, worker);
                    patchedSaves[path] = File.GetLastWriteTimeUtc(path);
                    filesProcessed++;
                    // Only the file name is shown; for example, a key of "x\y\save.sav" shows as
                    // "save.sav".
                    UpdateFileProgress(filesProcessed, Path.GetFileName(saveFile.SaveFilePath));
                    lock (queueLock)
                    {
                        savedFilesWatched.Remove(savedFilesWatched[0]);
                    }
                }
                e.Result = true;
            }
            catch
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Update progress report of the background process
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="forceView"></param>
        private void UpdateProgress(int progress, bool forceView = false)
        {
            // forceView chooses the target: true writes the number to LblProgress, false sets the
            // progress bar.
            if (forceView)
            {
                if (LblProgress.InvokeRequired)
                {
                    LblProgress.Invoke(new Action(() => LblProgress.Text = progress.ToString()));
                }
                else
                {
                    LblProgress.Text = progress.ToString();
                }
            }
            
            if(!forceView)
            {
                if (PrgProgress.InvokeRequired)
                {
                    // The bar's Value setter throws when progress lies outside its Minimum to
                    // Maximum range.
                    PrgProgress.Invoke(new Action(() => PrgProgress.Value = progress));
                }
                else
                {
                    PrgProgress.Value = progress;
                }
            }
        }

        private void FrmDistancesRoutesData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing while watching acts as a Stop click. Null arguments are fine because the
            // handler reads neither one.
            if (watching)
            {
                BtnStartOrStop_Click(null, null);
                if (processRunning)
                {
                    // The close is cancelled while a worker is still running. The stop completes
                    // when the worker ends, and the user must close the form again.
                    e.Cancel = true;
                    Activate();
                    
                }
            }
        }

        /// <summary>
        /// Update the status labels with the processed files count and the file the background process is working on
        /// </summary>
        /// <param name="currentProgress"></param>
        /// <param name="fileName"></param>
        private void UpdateFileProgress(int currentProgress, string fileName)
        {
            // Each label is checked and marshalled on its own, so this method can be called from
            // the worker thread.
            if (LblDirectoryStatusMode.InvokeRequired)
            {
                LblDirectoryStatusMode.Invoke(new Action(() => LblDirectoryStatusMode.Text = currentProgress.ToString()));
            }
            else
            {
                LblDirectoryStatusMode.Text = currentProgress.ToString();
            }

            if (LblFileStatusMode.InvokeRequired)
            {
                LblFileStatusMode.Invoke(new Action(() => LblFileStatusMode.Text = fileName));
            }
            else
            {
                LblFileStatusMode.Text = fileName;
            }
        }

        /// <summary>
        /// Disposes the designer components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows generated code

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel TblForm;
        private System.Windows.Forms.Label LblTitleFile;
        private System.Windows.Forms.GroupBox GrbDetails;
        private System.Windows.Forms.TableLayoutPanel TblDetail;
        private System.Windows.Forms.Label LblTitleIngameName;
        private System.Windows.Forms.Label LblTitlePath;
        private System.Windows.Forms.Label LblTitleStatus;
        private System.Windows.Forms.Label LblStatus;
        private System.Windows.Forms.Label LblTitleProgress;
        private System.Windows.Forms.Label LblProgress;
        private System.Windows.Forms.GroupBox GrbProgress;
        /// <summary>
        /// LblPath is a read-only TextBox, which Load fills with the joined list of watched
        /// folders.
        /// </summary>
        private System.Windows.Forms.TextBox LblPath;
        private System.Windows.Forms.Button BtnStartOrStop;
        private System.Windows.Forms.ProgressBar PrgProgress;
        private System.Windows.Forms.TableLayoutPanel TblProgress;
        private System.Windows.Forms.Label LblTitleDirectoryStatus;
        private System.Windows.Forms.Label LblDirectoryStatusMode;
        private System.Windows.Forms.Label LblTitleFileStatus;
        private System.Windows.Forms.Label LblFileStatusMode;
        
        /// <summary>
        /// Text, sizes and layout come from the form's resources through ApplyResources. The Click,
        /// Load and FormClosing handlers are attached here as well.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDistancesRoutesData));
            TblForm = new System.Windows.Forms.TableLayoutPanel();
            LblTitleFile = new System.Windows.Forms.Label();
            GrbDetails = new System.Windows.Forms.GroupBox();
            TblDetail = new System.Windows.Forms.TableLayoutPanel();
            LblTitleIngameName = new System.Windows.Forms.Label();
            LblTitlePath = new System.Windows.Forms.Label();
            LblTitleStatus = new System.Windows.Forms.Label();
            LblStatus = new System.Windows.Forms.Label();
            LblTitleProgress = new System.Windows.Forms.Label();
            LblProgress = new System.Windows.Forms.Label();
            GrbProgress = new System.Windows.Forms.GroupBox();
            LblPath = new System.Windows.Forms.TextBox();
            BtnStartOrStop = new System.Windows.Forms.Button();
            PrgProgress = new System.Windows.Forms.ProgressBar();
            TblProgress = new System.Windows.Forms.TableLayoutPanel();
            LblTitleDirectoryStatus = new System.Windows.Forms.Label();
            LblDirectoryStatusMode = new System.Windows.Forms.Label();
            LblTitleFileStatus = new System.Windows.Forms.Label();
            LblFileStatusMode = new System.Windows.Forms.Label();
            TblForm.SuspendLayout();
            GrbDetails.SuspendLayout();
            TblDetail.SuspendLayout();
            GrbProgress.SuspendLayout();
            TblProgress.SuspendLayout();
            SuspendLayout();
            // 
            // TblForm
            // 
            resources.ApplyResources(TblForm, "TblForm");
            TblForm.Controls.Add(LblTitleFile, 0, 0);
            TblForm.Controls.Add(GrbDetails, 0, 1);
            TblForm.Controls.Add(GrbProgress, 1, 1);
            TblForm.Controls.Add(BtnStartOrStop, 2, 2);
            TblForm.Controls.Add(PrgProgress, 0, 3);
            TblForm.Controls.Add(TblProgress, 0, 2);
            TblForm.Name = "TblForm";
            // 
            // LblTitleFile
            // 
            resources.ApplyResources(LblTitleFile, "LblTitleFile");
            TblForm.SetColumnSpan(LblTitleFile, 2);
            LblTitleFile.Name = "LblTitleFile";
            // 
            // GrbDetails
            // 
            GrbDetails.Controls.Add(TblDetail);
            resources.ApplyResources(GrbDetails, "GrbDetails");
            GrbDetails.Name = "GrbDetails";
            GrbDetails.TabStop = false;
            // 
            // TblDetail
            // 
            resources.ApplyResources(TblDetail, "TblDetail");
            TblDetail.Controls.Add(LblTitleIngameName, 0, 0);
            TblDetail.Controls.Add(LblTitlePath, 1, 0);
            TblDetail.Controls.Add(LblTitleStatus, 0, 1);
            TblDetail.Controls.Add(LblStatus, 1, 1);
            TblDetail.Controls.Add(LblTitleProgress, 0, 2);
            TblDetail.Controls.Add(LblProgress, 1, 2);
            TblDetail.Name = "TblDetail";
            // 
            // LblTitleIngameName
            // 
            resources.ApplyResources(LblTitleIngameName, "LblTitleIngameName");
            LblTitleIngameName.Name = "LblTitleIngameName";
            // 
            // LblTitlePath
            // 
            resources.ApplyResources(LblTitlePath, "LblTitlePath");
            LblTitlePath.Name = "LblTitlePath";
            // 
            // LblTitleStatus
            // 
            resources.ApplyResources(LblTitleStatus, "LblTitleStatus");
            LblTitleStatus.Name = "LblTitleStatus";
            // 
            // LblStatus
            // 
            resources.ApplyResources(LblStatus, "LblStatus");
            LblStatus.Name = "LblStatus";
            // 
            // LblTitleProgress
            // 
            resources.ApplyResources(LblTitleProgress, "LblTitleProgress");
            LblTitleProgress.Name = "LblTitleProgress";
            // 
            // LblProgress
            // 
            resources.ApplyResources(LblProgress, "LblProgress");
            LblProgress.Name = "LblProgress";
            // 
            // GrbProgress
            // 
            GrbProgress.Controls.Add(LblPath);
            resources.ApplyResources(GrbProgress, "GrbProgress");
            GrbProgress.Name = "GrbProgress";
            GrbProgress.TabStop = false;
            // 
            // LblPath
            // 
            resources.ApplyResources(LblPath, "LblPath");
            LblPath.Name = "LblPath";
            LblPath.ReadOnly = true;
            // 
            // BtnStartOrStop
            // 
            resources.ApplyResources(BtnStartOrStop, "BtnStartOrStop");
            BtnStartOrStop.Name = "BtnStartOrStop";
            BtnStartOrStop.UseVisualStyleBackColor = true;
            BtnStartOrStop.Click += new System.EventHandler(BtnStartOrStop_Click);
            // 
            // PrgProgress
            // 
            TblForm.SetColumnSpan(PrgProgress, 2);
            resources.ApplyResources(PrgProgress, "PrgProgress");
            PrgProgress.Name = "PrgProgress";
            // 
            // TblProgress
            // 
            resources.ApplyResources(TblProgress, "TblProgress");
            TblProgress.Controls.Add(LblTitleDirectoryStatus, 0, 0);
            TblProgress.Controls.Add(LblDirectoryStatusMode, 1, 0);
            TblProgress.Controls.Add(LblTitleFileStatus, 0, 1);
            TblProgress.Controls.Add(LblFileStatusMode, 1, 1);
            TblProgress.Name = "TblProgress";
            // 
            // LblTitleDirectoryStatus
            // 
            resources.ApplyResources(LblTitleDirectoryStatus, "LblTitleDirectoryStatus");
            LblTitleDirectoryStatus.Name = "LblTitleDirectoryStatus";
            // 
            // LblDirectoryStatusMode
            // 
            resources.ApplyResources(LblDirectoryStatusMode, "LblDirectoryStatusMode");
            LblDirectoryStatusMode.Name = "LblDirectoryStatusMode";
            // 
            // LblTitleFileStatus
            // 
            resources.ApplyResources(LblTitleFileStatus, "LblTitleFileStatus");
            LblTitleFileStatus.Name = "LblTitleFileStatus";
            // 
            // LblFileStatusMode
            // 
            resources.ApplyResources(LblFileStatusMode, "LblFileStatusMode");
            LblFileStatusMode.Name = "LblFileStatusMode";
            // 
            // UpdateRouteData
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(TblForm);
            Name = "UpdateRouteData";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmDistancesRoutesData_FormClosing);
            Load += new System.EventHandler(FrmDistancesRoutesData_Load);
            TblForm.ResumeLayout(false);
            TblForm.PerformLayout();
            GrbDetails.ResumeLayout(false);
            TblDetail.ResumeLayout(false);
            TblDetail.PerformLayout();
            GrbProgress.ResumeLayout(false);
            GrbProgress.PerformLayout();
            TblProgress.ResumeLayout(false);
            TblProgress.PerformLayout();
            ResumeLayout(false);
        }



        #endregion
    }
}
