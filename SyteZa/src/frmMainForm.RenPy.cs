using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SyteZa.Properties;

namespace SyteZa
{
    /// <summary>
    /// The Ren'Py translation editor half of the main window: the Designer's handlers over one <see cref="RenPyProject"/>.
    /// </summary>
    public partial class frmMainForm
    {
        /// <summary>
        /// The code compares the choices against entries 1 and 2 by position. Entry 0 and an empty
        /// choice mean no type filter.
        /// </summary>
        static readonly string[] RenPyFileTypes = { "All files", "Source files", "Translation files" };
        static readonly string[] RenPyFilters = { "All", "Translated", "Untranslated" };
        static readonly string[] RenPySorts = { "Name", "Name (descending)", "Lines", "Translated share" };
        /// <summary>
        /// The position of each name selects the encoding in RenPyEncoding and is returned by
        /// RenPyDetectEncoding. Reordering changes which encoding is used.
        /// </summary>
        static readonly string[] RenPyEncodings = { "UTF-8", "UTF-8 with BOM", "UTF-16", "Windows-1252" };
        static readonly string[] RenPyReloadChoices = { "Selected file", "All files" };
        static readonly string[] RenPyAutoReloadChoices = { "Reload after saving", "Keep the view after saving" };
        /// <summary>
        /// The order matches the indexes dispatched in cmbFileEditExport_DropDownClosed.
        /// </summary>
        static readonly string[] RenPyExports = { "Ren'Py: all dialogue", "Ren'Py: selected file", "Ren'Py: untranslated dialogue", "Excel file", "Google Sheets", "Source language", "Target language" };

        internal RenPyProject renPyProject;
        RenPyFile renPyEditFile;
        string renPyLabel;
        RenPyLine renPyLine;
        bool renPyTheming;
        readonly HashSet<string> renPyCollapsed = new HashSet<string>();
        readonly HashSet<string> renPyMassLines = new HashSet<string>();
        readonly HashSet<string> renPyMassFiles = new HashSet<string>();

        // Dialogs, messages and outside programs go through these, so that tests can answer them.
        internal Func<string> RenPyAskFolder = () =>
        {
            using (var dialog = new FolderBrowserDialog())
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            }
        };

        internal Func<string, string> RenPyAskOpenFile = filter =>
        {
            using (var dialog = new OpenFileDialog { Filter = filter })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        };

        internal Func<string, string> RenPyAskSaveFile = filter =>
        {
            using (var dialog = new SaveFileDialog { Filter = filter })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        };

        internal Func<string, MessageBoxButtons, DialogResult> RenPyMessage = (text, buttons) => MessageBox.Show(text, RenPyEditorMessages.Title, buttons);

