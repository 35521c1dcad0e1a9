using System;
using System.IO;

namespace FluoMiniSuit
{
    /// <summary>
    /// Reads values from an ini file of [Section] headers and key=value lines. Sections and keys
    /// are matched without regard to case.
    /// </summary>
    public class Ini
    {
        public string path;

        public Ini(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Returns the value of the key in the section, or "" when either is absent.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            string section = "";
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                int split = text.IndexOf('=');
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    section = text.Substring(1, text.Length - 2).Trim();
                }
                else if (split > 0 && section.Equals(Section, StringComparison.OrdinalIgnoreCase)
                    && text.Substring(0, split).Trim().Equals(Key, StringComparison.OrdinalIgnoreCase))
                {
                    return text.Substring(split + 1).Trim();
                }
            }
            return "";
        }
    }
}
