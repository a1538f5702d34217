using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using SyteZa.Properties;
using Control = System.Windows.Forms.Control;
using Color = System.Drawing.Color;

namespace SyteZa
{
    // The Ren'Py editor's exports, help menu, side panel, project overview, theme and language codes.
    public partial class frmMainForm
    {
        /// <summary>
        /// The order must match the arrays built in RenPyRows: File, Label, Speaker, Source,
        /// Translation.
        /// </summary>
        static readonly string[] RenPyExportColumns = { "File", "Label", "Speaker", "Source", "Translation" };

        #region Exports

        /// <summary>
        /// Source lines come first, in file order. A translation line is added only if its Id is
        /// null or no source line has that Id, so a translated line is never listed twice.
        /// </summary>
        private List<RenPyLine> RenPyAllLines()
        {
            var sources = renPyProject.Files.Where(f => !f.IsTranslation).SelectMany(f => f.Lines).ToList();
            var ids = new HashSet<string>(sources.Select(l => l.Id));
            return sources.Concat(renPyProject.TranslationLines.Where(l => l.Id == null || !ids.Contains(l.Id))).ToList();
        }

        private void xliRPYAllDialogue_Click(object sender, EventArgs e)
        {
            if (RenPyHasProject())
            {
                RenPyExportRpy(RenPyAllLines());
            }
        }

        private void xliRPYDialogueInSelectedFile_Click(object sender, EventArgs e)
        {
            // The selected workspace file takes precedence; the file open in the editor is the
            // fallback.
            RenPyFile file = RenPySelectedFile ?? renPyEditFile;
            if (RenPyHasProject() && file != null)
            {
                RenPyExportRpy(file.Lines);
            }
        }

        private void xliRPYOnlyUntranslatedDialogue_Click(object sender, EventArgs e)
        {
            if (RenPyHasProject())
            {
                RenPyExportRpy(RenPyAllLines().Where(l => !l.IsTranslated).ToList());
            }
        }

        private void RenPyExportRpy(List<RenPyLine> lines)
        {
            List<string> files = renPyProject.ExportRpy(renPyProject.OutputFolder, lines);
            RenPyMessage(string.Format(RenPyEditorMessages.Exported, string.Join(Environment.NewLine, files)), MessageBoxButtons.OK);
        }

        private List<string[]> RenPyRows()
        {
            var rows = new List<string[]> { RenPyExportColumns };
            rows.AddRange(RenPyAllLines().Select(l => new[] { l.File.ToString(), l.Label, l.Speaker ?? string.Empty, l.Text, l.IsTranslated ? l.Translation : string.Empty }));
            return rows;
        }

        /// <summary>
        /// With no translation language set, the source language is used. For example, a game
        /// folder "mygame" gives "mygame_" followed by that code.
        /// </summary>
        private string RenPyExportName => Path.GetFileName(renPyProject.GameFolder) + "_" + (renPyProject.Language ?? renPyProject.SourceLanguage);

        private void xliXLSExcelFile_Click(object sender, EventArgs e)
        {
            if (!RenPyHasProject())
            {
                return;
            }

            Directory.CreateDirectory(renPyProject.OutputFolder);
            string path = Path.Combine(renPyProject.OutputFolder, RenPyExportName + ".xlsx");
            RenPyWriteXlsx(path, RenPyRows());
            RenPyMessage(string.Format(RenPyEditorMessages.Exported, path), MessageBoxButtons.OK);
        }

        internal static void RenPyWriteXlsx(string path, List<string[]> rows)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbook = document.AddWorkbookPart();
                workbook.Workbook = new Workbook();
                WorksheetPart worksheet = workbook.AddNewPart<WorksheetPart>();
                var data = new SheetData();
                for (int r = 0; r < rows.Count; r++)
                {
                    // OpenXML row indices start at 1, while the list is zero-based.
                    var row = new Row { RowIndex = (uint)(r + 1) };
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        row.AppendChild(new Cell
                        {
                            CellReference = (char)('A' + c) + (r + 1).ToString(),
                            DataType = CellValues.InlineString,
                            InlineString = new InlineString(new DocumentFormat.OpenXml.Spreadsheet.Text(rows[r][c] ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve }),
                        });
                    }

                    data.AppendChild(row);
                }

