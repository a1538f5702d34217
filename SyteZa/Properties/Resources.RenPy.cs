using System.Drawing;

namespace SyteZa.Properties
{
    /// <summary>
    /// Images the Ren'Py editor's Designer shows; the original art is missing, so they are blank placeholders.
    /// </summary>
    internal static partial class Resources
    {
        /// <summary>
        /// Each read builds a new 1x1 Bitmap that the caller owns and should dispose. Two reads
        /// never return the same object.
        /// </summary>
        internal static Bitmap globe_with_meridians => new Bitmap(1, 1);

        internal static Bitmap information_icon => new Bitmap(1, 1);

        internal static Bitmap _2020_PNG_Logo_Master_Relleno_Blanco => new Bitmap(1, 1);
    }

    /// <summary>Messages of the Ren'Py translation editor.</summary>
    static partial class RenPyEditorMessages
    {
        internal static string Title => "Ren'Py translation editor";

        internal static string NotAGameFolder => "The folder holds no game folder, so it is not a Ren'Py game: {0}";

        internal static string NoProject => "Create or load a project first.";

        internal static string NoFile => "Select a file first.";

        internal static string NoLine => "Select a line first.";

        internal static string ProjectFilter => "SyteZa Ren'Py project (*.szproj)|*.szproj";

        /// <summary>
        /// Text before | is the label and the patterns after it are what the dialog matches. .jpeg
        /// files pass although the label names only .jpg.
        /// </summary>
        internal static string ImageFilter => "Images (*.png;*.jpg;*.bmp)|*.png;*.jpg;*.jpeg;*.bmp";

        internal static string StartFailed => "{0} could not be started ({1}). Set its path in the settings.";

        /// <summary>
        /// Arguments in order: path, size, lines, labels, translated, total, and the translated
        /// share as a fraction. P0 multiplies by 100 and rounds to a whole percent, so 0.456 shows
        /// as 46.
        /// </summary>
        internal static string FileInformation => "Path: {0}\nSize: {1} bytes\nLines: {2}\nLabels: {3}\nTranslated: {4} of {5} ({6:P0})";

        internal static string DeleteFile => "Delete the file {0}?";

        internal static string DeleteLabel => "Delete the translations of the label {0}?";

        internal static string DeleteLine => "Delete the line \"{0}\" from the script and its translation?";

        internal static string Exported => "Exported to {0}";

        internal static string SheetsSent => "{0} rows sent to the sheets service.";

        internal static string Detected => "Encoding: {0}, language: {1}";

        internal static string LanguageNotFound => "No language is named {0}.";

        internal static string OutputFolder => "Language (output folder: {0})";

        /// <summary>
        /// Expects a value already in percent; unlike {6:P0}, nothing is multiplied.
        /// </summary>
        internal static string Progress => "{0} %";

        internal static string MassCountLines => "Lines: {0}";

        internal static string MassCountFiles => "Files: {0}";
    }
}
