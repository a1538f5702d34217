using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SyteZa.Properties;
using UtfUnknown;

namespace SyteZa
{
    // The Ren'Py editor's file tray, labels, lines and mass actions.
    public partial class frmMainForm
    {
        #region File edit tray

        private void btnFileEditReload_Click(object sender, EventArgs e)
        {
            if (!RenPyHasProject())
            {
                return;
            }

            // "Selected file" reads the selected file again and drops its unsaved edits; "All files" reads the whole project.
            RenPyFile file = RenPySelectedFile ?? renPyEditFile;
            if (cmbFileEditReload.SelectedIndex == 1 || file == null)
            {
                RenPyReload();
            }
            else
            {
                renPyProject.ReloadFile(file);
                // The edited file is found again by path, and becomes null if the reload no longer
                // holds it.
                renPyEditFile = renPyProject.Files.FirstOrDefault(f => f.Path == renPyEditFile?.Path);
                renPyLine = null;
            }

            RenPyRefreshWorkspace();
            RenPyShowFile();
        }

        private void btnFileSaveSingle_Click(object sender, EventArgs e)
        {
            RenPyFile file = RenPySelectedFile ?? renPyEditFile;
            if (file != null)
            {
                // Pending text in the line editor is committed first, so the current line's edit
                // is saved too.
                RenPyCommitLine();
                RenPySave(file.Lines);
            }
        }

        private void btnFileSaveAll_Click(object sender, EventArgs e)
        {
            if (renPyProject != null)
            {
                RenPyCommitLine();
                RenPySave(renPyProject.Files.SelectMany(f => f.Lines));
            }
        }

