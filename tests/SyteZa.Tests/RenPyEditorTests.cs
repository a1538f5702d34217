using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using ContentSync;
using SyteZa.Properties;
using Xunit;

namespace SyteZa.Tests
{
    /// <summary>
    /// Ren'Py translation editor through frmMainForm's own handlers, on a game folder made here:
    /// game/script.rpy and game/other.rpy, and game/tl/french/script.rpy translating the first line.
    /// </summary>
    [Collection("frmMainForm")]
    public class RenPyEditorTests : IDisposable
    {
        /// <summary>
        /// A fresh folder per test under the temp path, so tests never share files; Dispose removes
        /// it.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "RenPy" + Guid.NewGuid().ToString("N"));
        readonly string game, script, tl;
        /// <summary>
        /// Built before the constructor body runs, so the splash it shows is closed there first of
        /// all.
        /// </summary>
        readonly frmMainForm form = new frmMainForm();
        readonly List<string> messages = new List<string>(), started = new List<string>();

        public RenPyEditorTests()
        {
            game = Path.Combine(root, "Quiet");
            script = Path.Combine(game, "game", "script.rpy");
            tl = Path.Combine(game, "game", "tl", "french", "script.rpy");
            Directory.CreateDirectory(Path.GetDirectoryName(tl));
            // Three dialogue lines under label start: "Hello there.", "It is a quiet day." and
            // "See you."; the define and return lines are not dialogue.
            File.WriteAllText(script, "define e = Character(\"Eileen\")\n\nlabel start:\n    e \"Hello there.\"\n    \"It is a quiet day.\"\n    e \"See you.\"\n    return\n");
            File.WriteAllText(Path.Combine(game, "game", "other.rpy"), "label other:\n    e happy \"Another line.\" with dissolve\n    return\n");
            // Translates only "Hello there.", under the id RenPySyntax.Id builds from the label
            // and the statement, which is how the editor pairs it with its source line.
            File.WriteAllText(tl, "# game/script.rpy:4\ntranslate french " + RenPySyntax.Id("start", "e \"Hello there.\"") + ":\n\n    # e \"Hello there.\"\n    e \"Bonjour.\"\n");
            EndSplash(form);
            // The launcher and sheets settings come back in the assertions: "code" opens files,
            // "renpy.sh" is named when it fails, "sheets/rows" is part of the rows URL.
            Settings.Default.RenPyVSCodePath = "code";
            Settings.Default.RenPyLauncherPath = "renpy.sh";
            Settings.Default.RenPySheetsPath = "sheets/rows";
            // The flags follow this order, so pbFlag3 stands for german.
            Settings.Default.RenPyFlagLanguages = "english,french,german";
            // These hooks replace the folder dialog, the message boxes and process starts: every
            // message is recorded and answered Yes, and every start is recorded as "file
            // arguments".
            form.RenPyAskFolder = () => game;
            form.RenPyMessage = (text, buttons) => { messages.Add(text); return DialogResult.Yes; };
            form.RenPyStart = (file, arguments) => started.Add(file + " " + arguments);
            // Each test starts from a project made on the game folder, editing game/script.rpy.
            Call("mnuFileNew_Click");
            Pick("cmbLabelActionsFile", "game/script.rpy");
        }

        public void Dispose()
        {
            form.Dispose();
            // A file still held open leaves the folder behind rather than failing the test.
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        /// <summary>
        /// The handler is matched by name and by the type of its second parameter, so a handler
        /// taking KeyPressEventArgs is told apart from one taking EventArgs. No args means
        /// EventArgs.Empty, and Single throws unless exactly one method matches.
        /// </summary>
        void Call(string handler, object args = null, object sender = null) =>
            typeof(frmMainForm).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .Single(m => m.Name == handler && m.GetParameters()[1].ParameterType == (args?.GetType() ?? typeof(EventArgs)))
                .Invoke(form, new[] { sender, args ?? EventArgs.Empty });

        /// <summary>
        /// OnClick is protected; invoking it raises Click with no shown window or mouse.
        /// </summary>
        static void Click(Control control) => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });

