/*
 * Reads and rewrites single key=value lines in the INI file at Program.filestrpath. It loads the
 * whole file on every call and matches section and key names case-insensitively. Both methods
 * track the current section while scanning, so each line belongs to the last bracketed header
 * above it, and IsKey decides whether a line holds the key asked for.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalroTo
{
    /// <summary>
    /// 读写配置文件(Program.filestrpath)中各节的键值
    /// </summary>
    class IniHelper
    {
        /// <summary>
        /// 读取键值,节或键不存在时返回空字符串
        /// </summary>
        public static string IniReadvalue(string section, string key)
        {
            // The first matching line in file order wins, and a section whose header occurs twice
            // is searched in both parts.
            string current = "";
            foreach (string line in File.ReadAllLines(Program.filestrpath))
            {
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                    current = text.Substring(1, text.Length - 2).Trim();
                else if (current.Equals(section, StringComparison.OrdinalIgnoreCase) && IsKey(text, key))
                    return text.Substring(text.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        /// <summary>
        /// 写入键值,只改动该节中的这个键,其余各行保持不变
        /// </summary>
        public static void IniWritevalue(string section, string key, string value)
        {
            List<string> lines = new List<string>(File.ReadAllLines(Program.filestrpath));
            string current = "";
            // insert stays -1 until a header of the section is seen, then points just past the
            // section's last non-blank line: with [Database] at index 0, keys at 1 to 4 and a
            // blank line at 5, a new key goes in at 5.
            int insert = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    current = text.Substring(1, text.Length - 2).Trim();
                    if (current.Equals(section, StringComparison.OrdinalIgnoreCase))
                        insert = i + 1;
                }
                else if (current.Equals(section, StringComparison.OrdinalIgnoreCase))
                {
                    if (IsKey(text, key))
                    {
                        // The line is rebuilt as key=value, dropping the old spacing and key
                        // spelling.
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(Program.filestrpath, lines);
                        return;
                    }
                    if (text != "")
                        insert = i + 1;
                }
            }
            if (insert < 0)
            {
                lines.Add("[" + section + "]");
                insert = lines.Count;
            }
            lines.Insert(insert, key + "=" + value);
            File.WriteAllLines(Program.filestrpath, lines);
        }

        private static bool IsKey(string text, string key)
        {
            // index > 0 rejects lines without an equals sign or starting with one.
            int index = text.IndexOf('=');
            return index > 0 && text.Substring(0, index).Trim().Equals(key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
