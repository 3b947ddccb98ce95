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
            int b;
            b = ReadInt(Section, name, def ? 1 : 0);
            return 0 != b;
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
            System.Collections.Generic.List<string> b = ReadLines();
            int s = FindSection(b, Section);
            if (s < 0)
            {
                return false;
            }
            b.RemoveRange(s, SectionEnd(b, s) - s);
            System.IO.File.WriteAllLines(m_IniName, b);
            return true;
        }

        /// <summary>
        /// The trimmed value of name= under [Section], both matched ignoring case; def when the
        /// file, the section or the key is not there.
        /// </summary>
        public string ReadString(string Section, string name, string def)
        {
            System.Collections.Generic.List<string> b = ReadLines();
            int s = FindSection(b, Section);
            int t = s < 0 ? -1 : FindKey(b, s, name);
            return t < 0 ? def : b[t].Substring(b[t].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// def when the key is missing or not a number.
        /// </summary>
        public int ReadInt(string Section, string name, int def)
        {
            int b;
            return int.TryParse(ReadString(Section, name, ""), out b) ? b : def;
        }

        /// <summary>
        /// Creates the file, the section and the key as needed; every other line stays as it was.
        /// </summary>
        public void WriteString(string Section, string name, string value)
        {
            System.Collections.Generic.List<string> b = ReadLines();
            int s = FindSection(b, Section);
            if (s < 0)
            {
                b.Add("[" + Section + "]");
                s = b.Count - 1;
            }
            int t = FindKey(b, s, name);
            if (t < 0)
            {
                b.Insert(SectionEnd(b, s), name + "=" + value);
            }
            else
            {
                b[t] = name + "=" + value;
            }
            System.IO.File.WriteAllLines(m_IniName, b);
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
        /// The line after the last nonblank line of the section whose header is at line s.
        /// </summary>
        private static int SectionEnd(System.Collections.Generic.List<string> lines, int s)
        {
            int b = s + 1;
            for (int t = s + 1; t < lines.Count && !lines[t].TrimStart().StartsWith("["); t++)
            {
                if (lines[t].Trim().Length > 0)
                {
                    b = t + 1;
                }
            }
            return b;
        }

        /// <summary>
        /// The line of name= in the section whose header is at line s, or -1.
        /// </summary>
        private static int FindKey(System.Collections.Generic.List<string> lines, int s, string name)
        {
            int e = SectionEnd(lines, s);
            for (int t = s + 1; t < e; t++)
            {
                int b = lines[t].IndexOf('=');
                if (b > 0 && string.Equals(lines[t].Substring(0, b).Trim(), name, System.StringComparison.OrdinalIgnoreCase))
                {
                    return t;
                }
            }
            return -1;
        }
    }
}
