/*
 * Holds the settings of channel trees (type, grouping, sort order, display and filter flags) and
 * their node lists, and keeps the list of tree names in Channels.ini under
 * [ChannelTreeCollection]. LoadTreeList reads a Count key and then the keys name1 to nameN.
 * SaveTreeList deletes the file and writes the same keys back, so the two round-trip a list of
 * names. The channel and device IDs inside nodes and filter items are MinoBex types.
 */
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
        /// Copies every field. m_DynamicListFilterItems is an array, so the copy shares the same
        /// array with b, and changes to its items show in both.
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

        /// <summary>
        /// m_Tree starts as an empty CTree, while m_Nodes stays null until it is set.
        /// </summary>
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
        /// path is joined straight to Channels.ini, so it must end with a separator. A missing
        /// file, or a Count that is missing or not a number, gives an empty list. Empty names among
        /// name1 to nameN are skipped, so the result can be shorter than Count.
        /// </summary>
        public static System.Collections.Specialized.StringCollection LoadTreeList(string path)
        {
            IniFiles.CIniFile ini = new IniFiles.CIniFile(path + "Channels.ini");
            var names = new System.Collections.Specialized.StringCollection();
            var count = ini.ReadInt("ChannelTreeCollection", "Count", 0);
            var i = 0;
            if (0 < count)
            {
                do
                {
                    var name = ini.ReadString("ChannelTreeCollection", "name" + (i + 1), "");
                    if (name.Length > 0)
                    {
                        names.Add(name);
                    }
                    i++;
                } while (i < count);
            }
            return names;
        }

        public static void SaveTreeList(string path, System.Collections.Specialized.StringCollection names)
        {
            // Deleting first drops stale nameN keys and any other content, so the file ends up
            // holding only Count and the new names. Each write after this rereads and rewrites the
            // whole file.
            System.IO.File.Delete(path + "Channels.ini");
            IniFiles.CIniFile ini = new IniFiles.CIniFile(path + "Channels.ini");
            ini.WriteInt("ChannelTreeCollection", "Count", names.Count);
            var i = 0;
            if (0 < names.Count)
            {
                do
                {
                    ini.WriteString("ChannelTreeCollection", "name" + (i + 1), names[i]);
                    i++;
                } while (i < names.Count);
            }
        }
    }
}