        /// <summary>
        /// UseShellExecute is set explicitly because its default differs between .NET Framework and
        /// .NET Core.
        /// </summary>
        internal Action<string, string> RenPyStart = (file, arguments) => Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = true });

        #region Project (File menu, game and language)

        private void mnuFileNew_Click(object sender, EventArgs e)
        {
            string folder = RenPyAskFolder();
            if (folder == null)
            {
                return;
            }

            if (!RenPyProject.IsGameFolder(folder))
            {
                RenPyMessage(string.Format(RenPyEditorMessages.NotAGameFolder, folder), MessageBoxButtons.OK);
                return;
            }

            RenPyOpen(RenPyProject.Create(folder));
        }

        private void ofdLoadProject_Click(object sender, EventArgs e)
        {
            string path = RenPyAskOpenFile(RenPyEditorMessages.ProjectFilter);
            if (path != null)
            {
                RenPyOpen(RenPyProject.Load(path));
            }
        }

        private void sdrSaveProject_Click(object sender, EventArgs e)
        {
            // Without a project file this becomes Save As. That path also reports when no project
            // is open.
            if (renPyProject?.ProjectFile == null)
            {
                sdrSaveProjectAs_Click(sender, e);
                return;
            }

            renPyProject.Save(renPyProject.ProjectFile);
        }

        private void sdrSaveProjectAs_Click(object sender, EventArgs e)
        {
            if (!RenPyHasProject())
            {
                return;
            }

            string path = RenPyAskSaveFile(RenPyEditorMessages.ProjectFilter);
            if (path != null)
            {
                renPyProject.Save(path);
                RenPyShowProject();
            }
        }

        private void cmbProjectGame_DropDown(object sender, EventArgs e)
        {
            var folders = new List<string>();
            string root = Settings.Default.RenPyGamesFolder;
            // Games are looked for in two places: under the configured games folder, or RenPyGames
            // in the user profile when none is set, and beside the current game. With no project,
            // the second entry is null and is skipped.
            foreach (string dir in new[] { string.IsNullOrEmpty(root) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "RenPyGames") : root, Path.GetDirectoryName(renPyProject?.GameFolder) })
            {
                if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                {
                    folders.AddRange(Directory.GetDirectories(dir).Where(RenPyProject.IsGameFolder));
                }
            }

            RenPyFill(cmbProjectGame, folders.Distinct().OrderBy(f => f));
        }

        private void cmbProjectGame_DropDownClosed(object sender, EventArgs e)
        {
            string folder = RenPyChoice(cmbProjectGame);
            // Typed text that is not a game folder is ignored, and so is choosing the open game
            // again.
            if (!RenPyProject.IsGameFolder(folder) || folder == renPyProject?.GameFolder)
            {
                return;
            }

            RenPyProject project = RenPyProject.Create(folder);
            if (renPyProject != null)
            {
                project.SourceLanguage = renPyProject.SourceLanguage;
                project.ProjectFile = renPyProject.ProjectFile;
                // The target language carries over only if the new game has a translation in that
                // language.
                if (project.FindLanguages().Contains(renPyProject.Language))
                {
                    project.Language = renPyProject.Language;
                }
            }

            RenPyOpen(project);
        }

        private void cmbProjectLanguage_DropDown(object sender, EventArgs e)
        {
            RenPyFill(cmbProjectLanguage, renPyProject?.FindLanguages() ?? new List<string>());
        }

        private void cmbProjectLanguage_DropDownClosed(object sender, EventArgs e)
        {
            string language = RenPyChoice(cmbProjectLanguage);
            if (renPyProject != null && !string.IsNullOrWhiteSpace(language) && language != renPyProject.Language)
            {
                RenPySwitchLanguage(language);
            }
        }

        /// <summary>
        /// Shows the no-project message as a side effect before returning false.
        /// </summary>
        private bool RenPyHasProject()
        {
            if (renPyProject == null)
            {
                RenPyMessage(RenPyEditorMessages.NoProject, MessageBoxButtons.OK);
            }

            return renPyProject != null;
        }

        private void RenPySwitchLanguage(string language)
        {
            renPyProject.Language = language;
            RenPyOpen(renPyProject);
        }

        private void RenPyOpen(RenPyProject project)
        {
            // The old selection and the mass-action sets are cleared before the reload. Otherwise
            // RenPyReload would look up paths and keys from the previous project.
            renPyProject = project;
            renPyEditFile = null;
            renPyLabel = null;
            renPyLine = null;
            renPyMassLines.Clear();
            renPyMassFiles.Clear();
            RenPyReload();
            // A new project opens on its first source file and that file's first label. Both are
            // null when there is none.
            renPyEditFile = project.Files.FirstOrDefault(f => !f.IsTranslation);
            renPyLabel = renPyEditFile?.Labels.FirstOrDefault();
            RenPyShowProject();
        }

        private void RenPyReload()
        {
            // The lists must be filled before the encoding is read. An empty combo would give only
            // its typed text.
            RenPyInitializeLists();
            // The path and key are kept as strings because reloading rebuilds the files and lines.
            // The selection is found again by value afterwards.
            string file = renPyEditFile?.Path, line = renPyLine?.Key;
            renPyProject.Encoding = RenPyEncoding(RenPyChoice(cmbFileEditEncoding));
            renPyProject.Reload(RenPyProgress);
            // If the edited file no longer exists, the previous object stays selected. Callers
            // that delete a file clear renPyEditFile first.
            renPyEditFile = renPyProject.Files.FirstOrDefault(f => f.Path == file) ?? renPyEditFile;
            // This is null when no reloaded line has the old key, including when no line was
            // selected.
            renPyLine = renPyProject.Files.SelectMany(f => f.Lines).FirstOrDefault(l => l.Key == line);
            RenPyProgress(100);
        }

        private void RenPyProgress(int percent)
        {
            // Only the bar is clamped to 0–100. The label shows the value as passed.
            pbProjectProgress.Value = Math.Max(0, Math.Min(100, percent));
            lblProjectProgress.Text = string.Format(RenPyEditorMessages.Progress, percent);
        }

        private void RenPyShowProject()
        {
            cmbProjectGame.Text = renPyProject.GameFolder;
            cmbProjectLanguage.Text = renPyProject.Language ?? string.Empty;
            lblProjectOutputFolder.Text = string.Format(RenPyEditorMessages.OutputFolder, renPyProject.OutputFolder);
            lblProjectLanguage.Text = Path.GetFileName(renPyProject.ProjectFile ?? renPyProject.GameFolder);
            RenPyFill(cmbProjectOverview1, renPyProject.Files.Where(f => !f.IsTranslation));
            RenPyFill(cmbProjectOverview2, renPyProject.FindLanguages());
            RenPyFill(cmbProjectOverview3, renPyProject.Files.Where(f => !f.IsTranslation).SelectMany(f => f.Labels).Distinct());
            // The image is loaded as a copy, so the file on disk is not held open.
            pbProjectOverviewImage.Image = renPyProject.ImagePath != null && File.Exists(renPyProject.ImagePath) ? RenPyLoadImage(renPyProject.ImagePath) : null;
            RenPyRefreshWorkspace();
            RenPyShowFile();
        }

        #endregion

        #region Workspace

        private void cmbFileType_DropDown(object sender, EventArgs e) => RenPyFill(cmbFileType, RenPyFileTypes);

        private void cmbFileType_DropDownClosed(object sender, EventArgs e) => RenPyRefreshWorkspace();

        private void cmbFilter_DropDown(object sender, EventArgs e) => RenPyFill(cmbFilter, RenPyFilters);

        private void cmbFilter_DropDownClosed(object sender, EventArgs e) => RenPyRefreshWorkspace();

        private void cmbSort_DropDown(object sender, EventArgs e) => RenPyFill(cmbSort, RenPySorts);

        private void cmbSort_DropDownClosed(object sender, EventArgs e) => RenPyRefreshWorkspace();

        private void cmbFileSearch_DropDown(object sender, EventArgs e)
        {
            RenPyFill(cmbFileSearch, renPyProject?.Files.Select(f => Path.GetFileName(f.Path)).Distinct().OrderBy(n => n) ?? Enumerable.Empty<string>());
        }

        private void cmbFileSearch_DropDownClosed(object sender, EventArgs e) => RenPyRefreshWorkspace();

        private void btnCollapseAll_Click(object sender, EventArgs e)
        {
            foreach (RenPyWorkspaceItem item in lbcWorkspace.Items.OfType<RenPyWorkspaceItem>().Where(i => i.File == null))
            {
                renPyCollapsed.Add(item.Group);
            }

            RenPyRefreshWorkspace();
        }

        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            renPyCollapsed.Clear();
            RenPyRefreshWorkspace();
        }

        private void RenPyRefreshWorkspace()
        {
            if (renPyProject == null)
            {
                return;
            }

            IEnumerable<RenPyFile> files = renPyProject.Files;
            string type = RenPyChoice(cmbFileType), filter = RenPyChoice(cmbFilter), search = RenPyChoice(cmbFileSearch), sort = RenPyChoice(cmbSort);
            // An empty or "All files" choice leaves every file in the list.
            if (type == RenPyFileTypes[1] || type == RenPyFileTypes[2])
            {
                files = files.Where(f => f.IsTranslation == (type == RenPyFileTypes[2]));
            }

            if (filter == RenPyFilters[1])
            {
                // A file with no lines never counts as translated. Its 0 < 0 also keeps it out of
                // "Untranslated", so empty files appear only under "All".
                files = files.Where(f => f.Lines.Count > 0 && f.Translated == f.Lines.Count);
            }
            else if (filter == RenPyFilters[2])
            {
                files = files.Where(f => f.Translated < f.Lines.Count);
            }

            if (!string.IsNullOrWhiteSpace(search))
            {
                files = files.Where(f => f.ToString().IndexOf(search.Trim(), StringComparison.OrdinalIgnoreCase) >= 0);
            }

            // An empty or unknown sort choice falls back to name order. Line counts and translated
            // shares sort highest first, and an empty file's share is 0.
            files = sort == RenPySorts[1] ? files.OrderByDescending(f => f.ToString())
                : sort == RenPySorts[2] ? files.OrderByDescending(f => f.Lines.Count)
                : sort == RenPySorts[3] ? files.OrderByDescending(f => f.Lines.Count == 0 ? 0 : (double)f.Translated / f.Lines.Count)
                : files.OrderBy(f => f.ToString());

            // The selection is taken before the items are cleared, because clearing drops it. It
            // is restored without expanding, so a file in a collapsed group stays unselected.
            RenPyFile selected = RenPySelectedFile;
            lbcWorkspace.BeginUpdate();
            lbcWorkspace.Items.Clear();
            foreach (var group in files.GroupBy(RenPyGroupOf).OrderBy(g => g.Key))
            {
                // Group headers are added even when collapsed, so the group can still be found and
                // expanded.
                lbcWorkspace.Items.Add(new RenPyWorkspaceItem { Group = group.Key, Collapsed = renPyCollapsed.Contains(group.Key) });
                if (!renPyCollapsed.Contains(group.Key))
                {
                    lbcWorkspace.Items.AddRange(group.Select(f => (object)new RenPyWorkspaceItem { Group = group.Key, File = f }).ToArray());
                }
            }

            lbcWorkspace.EndUpdate();
            RenPySelectInWorkspace(selected, false);
        }

        private static string RenPyGroupOf(RenPyFile file)
        {
            // Files are grouped by the folder of their displayed name, with forward slashes and a
            // trailing slash. "tl/french/script.rpy" gives "tl/french/", and a bare "script.rpy"
            // gives "/".
            string folder = Path.GetDirectoryName(file.ToString()).Replace('\\', '/');
            return folder + "/";
        }

        private RenPyFile RenPySelectedFile => (lbcWorkspace.SelectedItem as RenPyWorkspaceItem)?.File;

        private void RenPySelectInWorkspace(RenPyFile file, bool expand = true)
        {
            if (file == null)
            {
                return;
            }

            // Remove is true only if the group was collapsed. The list is rebuilt then, so the
            // file's row exists before it is looked up.
            if (expand && renPyCollapsed.Remove(RenPyGroupOf(file)))
            {
                RenPyRefreshWorkspace();
            }

            // Rows are matched by path rather than by object, since reloads replace the file
            // objects.
            int index = lbcWorkspace.Items.OfType<RenPyWorkspaceItem>().ToList().FindIndex(i => i.File?.Path == file.Path);
            if (index >= 0)
            {
                lbcWorkspace.SelectedIndex = index;
            }
        }

        /// <summary>An entry of the workspace: a folder group (File is null) or a file.</summary>
        internal class RenPyWorkspaceItem
        {
            public string Group { get; set; }

            public RenPyFile File { get; set; }

            public bool Collapsed { get; set; }

            public override string ToString() => File == null ? Group : Path.GetFileName(File.Path);
        }

        #endregion

        #region Owner drawing

        private void frmMainForm_DrawItem(object sender, DrawItemEventArgs e) => RenPyDrawText(sender, e, 2, 1);

        private void frmMainForm_DrawItem(object sender, MeasureItemEventArgs e) => RenPyMeasure(sender, e, 1);

        private void frmMainForm_DrawItemHorizontalMargin(object sender, DrawItemEventArgs e) => RenPyDrawText(sender, e, 8, 1);

        private void frmMainForm_DrawItemHorizontalMargin(object sender, MeasureItemEventArgs e) => RenPyMeasure(sender, e, 1);

        private void frmMainForm_DrawItemVerticalMargin(object sender, DrawItemEventArgs e) => RenPyDrawText(sender, e, 2, 4);

        private void frmMainForm_DrawItemVerticalMargin(object sender, MeasureItemEventArgs e) => RenPyMeasure(sender, e, 4);

        private void frmMainForm_DrawItemLanguage(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();
            string text = RenPyItemText(sender, e.Index);
            // The 28-pixel box shows the first word of the item, for example "fr" from "fr -
            // French". The full text follows to its right.
            var flag = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 28, e.Bounds.Height - 4);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, flag);
            TextRenderer.DrawText(e.Graphics, text.Split(' ')[0], e.Font, flag, e.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(e.Graphics, text, e.Font, new Rectangle(flag.Right + 4, e.Bounds.Y, e.Bounds.Width - flag.Width - 6, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }

        private void frmMainForm_DrawItemLanguage(object sender, MeasureItemEventArgs e) => RenPyMeasure(sender, e, 3);

        private void lbcWorkspace_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || !(lbcWorkspace.Items[e.Index] is RenPyWorkspaceItem item))
            {
                return;
            }

            e.DrawBackground();
            if (item.File == null)
            {
                using (var bold = new Font(e.Font, FontStyle.Bold))
                {
                    TextRenderer.DrawText(e.Graphics, (item.Collapsed ? "+ " : "- ") + item.Group, bold, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
                }
            }
            else
            {
                // Files are indented 16 pixels under their group. The translated and total counts
                // share the same bounds, right-aligned.
                var bounds = new Rectangle(e.Bounds.X + 16, e.Bounds.Y, e.Bounds.Width - 16, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(e.Graphics, item.File.Translated + " / " + item.File.Lines.Count, e.Font, bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            }

            e.DrawFocusRectangle();
        }

        private void lbcWorkspace_DrawItem(object sender, MeasureItemEventArgs e)
        {
            var list = (ListBox)sender;
            e.ItemHeight = list.Font.Height + 6;
            if (chkFileEditGlobalEditorSettingsAutoHeight.Checked && e.Index >= 0 && e.Index < list.Items.Count)
            {
                Size size = TextRenderer.MeasureText(e.Graphics, list.GetItemText(list.Items[e.Index]), list.Font, new Size(Math.Max(list.ClientSize.Width, 50), 0), TextFormatFlags.WordBreak);
                // Auto height measures the wrapped text against the list width, or at least 50
                // pixels. It caps the result at 255, the largest height a ListBox item accepts.
                e.ItemHeight = Math.Min(255, Math.Max(e.ItemHeight, size.Height + 6));
            }
        }

        private void lbcDialogueEditor_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || !(lbcDialogueEditor.Items[e.Index] is RenPyLine line))
            {
                return;
            }

            e.DrawBackground();
            // The left half shows the speaker and source text. The right half shows the
            // translation, or an ellipsis in red when the line is untranslated.
            int half = e.Bounds.Width / 2;
            var flags = TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(e.Graphics, (line.Speaker != null ? line.Speaker + ": " : string.Empty) + line.Text, e.Font, new Rectangle(e.Bounds.X + 2, e.Bounds.Y, half - 4, e.Bounds.Height), e.ForeColor, flags);
            TextRenderer.DrawText(e.Graphics, line.IsTranslated ? line.Translation : "…", e.Font, new Rectangle(e.Bounds.X + half, e.Bounds.Y, half - 2, e.Bounds.Height), line.IsTranslated ? e.ForeColor : Color.IndianRed, flags);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Any sender other than a ComboBox must be a ListBox, or the cast throws.
        /// </summary>
        private static string RenPyItemText(object sender, int index) =>
            sender is ComboBox combo ? combo.GetItemText(combo.Items[index]) : ((ListBox)sender).GetItemText(((ListBox)sender).Items[index]);

        private static void RenPyDrawText(object sender, DrawItemEventArgs e, int horizontal, int vertical)
        {
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, RenPyItemText(sender, e.Index), e.Font, Rectangle.Inflate(e.Bounds, -horizontal, -vertical), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }

        private static void RenPyMeasure(object sender, MeasureItemEventArgs e, int vertical)
        {
            // The height is the font height plus the vertical margin on both sides. A 15-pixel
            // font with a margin of 4 gives 23.
            e.ItemHeight = ((Control)sender).Font.Height + 2 * vertical;
        }

        #endregion

        #region Context menus

        private void cmsFile_NFO_Click(object sender, EventArgs e)
        {
            RenPyFile file = RenPySelectedFile;
            if (file == null)
            {
                RenPyMessage(RenPyEditorMessages.NoFile, MessageBoxButtons.OK);
                return;
            }

            RenPyMessage(RenPyFileInformation(file), MessageBoxButtons.OK);
        }

        internal static string RenPyFileInformation(RenPyFile file)
        {
            // An empty file gets a share of 0 instead of dividing by zero.
            double share = file.Lines.Count == 0 ? 0 : (double)file.Translated / file.Lines.Count;
            return string.Format(RenPyEditorMessages.FileInformation, file.Path, new FileInfo(file.Path).Length, file.LineCount, file.Labels.Count, file.Translated, file.Lines.Count, share);
        }

        private void cmsFileOpenInVSC_Click(object sender, EventArgs e)
        {
            if (RenPySelectedFile != null)
            {
                // The path is quoted so a path with spaces stays one argument.
                RenPyStartProgram(Settings.Default.RenPyVSCodePath, "\"" + RenPySelectedFile.Path + "\"");
            }
        }

        private void cmsFileOpenInRenPy_Click(object sender, EventArgs e)
        {
            if (renPyProject != null)
            {
                RenPyStartProgram(Settings.Default.RenPyLauncherPath, "\"" + renPyProject.GameFolder + "\"");
            }
        }

        /// <summary>
        /// Any failure to start the program is shown as a message instead of escaping the handler.
        /// </summary>
        private void RenPyStartProgram(string program, string arguments)
        {
            try
            {
                RenPyStart(program, arguments);
            }
            catch (Exception ex)
            {
                RenPyMessage(string.Format(RenPyEditorMessages.StartFailed, program, ex.Message), MessageBoxButtons.OK);
            }
        }

        private void cmsSwitchFileItem_Click(object sender, EventArgs e)
        {
            // The file being edited is preferred over the selected one. The current label is kept
            // if the counterpart has it.
            RenPyFile counterpart = renPyProject?.Counterpart(renPyEditFile ?? RenPySelectedFile);
            if (counterpart == null)
            {
                return;
            }

            renPyEditFile = counterpart;
            renPyLabel = renPyEditFile.Labels.Contains(renPyLabel) ? renPyLabel : renPyEditFile.Labels.FirstOrDefault();
            RenPySelectInWorkspace(counterpart);
            RenPyShowFile();
        }

        #endregion

        #region Helpers

        // The resources give the texts; this lays the editor out: each table gets equal columns for the cells it uses,
        // rows as high as their cells, and the row holding a list or the tabs takes the rest.
        private void RenPyLayout()
        {
            ClientSize = new Size(1280, 800);
            RenPyLayout(tlpMain);
            // These styles are set after the general layout, which has just reset every column to
            // an equal percentage.
            tlpProgressBar.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 260);
            tlpMain.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 260);
            tlpFileEditToolTray.ColumnStyles[6] = new ColumnStyle(SizeType.Percent, 40);
        }

        /// <summary>
        /// Lays out one control and returns its wanted height in pixels, or -1 when it should take
        /// the remaining space. A -1 passes upward through tables, tab controls, group boxes and
        /// tab pages, so one list fills every container around it.
        /// </summary>
        private int RenPyLayout(Control control)
        {
            if (control is TableLayoutPanel table)
            {
                var cells = table.Controls.Cast<Control>().ToList();
                // The column and row counts come from the furthest cell plus its span.
                // DefaultIfEmpty keeps an empty table at one column and one row.
                table.ColumnCount = cells.Select(c => table.GetCellPosition(c).Column + table.GetColumnSpan(c)).DefaultIfEmpty(1).Max();
                table.RowCount = cells.Select(c => table.GetCellPosition(c).Row + table.GetRowSpan(c)).DefaultIfEmpty(1).Max();
                var heights = new int[table.RowCount];
                foreach (Control cell in cells)
                {
                    cell.Dock = DockStyle.Fill;
                    int height = RenPyLayout(cell), row = table.GetCellPosition(cell).Row;
                    // A cell spanning several rows puts its share only on its first row. For
                    // example, 90 pixels over 3 rows adds 30 to that row. Any filling cell turns
                    // its whole row into a filling row.
                    heights[row] = height < 0 || heights[row] < 0 ? -1 : Math.Max(heights[row], height / table.GetRowSpan(cell));
                }

                table.ColumnStyles.Clear();
                table.RowStyles.Clear();
                for (int i = 0; i < table.ColumnCount; i++)
                {
                    table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / table.ColumnCount));
                }

                foreach (int height in heights)
                {
                    table.RowStyles.Add(height < 0 ? new RowStyle(SizeType.Percent, 100) : new RowStyle(SizeType.Absolute, Math.Max(height, 30)));
                }

                table.Dock = DockStyle.Fill;
                // Each row counts as at least 30 pixels, as in its row style. Rows wanting 0 and
                // 50 give 30 + 50 = 80.
                return heights.Contains(-1) ? -1 : heights.Sum(h => Math.Max(h, 30));
            }

            if (control is TabControl tabs)
            {
                foreach (TabPage page in tabs.TabPages)
                {
                    RenPyLayout(page);
                }

                return -1;
            }

            if (control is GroupBox || control is TabPage)
            {
                int total = 0;
                foreach (Control child in control.Controls)
                {
                    // A single child fills its box. Several children stack from the top, each at
                    // least 30 pixels high.
                    child.Dock = control.Controls.Count == 1 ? DockStyle.Fill : DockStyle.Top;
                    int height = RenPyLayout(child);
                    child.Height = Math.Max(height, 30);
                    total = height < 0 || total < 0 ? -1 : total + Math.Max(height, 30);
                }

                // The extra 24 pixels leave room for a group box caption. Tab pages have no
                // caption.
                return total < 0 || control is TabPage ? total : total + 24;
            }

            if (control is Label label)
            {
                label.TextAlign = ContentAlignment.MiddleLeft;
            }

            // Lists fill, pictures want 48 pixels and any other control wants 30.
            return control is ListBox ? -1 : control is PictureBox ? 48 : 30;
        }

        private void RenPyInitializeLists()
        {
            // This runs on every reload but fills the lists only once, using the filled encoding
            // list as the marker.
            if (cmbFileEditEncoding.Items.Count > 0)
            {
                return;
            }

            RenPyFill(cmbFileEditEncoding, RenPyEncodings);
            cmbFileEditEncoding.SelectedIndex = 0;
            RenPyFill(cmbLabelActionsEncoding, RenPyEncodings);
            RenPyFill(cmbFileEditReload, RenPyReloadChoices);
            cmbFileEditReload.SelectedIndex = 0;
            RenPyFill(cmbFileEditGlobalEditorSettingsAutoReload, RenPyAutoReloadChoices);
            cmbFileEditGlobalEditorSettingsAutoReload.SelectedIndex = 0;
            // Only two-letter neutral cultures are listed, as "code - English name".
            // RenPySelectLanguageCode looks items up by the "code - " prefix.
            var languages = CultureInfo.GetCultures(CultureTypes.NeutralCultures).Where(c => c.TwoLetterISOLanguageName.Length == 2 && c.Name.Length == 2)
                .Select(c => c.TwoLetterISOLanguageName + " - " + c.EnglishName).Distinct().OrderBy(s => s).ToArray();
            RenPyFill(cmbFileEditLanguageCodes, languages);
            RenPyFill(cmbLabelActionsLanguage, languages);
            chkFileEditGlobalEditorSettingsCreateTranslationFiles.Checked = true;
            // At most six flags are drawn. An entry not recognised as a language is drawn as its
            // own trimmed text.
            string[] flags = Settings.Default.RenPyFlagLanguages.Split(',');
            PictureBox[] boxes = { pbFlag1, pbFlag2, pbFlag3, pbFlag4, pbFlag5, pbFlag6 };
            for (int i = 0; i < boxes.Length && i < flags.Length; i++)
            {
                boxes[i].Image = RenPyFlagImage(RenPyLanguageCode(flags[i]) ?? flags[i].Trim());
                boxes[i].SizeMode = PictureBoxSizeMode.Zoom;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            RenPyInitializeLists();
            renPyTheming = !Settings.Default.RenPyDarkMode;
            btnLightMode.Checked = renPyTheming;
            renPyTheming = false;
            if (Settings.Default.RenPyDarkMode)
            {
                RenPyApplyTheme(true);
            }
        }

        private void RenPyFill(ComboBox combo, IEnumerable<object> items)
        {
            // Editable combos get their typed text back after the items are replaced. A drop-down
            // list keeps only a selected item.
            string text = combo.Text;
            combo.BeginUpdate();
            combo.Items.Clear();
            combo.Items.AddRange(items.ToArray());
            combo.EndUpdate();
            if (combo.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                combo.Text = text;
            }

            if (chkFileEditGlobalEditorSettingsAutoWidth.Checked && combo.Items.Count > 0)
            {
                // The drop-down is never narrower than the box. 24 pixels are added beyond the
                // widest item.
                combo.DropDownWidth = Math.Max(combo.Width, combo.Items.Cast<object>().Max(i => TextRenderer.MeasureText(combo.GetItemText(i), combo.Font).Width) + 24);
            }
        }

        /// <summary>
        /// This gives the selected item's text, or the typed text when nothing is selected.
        /// </summary>
        private static string RenPyChoice(ComboBox combo) => combo.SelectedIndex >= 0 ? combo.GetItemText(combo.SelectedItem) : combo.Text;

        internal static Encoding RenPyEncoding(string name)
        {
            // A name not in RenPyEncodings, null included, gives UTF-8 without a byte order mark.
            switch (Array.IndexOf(RenPyEncodings, name))
            {
                case 1: return new UTF8Encoding(true);
                case 2: return Encoding.Unicode;
                case 3: return Encoding.GetEncoding(1252);
                default: return new UTF8Encoding(false);
            }
        }

        private static Image RenPyLoadImage(string path)
        {
            // The image is copied into a new Bitmap so the file is released when the loaded image
            // is disposed.
            using (var image = Image.FromFile(path))
            {
                return new Bitmap(image);
            }
        }

        private static Image RenPyFlagImage(string code)
        {
            var bitmap = new Bitmap(48, 32);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                // The border stops at 47 and 31 because DrawRectangle covers width + 1 pixels.
                g.DrawRectangle(Pens.Gray, 0, 0, 47, 31);
                TextRenderer.DrawText(g, code.ToUpperInvariant(), SystemFonts.DefaultFont, new Rectangle(0, 0, 48, 32), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            return bitmap;
        }

        #endregion
    }
}
