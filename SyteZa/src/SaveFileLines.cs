using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SyteZa
{
    /// <summary>
    /// Line-level access to a text save (SiiNunit { unit : name { key: value } }): finds units and
    /// keys by line, so an edit rewrites only the lines it names.
    /// </summary>
    internal static class SaveFileLines
    {
        /// <summary>A text save starts with SiiNunit; anything else (encrypted or binary) is not readable as text.</summary>
        public static bool IsTextSave(string path) => Game.ModManagement.ProfileService.IsTextSii(File.ReadLines(path).Take(1).ToArray());

        /// <summary>Reads the file's lines as they are; Write gives back the same bytes for unchanged lines.</summary>
        public static List<string> Read(string path, out string newLine)
        {
            string text = File.ReadAllText(path);
            newLine = text.Contains("\r\n") ? "\r\n" : "\n";
            return text.Split(new[] { newLine }, StringSplitOptions.None).ToList();
        }

        public static void Write(string path, List<string> lines, string newLine)
        {
            File.WriteAllText(path, string.Join(newLine, lines));
        }

        /// <summary>Ranges (header line, closing line) of the units of a class.</summary>
        public static List<Tuple<int, int>> Units(List<string> lines, string className)
        {
            List<Tuple<int, int>> units = new List<Tuple<int, int>>();
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith(className + " : ", StringComparison.Ordinal) && line.EndsWith("{", StringComparison.Ordinal))
                {
                    int end = i + 1;
                    while (end < lines.Count && lines[end].Trim() != "}")
                    {
                        end++;
                    }
                    units.Add(Tuple.Create(i, end));
                    i = end;
                }
            }
            return units;
        }

        /// <summary>The unit whose header names it ("class : name {"), or null.</summary>
        public static Tuple<int, int> Unit(List<string> lines, string unitName)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.EndsWith(" : " + unitName + " {", StringComparison.Ordinal) || (line.EndsWith("{", StringComparison.Ordinal) && line.Contains(" : " + unitName + " ")))
                {
                    int end = i + 1;
                    while (end < lines.Count && lines[end].Trim() != "}")
                    {
                        end++;
                    }
                    return Tuple.Create(i, end);
                }
            }
            return null;
        }

        public static string Key(string line)
        {
            int colon = line.IndexOf(':');
            return colon > 0 ? line.Substring(0, colon).Trim() : null;
        }

        public static string Value(string line)
        {
            int colon = line.IndexOf(':');
            return colon > 0 ? line.Substring(colon + 1).Trim() : null;
        }

        /// <summary>Line of a key inside a unit, or -1.</summary>
        public static int Find(List<string> lines, Tuple<int, int> unit, string key)
        {
            if (unit != null)
            {
                for (int i = unit.Item1 + 1; i < unit.Item2; i++)
                {
                    if (Key(lines[i]) == key)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>Rewrites a line's value, keeping its key and indent.</summary>
        public static string WithValue(string line, string value)
        {
            return line.Substring(0, line.IndexOf(':') + 1) + " " + value;
        }

        /// <summary>Items of an array key (key[0], key[1]...) inside a unit.</summary>
        public static List<string> Array(List<string> lines, Tuple<int, int> unit, string key)
        {
            List<string> items = new List<string>();
            for (int i = unit.Item1 + 1; i < unit.Item2; i++)
            {
                string lineKey = Key(lines[i]);
                if (lineKey != null && lineKey.StartsWith(key + "[", StringComparison.Ordinal))
                {
                    items.Add(Value(lines[i]));
                }
            }
            return items;
        }

        /// <summary>Replaces the count line and items of an array key in a unit; returns the change in line count.</summary>
        public static int SetArray(List<string> lines, Tuple<int, int> unit, string key, IList<string> items)
        {
            int countLine = Find(lines, unit, key);
            if (countLine < 0)
            {
                return 0;
            }
            string indent = lines[countLine].Substring(0, lines[countLine].Length - lines[countLine].TrimStart().Length);
            int removed = 0;
            while (countLine + 1 < lines.Count && (Key(lines[countLine + 1]) ?? string.Empty).StartsWith(key + "[", StringComparison.Ordinal))
            {
                lines.RemoveAt(countLine + 1);
                removed++;
            }
            lines[countLine] = WithValue(lines[countLine], items.Count.ToString());
            lines.InsertRange(countLine + 1, items.Select((item, index) => indent + key + "[" + index + "]: " + item));
            return items.Count - removed;
        }

        /// <summary>A unit name not yet used in the save.</summary>
        public static string NewUnitName(List<string> lines)
        {
            string text = string.Join("\n", lines);
            for (int id = lines.Count; ; id++)
            {
                string name = "_nameless." + id.ToString("x") + ".5a7e";
                if (!text.Contains(name))
                {
                    return name;
                }
            }
        }
    }
}
