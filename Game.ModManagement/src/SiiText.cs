using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Game.ModManagement
{
    /// <summary>One unit of a text SII file: "class : name { key: value ... }".</summary>
    internal class SiiUnit
    {
        public string ClassName;

        public string Name;

        public List<KeyValuePair<string, string>> Values = new List<KeyValuePair<string, string>>();

        /// <summary>The unquoted value of the first key of that name, or null.</summary>
        public string Get(string key)
        {
            foreach (KeyValuePair<string, string> value in Values)
            {
                if (value.Key == key)
                {
                    return SiiText.Unquote(value.Value);
                }
            }

            return null;
        }

        /// <summary>The unquoted values of key[0], key[1]... in file order.</summary>
        public List<string> GetArray(string key)
        {
            List<string> items = new List<string>();

            foreach (KeyValuePair<string, string> value in Values)
            {
                // Matches on the bracket prefix, so job_offer[0] and job_offer[] both count while
                // the length line job_offer: 3 does not. Items keep file order, not index order.
                if (value.Key.StartsWith(key + "[", StringComparison.Ordinal))
                {
                    items.Add(SiiText.Unquote(value.Value));
                }
            }

            return items;
        }
    }

    /// <summary>
    /// Reads and writes the game's text SII files (SiiNunit { ... }) and its hex-encoded profile
    /// folder names. Encrypted or binary files yield no units.
    /// </summary>
    internal static class SiiText
    {
        public const string ProfileFile = "profile.sii";
        public const string GameFile = "game.sii";
        public const string InfoFile = "info.sii";
        public const string ProfilesFolder = "profiles";
        public const string SavesFolder = "save";

        public static List<SiiUnit> ReadUnits(string filePath)
        {
            List<SiiUnit> units = new List<SiiUnit>();
            SiiUnit unit = null;

            // A missing file yields no units rather than an error.
            if (!File.Exists(filePath))
            {
                return units;
            }

            foreach (string rawLine in File.ReadLines(filePath))
            {
                string line = rawLine.Trim();

                if (unit == null)
                {
                    // A header needs a class before " : " and a trailing {. The SiiNunit line,
                    // lone braces and anything between units are skipped.
                    int separator = line.IndexOf(" : ", StringComparison.Ordinal);
                    if (separator > 0 && line.EndsWith("{", StringComparison.Ordinal))
                    {
                        unit = new SiiUnit
                        {
                            ClassName = line.Substring(0, separator).Trim(),
                            Name = line.Substring(separator + 3).TrimEnd('{').Trim()
                        };
                        units.Add(unit);
                    }
                }
                else if (line == "}")
                {
                    unit = null;
                }
                else
                {
                    // Split at the first colon only, so a value may hold colons: "name: a:b" gives
                    // key name and value a:b.
                    int colon = line.IndexOf(':');
                    if (colon > 0)
                    {
                        unit.Values.Add(new KeyValuePair<string, string>(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim()));
                    }
                }
            }

            return units;
        }

        /// <summary>Removes the quotes of a SII string and decodes its \xNN (UTF-8) and \" escapes.</summary>
        public static string Unquote(string value)
        {
            // Values without surrounding quotes, such as numbers or tokens, come back unchanged.
            if (value.Length < 2 || value[0] != '"' || value[value.Length - 1] != '"')
            {
                return value;
            }

            List<byte> bytes = new List<byte>();
            string text = value.Substring(1, value.Length - 2);

            for (int i = 0; i < text.Length; i++)
            {
                // Escapes are collected as bytes and decoded together, so a character split over
                // several escapes joins again: \xc3\xa9 gives é. Non-hex digits after \x make
                // byte.Parse throw.
                if (text[i] == '\\' && i + 3 < text.Length && text[i + 1] == 'x')
                {
                    bytes.Add(byte.Parse(text.Substring(i + 2, 2), NumberStyles.HexNumber));
                    i += 3;
                }
                else if (text[i] == '\\' && i + 1 < text.Length)
                {
                    // Any other backslash keeps the next character literally, so \" gives a quote
                    // and \\ a backslash.
                    bytes.AddRange(Encoding.UTF8.GetBytes(text[++i].ToString()));
                }
                else
                {
                    bytes.AddRange(Encoding.UTF8.GetBytes(text[i].ToString()));
                }
            }

            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        /// <summary>Quotes a text as a SII string, writing bytes outside ASCII as \xNN.</summary>
        public static string Quote(string text)
        {
            StringBuilder quoted = new StringBuilder("\"");

            foreach (byte b in Encoding.UTF8.GetBytes(text ?? string.Empty))
            {
                if (b == '"' || b == '\\')
                {
                    quoted.Append('\\').Append((char)b);
                }
                else if (b < 0x20 || b > 0x7E)
                {
                    quoted.Append("\\x").Append(b.ToString("x2"));
                }
                else
                {
                    quoted.Append((char)b);
                }
            }

            return quoted.Append('"').ToString();
        }

        /// <summary>A profile folder is named by the UTF-8 bytes of the profile name in hex.</summary>
        public static string DecodeFolderName(string folderName)
        {
            try
            {
                byte[] bytes = new byte[folderName.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = byte.Parse(folderName.Substring(i * 2, 2), NumberStyles.HexNumber);
                }

                // Odd-length names come back unchanged, as do names with non-hex digits through
                // the catch. For example, 4A6F decodes to Jo.
                return folderName.Length % 2 == 0 ? Encoding.UTF8.GetString(bytes) : folderName;
            }
            catch (FormatException)
            {
                return folderName;
            }
        }

        public static string EncodeFolderName(string profileName)
        {
            // BitConverter gives 4A-6F for Jo, and removing the dashes gives 4A6F, which
            // DecodeFolderName reads back.
            return BitConverter.ToString(Encoding.UTF8.GetBytes(profileName)).Replace("-", string.Empty);
        }
    }
}
