namespace IniFiles
{

    public partial class CIniFile
    {
        private string m_IniName;

        public CIniFile(string name)
        {
            m_IniName = name;
        }

        /// <summary>
        /// Stored as an integer. Any nonzero value reads as true.
        /// </summary>
        public bool ReadBool(string Section, string name, bool def)
        {
            return 0 != ReadInt(Section, name, def ? 1 : 0);
        }

        public void WriteBool(string Section, string name, bool def)
        {
            WriteInt(Section, name, def ? 1 : 0);
        }

        /// <summary>
        /// Removes [Section] with its keys. Returns false when the file or the section is not there.
        /// </summary>
        public bool DeleteSection(string Section)
        {
            System.Collections.Generic.List<string> lines = ReadLines();
            int section = FindSection(lines, Section);
            if (section < 0)
            {
                return false;
            }
            lines.RemoveRange(section, SectionEnd(lines, section) - section);
            System.IO.File.WriteAllLines(m_IniName, lines);
            return true;
        }

        /// <summary>
        /// The trimmed value of name= under [Section], both matched ignoring case; def when the
        /// file, the section or the key is not there.
        /// </summary>
        public string ReadString(string Section, string name, string def)
        {
            System.Collections.Generic.List<string> lines = ReadLines();
            int section = FindSection(lines, Section);
            int key = section < 0 ? -1 : FindKey(lines, section, name);
            return key < 0 ? def : lines[key].Substring(lines[key].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// def when the key is missing or not a number.
        /// </summary>
        public int ReadInt(string Section, string name, int def)
        {
            return int.TryParse(ReadString(Section, name, ""), out int value) ? value : def;
        }

        /// <summary>
        /// Creates the file, the section and the key as needed; every other line stays as it was.
        /// </summary>
        public void WriteString(string Section, string name, string value)
        {
            System.Collections.Generic.List<string> lines = ReadLines();
            int section = FindSection(lines, Section);
            if (section < 0)
            {
                lines.Add("[" + Section + "]");
                section = lines.Count - 1;
            }
            int key = FindKey(lines, section, name);
            if (key < 0)
            {
                lines.Insert(SectionEnd(lines, section), name + "=" + value);
            }
            else
            {
                lines[key] = name + "=" + value;
            }
            System.IO.File.WriteAllLines(m_IniName, lines);
        }

        public void WriteInt(string Section, string name, int value)
        {
            WriteString(Section, name, value.ToString());
        }

        private System.Collections.Generic.List<string> ReadLines()
        {
            return System.IO.File.Exists(m_IniName) ? new System.Collections.Generic.List<string>(System.IO.File.ReadAllLines(m_IniName)) : new System.Collections.Generic.List<string>();
        }

        /// <summary>
        /// The line of the header [Section], or -1.
        /// </summary>
        private static int FindSection(System.Collections.Generic.List<string> lines, string Section)
        {
            return lines.FindIndex(l => string.Equals(l.Trim(), "[" + Section + "]", System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The line after the last nonblank line of the section whose header is at line section.
        /// </summary>
        private static int SectionEnd(System.Collections.Generic.List<string> lines, int section)
        {
            int end = section + 1;
            for (int i = section + 1; i < lines.Count && !lines[i].TrimStart().StartsWith("["); i++)
            {
                if (lines[i].Trim().Length > 0)
                {
                    end = i + 1;
                }
            }
            return end;
        }

        /// <summary>
        /// The line of name= in the section whose header is at line section, or -1.
        /// </summary>
        private static int FindKey(System.Collections.Generic.List<string> lines, int section, string name)
        {
            int end = SectionEnd(lines, section);
            for (int i = section + 1; i < end; i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), name, System.StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
