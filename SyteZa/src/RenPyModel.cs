using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace SyteZa
{
    /// <summary>
    /// The Ren'Py editor's project: a game folder (the one holding game/), the source language of its script, the
    /// target language (game/tl/&lt;Language&gt;/) and an output folder, plus the script files read from them.
    /// </summary>
    internal class RenPyProject
    {
        /// <summary>
        /// The folder that holds game/, not game/ itself. GameDir appends "game".
        /// </summary>
        public string GameFolder { get; set; }

        /// <summary>
        /// Also the folder name ExportRpy falls back to when Language is null.
        /// </summary>
        public string SourceLanguage { get; set; } = "english";

        /// <summary>
        /// Null when tl/ has no language folder. TranslationDir is then tl/ itself, and Reload
        /// reads no translations.
        /// </summary>
        public string Language { get; set; }

        public string OutputFolder { get; set; }

        public string ImagePath { get; set; }

        [JsonIgnore]
        public string ProjectFile { get; set; }

        /// <summary>
        /// Not saved. A loaded project reads and writes UTF-8 without a byte order mark.
        /// </summary>
        [JsonIgnore]
        public Encoding Encoding { get; set; } = new UTF8Encoding(false);

        /// <summary>
        /// Not saved, so it is empty after Load until Reload fills it.
        /// </summary>
        [JsonIgnore]
        public List<RenPyFile> Files { get; } = new List<RenPyFile>();

        [JsonIgnore]
        public string GameDir => Path.Combine(GameFolder, "game");

        [JsonIgnore]
        public string TranslationDir => Path.Combine(GameDir, "tl", Language ?? string.Empty);

        public static bool IsGameFolder(string folder) => !string.IsNullOrEmpty(folder) && Directory.Exists(Path.Combine(folder, "game"));

        public List<string> FindLanguages()
        {
            string tl = Path.Combine(GameDir, "tl");
            // Skips the "None" folder and sorts by name, so Create picks the first language
            // alphabetically.
            return Directory.Exists(tl)
                ? Directory.GetDirectories(tl).Select(Path.GetFileName).Where(n => n != "None").OrderBy(n => n).ToList()
                : new List<string>();
        }

        public static RenPyProject Create(string gameFolder)
        {
            // The output folder defaults to a SyteZa folder inside the game folder.
            var project = new RenPyProject { GameFolder = gameFolder, OutputFolder = Path.Combine(gameFolder, "SyteZa") };
            project.Language = project.FindLanguages().FirstOrDefault();
            return project;
        }

        public void Save(string path)
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(this, Formatting.Indented));
            // Set only after the write succeeds, so a failed save keeps the earlier path.
            ProjectFile = path;
        }

        public static RenPyProject Load(string path)
        {
            var project = JsonConvert.DeserializeObject<RenPyProject>(File.ReadAllText(path));
            project.ProjectFile = path;
            return project;
        }

        public void Reload(Action<int> progress = null)
        {
            Files.Clear();
            // The trailing separator keeps a sibling folder such as game/tlx from being skipped.
            string tlRoot = Path.Combine(GameDir, "tl") + Path.DirectorySeparatorChar;
            // Sources are every .rpy under game/ except all of tl/, other languages included.
            var sources = Directory.GetFiles(GameDir, "*.rpy", SearchOption.AllDirectories).Where(f => !f.StartsWith(tlRoot)).OrderBy(f => f).ToList();
            var translations = !string.IsNullOrEmpty(Language) && Directory.Exists(TranslationDir)
                ? Directory.GetFiles(TranslationDir, "*.rpy", SearchOption.AllDirectories).OrderBy(f => f).ToList()
                : new List<string>();
            // Percent after each file, by integer division: 3 sources and 1 translation report 25,
            // 50, 75, 100. With no files the loops never run, so there is no division by zero.
            int total = sources.Count + translations.Count, done = 0;
            foreach (string file in sources)
            {
                Files.Add(RenPyFile.Read(this, file, false));
                progress?.Invoke(++done * 100 / total);
            }

            foreach (string file in translations)
            {
                Files.Add(RenPyFile.Read(this, file, true));
                progress?.Invoke(++done * 100 / total);
            }

            // Runs once after both loops, because linking needs sources and translations read.
            Link();
        }

        public void ReloadFile(RenPyFile file)
        {
            // The file must already be in Files. An index of -1 throws.
            int index = Files.FindIndex(f => f.Path == file.Path);
            Files[index] = RenPyFile.Read(this, file.Path, file.IsTranslation);
            // Relinks every source line, because a reread translation file can affect any of them.
            Link();
        }

        void Link()
        {
            // When two translation lines share an id, the first one in file order wins.
            var byId = TranslationLines.Where(l => l.Id != null).GroupBy(l => l.Id).ToDictionary(g => g.Key, g => g.First());
            foreach (RenPyLine line in Files.Where(f => !f.IsTranslation).SelectMany(f => f.Lines))
            {
                // Cleared first, so a source line whose block is gone shows as untranslated.
                line.Translation = line.SavedTranslation = null;
                line.TranslatedSpeaker = null;
                if (byId.TryGetValue(line.Id, out RenPyLine tl))
                {
                    line.Translation = line.SavedTranslation = tl.Translation;
                    line.TranslatedSpeaker = tl.TranslatedSpeaker;
                }
            }
        }

        [JsonIgnore]
        public IEnumerable<RenPyLine> TranslationLines => Files.Where(f => f.IsTranslation).SelectMany(f => f.Lines);

        /// <summary>
        /// Pairs game/x.rpy with tl/&lt;language&gt;/x.rpy by relative path, ignoring case.
        /// </summary>
        public RenPyFile Counterpart(RenPyFile file) =>
            file == null ? null : Files.FirstOrDefault(f => f.IsTranslation != file.IsTranslation && string.Equals(f.RelativePath, file.RelativePath, StringComparison.OrdinalIgnoreCase));

        public string TranslationPathFor(RenPyLine line)
        {
            if (line.File.IsTranslation)
            {
                return line.File.Path;
            }

            // An existing block wins wherever it is. Otherwise a new block goes to the file that
            // mirrors the source path under TranslationDir.
            RenPyLine tl = TranslationLines.FirstOrDefault(l => l.Id == line.Id);
            return tl != null ? tl.File.Path : Path.Combine(TranslationDir, line.File.RelativePath);
        }

        public Dictionary<string, string> Characters()
        {
            var names = new Dictionary<string, string>();
            foreach (RenPyFile file in Files.Where(f => !f.IsTranslation))
            {
                // Reads the files again from disk rather than using Lines. A name defined twice
                // keeps the later definition, in path order.
                foreach (Match m in RenPySyntax.Character.Matches(File.ReadAllText(file.Path, Encoding)))
                {
                    names[m.Groups[1].Value] = m.Groups[2].Value;
                }
            }

            return names;
        }

        public void WriteTranslations(IEnumerable<RenPyLine> lines, bool createFiles)
        {
            foreach (var group in lines.GroupBy(TranslationPathFor))
            {
                // Checked per file, so files of earlier groups are already written when this
                // throws.
                if (!File.Exists(group.Key) && !createFiles)
                {
                    throw new FileNotFoundException("The translation file does not exist and creating translation files is off.", group.Key);
                }

                var text = File.Exists(group.Key) ? File.ReadAllLines(group.Key, Encoding).ToList() : new List<string>();
                foreach (RenPyLine line in group)
                {
                    // SetBlock edits the list in place, so all lines of one file cost one read and
                    // one write.
                    RenPySyntax.SetBlock(text, Language, line);
                }

                Directory.CreateDirectory(Path.GetDirectoryName(group.Key));
                File.WriteAllLines(group.Key, text, Encoding);
            }
        }

        public void DeleteTranslations(IEnumerable<RenPyLine> lines)
        {
            // Missing files are skipped and nothing is created.
            foreach (var group in lines.GroupBy(TranslationPathFor).Where(g => File.Exists(g.Key)))
            {
                var text = File.ReadAllLines(group.Key, Encoding).ToList();
                foreach (RenPyLine line in group)
                {
                    RenPySyntax.RemoveBlock(text, Language, line);
                }

                File.WriteAllLines(group.Key, text, Encoding);
            }
        }

        public List<string> ExportRpy(string folder, IEnumerable<RenPyLine> lines)
        {
            var written = new List<string>();
            foreach (var group in lines.GroupBy(l => l.File.RelativePath))
            {
                string path = Path.Combine(folder, "game", "tl", Language ?? SourceLanguage, group.Key);
                // Starts empty, so an exported file holds only the given lines, never existing
                // translations.
                var text = new List<string>();
                foreach (RenPyLine line in group)
                {
                    // copy is true, so untranslated lines are written with their source text.
                    RenPySyntax.SetBlock(text, Language ?? SourceLanguage, line, true);
                }

                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllLines(path, text, Encoding);
                written.Add(path);
            }

            return written;
        }
    }

    /// <summary>A script file: a source file of game/ (dialogue of its labels) or a file of game/tl/&lt;language&gt;/ (translate blocks).</summary>
    internal class RenPyFile
    {
        public string Path { get; set; }

        public bool IsTranslation { get; set; }

        public string RelativePath { get; set; }

        public int LineCount { get; set; }

        public List<RenPyLine> Lines { get; } = new List<RenPyLine>();

        /// <summary>
        /// Distinct keeps the order in which labels first appear.
        /// </summary>
        public List<string> Labels => Lines.Select(l => l.Label).Distinct().ToList();

        public int Translated => Lines.Count(l => l.IsTranslated);

        public override string ToString() => (IsTranslation ? "tl/" : "game/") + RelativePath.Replace('\\', '/');

        public static RenPyFile Read(RenPyProject project, string path, bool translation)
        {
            string root = translation ? project.TranslationDir : project.GameDir;
            // path must lie under the root, since its prefix is cut by length: root/a/b.rpy gives
            // a/b.rpy.
            var file = new RenPyFile { Path = path, IsTranslation = translation, RelativePath = path.Substring(root.Length).TrimStart('/', '\\') };
            string[] text = File.ReadAllLines(path, project.Encoding);
            file.LineCount = text.Length;
            if (translation)
            {
                RenPySyntax.ReadTranslation(file, text);
            }
            else
            {
                RenPySyntax.ReadSource(file, text);
            }

            return file;
        }
    }

    /// <summary>One dialogue line (or old/new string) with its translation.</summary>
    internal class RenPyLine
    {
        public RenPyFile File { get; set; }

        public string Label { get; set; }

        public int LineNumber { get; set; }

        public string Id { get; set; }

        public string Speaker { get; set; }

        public string Attributes { get; set; }

        public string With { get; set; }

        public string Text { get; set; }

        public string TranslatedSpeaker { get; set; }

        public string Translation { get; set; }

        public string SavedTranslation { get; set; }

        /// <summary>
        /// A translation identical to the source text counts as untranslated.
        /// </summary>
        public bool IsTranslated => !string.IsNullOrEmpty(Translation) && Translation != Text;

        /// <summary>
        /// Old/new strings have no Id, so their text serves as the key.
        /// </summary>
        public string Key => File.Path + "|" + (Id ?? Text);

        public override string ToString() => (Speaker != null ? Speaker + ": " : string.Empty) + Text + "  →  " + (IsTranslated ? Translation : "…");
    }

    /// <summary>Ren'Py's script syntax: labels, say statements, translate blocks and old/new strings.</summary>
    internal static class RenPySyntax
    {
        /// <summary>
        /// A double-quoted string that may contain backslash escapes. The group captures the text
        /// still escaped.
        /// </summary>
        const string Quoted = "\"((?:[^\"\\\\]|\\\\.)*)\"";

        static readonly Regex Label = new Regex(@"^\s*label\s+([A-Za-z_][\w.]*)\s*(\([^)]*\))?\s*:");

        // A say statement: speaker, image attributes, what is said, a with clause (and its expression) and a comment.
        const string Statement = @"(?:([A-Za-z_]\w*)((?:\s+[-@\w]+)*)\s+)?" + Quoted + @"(\s+with\s+(\S.*?))?\s*(?:#.*)?$";

        /// <summary>
        /// Groups: 1 indent, 2 speaker, 3 attributes, 4 text, 5 with clause, 6 its expression. An
        /// indent is required, so lines at column 0 are never dialogue.
        /// </summary>
        static readonly Regex Say = new Regex(@"^(\s+)" + Statement);

        /// <summary>
        /// Same groups as Say, but for the commented source statement inside a translate block.
        /// </summary>
        static readonly Regex Comment = new Regex(@"^(\s+)#\s*" + Statement);

        /// <summary>
        /// Group 1 is the language and group 2 is the block id or "strings". The header must start
        /// at column 0.
        /// </summary>
        static readonly Regex Translate = new Regex(@"^translate\s+(\w+)\s+(\w+)\s*:");

        static readonly Regex OldNew = new Regex(@"^\s+(old|new)\s+" + Quoted + @"\s*$");

        /// <summary>
        /// Also accepts a name wrapped in _( ).
        /// </summary>
        public static readonly Regex Character = new Regex(@"define\s+(\w+)\s*=\s*Character\(\s*(?:_\()?" + Quoted);

        /// <summary>
        /// A statement whose first word is one of these is not dialogue, e.g. voice "a.ogg".
        /// </summary>
        static readonly HashSet<string> Keywords = new HashSet<string> { "voice", "play", "queue", "show", "scene", "hide", "image", "define", "default", "jump", "call", "with", "at", "style" };

        /// <summary>
        /// Only escaped quotes and backslashes are handled. Other escapes stay as written.
        /// </summary>
        static string Unescape(string s) => s.Replace("\\\"", "\"").Replace("\\\\", "\\");

        /// <summary>
        /// Backslashes are escaped first, so the ones added before quotes are not doubled.
        /// </summary>
        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\"", "\\\"");

        public static string Code(string speaker, string text) => (string.IsNullOrEmpty(speaker) ? string.Empty : speaker + " ") + "\"" + Escape(text ?? string.Empty) + "\"";

        /// <summary>
        /// Attributes follow the speaker only when there is one. The with clause always ends the
        /// statement.
        /// </summary>
        static string Code(RenPyLine line, string speaker, string text) => Code(string.IsNullOrEmpty(speaker) ? speaker : speaker + line.Attributes, text) + line.With;

        public static string Id(string label, string code)
        {
            using (var md5 = MD5.Create())
            {
                // Hashes the statement plus CRLF. Four bytes give the 8 hex digits that LabelOf
                // strips. Label "a.b" gives "a_b_" followed by those digits.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(code + "\r\n"));
                return label.Replace('.', '_') + "_" + string.Concat(hash.Take(4).Select(b => b.ToString("x2")));
            }
        }

        public static void ReadSource(RenPyFile file, string[] text)
        {
            string label = null;
            var ids = new HashSet<string>();
            for (int i = 0; i < text.Length; i++)
            {
                Match m = Label.Match(text[i]);
                if (m.Success)
                {
                    label = m.Groups[1].Value;
                    continue;
                }

                m = Say.Match(text[i]);
                // Dialogue before the first label is skipped, and so is any statement led by a
                // keyword.
                if (label == null || !m.Success || Keywords.Contains(m.Groups[2].Value))
                {
                    continue;
                }

                // Ren'Py hashes the statement as it rebuilds it: its parts, "@" among them, separated by one space.
                string speaker = m.Groups[2].Success ? m.Groups[2].Value : null;
                // Example: e happy@ left "Hi" gives " happy @ left".
                string attributes = string.Concat(m.Groups[3].Value.Replace("@", " @ ").Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(a => " " + a));
                string with = m.Groups[6].Success ? " with " + m.Groups[6].Value : string.Empty;
                // Hashed from the still-escaped text, as it stands in the file.
                string id = Id(label, (speaker == null ? string.Empty : speaker + attributes + " ") + "\"" + m.Groups[4].Value + "\"" + with), unique = id;
                // A repeated statement within one file gets _1, _2 and so on. Ids are not made
                // unique across files.
                for (int n = 1; !ids.Add(unique); n++)
                {
                    unique = id + "_" + n;
                }

                file.Lines.Add(new RenPyLine { File = file, Label = label, LineNumber = i + 1, Id = unique, Speaker = speaker, Attributes = attributes, Text = Unescape(m.Groups[4].Value), With = with });
            }
        }

        public static void ReadTranslation(RenPyFile file, string[] text)
        {
            RenPyLine block = null;
            bool strings = false;
            for (int i = 0; i < text.Length; i++)
            {
                Match m = Translate.Match(text[i]);
                if (m.Success)
                {
                    // "strings" blocks hold old/new pairs. Any other block is one dialogue line
                    // keyed by its id. Blocks of every language in the file are read.
                    strings = m.Groups[2].Value == "strings";
                    block = strings ? null : new RenPyLine { File = file, Id = m.Groups[2].Value, Label = LabelOf(m.Groups[2].Value), LineNumber = i + 1 };
                    if (block != null)
                    {
                        file.Lines.Add(block);
                    }

                    continue;
                }

                if (strings)
                {
                    m = OldNew.Match(text[i]);
                    // A "new" pairs with the latest "old". A "new" before any "old" is ignored.
                    if (m.Success && m.Groups[1].Value == "old")
                    {
                        block = new RenPyLine { File = file, Label = "strings", LineNumber = i + 1, Text = Unescape(m.Groups[2].Value) };
                        file.Lines.Add(block);
                    }
                    else if (m.Success && block != null)
                    {
                        block.Translation = block.SavedTranslation = Unescape(m.Groups[2].Value);
                    }

                    continue;
                }

                if (block == null)
                {
                    continue;
                }

                m = Comment.Match(text[i]);
                if (m.Success)
                {
                    block.Speaker = m.Groups[2].Success ? m.Groups[2].Value : null;
                    block.Attributes = m.Groups[3].Value;
                    block.Text = Unescape(m.Groups[4].Value);
                    block.With = m.Groups[5].Value;
                    continue;
                }

                m = Say.Match(text[i]);
                if (m.Success)
                {
                    // Empty rather than null when the translation has no speaker, so SetBlock does
                    // not fall back to the source speaker.
                    block.TranslatedSpeaker = m.Groups[2].Success ? m.Groups[2].Value : string.Empty;
                    block.Translation = block.SavedTranslation = Unescape(m.Groups[4].Value);
                }
            }
        }

        /// <summary>
        /// Example: start_0123abcd_2 gives start.
        /// </summary>
        public static string LabelOf(string id) => Regex.Replace(id, @"_[0-9a-f]{8}(_\d+)?$", string.Empty);

        static (int start, int end) Find(List<string> text, string language, RenPyLine line)
        {
            if (line.Id == null)
            {
                int old = text.FindIndex(t => OldNew.Match(t) is Match m && m.Success && m.Groups[1].Value == "old" && Unescape(m.Groups[2].Value) == line.Text);
                // A strings entry spans its old line and the line right after it, which is taken
                // as the new one.
                return (old, old < 0 ? -1 : old + 2);
            }

            int start = text.FindIndex(t => Translate.Match(t) is Match m && m.Success && m.Groups[1].Value == language && m.Groups[2].Value == line.Id);
            if (start < 0)
            {
                return (-1, -1);
            }

            int end = start + 1;
            // The block runs over blank and indented lines up to the next line at column 0.
            while (end < text.Count && (text[end].Length == 0 || char.IsWhiteSpace(text[end][0])))
            {
                end++;
            }

            return (start, end);
        }

        public static void SetBlock(List<string> text, string language, RenPyLine line, bool copy = false)
        {
            // A null translation writes an empty one, or the source text when copying.
            string translation = line.Translation ?? (copy ? line.Text : string.Empty);
            string speaker = line.TranslatedSpeaker ?? line.Speaker;
            (int start, int end) = Find(text, language, line);
            if (line.Id == null)
            {
                if (start >= 0)
                {
                    text[start + 1] = Regex.Replace(text[start + 1], "new .*$", "new " + Code(null, translation));
                }
                else
                {
                    // Each string added here gets its own translate strings header.
                    text.AddRange(new[] { string.Empty, "translate " + language + " strings:", string.Empty, "    old " + Code(null, line.Text), "    new " + Code(null, translation) });
                }

                return;
            }

            if (start >= 0)
            {
                // The first line that is neither blank nor a comment is taken as the translation
                // and replaced.
                for (int i = start + 1; i < end; i++)
                {
                    if (text[i].Trim().Length > 0 && !text[i].TrimStart().StartsWith("#"))
                    {
                        text[i] = "    " + Code(line, speaker, translation);
                        return;
                    }
                }

                // A block without such a line gets the translation added at its end.
                text.Insert(end, "    " + Code(line, speaker, translation));
                return;
            }

            // A new block gets a source location comment, the header, the commented source and the
            // translation.
            text.AddRange(new[]
            {
                "# game/" + line.File.RelativePath.Replace('\\', '/') + ":" + line.LineNumber,
                "translate " + language + " " + line.Id + ":",
                string.Empty,
                "    # " + Code(line, line.Speaker, line.Text),
                "    " + Code(line, speaker, translation),
                string.Empty,
            });
        }

        public static void RemoveBlock(List<string> text, string language, RenPyLine line)
        {
            (int start, int end) = Find(text, language, line);
            if (start < 0)
            {
                return;
            }

            // A dialogue block's source location comment above it is removed with it.
            if (line.Id != null && start > 0 && text[start - 1].StartsWith("# "))
            {
                start--;
            }

            // For strings this removes only the old and new lines and leaves the header in place.
            text.RemoveRange(start, end - start);
        }
    }
}
