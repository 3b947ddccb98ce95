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
        /// Always reports failure and never touches the file.
        /// </summary>
        public bool DeleteSection(string Section)=> false;
    }
}
