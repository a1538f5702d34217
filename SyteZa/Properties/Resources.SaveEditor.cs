using System.Collections.Generic;

namespace SyteZa.Properties
{
    // Texts of the save editor (frmMainForm.cs and its SaveEditor parts). Partial classes:
    // other areas add their own members in their own files.

    static partial class SharedMessages
    {
        /// <summary>
        /// The classes here are partial and spread over several files. A member name already used
        /// in another file of the same class fails to compile.
        /// </summary>
        internal static string TitleCloseWithChanges => "Close with unsaved changes";

        internal static string TitleFormClose => "Close";
    }

    static partial class SharedStatusMessages
    {
        /// <summary>
        /// Ends with ": " so the caller can append its value directly.
        /// </summary>
        internal static string StatusSaveFileRead => "Save read: ";

        internal static string StatusSaveFileWritten => "Save written: ";
    }

    static partial class frmMainMessages
    {
        internal static string MainFormCloseRequest => "Close the program?";

        internal static string MainFormCloseWithChanges => "The save has changes that are not written. Close anyway?";

        internal static string MainFormErrorPasteCode => "The clipboard does not hold a GPS code.";

        internal static string MainFormLogo => "Open the convoy tools page in the browser?";

        internal static string MainFormSaveFileNotFound => "The chosen save has no game.sii.";

        internal static string MainFormSaveFileEncrypted => "The save is encrypted. Decrypt it first.";

        internal static string MainFormSaveFileNotRead => "Read a save first.";

        internal static string MainFormSaveFileReadable => "The save is already readable text: there is nothing to decrypt.";

        internal static string MainFormProfileNotSelected => "Choose a profile first.";

        internal static string MainFormProfileExists => "A profile of that name is already in the profiles folder.";

        internal static string MainFormProfileNewName => "New profile name";

        /// <summary>
        /// Ends with a space because the text is joined directly with the value that follows it.
        /// </summary>
        internal static string MainFormProfileDeleteConfirm => "Delete this profile and all its saves? ";

        internal static string MainFormProfileUpdated => "Profile updated: ";

        internal static string MainFormRestoreBackupConfirm => "Restoring replaces the profile of the same name. Continue?";
    }

    static partial class MainFormDataProccess
    {
        /// <summary>
        /// This is worded as a question, so it needs yes/no buttons.
        /// </summary>
        internal static string ConvoyToolsSharedGPSErrorLessGPSPoints => "The code has fewer points than your truck has trailers. Put the other trailers on the last point?";

        internal static string ConvoyToolsSharedGPSPastedSuccess => "The GPS code was pasted into the save.";

        /// <summary>
        /// Ends with ": " and is followed by the game the code names.
        /// </summary>
        internal static string ConvoyToolsSharedGPSErrorGameSelected => "The GPS code is for another game: ";

        internal static string ConvoyToolsSharedGPSPasteError => "The text is not a GPS code.";

        internal static string ConvoyToolsSharedGPSPastedError => "The GPS code could not be pasted.";

        internal static string ConvoyToolsSharedGPSCopied => "The GPS code of this save is in the clipboard.";

        internal static string ConvoyToolsPositionSaved => "Position saved.";

        internal static string ConvoyToolsNoPositionSaved => "No position is saved for this profile.";

        internal static string FleetNoVehicleToCopy => "The save has no vehicle of that kind to copy.";

        internal static string FleetNoVehicleToRemove => "There is no vehicle to remove (the one in use stays).";

        /// <summary>
        /// Added, Removed and Cargo units all end with ": " so the caller can append a value.
        /// </summary>
        internal static string FleetVehicleAdded => "Added: ";

        internal static string FleetNoCargo => "The save has no job with cargo in the trailer in use.";

        internal static string FleetCargoWeightSet => "Cargo units: ";

        internal static string FleetVehicleRemoved => "Removed: ";
    }

    static partial class TabsProfileMessages
    {
        internal static string SkillLevelNotAllowed => "No skill points are left, or the skill is at its highest level.";

        /// <summary>
        /// {0} and {1} are filled by string.Format, in this order: the level, then the XP needed
        /// for the next level.
        /// </summary>
        internal static string LevelFormat => "Level {0} (next at {1} XP)";

        /// <summary>Captions of the skills, by their save names.</summary>
        internal static readonly Dictionary<string, string> SkillNames = new Dictionary<string, string>
        {
            { "fragile", "Fragile cargo" }, { "long_dist", "Long distance" }, { "heavy", "High value cargo" },
            { "urgent", "Just-in-time delivery" }, { "mechanical", "Ecodriving" }
        };
    }

    static partial class TabsConvoyTools
    {
        internal static string LocationWarning => "This meeting point is not the usual one. Use it anyway?";
    }

    internal static partial class Resources
    {
        /// <summary>
        /// Ends with ": " so the caller can append the detail of the failure.
        /// </summary>
        internal static string CatchFrmMainInitializeComponents => "The main window could not start: ";

        /// <summary>Property names of Types.Enumerates.PlayerColor.</summary>
        internal static string PlayerColumn_Color => "Color";

        /// <summary>
        /// Like Color, this must equal a property name of Types.Enumerates.PlayerColor. Renaming
        /// that property means changing this text as well.
        /// </summary>
        internal static string PlayerColumn_Value => "Value";
    }
}