        // The constructor shows the splash, which only Shown closes: close it here.
        static void EndSplash(frmMainForm f) => ((Form)typeof(frmMainForm).GetField("splashScreen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f))?.Close();

        T Get<T>(string name) => (T)typeof(frmMainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// As a user would: DropDown fills the list, the item is chosen by its shown text,
        /// DropDownClosed applies it. An item not found gives index -1, which clears the selection.
        /// </summary>
        void Pick(string combo, string item)
        {
            Call(combo + "_DropDown");
            var box = Get<ComboBox>(combo);
            box.SelectedIndex = box.Items.Cast<object>().ToList().FindIndex(i => box.GetItemText(i) == item);
            Call(combo + "_DropDownClosed");
        }

        /// <summary>
        /// Folders show with a trailing "/", files by name alone, so "script.rpy" appears once for
        /// the source and once under tl/.
        /// </summary>
        List<string> Workspace => Get<ListBox>("lbcWorkspace").Items.Cast<object>().Select(i => i.ToString()).ToList();

        RenPyLine Line => Get<RenPyLine>("renPyLine");

        /// <summary>
        /// IndexOf takes the first match, which for "script.rpy" is the source file.
        /// </summary>
        void SelectFile(string name) => Get<ListBox>("lbcWorkspace").SelectedIndex = Workspace.IndexOf(name);

        [Fact]
        public void NewSaveAndLoadProject()
        {
            Assert.Equal(game, Get<ComboBox>("cmbProjectGame").Text);
            Assert.Equal("french", Get<ComboBox>("cmbProjectLanguage").Text);
            Assert.Contains(Path.Combine(game, "SyteZa"), Get<Label>("lblProjectOutputFolder").Text);
            // After a new project the progress bar stands at 100.
            Assert.Equal(100, Get<ProgressBar>("pbProjectProgress").Value);
            string file = Path.Combine(root, "quiet.szproj");
            form.RenPyAskSaveFile = filter => file;
            Call("sdrSaveProject_Click");
            using (var fresh = new frmMainForm { RenPyAskOpenFile = filter => file })
            {
                EndSplash(fresh);
                typeof(frmMainForm).GetMethod("ofdLoadProject_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fresh, new object[] { null, EventArgs.Empty });
                Assert.Equal(game, fresh.renPyProject.GameFolder);
                Assert.Equal("french", fresh.renPyProject.Language);
                // Two source files and one translation file.
                Assert.Equal(3, fresh.renPyProject.Files.Count);
            }

            // root holds no game folder, so a new project on it is refused.
            form.RenPyAskFolder = () => root;
            Call("mnuFileNew_Click");
            Assert.Contains("not a Ren'Py game", messages.Last());
        }

        [Fact]
        public void GameAndLanguageAreListedAndSwitched()
        {
            // A german folder with no files: switching to it leaves no translation files.
            Directory.CreateDirectory(Path.Combine(game, "game", "tl", "german"));
            Directory.CreateDirectory(Path.Combine(root, "Other", "game"));
            Pick("cmbProjectLanguage", "german");
            Assert.Equal("german", form.renPyProject.Language);
            Assert.DoesNotContain(form.renPyProject.Files, f => f.IsTranslation);
            form.renPyProject = null;
            Settings.Default.RenPyGamesFolder = root;
            // "Other" has an empty game folder, so its project has no files.
            Pick("cmbProjectGame", Path.Combine(root, "Other"));
            Assert.Equal(Path.Combine(root, "Other"), form.renPyProject.GameFolder);
            Assert.Empty(form.renPyProject.Files);
        }

        [Fact]
        public void WorkspaceListsFiltersSortsAndFolds()
        {
            // Sorted by name by default: the sources under game/, then tl/ with its script.rpy.
            Assert.Equal(new[] { "game/", "other.rpy", "script.rpy", "tl/", "script.rpy" }, Workspace);
            Pick("cmbFileType", "Translation files");
            Assert.Equal(new[] { "tl/", "script.rpy" }, Workspace);
            Pick("cmbFileType", "Source files");
            Pick("cmbFilter", "Untranslated");
            // Both sources still have untranslated lines; sorting by lines puts script.rpy ahead
            // of other.rpy.
            Pick("cmbSort", "Lines");
            Assert.Equal(new[] { "game/", "script.rpy", "other.rpy" }, Workspace);
            Get<ComboBox>("cmbFileSearch").Text = "oth";
            Call("cmbFileSearch_DropDownClosed");
            Assert.Equal(new[] { "game/", "other.rpy" }, Workspace);
            Get<ComboBox>("cmbFileSearch").Text = string.Empty;
            Call("btnCollapseAll_Click");
            Assert.Equal(new[] { "game/" }, Workspace);
            Call("btnExpandAll_Click");
            // The file type and the untranslated filter still apply: game/ and its two sources.
            Assert.Equal(3, Workspace.Count);
        }

        [Fact]
        public void ContextMenusShowInformationOpenAndSwitchFiles()
        {
            SelectFile("other.rpy");
            Call("cmsFile_NFO_Click");
            // other.rpy has three lines, one of them dialogue, with no translation.
            Assert.Contains("Lines: 3", messages.Last());
            Assert.Contains("Translated: 0 of 1", messages.Last());
            Call("cmsFileOpenInVSC_Click");
            // The path is quoted after the editor command.
            Assert.Equal("code \"" + Path.Combine(game, "game", "other.rpy") + "\"", started.Single());
            // Error 2 stands in for a launcher that cannot be found; the message names the
            // launcher setting.
            form.RenPyStart = (file, arguments) => throw new System.ComponentModel.Win32Exception(2);
            Call("cmsFileOpenInRenPy_Click");
            Assert.Contains("renpy.sh could not be started", messages.Last());
            Pick("cmbLabelActionsFile", "game/script.rpy");
            // Switching moves the edit file from the source to its translation in tl/french.
            Call("cmsSwitchFileItem_Click");
            Assert.Equal(tl, Get<RenPyFile>("renPyEditFile").Path);
            Assert.Equal(tl, Get<TextBox>("txbLabelActionsPath").Text);
        }

        [Fact]
        public void LabelLinesShowBesideTranslationsAndSaveInRenPySyntax()
        {
            Pick("cmbLabelsAmountRenPySL", "start");
            var lines = Get<ListBox>("lbcDialogueEditor").Items.Cast<RenPyLine>().ToList();
            // Only the first line of label start has a translation.
            Assert.Equal(new[] { "Bonjour.", null, null }, lines.Select(l => l.Translation));
            Pick("cmbLabelLinesRenPySL", "See you.");
            Get<ComboBox>("cmbLineTranslationTL").Text = "À plus.";
            Call("btnLineSave_Click");
            string id = RenPySyntax.Id("start", "e \"See you.\"");
            // A translation is saved as a block: the id, a comment holding the source statement,
            // then the statement with the new text. "\r" is dropped so line endings do not matter.
            Assert.Contains("translate french " + id + ":\n\n    # e \"See you.\"\n    e \"À plus.\"", File.ReadAllText(tl).Replace("\r", string.Empty));
            Call("btnLabelActionsReloadAll_Click");
            // Reload reads the files back from disk, so this proves the saved text parses to the
            // same id.
            Assert.Equal("À plus.", form.renPyProject.Files.SelectMany(f => f.Lines).First(l => l.Id == id).Translation);

            Pick("cmbLabelLinesSearch", lines[0].ToString());
            Get<ComboBox>("cmbLineTranslationTL").Text = "Salut.";
            // Closing the drop-down applies the text to the current line in memory only.
            Call("cmbLineTranslationTL_DropDownClosed");
            Assert.Equal("Salut.", Line.Translation);
            // Revert reads the disk again, bringing back the translation the memory change
            // replaced.
            Call("btnLabelActionsRevert_Click");
            Assert.Equal("Bonjour.", form.renPyProject.Files[1].Lines[0].Translation);
            Call("cmbLineTranslationTL_DropDown");
            // The drop-down offers just the translation already on file.
            Assert.Equal(new object[] { "Bonjour." }, Get<ComboBox>("cmbLineTranslationTL").Items.Cast<object>());
            Pick("cmbLabelLinesRenPySL", "It is a quiet day.");
            Get<ComboBox>("cmbLineTranslationTL").Text = "Calme.";
            Call("btnLabelActionsSave_Click");
            Assert.Contains("\"Calme.\"", File.ReadAllText(tl));
            Call("btnLabelActionsDelete_Click");
            // Delete leaves no translate block in the file.
            Assert.DoesNotContain("translate", File.ReadAllText(tl));
        }

        [Fact]
        public void SourceLinesAreHashedAsRenPyRebuildsThemAndReadPastAComment()
        {
            var file = new RenPyFile();
            RenPySyntax.ReadSource(file, new[] { "label start:", "    e  happy   \"Spaced.\"", "    e @sad \"Sad.\" with  dissolve", "    e \"Commented.\" # a note" });
            // Each id is the label, an underscore and eight hex digits. Spacing differences, the
            // "@" attribute and a trailing comment must all hash as Ren'Py rebuilds the statement,
            // or translations would stop matching.
            Assert.Equal(new[] { "start_c68a8ea2", "start_1fe5469b", "start_85d5f59c" }, file.Lines.Select(l => l.Id));
            // Attributes are kept normalised: runs of spaces collapse, and "@sad" becomes " @
            // sad".
            Assert.Equal(new[] { " happy", " @ sad", string.Empty }, file.Lines.Select(l => l.Attributes));
        }

        [Fact]
        public void LinesAreAddedAndDeleted()
        {
            Pick("cmbLabelLinesRenPySL", "Hello there.");
            Get<ComboBox>("cmbLineTranslationRenPySL").Text = "Nice weather.";
            Call("btnLineAddNew_Click");
            // The new line goes right after the selected one, with the same speaker.
            Assert.Contains("    e \"Hello there.\"\n    e \"Nice weather.\"\n", File.ReadAllText(script));
            Assert.Equal("Nice weather.", Line.Text);
            Call("btnLineDelete_Click");
            Assert.DoesNotContain("Nice weather.", File.ReadAllText(script));
            Pick("cmbLabelLinesRenPySL", "Hello there.");
            Call("btnLineDelete_Click");
            Assert.DoesNotContain("Hello there.", File.ReadAllText(script));
            // Deleting a source line also deletes its translation block.
            Assert.DoesNotContain("Bonjour", File.ReadAllText(tl));
        }

        [Fact]
        public void MassActionsTurnNamesIntoDialogueOverTheChosenSet()
        {
            Pick("cmbLabelLinesRenPySL", "See you.");
            // Only the selected line enters the set, so "Bonjour." stays with its speaker.
            Call("btnMassActionEditAdd_Click");
            Assert.Equal("Lines: 1", Get<Label>("lblMassActionCountAdd").Text);
            Call("btnMassActionEditNamesToDialogue_Click");
            string text = File.ReadAllText(tl);
            // Names to dialogue drops the speaker and writes the character's name into the text.
            Assert.Contains("    \"Eileen: See you.\"", text);
            Assert.Contains("    e \"Bonjour.\"", text);
            Call("btnMassActionEditRemove_Click");
            Assert.Equal("Lines: 0", Get<Label>("lblMassActionCountAdd").Text);

            SelectFile("other.rpy");
            Call("btnMassActionFileAdd_Click");
            Assert.Equal("Files: 1", Get<Label>("lblMassActionCountRemove").Text);
            Call("btnMassActionFileNamesToDialogue_Click");
            // The file set creates the missing translation file and keeps the "with" clause.
            Assert.Contains("\"Eileen: Another line.\" with dissolve", File.ReadAllText(Path.Combine(game, "game", "tl", "french", "other.rpy")));
            Assert.Contains("e \"Bonjour.\"", File.ReadAllText(tl));
        }

        [Fact]
        public void FileTrayDetectsSavesReloadsAndDeletes()
        {
            // UTF8Encoding(true) writes a byte order mark, which detection must report.
            File.WriteAllText(Path.Combine(game, "game", "other.rpy"), "label other:\n    e \"Encore.\"\n", new System.Text.UTF8Encoding(true));
            SelectFile("other.rpy");
            Call("btnFileEditReload_Click");
            Assert.Equal("Encore.", form.renPyProject.Files.First(f => f.RelativePath == "other.rpy").Lines[0].Text);
            SelectFile("other.rpy");
            Call("btnFileEditDetectLanguageEncoding_Click");
            Assert.Equal("UTF-8 with BOM", Get<ComboBox>("cmbFileEditEncoding").Text);
            Assert.Contains("english", Get<Label>("lblFileEditLanguage").Text);
            Assert.StartsWith("en - ", Get<ComboBox>("cmbFileEditLanguageCodes").Text);
            form.renPyProject.Files.First(f => f.RelativePath == "other.rpy").Lines[0].Translation = "Encore une fois.";
            // With creating translation files off, saving cannot write tl/french/other.rpy and
            // says so.
            Get<CheckBox>("chkFileEditGlobalEditorSettingsCreateTranslationFiles").Checked = false;
            Call("btnFileSaveAll_Click");
            Assert.Contains("creating translation files is off", messages.Last());
            Get<CheckBox>("chkFileEditGlobalEditorSettingsCreateTranslationFiles").Checked = true;
            Call("btnFileSaveSingle_Click");
            Assert.Contains("\"Encore une fois.\"", File.ReadAllText(Path.Combine(game, "game", "tl", "french", "other.rpy")));
            SelectFile("other.rpy");
            Call("btnFileEditDelete_Click");
            Assert.False(File.Exists(Path.Combine(game, "game", "other.rpy")));
        }

        [Fact]
        public void ExportsWriteRenPyXlsxTextAndSheets()
        {
            string output = Path.Combine(game, "SyteZa");
            Call("xliRPYAllDialogue_Click");
            // The export writes a copy of the game under the output folder, read back here as its
            // own project.
            var project = new RenPyProject { GameFolder = output, Language = "french" };
            project.Reload();
            // All four dialogue lines are exported; those with no translation carry their source
            // text.
            Assert.Equal(new[] { "Another line.", "Bonjour.", "It is a quiet day.", "See you." }, project.TranslationLines.Select(l => l.Translation).OrderBy(t => t));
            Assert.Contains("    e happy \"Another line.\" with dissolve", File.ReadAllLines(Path.Combine(output, "game", "tl", "french", "other.rpy")));
            // The exported lines keep the same ids as the editor's.
            Assert.Equal(form.renPyProject.Files[1].Lines.Select(l => l.Id), project.Files.First(f => f.RelativePath == "script.rpy").Lines.Select(l => l.Id));
            Directory.Delete(Path.Combine(output, "game", "tl"), true);
            Call("xliRPYOnlyUntranslatedDialogue_Click");
            project.Reload();
            // With tl removed first, only the three untranslated lines are exported.
            Assert.Equal(3, project.TranslationLines.Count());
            SelectFile("other.rpy");
            Call("xliRPYDialogueInSelectedFile_Click");

            Call("xliXLSExcelFile_Click");
            string copy = Path.Combine(root, "xlsx");
            Directory.CreateDirectory(copy);
            // The workbook is copied alone into its own folder as SyteZa.xlsx for GetTable to
            // read.
            File.Copy(Path.Combine(output, "Quiet_french.xlsx"), Path.Combine(copy, "SyteZa.xlsx"));
            var table = ExcelWorkbook.GetTable(copy, "Translation", false);
            // A row holds file, label, speaker, source text and translation.
            Assert.Equal(new object[] { "game/script.rpy", "start", "e", "Hello there.", "Bonjour." }, table.Rows.Cast<System.Data.DataRow>().First(r => (string)r[3] == "Hello there.").ItemArray);

            Call("mnuFileExportFirst_Click");
            Call("mnuFileExportSecond_Click");
            // Each text export line is label, speaker and text, separated by tabs.
            Assert.Contains("start\te\tHello there.", File.ReadAllLines(Path.Combine(output, "english.txt")));
            Assert.Contains("start\te\tBonjour.", File.ReadAllLines(Path.Combine(output, "french.txt")));

            // The sheets export posts to the local web service, so it must be running.
            WebServicesHost.Start();
            Call("xliXLSGoogleSheets_Click");
            Assert.Equal("4 rows sent to the sheets service.", messages.Last());
            using (var client = new WebClient())
            {
                // The rows are stored under the sheets path plus game name and language.
                Assert.Contains("\"Bonjour.\"", client.DownloadString(Settings.Default.WebServicesUrl + "sheets/rows/Quiet_french"));
            }
        }

        [Fact]
        public void HelpSidePanelAndOverviewOpenTheirTargets()
        {
            Call("mnutRenPyEnvironment_Click");
            Call("mnuHelpOther_Click");
            Call("mnuEditorHelp_Click");
            Call("btnSidePanel2_Click");
            // A start with no arguments still records "file " with a trailing space, hence Trim.
            Assert.Equal(new[] { Settings.Default.RenPyEnvironmentHelpUrl, Settings.Default.RenPyOtherHelpUrl, Settings.Default.RenPyEditorHelpUrl, Path.Combine(game, "SyteZa") }, started.Select(s => s.Trim()));
            Get<ComboBox>("cmbProjectOverview3").SelectedItem = "other";
            Call("btnProjectOverviewAction3_Click");
            Assert.Equal("other", Get<string>("renPyLabel"));
            Click(Get<CustomButton>("btnProjectOverviewToggle"));
            Assert.True(Get<CustomButton>("btnProjectOverviewToggle").Checked);
        }

        [Fact]
        public void ThemeFlagsAndLanguageCodes()
        {
            Get<RadioButton>("btnDarkMode").Checked = true;
            // Dark mode sets this back colour; the switch must bring back SystemColors.Control.
            Assert.Equal(Color.FromArgb(45, 45, 48), form.BackColor);
            Click(Get<CustomButton>("btnThemeSwitch"));
            Assert.True(Get<RadioButton>("btnLightMode").Checked);
            Assert.Equal(SystemColors.Control, form.BackColor);

            Click(Get<PictureBox>("pbFlag3"));
            Assert.Equal("german", form.renPyProject.Language);

            Get<TextBox>("txbLanguageCodesLanguage").Text = "French";
            // Enter arrives as '\r' through the KeyPress handler.
            Call("txbLanguageCodesLanguage_KeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal("fr", Get<TextBox>("txbLanguageCodesShortCode").Text);
            Assert.NotNull(Get<PictureBox>("pbLanguageCodesFlag").Image);
        }
    }
}
