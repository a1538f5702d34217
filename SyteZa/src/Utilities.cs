using SyteZa.Properties;

namespace Utilities
{
    // Hidden-string holders Utilities.* read by frmMapDataMigration. A name returns its own member
    // name; a value the job needs (save name parts, the mod dependency type) is the setting of the same name.
    static partial class DataManipulation
    {
        internal static partial class SaveFileXmlTags
        {
            internal static string FileValue() => nameof(FileValue);

            internal static string FileName() => nameof(FileName);
        }
    }

    static partial class GeneralMessages
    {
        internal static string MessageNotFounded() => nameof(MessageNotFounded);
    }

    static partial class GeneralTags
    {
        internal static string SaveFilePathStart() => nameof(SaveFilePathStart);

        internal static string SaveFilePathMiddle() => nameof(SaveFilePathMiddle);

        internal static string SaveFilePathEnd() => nameof(SaveFilePathEnd);

        internal static string ModDependencyType() => Settings.Default.ModDependencyType;
    }
}
