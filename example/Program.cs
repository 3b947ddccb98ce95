// Saves and loads a channel tree list in the folder given, round-trips a channel ID as text and
// counts the languages. The folder must end with a separator.
class Program
{
    static void Main(string[] args)
    {
        System.IO.Directory.CreateDirectory(args[0]);
        var names = new System.Collections.Specialized.StringCollection();
        names.AddRange(new[] { "Favourites", "Sports" });
        ChFormat.List.SaveTreeList(args[0], names);
        foreach (string name in ChFormat.List.LoadTreeList(args[0]))
        {
            System.Console.WriteLine(name);
        }
        var id = new MinoBex.CChannelID { m_TID = 1, m_SID = 2, m_SatPosition = 192, m_Frequency = 11362 };
        id.m_DevID.m_Type = MinoBex.ETunerTypes.DVB_S;
        string line = id.GetAsString();
        System.Console.WriteLine(line);
        System.Console.WriteLine(new MinoBex.CChannelID().PutFromString(line));
        System.Console.WriteLine(MinoBex.CLanguageID.GetList().Count + " languages");
    }
}
