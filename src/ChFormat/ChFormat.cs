namespace ChFormat
{

    public class CTree
    {
        public string m_FileName;
        public string m_Caption;
        public ETreeType m_TreeType;
        public EGroupType m_GroupType;
        public ESortType m_SortType;
        public bool m_bRequestForDelete;
        public bool m_bShowChannelNumber;
        public bool m_bLocalNumber;
        public bool m_bTV;
        public bool m_bRadio;
        public bool m_bOther;
        public CDynamicListFilterItem[] m_DynamicListFilterItems;

        public CTree()
        {
        }

        /// <summary>
        /// This is a shallow copy. The filter item array is shared with the source tree.
        /// </summary>
        public CTree(CTree b)
        {
            m_FileName = b.m_FileName;
            m_Caption = b.m_Caption;
            m_TreeType = b.m_TreeType;
            m_GroupType = b.m_GroupType;
            m_SortType = b.m_SortType;
            m_bRequestForDelete = b.m_bRequestForDelete;
            m_bShowChannelNumber = b.m_bShowChannelNumber;
            m_bLocalNumber = b.m_bLocalNumber;
            m_bTV = b.m_bTV;
            m_bRadio = b.m_bRadio;
            m_bOther = b.m_bOther;
            m_DynamicListFilterItems = b.m_DynamicListFilterItems;
        }
    }


    public class CTreeParams
    {
        public CTree m_Tree;
        public CTreeNode[] m_Nodes;

        public CTreeParams()
        {
            m_Tree = new CTree();
        }
    }


    public struct CTreeNode
    {
        public string m_Caption;
        public MinoBex.CChannelID[] m_IDs;
    }

    public struct CDynamicListFilterItem
    {
        public int m_Position;
        public int m_Lnb;
        public MinoBex.CDeviceID m_DeviceID;
    }


    public enum ETreeType
    {
        None = -1,
        Favorites,
        Dynamic
    }


    public enum EGroupType
    {
        SatName,
        NetworkName,
        ProviderName,
        Tramsponder,
        None
    }

    public enum ESortType
    {
        Caption,
        Number,
        Type,
        Unsort = -1
    }


    public class List
    {

        /// <summary>
        /// Reads the keys name1 to nameCount from [ChannelTreeCollection] in Channels.ini. Empty
        /// names are skipped, so the result can be shorter than Count. A Count of 0 or less gives
        /// an empty list.
        /// </summary>
        public static System.Collections.Specialized.StringCollection LoadTreeList(string path)
        {
            int b;
            string s;
            int t;
            int v;
            System.Collections.Specialized.StringCollection x;
            // The path is joined by plain concatenation, so it must already end with a separator.
            IniFiles.CIniFile y = new IniFiles.CIniFile(path + "Channels.ini");
            x = new System.Collections.Specialized.StringCollection();
            v = y.ReadInt("ChannelTreeCollection", "Count", 0);
            b = 0;
            if (0 < v)
            {
                do
                {
                    t = b + 1;
                    s = y.ReadString("ChannelTreeCollection", "name" + t, "");
                    if (s.Length > 0)
                    {
                        x.Add(s);
                    }
                    b = t;
                } while (b < v);
            }
            return x;
        }

        public static void SaveTreeList(string path, System.Collections.Specialized.StringCollection __unnamed001)
        {
            // Deleting the file first stops stale nameN keys from an earlier, longer list from
            // surviving past the new Count. Deleting a file that does not exist is not an error.
            System.IO.File.Delete(path + "Channels.ini");
            int b;
            int s;
            IniFiles.CIniFile t = new IniFiles.CIniFile(path + "Channels.ini");
            t.WriteInt("ChannelTreeCollection", "Count", __unnamed001.Count);
            b = 0;
            if (0 < __unnamed001.Count)
            {
                do
                {
                    s = b + 1;
                    // The keys are 1-based (name1 and up) to match LoadTreeList.
                    t.WriteString("ChannelTreeCollection", "name" + s, __unnamed001[b]);
                    b = s;
                } while (b < __unnamed001.Count);
            }
        }
    }
}
