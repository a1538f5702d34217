namespace SyteZa
{
    /// <summary>
    /// Constants of the mod downloader.
    /// </summary>
    static partial class Constants
    {
        public const char CharDot = '.';
        public const char CharSpace = ' ';
        public const char CharForwardSlash = '/';

        /// <summary>
        /// Names only: the downloader's action switches compare resource keys with nameof of these.
        /// </summary>
        public const string AppActionInstall = nameof(AppActionInstall);
        public const string AppActionUpdate = nameof(AppActionUpdate);

        public static string MultiPartParts(int parts) => $"Parts: {parts}";

        public static string MultiPartCurrentPart(byte part) => $"Part: {part + 1}";
    }
}
