/*
 * Each call rereads the whole file as UTF-8 and keeps nothing between calls except the path.
 * FindKey finds a key's line by tracking whether the latest header is the wanted section.
 * IniWriteValue then replaces that line, inserts a new line at the end of the section, or appends
 * the section, and rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Zalvalix.MelveTec.Software.DriveScan.Utils
{
    /// <summary>
    /// Reads and writes the program's INI file ([SECTION] lines and KEY=VALUE lines;
    /// sections and keys are matched without regard to case).
    /// </summary>
    public class INIClass
    {
        private readonly string fileName;

        public INIClass(string INIPath)
        {
            fileName = INIPath;
        }

        public bool ExistINIFile()
        {
            return File.Exists(fileName);
        }

        /// <summary>
        /// The value of a key, "" when the file, the section or the key is missing
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!ExistINIFile())
            {
                return "";
            }
            List<string> lines = new List<string>(File.ReadAllLines(fileName, Encoding.UTF8));
            int index = FindKey(lines, Section, Key);
            // The value is everything after the first '=', trimmed, so "Key = a=b " gives "a=b".
            return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Sets a key, adding the key or its section when missing
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = ExistINIFile()
                ? new List<string>(File.ReadAllLines(fileName, Encoding.UTF8))
                : new List<string>();
            int index = FindKey(lines, Section, Key);
            if (index >= 0)
            {
                // The whole line is rebuilt, so any spacing around '=' is lost and the key takes
                // the caller's casing.
                lines[index] = Key + "=" + Value;
            }
            else
            {
                // FindIndex takes the first matching header, so when a section name repeats, the
                // new key goes into its first copy.
                int section = lines.FindIndex(line => IsSection(line, Section));
                if (section < 0)
                {
                    lines.Add("[" + Section + "]");
                    lines.Add(Key + "=" + Value);
                }
                else
                {
                    int end = section + 1;
                    // This stops at the next header or at the end of the file. For [A], x=1, [B]
                    // and section A, end becomes 2 and the key goes in before [B].
                    while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
                    {
                        end++;
                    }
                    lines.Insert(end, Key + "=" + Value);
                }
            }
            File.WriteAllLines(fileName, lines.ToArray(), Encoding.UTF8);
        }

        private static bool IsSection(string line, string section)
        {
            // Only the line is trimmed, so "[ A ]" does not match section A.
            return string.Equals(line.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Lines before the first header and lines without '=' never match. Every header resets
        /// inSection, so a key is only found under its own section, and its first occurrence wins.
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    inSection = IsSection(line, section);
                }
                else if (inSection && line.Contains("=")
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
