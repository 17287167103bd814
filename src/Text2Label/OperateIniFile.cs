/*
 * Keeps key=value settings in an INI file by loading every line into a list, editing the list and,
 * for writes, rewriting the whole file. Both public methods locate entries through FindKey. It
 * compares trimmed section and key names case-insensitively and also reports where a missing key
 * belongs in its section.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Text2Label
{
    class OperateIniFile
    {
        /// <summary>
        /// 读取INI文件：文件不存在返回""，键不存在返回默认值
        /// </summary>
        public static string ReadIniData(string Section, string Key, string NoText, string iniFilePath)
        {
            if (!File.Exists(iniFilePath))
            {
                return "";
            }
            List<string> lines = new List<string>(File.ReadAllLines(iniFilePath));
            int sectionEnd;
            int index = FindKey(lines, Section, Key, out sectionEnd);
            if (index < 0)
            {
                return NoText;
            }
            // Everything after the first '=' is the value, trimmed, so "a = b=c" gives "b=c".
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 写入INI文件：按需建立文件、节和键，其余行不变
        /// </summary>
        public static void WriteIniData(string Section, string Key, string Value, string iniFilePath)
        {
            List<string> lines = new List<string>();
            if (File.Exists(iniFilePath))
            {
                lines.AddRange(File.ReadAllLines(iniFilePath));
            }
            int sectionEnd;
            int index = FindKey(lines, Section, Key, out sectionEnd);
            if (index >= 0)
            {
                // An existing key's line is rebuilt as Key=Value, dropping its former spacing.
                lines[index] = Key + "=" + Value;
            }
            else
            {
                if (sectionEnd < 0)
                {
                    lines.Add("[" + Section + "]");
                    // A missing section is appended at the end, so the key goes right after its
                    // new header.
                    sectionEnd = lines.Count;
                }
                // Example: for lines [A], x=1, a blank line and [B], a new key y in A gives
                // sectionEnd 2, so y lands after x=1 and before the blank line.
                lines.Insert(sectionEnd, Key + "=" + Value);
            }
            File.WriteAllLines(iniFilePath, lines);
        }

        //返回键所在的行，sectionEnd为节中最后一个键之后的行（无此节为-1）
        private static int FindKey(List<string> lines, string Section, string Key, out int sectionEnd)
        {
            bool inSection = false;
            sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        sectionEnd = i + 1;
                    }
                }
                else if (inSection && line.IndexOf('=') > 0)
                {
                    sectionEnd = i + 1;
                    if (string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