                worksheet.Worksheet = new Worksheet(data);
                // The sheet entry refers to the worksheet part by its relationship id, so the part
                // must already have been added.
                workbook.Workbook.AppendChild(new Sheets(new Sheet { Id = workbook.GetIdOfPart(worksheet), SheetId = 1, Name = "Translation" }));
                workbook.Workbook.Save();
            }
        }

        private void xliXLSGoogleSheets_Click(object sender, EventArgs e)
        {
            if (!RenPyHasProject())
            {
                return;
            }

            List<string[]> rows = RenPyRows();
            // The body is {"sheet": name, "rows": [[...], ...]}, with the header as the first row.
            string body = JsonConvert.SerializeObject(new { sheet = RenPyExportName, rows });
            try
            {
                using (var client = new HttpClient())
                {
                    // This waits synchronously, so the UI thread blocks until the service replies.
                    // A non-success status becomes an HttpRequestException via
                    // EnsureSuccessStatusCode.
                    HttpResponseMessage reply = client.PostAsync(Settings.Default.WebServicesUrl + Settings.Default.RenPySheetsPath, new StringContent(body, Encoding.UTF8, "application/json")).GetAwaiter().GetResult();
                    reply.EnsureSuccessStatusCode();
                }

                // The first row is the header, so the count sent excludes it.
                RenPyMessage(string.Format(RenPyEditorMessages.SheetsSent, rows.Count - 1), MessageBoxButtons.OK);
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is AggregateException)
            {
                RenPyMessage(ex.Message, MessageBoxButtons.OK);
            }
        }

        private void mnuFileExportFirst_Click(object sender, EventArgs e)
        {
            if (RenPyHasProject())
            {
                RenPyExportSide(renPyProject.SourceLanguage, l => l.Text);
            }
        }

        private void mnuFileExportSecond_Click(object sender, EventArgs e)
        {
            if (RenPyHasProject())
            {
                // Untranslated lines still produce an empty text column. This keeps the row count
                // equal to the first-language file.
                RenPyExportSide(renPyProject.Language ?? renPyProject.SourceLanguage, l => l.IsTranslated ? l.Translation : string.Empty);
            }
        }

        private void RenPyExportSide(string language, Func<RenPyLine, string> text)
        {
            Directory.CreateDirectory(renPyProject.OutputFolder);
            string path = Path.Combine(renPyProject.OutputFolder, language + ".txt");
            // Each line is Label, Speaker and text, separated by tabs. Both sides iterate
            // RenPyAllLines in the same order, so the two files line up line for line.
            File.WriteAllLines(path, RenPyAllLines().Select(l => l.Label + "\t" + (l.Speaker ?? string.Empty) + "\t" + text(l)), renPyProject.Encoding);
            RenPyMessage(string.Format(RenPyEditorMessages.Exported, path), MessageBoxButtons.OK);
        }

        #endregion

        #region Help menu, side panel and overview

        private void mnutRenPyEnvironment_Click(object sender, EventArgs e) => RenPyStartProgram(Settings.Default.RenPyEnvironmentHelpUrl, string.Empty);

        private void mnuHelpOther_Click(object sender, EventArgs e) => RenPyStartProgram(Settings.Default.RenPyOtherHelpUrl, string.Empty);

        private void mnuEditorHelp_Click(object sender, EventArgs e) => RenPyStartProgram(Settings.Default.RenPyEditorHelpUrl, string.Empty);

        private void pbLogo2020_Click(object sender, EventArgs e) => RenPyStartProgram(Settings.Default.RenPyLogoUrl, string.Empty);

        private void btnSidePanel1_Click(object sender, EventArgs e)
        {
            if (RenPyHasProject())
            {
                RenPyStartProgram(renPyProject.GameFolder, string.Empty);
            }
        }

        private void btnSidePanel2_Click(object sender, EventArgs e)
        {
            if (RenPyHasProject())
            {
                Directory.CreateDirectory(renPyProject.OutputFolder);
                RenPyStartProgram(renPyProject.OutputFolder, string.Empty);
            }
        }

        private void btnSidePanel3_Click(object sender, EventArgs e)
        {
            // The translation folder only exists once a translation language is chosen.
            if (RenPyHasProject() && renPyProject.Language != null)
            {
                Directory.CreateDirectory(renPyProject.TranslationDir);
                RenPyStartProgram(renPyProject.TranslationDir, string.Empty);
            }
        }

        private void btnProjectOverviewImage_Click(object sender, EventArgs e)
        {
            string path = RenPyHasProject() ? RenPyAskOpenFile(RenPyEditorMessages.ImageFilter) : null;
            if (path != null)
            {
                renPyProject.ImagePath = path;
                pbProjectOverviewImage.SizeMode = PictureBoxSizeMode.Zoom;
                pbProjectOverviewImage.Image = RenPyLoadImage(path);
            }
        }

        private void btnProjectOverviewAction1_Click(object sender, EventArgs e)
        {
            if (cmbProjectOverview1.SelectedItem is RenPyFile file)
            {
                // The file is resolved again by path against the current project, and the combo
                // box instance is used only if it is not found.
                renPyEditFile = renPyProject.Files.FirstOrDefault(f => f.Path == file.Path) ?? file;
                renPyLabel = renPyEditFile.Labels.FirstOrDefault();
                renPyLine = null;
                RenPySelectInWorkspace(renPyEditFile);
                RenPyShowFile();
                tbcMain.SelectedTab = tbpCodeEditor;
            }
        }

        private void btnProjectOverviewAction2_Click(object sender, EventArgs e)
        {
            if (renPyProject != null && cmbProjectOverview2.SelectedItem is string language)
            {
                RenPySwitchLanguage(language);
            }
        }

        private void btnProjectOverviewAction3_Click(object sender, EventArgs e)
        {
            // Only source files are searched, and the first one containing the label wins.
            RenPyFile file = cmbProjectOverview3.SelectedItem is string label ? renPyProject?.Files.FirstOrDefault(f => !f.IsTranslation && f.Labels.Contains(label)) : null;
            if (file != null)
            {
                renPyEditFile = file;
                renPyLabel = (string)cmbProjectOverview3.SelectedItem;
                renPyLine = null;
                RenPyShowFile();
                tbcMain.SelectedTab = tbpCodeEditor;
            }
        }

        private void btnProjectOverviewToggle_Click(object sender, EventArgs e)
        {
            foreach (Control control in tlpProjectOverview.Controls)
            {
                // The toggle row always stays visible. Every other control is hidden while the
                // toggle is checked.
                control.Visible = control == tlpProjectOverviewToggle || !btnProjectOverviewToggle.Checked;
            }
        }

        #endregion

        #region Theme, settings and language codes

        private void btnDarkMode_CheckedChanged(object sender, EventArgs e)
        {
            if (btnDarkMode.Checked)
            {
                RenPyApplyTheme(true);
            }
        }

        private void btnLightMode_CheckedChanged(object sender, EventArgs e)
        {
            if (btnLightMode.Checked)
            {
                RenPyApplyTheme(false);
            }
        }

        private void btnThemeSwitch_Click(object sender, EventArgs e) => RenPyApplyTheme(btnThemeSwitch.Checked);

        internal void RenPyApplyTheme(bool dark)
        {
            // Setting the Checked properties below raises the CheckedChanged handlers, which call
            // back here. This flag stops that loop after the first call.
            if (renPyTheming)
            {
                return;
            }

            renPyTheming = true;
            Settings.Default.RenPyDarkMode = dark;
            btnDarkMode.Checked = dark;
            btnLightMode.Checked = !dark;
            btnThemeSwitch.Checked = dark;
            RenPyColour(this, dark);
            RenPyColour(msMenu, dark);
            renPyTheming = false;
        }

        private static void RenPyColour(Control control, bool dark)
        {
            // Editable controls get the window colours, and everything else gets the control
            // colours.
            bool input = control is TextBoxBase || control is ComboBox || control is ListBox;
            control.BackColor = dark ? (input ? Color.FromArgb(30, 30, 30) : Color.FromArgb(45, 45, 48)) : (input ? SystemColors.Window : SystemColors.Control);
            control.ForeColor = dark ? Color.Gainsboro : (input ? SystemColors.WindowText : SystemColors.ControlText);
            if (control is TabPage page)
            {
                // With visual styles on, the tab page ignores BackColor, so they are switched off
                // in dark mode.
                page.UseVisualStyleBackColor = !dark;
            }

            foreach (Control child in control.Controls)
            {
                RenPyColour(child, dark);
            }
        }

        private void btnResetConfigs_Click(object sender, EventArgs e)
        {
            RenPyInitializeLists();
            chkFileEditGlobalEditorSettingsAutoSave.Checked = false;
            chkFileEditGlobalEditorSettingsAutoWidth.Checked = false;
            chkFileEditGlobalEditorSettingsAutoHeight.Checked = false;
            chkFileEditGlobalEditorSettingsAutoPositionX.Checked = false;
            chkFileEditGlobalEditorSettingsAutoPositionY.Checked = false;
            chkFileEditGlobalEditorSettingsCreateTranslationFiles.Checked = true;
            chkLabelSettingsManual.Checked = false;
            cmbFileEditEncoding.SelectedIndex = 0;
            cmbFileEditReload.SelectedIndex = 0;
            cmbFileEditGlobalEditorSettingsAutoReload.SelectedIndex = 0;
            // A reset always ends in the light theme.
            RenPyApplyTheme(false);
        }

        private void pbFlag_Click(object sender, EventArgs e)
        {
            string[] languages = Settings.Default.RenPyFlagLanguages.Split(',');
            // The index is -1 when the sender is not one of the six flags. Flag n maps to the n-th
            // comma-separated entry, trimmed. For example, "en, fr" with pbFlag2 gives "fr".
            int index = Array.IndexOf(new[] { pbFlag1, pbFlag2, pbFlag3, pbFlag4, pbFlag5, pbFlag6 }, sender);
            if (RenPyHasProject() && index >= 0 && index < languages.Length)
            {
                RenPySwitchLanguage(languages[index].Trim());
            }
        }

        private void txbLanguageCodesLanguage_Click(object sender, EventArgs e)
        {
            txbLanguageCodesLanguage.SelectAll();
        }

        private void txbLanguageCodesLanguage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter)
            {
                return;
            }

            // Marking Enter as handled keeps it from being processed further as a keystroke.
            e.Handled = true;
            string code = RenPyLanguageCode(txbLanguageCodesLanguage.Text);
            txbLanguageCodesShortCode.Text = code ?? string.Empty;
            // An unknown language clears the code and the flag and shows the hint instead.
            pbLanguageCodesFlag.Image = code == null ? null : RenPyFlagImage(code);
            lblLanguageCodesHint.Text = code == null ? string.Format(RenPyEditorMessages.LanguageNotFound, txbLanguageCodesLanguage.Text) : string.Empty;
        }

        #endregion
    }
}