        private void btnFileEditDelete_Click(object sender, EventArgs e)
        {
            RenPyFile file = RenPySelectedFile;
            if (file == null || RenPyMessage(string.Format(RenPyEditorMessages.DeleteFile, file.Path), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // The file is removed from disk at once. The reload that follows drops it from the
            // project.
            File.Delete(file.Path);
            // The deleted file is cleared first. Otherwise RenPyReload, finding no file at that
            // path, would keep the old object selected.
            if (renPyEditFile?.Path == file.Path)
            {
                renPyEditFile = null;
            }

            RenPyReload();
            RenPyRefreshWorkspace();
            RenPyShowFile();
        }

        private void btnFileEditDetectLanguageEncoding_Click(object sender, EventArgs e)
        {
            RenPyFile file = RenPySelectedFile ?? renPyEditFile;
            if (file == null)
            {
                RenPyMessage(RenPyEditorMessages.NoFile, MessageBoxButtons.OK);
                return;
            }

            string encoding = RenPyDetectEncoding(File.ReadAllBytes(file.Path));
            // Only the encoding is detected. The language is the project's target language for
            // translation files and its source language otherwise.
            string language = file.IsTranslation ? renPyProject.Language : renPyProject.SourceLanguage;
            cmbFileEditEncoding.SelectedItem = encoding;
            lblFileEditLanguage.Text = string.Format(RenPyEditorMessages.Detected, encoding, language);
            RenPySelectLanguageCode(cmbFileEditLanguageCodes, language);
        }

        internal static string RenPyDetectEncoding(byte[] bytes)
        {
            DetectionDetail detected = CharsetDetector.DetectFromBytes(bytes).Detected;
            string name = detected?.EncodingName ?? "utf-8";
            // UTF-16 variants map to "UTF-16", and UTF-8 or ASCII to UTF-8 with or without BOM.
            // Every other charset maps to Windows-1252. When nothing is detected, the file counts
            // as UTF-8 without a BOM.
            return name.StartsWith("utf-16") ? RenPyEncodings[2] : name == "utf-8" || name == "ascii" ? RenPyEncodings[detected?.HasBOM == true ? 1 : 0] : RenPyEncodings[3];
        }

        private static void RenPySelectLanguageCode(ComboBox combo, string language)
        {
            string code = RenPyLanguageCode(language);
            // This relies on the "code - name" items. An unknown language gives a null code, which
            // matches no item, so the selection stays as it was.
            int index = combo.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(code + " - "));
            if (index >= 0)
            {
                combo.SelectedIndex = index;
            }
        }

        /// <summary>
        /// The match ignores case and accepts an English name, a native name or a two-letter code,
        /// so "French", "français" and "fr" all give "fr". Empty or unknown input gives null.
        /// </summary>
        internal static string RenPyLanguageCode(string language)
        {
            string name = (language ?? string.Empty).Trim();
            CultureInfo culture = CultureInfo.GetCultures(CultureTypes.NeutralCultures).FirstOrDefault(c =>
                c.Name.Length == 2 && (string.Equals(c.EnglishName, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(c.NativeName, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(c.TwoLetterISOLanguageName, name, StringComparison.OrdinalIgnoreCase)));
            return culture?.TwoLetterISOLanguageName;
        }

        private void cmbFileEditExport_DropDown(object sender, EventArgs e) => RenPyFill(cmbFileEditExport, RenPyExports);

        private void cmbFileEditExport_DropDownClosed(object sender, EventArgs e)
        {
            switch (cmbFileEditExport.SelectedIndex)
            {
                case 0: xliRPYAllDialogue_Click(sender, e); break;
                case 1: xliRPYDialogueInSelectedFile_Click(sender, e); break;
                case 2: xliRPYOnlyUntranslatedDialogue_Click(sender, e); break;
                case 3: xliXLSExcelFile_Click(sender, e); break;
                case 4: xliXLSGoogleSheets_Click(sender, e); break;
                case 5: mnuFileExportFirst_Click(sender, e); break;
                case 6: mnuFileExportSecond_Click(sender, e); break;
            }
        }

        #endregion

        #region Labels (code editor)

        /// <summary>
        /// Either side may be null when the edited file has no counterpart.
        /// </summary>
        private RenPyFile RenPySourceFile => renPyEditFile == null ? null : renPyEditFile.IsTranslation ? renPyProject.Counterpart(renPyEditFile) : renPyEditFile;

        private RenPyFile RenPyTranslationFile => renPyEditFile == null ? null : renPyEditFile.IsTranslation ? renPyEditFile : renPyProject.Counterpart(renPyEditFile);

        private List<RenPyLine> RenPyLabelLines()
        {
            var lines = RenPySourceFile?.Lines.Where(l => l.Label == renPyLabel).ToList() ?? new List<RenPyLine>();
            // When the source file has no line under the label, the translation file's lines are
            // used.
            return lines.Count > 0 ? lines : RenPyTranslationFile?.Lines.Where(l => l.Label == renPyLabel).ToList() ?? lines;
        }

        private void RenPyShowFile()
        {
            txbLabelActionsPath.Text = renPyEditFile?.Path ?? string.Empty;
            cmbLabelActionsFile.Text = renPyEditFile?.ToString() ?? string.Empty;
            if (renPyEditFile != null)
            {
                cmbLabelActionsEncoding.SelectedItem = RenPyDetectEncoding(File.ReadAllBytes(renPyEditFile.Path));
                RenPySelectLanguageCode(cmbLabelActionsLanguage, renPyEditFile.IsTranslation ? renPyProject.Language : renPyProject.SourceLanguage);
            }

            cmbLabelsAmountRenPySL.Text = RenPySourceFile?.Labels.Contains(renPyLabel) == true ? renPyLabel : string.Empty;
            cmbLabelsAmountTL.Text = RenPyTranslationFile?.Labels.Contains(renPyLabel) == true ? renPyLabel : string.Empty;
            lbcDialogueEditor.BeginUpdate();
            lbcDialogueEditor.Items.Clear();
            lbcDialogueEditor.Items.AddRange(RenPyLabelLines().Cast<object>().ToArray());
            lbcDialogueEditor.EndUpdate();
            // The previous line stays selected if it is still listed. Otherwise the first line is
            // selected.
            RenPySelectLine(renPyLine != null && lbcDialogueEditor.Items.Contains(renPyLine) ? renPyLine : lbcDialogueEditor.Items.OfType<RenPyLine>().FirstOrDefault());
            RenPyShowMassCounts();
        }

        private void cmbLabelActionsFile_DropDown(object sender, EventArgs e)
        {
            RenPyFill(cmbLabelActionsFile, renPyProject?.Files.OrderBy(f => f.ToString()) ?? Enumerable.Empty<RenPyFile>());
        }

        private void cmbLabelActionsFile_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbLabelActionsFile.SelectedItem is RenPyFile file && file != renPyEditFile)
            {
                renPyEditFile = file;
                renPyLabel = file.Labels.FirstOrDefault();
                renPyLine = null;
                RenPyShowFile();
            }
        }

        private void cmbLabelsAmountRenPySL_DropDown(object sender, EventArgs e) => RenPyFill(cmbLabelsAmountRenPySL, RenPySourceFile?.Labels ?? new List<string>());

        private void cmbLabelsAmountRenPySL_DropDownClosed(object sender, EventArgs e) => RenPyPickLabel(cmbLabelsAmountRenPySL);

        private void cmbLabelsAmountTL_DropDown(object sender, EventArgs e) => RenPyFill(cmbLabelsAmountTL, RenPyTranslationFile?.Labels ?? new List<string>());

        private void cmbLabelsAmountTL_DropDownClosed(object sender, EventArgs e) => RenPyPickLabel(cmbLabelsAmountTL);

        private void RenPyPickLabel(ComboBox combo)
        {
            if (combo.SelectedIndex >= 0)
            {
                renPyLabel = combo.GetItemText(combo.SelectedItem);
                renPyLine = null;
                RenPyShowFile();
            }
        }

        /// <summary>
        /// The entries follow RenPyLabelLines order, which RenPyPickLine relies on.
        /// </summary>
        private void cmbLabelLinesRenPySL_DropDown(object sender, EventArgs e) => RenPyFill(cmbLabelLinesRenPySL, RenPyLabelLines().Select(l => l.Text));

        private void cmbLabelLinesRenPySL_DropDownClosed(object sender, EventArgs e) => RenPyPickLine(cmbLabelLinesRenPySL.SelectedIndex);

        /// <summary>
        /// The ellipsis placeholder keeps one entry per label line, so the chosen index still picks
        /// the right line.
        /// </summary>
        private void cmbLabelLinesTL_DropDown(object sender, EventArgs e) => RenPyFill(cmbLabelLinesTL, RenPyLabelLines().Select(l => l.IsTranslated ? l.Translation : "…"));

        private void cmbLabelLinesTL_DropDownClosed(object sender, EventArgs e) => RenPyPickLine(cmbLabelLinesTL.SelectedIndex);

        private void cmbLabelLinesTLOfRenPySL_DropDown(object sender, EventArgs e) => RenPyFill(cmbLabelLinesTLOfRenPySL, RenPyTranslationsOfLine());

        /// <summary>The translations the project already holds for the chosen line's text.</summary>
        private IEnumerable<string> RenPyTranslationsOfLine()
        {
            // Lines from every file with exactly the same source text are offered, each distinct
            // translation once.
            return renPyLine == null ? new List<string>()
                : renPyProject.Files.SelectMany(f => f.Lines).Where(l => l.Text == renPyLine.Text && l.IsTranslated).Select(l => l.Translation).Distinct();
        }

        private void cmbLabelLinesTLOfRenPySL_DropDownClosed(object sender, EventArgs e)
        {
            if (renPyLine != null && cmbLabelLinesTLOfRenPySL.SelectedIndex >= 0)
            {
                cmbLineTranslationTL.Text = cmbLabelLinesTLOfRenPySL.GetItemText(cmbLabelLinesTLOfRenPySL.SelectedItem);
                RenPyCommitLine();
                lbcDialogueEditor.Invalidate();
            }
        }

        private void cmbLabelLinesSearch_DropDown(object sender, EventArgs e)
        {
            string search = cmbLabelLinesSearch.Text.Trim();
            // Text and translation are joined by a newline, so a match cannot span both. An empty
            // search lists every line of the label.
            RenPyFill(cmbLabelLinesSearch, RenPyLabelLines().Where(l => (l.Text + "\n" + l.Translation).IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        private void cmbLabelLinesSearch_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbLabelLinesSearch.SelectedItem is RenPyLine line)
            {
                RenPySelectLine(line);
            }
        }

        private void RenPyPickLine(int index)
        {
            List<RenPyLine> lines = RenPyLabelLines();
            if (index >= 0 && index < lines.Count)
            {
                RenPySelectLine(lines[index]);
            }
        }

        private void lbcDialogueEditor_MouseDown(object sender, MouseEventArgs e)
        {
            int index = lbcDialogueEditor.IndexFromPoint(e.Location);
            if (index >= 0 && lbcDialogueEditor.Items[index] is RenPyLine line)
            {
                RenPySelectLine(line);
            }
        }

        private void RenPySelectLine(RenPyLine line)
        {
            if (renPyLine != null && renPyLine != line)
            {
                RenPyCommitLine();
                // Auto-save writes the line being left only when its translation differs from the
                // saved one.
                if (chkFileEditGlobalEditorSettingsAutoSave.Checked && renPyLine.Translation != renPyLine.SavedTranslation)
                {
                    // The key is taken before saving, because a save may reload the project and
                    // replace the line objects. The target line is then found again by that key.
                    string key = line?.Key;
                    RenPySave(new[] { renPyLine });
                    line = renPyProject.Files.SelectMany(f => f.Lines).FirstOrDefault(l => l.Key == key) ?? line;
                }
            }

            renPyLine = line;
            if (line != null && lbcDialogueEditor.Items.Contains(line))
            {
                lbcDialogueEditor.SelectedItem = line;
                if (chkFileEditGlobalEditorSettingsAutoPositionY.Checked)
                {
                    // Auto position scrolls the chosen line to the top of the list.
                    lbcDialogueEditor.TopIndex = lbcDialogueEditor.SelectedIndex;
                }
            }

            cmbLineTranslationRenPySL.Text = line?.Text ?? string.Empty;
            cmbLineTranslationTL.Text = line?.Translation ?? string.Empty;
            cmbLabelLinesTLOfRenPySL.Text = line?.Translation ?? string.Empty;
            RenPyFill(cmbLineSpeakerList, renPyProject?.Files.Where(f => !f.IsTranslation).SelectMany(f => f.Lines).Select(l => l.Speaker).Where(s => s != null).Distinct().OrderBy(s => s) ?? Enumerable.Empty<string>());
            cmbLineSpeakerList.Text = line == null ? string.Empty : line.TranslatedSpeaker ?? line.Speaker ?? string.Empty;
            if (line != null && chkFileEditGlobalEditorSettingsAutoPositionX.Checked)
            {
                tbcMain.SelectedTab = tbpLineEditor;
            }
        }

        private void RenPyCommitLine()
        {
            if (renPyLine == null)
            {
                return;
            }

            string translation = cmbLineTranslationTL.Text;
            // An emptied box leaves a never-saved line untranslated (null). For a line with a
            // saved translation, it stores an empty string, so the clearing counts as a change to
            // save.
            renPyLine.Translation = string.IsNullOrEmpty(translation) ? renPyLine.SavedTranslation == null ? null : string.Empty : translation;
            string speaker = cmbLineSpeakerList.Text.Trim();
            // An untouched speaker that equals the source speaker stays null. Anything else is
            // stored, even an empty string.
            renPyLine.TranslatedSpeaker = speaker == (renPyLine.Speaker ?? string.Empty) && renPyLine.TranslatedSpeaker == null ? null : speaker;
        }

        private void RenPySave(IEnumerable<RenPyLine> lines)
        {
            // Only lines whose translation differs from the saved one are written.
            RenPyWrite(lines.Where(l => l.Translation != l.SavedTranslation).ToList());
        }

        private void RenPyWrite(List<RenPyLine> lines)
        {
            if (lines.Count == 0)
            {
                return;
            }

            try
            {
                renPyProject.WriteTranslations(lines, chkFileEditGlobalEditorSettingsCreateTranslationFiles.Checked);
            }
            catch (IOException ex)
            {
                RenPyMessage(ex.Message + " " + (ex as FileNotFoundException)?.FileName, MessageBoxButtons.OK);
                return;
            }

            // "Keep the view" marks the lines saved in memory instead of reloading the project.
            if (cmbFileEditGlobalEditorSettingsAutoReload.SelectedIndex == 1)
            {
                lines.ForEach(l => l.SavedTranslation = l.Translation);
                return;
            }

            RenPyReload();
            RenPyRefreshWorkspace();
            RenPyShowFile();
        }

        private void btnLabelActionsReloadAll_Click(object sender, EventArgs e)
        {
            if (RenPyHasProject())
            {
                RenPyReload();
                RenPyShowProject();
            }
        }

        private void btnLabelActionsSave_Click(object sender, EventArgs e)
        {
            RenPyCommitLine();
            RenPySave(RenPyLabelLines());
        }

        private void btnLabelActionsRevert_Click(object sender, EventArgs e)
        {
            foreach (RenPyLine line in RenPyLabelLines())
            {
                // This reverts translations in memory only. Speakers are left as they are.
                line.Translation = line.SavedTranslation;
            }

            renPyLine = null;
            RenPyShowFile();
        }

        private void btnLabelActionsDelete_Click(object sender, EventArgs e)
        {
            if (renPyLabel == null || RenPyMessage(string.Format(RenPyEditorMessages.DeleteLabel, renPyLabel), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            renPyProject.DeleteTranslations(RenPyLabelLines());
            renPyLine = null;
            RenPyReload();
            RenPyRefreshWorkspace();
            RenPyShowFile();
        }

        #endregion

        #region Lines (line editor)

        private void cmbLineTranslationRenPySL_DropDown(object sender, EventArgs e) => RenPyFill(cmbLineTranslationRenPySL, RenPyLabelLines().Select(l => l.Text));

        private void cmbLineTranslationRenPySL_DropDownClosed(object sender, EventArgs e) => RenPyPickLine(cmbLineTranslationRenPySL.SelectedIndex);

        private void cmbLineTranslationTL_DropDown(object sender, EventArgs e) => RenPyFill(cmbLineTranslationTL, RenPyTranslationsOfLine());

        private void cmbLineTranslationTL_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbLineTranslationTL.SelectedIndex >= 0)
            {
                cmbLineTranslationTL.Text = cmbLineTranslationTL.GetItemText(cmbLineTranslationTL.SelectedItem);
            }

            RenPyCommitLine();
            lbcDialogueEditor.Invalidate();
        }

        private void btnLineSave_Click(object sender, EventArgs e)
        {
            if (renPyLine == null)
            {
                RenPyMessage(RenPyEditorMessages.NoLine, MessageBoxButtons.OK);
                return;
            }

            RenPyCommitLine();
            // The current line is written even when unchanged, unlike the label and file saves.
            RenPyWrite(new List<RenPyLine> { renPyLine });
        }

        private void btnLineAddNew_Click(object sender, EventArgs e)
        {
            RenPyFile source = RenPySourceFile;
            if (source == null || renPyLabel == null || string.IsNullOrWhiteSpace(cmbLineTranslationRenPySL.Text))
            {
                RenPyMessage(RenPyEditorMessages.NoLine, MessageBoxButtons.OK);
                return;
            }

            var text = File.ReadAllLines(source.Path, renPyProject.Encoding).ToList();
            RenPyLine after = renPyLine?.File == source ? renPyLine : source.Lines.LastOrDefault(l => l.Label == renPyLabel);
            // LineNumber is 1-based, so inserting at it puts the new line just after the anchor.
            // Without an anchor, the new line goes below the label line, or at the top when that
            // line is not found (-1 + 1 = 0).
            int index = after?.LineNumber ?? text.FindIndex(t => t.Trim().StartsWith("label " + renPyLabel)) + 1;
            // The indentation is copied from the anchor line, or is four spaces under a bare
            // label.
            string indent = after != null ? new string(text[after.LineNumber - 1].TakeWhile(char.IsWhiteSpace).ToArray()) : "    ";
            string speaker = cmbLineSpeakerList.Text.Trim();
            text.Insert(index, indent + RenPySyntax.Code(speaker, cmbLineTranslationRenPySL.Text));
            File.WriteAllLines(source.Path, text, renPyProject.Encoding);
            // The key is built so the new line can be found by its Key after the reload.
            string key = source.Path + "|" + RenPySyntax.Id(renPyLabel, RenPySyntax.Code(speaker, cmbLineTranslationRenPySL.Text));
            renPyLine = null;
            RenPyReload();
            renPyLine = renPyProject.Files.SelectMany(f => f.Lines).FirstOrDefault(l => l.Key == key);
            RenPyRefreshWorkspace();
            RenPyShowFile();
        }

        private void btnLineDelete_Click(object sender, EventArgs e)
        {
            if (renPyLine == null || RenPyMessage(string.Format(RenPyEditorMessages.DeleteLine, renPyLine.Text), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // Translations go first. The source line is then cut from its file, but only when the
            // line comes from a source file.
            renPyProject.DeleteTranslations(new[] { renPyLine });
            if (!renPyLine.File.IsTranslation)
            {
                var text = File.ReadAllLines(renPyLine.File.Path, renPyProject.Encoding).ToList();
                text.RemoveAt(renPyLine.LineNumber - 1);
                File.WriteAllLines(renPyLine.File.Path, text, renPyProject.Encoding);
            }

            renPyLine = null;
            RenPyReload();
            RenPyRefreshWorkspace();
            RenPyShowFile();
        }

        #endregion

        #region Mass actions

        private void btnMassActionEditAdd_Click(object sender, EventArgs e)
        {
            foreach (RenPyLine line in RenPyPickedLines())
            {
                renPyMassLines.Add(line.Key);
            }

            RenPyShowMassCounts();
        }

        private void btnMassActionEditRemove_Click(object sender, EventArgs e)
        {
            foreach (RenPyLine line in RenPyPickedLines())
            {
                renPyMassLines.Remove(line.Key);
            }

            RenPyShowMassCounts();
        }

        private void btnMassActionFileAdd_Click(object sender, EventArgs e)
        {
            if (RenPySelectedFile != null)
            {
                renPyMassFiles.Add(RenPySelectedFile.Path);
            }

            RenPyShowMassCounts();
        }

        private void btnMassActionFileRemove_Click(object sender, EventArgs e)
        {
            if (RenPySelectedFile != null)
            {
                renPyMassFiles.Remove(RenPySelectedFile.Path);
            }

            RenPyShowMassCounts();
        }

        private void btnMassActionEditNamesToDialogue_Click(object sender, EventArgs e)
        {
            RenPyNamesToDialogue(renPyProject?.Files.SelectMany(f => f.Lines).Where(l => renPyMassLines.Contains(l.Key)));
        }

        private void btnMassActionFileNamesToDialogue_Click(object sender, EventArgs e)
        {
            RenPyNamesToDialogue(renPyProject?.Files.Where(f => renPyMassFiles.Contains(f.Path)).SelectMany(f => f.Lines));
        }

        private IEnumerable<RenPyLine> RenPyPickedLines()
        {
            var lines = lbcDialogueEditor.SelectedItems.OfType<RenPyLine>().ToList();
            // Selected rows are used when there are any. Otherwise the current line is used, if
            // one is selected.
            return lines.Count > 0 || renPyLine == null ? lines : new List<RenPyLine> { renPyLine };
        }

        private void RenPyNamesToDialogue(IEnumerable<RenPyLine> lines)
        {
            // No project means no lines, and nothing happens.
            if (lines == null)
            {
                return;
            }

            Dictionary<string, string> names = renPyProject.Characters();
            var changed = new List<RenPyLine>();
            foreach (RenPyLine line in lines)
            {
                string speaker = line.TranslatedSpeaker ?? line.Speaker;
                if (string.IsNullOrEmpty(speaker))
                {
                    continue;
                }

                // A speaker mapped by Characters gives its name, otherwise the speaker itself,
                // before the translation or the source text. For speaker "e" mapped to "Eileen"
                // and translation "Bonjour", this gives "Eileen: Bonjour".
                line.Translation = (names.TryGetValue(speaker, out string name) ? name : speaker) + ": " + (line.IsTranslated ? line.Translation : line.Text);
                // Setting the speaker to an empty string, not null, makes a second run skip the
                // line.
                line.TranslatedSpeaker = string.Empty;
                changed.Add(line);
            }

            RenPyWrite(changed);
        }

        private void RenPyShowMassCounts()
        {
            lblMassActionCountAdd.Text = string.Format(RenPyEditorMessages.MassCountLines, renPyMassLines.Count);
            lblMassActionCountRemove.Text = string.Format(RenPyEditorMessages.MassCountFiles, renPyMassFiles.Count);
        }

        #endregion
    }
}
