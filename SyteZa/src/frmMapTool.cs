/*
 * Lets the user pick a folder of map files and imports the cities and routes in them into the
 * selected profile's routes database. The Load handler checks the profile's database file and
 * passes its path to the shared routes database settings. The generate button collects the
 * matching files into arrFiles, disables the inputs and runs StartImportation on a worker task.
 * StartImportation loads the company's known cities once, then calls ImportProvince for each file,
 * which saves unseen city names and parsed routes through SaveProvince. Counters and the current
 * file name are shared fields that UpdateMessages reads when a progress report reaches it, and
 * IsRunning blocks closing until the run ends.
 */
using Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SyteZa
{
    public partial class frmMapTool : Form
    {
        #region Variables

        /// <summary>
        /// Filled by the generate button and read by StartImportation on the worker task; it holds
        /// only files lying directly in the chosen folder.
        /// </summary>
        string[] arrFiles;
        short shTotalFiles;
        /// <summary>
        /// Incremented once per file just before that file is imported; UpdateMessages shows it
        /// against shTotalFiles.
        /// </summary>
        short shCountFiles;
        short shTotalRegisters;

        /// <summary>
        /// File name, extension included, of the file being imported; it becomes the Province of
        /// every city first seen in that file.
        /// </summary>
        string strCurrentProvince = string.Empty;

        //  Objetos carregados para memória.
        List<CityModel> lCitiesOriginal = new List<CityModel>();
        /// <summary>
        /// Maps city name to province for every city already known, so a city that appears in
        /// several files is added only once, keeping the first file's province.
        /// </summary>
        Dictionary<string, string> dctCitiesVerification = new Dictionary<string, string>();

        SelectedGame selectedCompany;
        GameProfilesData selectedProfile;

        /// <summary>
        /// Set and cleared on the worker task; FormClosing reads it to refuse closing during an
        /// import.
        /// </summary>
        private bool IsRunning = false;

        #endregion

        #region Constructor and Dispose

        public frmMapTool(SelectedGame company, Profile profile)
        {
            // Stored before InitializeComponent because the Load handler reads both.
            selectedCompany = company;
            selectedProfile = profile;

            InitializeComponent();
        }

        #endregion

        #region Events

        private void frmMapTool_Load(object sender, EventArgs e)
        {
            // Without the profile's database file nothing can be imported, so the form warns and
            // closes itself at once.
            if (File.Exists(selectedProfile.ProfileDataBasePath))
            {
                lblCompanyName.Text = selectedCompany.GameName;
                lblProfileName.Text = selectedProfile.ProfileName;
                // Sets the path on the same shared object that StartImportation and ImportProvince
                // later call for LoadCities and SaveProvince.
                Common.GlobalSettings.glbDatabaseRoutes.DatabasePath = selectedProfile.ProfileDataBasePath;
            }
            else
            {
                MessageBox.Show(Properties.frmRoutesDataMessages.ProfileWithoutDatabase, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }
        }

        private void frmMapTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsRunning)
            {
                MessageBox.Show(Properties.frmMapToolMessages.ProcessRunning, Properties.SharedMessages.TitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Cancelling keeps the form open; Activate brings it back to the front after the
                // message box.
                e.Cancel = true;
                Activate();
            }
        }

        private void btnFolderRoute_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
        {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    txtFolderRoute.Text = fbd.SelectedPath;
                }
            }
        }

        private void btnGenerateFiles_Click(object sender, EventArgs e)
        {
            // Each file's extension is lowercased and stripped of its dot before the match, so
            // "Route.XYZ" becomes "xyz"; the setting must be in that form to match.
            List<string> lstExtensions = new List<string>() { Common.GlobalSettings.sgMapFileExtension };

            // A blank folder text, one equal to sgEmptyString or a folder that does not exist
            // makes the click do nothing, with no message.
            if (!txtFolderRoute.Text.Trim().Equals(Common.GlobalSettings.sgEmptyString) && !txtFolderRoute.Text.Trim().Equals(string.Empty) && Directory.Exists(txtFolderRoute.Text))
            {
                //  Obtém o total de arquivos txt.
                arrFiles = Directory.GetFiles(txtFolderRoute.Text).Where(file => lstExtensions.Contains(Path.GetExtension(file).TrimStart('.').ToLowerInvariant())).ToArray();

                // Convert.ToInt16 throws an OverflowException when there are more than 32767
                // files.
                shTotalFiles = Convert.ToInt16(arrFiles.Count());

                if (shTotalFiles > 0)
                {
                    string message = lblProfileNameText.Text + Common.GlobalSettings.sgSpace + lblProfileName.Text + Common.GlobalSettings.sgBreakLine + Properties.frmMapToolMessages.ProcessWarning;
                    if (DialogResult.Yes == MessageBox.Show(message, Properties.SharedMessages.TitleWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        // Inputs are disabled before the task starts, so a second click cannot
                        // begin another run over the same fields.
                        ToggleControl(false);
                        pbAmount.Maximum = shTotalFiles;

                        // The Progress is created here on the UI thread, so each Report from the
                        // worker posts UpdateMessages back to this thread.
                        Progress<int> progress = new Progress<int>(UpdateMessages);

                        // A failed import frees the form again (it could never close otherwise) and says why.
                        Task.Run(() => { try { StartImportation(progress); } catch (Exception ex) { MessageBox.Show(ex.Message, Properties.SharedMessages.TitleError, MessageBoxButtons.OK, MessageBoxIcon.Error); IsRunning = false; ToggleControl(true); } });
                    }
                }
                else
                {
                    MessageBox.Show(Properties.frmMapToolMessages.FolderWithoutMapFiles, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// The labels read the shared fields at the moment this runs, not the reported value, so
        /// they show whatever counts and file name are current then; only the progress bar uses
        /// shIndexFile, which must stay within pbAmount.Maximum.
        /// </summary>
        private void UpdateMessages(int shIndexFile)
        {
            if (lbLeftAmount.InvokeRequired)
            {
                lbLeftAmount.Invoke(new Action(delegate { lbLeftAmount.Text = string.Format(Properties.frmMapToolMessages.FormatLeftAmount, shCountFiles, shTotalFiles); }));
            }
            else
            {
                lbLeftAmount.Text = string.Format(Properties.frmMapToolMessages.FormatLeftAmount, shCountFiles, shTotalFiles);
            }

            if (lbLeftRegisters.InvokeRequired)
            {
                lbLeftRegisters.Invoke(new Action(delegate { lbLeftRegisters.Text = shTotalRegisters.ToString(); }));
            }
            else
            {
                lbLeftRegisters.Text = shTotalRegisters.ToString();
            }

            if (pbAmount.InvokeRequired)
            {
                // With 3 files the bar goes 1, 1, 2, 2, 3, 3, since each file is reported before
                // and after its import.
                pbAmount.Invoke(new Action(delegate { pbAmount.Value = shIndexFile; }));
            }
            else
            {
                pbAmount.Value = shIndexFile;
            }

            if (lblFile.InvokeRequired)
            {
                lblFile.Invoke(new Action(delegate { lblFile.Text = strCurrentProvince; }));
            }
            else
            {
                lblFile.Text = strCurrentProvince;
            }
        }

        /// <summary>
        /// Each control is checked on its own, so this works when called from the click handler or
        /// from the worker task.
        /// </summary>
        private void ToggleControl(bool bEnabled)
        {
            if (btnFolderRoute.InvokeRequired)
            {
                btnFolderRoute.Invoke(new Action(delegate { btnFolderRoute.Enabled = bEnabled; }));
            }
            else
            {
                btnFolderRoute.Enabled = bEnabled;
            }

            if (btnGenerateFiles.InvokeRequired)
            {
                btnGenerateFiles.Invoke(new Action(delegate { btnGenerateFiles.Enabled = bEnabled; }));
            }
            else
            {
                btnGenerateFiles.Enabled = bEnabled;
            }

            if (txtFolderRoute.InvokeRequired)
            {
                txtFolderRoute.Invoke(new Action(delegate { txtFolderRoute.Enabled = bEnabled; }));
            }
            else
            {
                txtFolderRoute.Enabled = bEnabled;
            }
        }

        private void StartImportation(IProgress<int> progress)
        {
            IsRunning = true;

            // Runs on the worker task; cities are loaded once, filtered to the selected company's
            // code and reused for every file.
            List<CityModel> lCitiesTotal = Common.GlobalSettings.glbDatabaseRoutes.LoadCities().Where(p => p.CompanyCode.Equals(selectedCompany.GameCode)).ToList();


            foreach (string arrFile in arrFiles)
            {
                //  Progress report.
                shCountFiles += 1;
                // Reported before the import so the counter moves as soon as a file starts;
                // strCurrentProvince is set just after, so this update may still show the previous
                // file's name.
                progress.Report(shCountFiles);

                //  Current file
                strCurrentProvince = Path.GetFileName(arrFile);

                ImportProvince(arrFile, lCitiesTotal);
                // Reported again after the import so the registers label includes this file's
                // saved count.
                progress.Report(shCountFiles);
            }

            // Cleared before Close is requested, otherwise FormClosing would cancel the closing.
            IsRunning = false;

            ToggleControl(true);

            MessageBox.Show(Properties.frmMapToolMessages.ProcessCompleted, Properties.SharedMessages.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The form is closed from the worker task, so Close is marshalled to the UI thread
            // with Invoke.
            Invoke(new Action(() => Close()));
        }

        /// <summary>
        /// Reads one map file (one line per city: "city" or "city;target city;km") and writes its
        /// new cities and its routes into the routes database.
        /// </summary>
        private void ImportProvince(string arrFile, List<CityModel> lCitiesTotal)
        {
            // Only a call that finds the dictionary empty fills it from the loaded cities; if two
            // loaded cities share a name, the last one's province is kept.
            if (dctCitiesVerification.Count == 0)
            {
                lCitiesTotal.ForEach(c => dctCitiesVerification[c.CityName] = c.Province);
            }

            List<CityModel> lCitiesNew = new List<CityModel>();
            List<Tuple<string, string, int>> lRoutes = new List<Tuple<string, string, int>>();
            foreach (string line in File.ReadAllLines(arrFile))
            {
                // For example "A ; B ; 120" gives A, B and 120: A and B are added if unknown and
                // the route (A, B, 120) is kept; "A" alone adds only that city, and "A;B;far" adds
                // both cities but no route.
                string[] fields = line.Split(';').Select(f => f.Trim()).ToArray();
                // Only the first two fields are city names; empty ones, as a blank line gives, are
                // skipped.
                for (int i = 0; i < Math.Min(fields.Length, 2); i++)
                {
                    if (fields[i].Length > 0 && !dctCitiesVerification.ContainsKey(fields[i]))
                    {
                        dctCitiesVerification[fields[i]] = strCurrentProvince;
                        lCitiesNew.Add(new CityModel { CompanyCode = selectedCompany.GameCode, Province = strCurrentProvince, CityName = fields[i] });
                    }
                }
                if (fields.Length > 2 && int.TryParse(fields[2], out int km))
                {
                    lRoutes.Add(Tuple.Create(fields[0], fields[1], km));
                }
            }
            // Each file is saved in one SaveProvince call with its new cities and routes, and the
            // count it returns adds to the total that UpdateMessages shows.
            shTotalRegisters += (short)Common.GlobalSettings.glbDatabaseRoutes.SaveProvince(lCitiesNew, lRoutes, selectedCompany.GameCode);
        }

        #endregion
    }

}
