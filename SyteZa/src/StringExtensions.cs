using System;
using System.Text;

namespace SyteZa
{
    /// <summary>
    /// The GPS code's encoding (Base64 of the UTF-8 text) and small helpers of the save editor.
    /// </summary>
    internal static partial class StringExtensions
    {
        /// <summary>Decodes a GPS code; throws FormatException when the text is not one.</summary>
        public static string DecryptString(string code)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(code));
        }

        public static string EncryptString(this string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public static string PlusOnImgName(this string imageName)
        {
            return imageName + "_plus_on";
        }

        public static string MinusOnImgName(this string imageName)
        {
            return imageName + "_minus_on";
        }

        /// <summary>Rounds to a power of ten: RoundTo(0) keeps the value, RoundTo(2) rounds to hundreds.</summary>
        public static int RoundTo(this int value, int zeros)
        {
            int unit = (int)Math.Pow(10, zeros);
            return (int)Math.Round((double)value / unit, MidpointRounding.AwayFromZero) * unit;
        }
    }
}
