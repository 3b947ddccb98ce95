/*
 * Tests CIniFile reading, writing and section deletion, then the tree list save and load of
 * ChFormat.List. Each test uses its own random temp folder, so no test sees another's files.
 */
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using IniFiles;
using Xunit;

public class IniFileTests
{
    // The library joins folder and file name by concatenation, so the folder ends with a separator.
    static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(folder);
        return folder;
    }

    [Fact]
    public void ValuesWrittenReadBackAndMissingKeyGivesDefault()
    {
        var ini = new CIniFile(NewFolder() + "a.ini");
        ini.WriteString("Main", "Name", "Sports");
        ini.WriteInt("Main", "Count", -42);
        ini.WriteBool("Other", "On", true);
        Assert.Equal("Sports", ini.ReadString("Main", "Name", "x"));
        Assert.Equal(-42, ini.ReadInt("Main", "Count", 0));
        Assert.True(ini.ReadBool("Other", "On", false));
        Assert.Equal("x", ini.ReadString("Main", "Missing", "x"));
        // The text "Sports" is not a number, so ReadInt returns the default 7, as it does for a
        // missing key or section.
        Assert.Equal(7, ini.ReadInt("Main", "Name", 7));
        Assert.Equal("x", ini.ReadString("Nowhere", "Name", "x"));
    }

    [Fact]
    public void MatchesIgnoringCaseAndReplacesOnlyTheKey()
    {
        string file = NewFolder() + "b.ini";
        File.WriteAllLines(file, new[] { "; note", "[Main]", " Name = old ", "Keep=1", "", "[Next]", "Name=n" });
        var ini = new CIniFile(file);
        Assert.Equal("old", ini.ReadString("main", "NAME", ""));
        ini.WriteString("MAIN", "name", "new");
        ini.WriteString("Main", "Added", "2");
        // Matching ignores case, and reading trims the spaces around key and value. The rewritten
        // line takes the key as passed, without padding. A new key goes after the section's last
        // key, before the blank line. The comment and the other section are left as they were.
        Assert.Equal(new[] { "; note", "[Main]", "name=new", "Keep=1", "Added=2", "", "[Next]", "Name=n" }, File.ReadAllLines(file));
    }

    [Fact]
    public void DeleteSectionRemovesOnlyThatSection()
    {
        var ini = new CIniFile(NewFolder() + "c.ini");
        // DeleteSection returns false when the section is absent and true when it removes one,
        // ignoring case. Other sections keep their keys.
        Assert.False(ini.DeleteSection("Gone"));
        ini.WriteString("Gone", "Key", "v");
        ini.WriteString("Stay", "Key", "w");
        Assert.True(ini.DeleteSection("gone"));
        Assert.False(ini.DeleteSection("Gone"));
        Assert.Equal("def", ini.ReadString("Gone", "Key", "def"));
        Assert.Equal("w", ini.ReadString("Stay", "Key", "def"));
    }

    static StringCollection Names(params string[] names)
    {
        var list = new StringCollection();
        list.AddRange(names);
        return list;
    }

    [Fact]
    public void TreeListSavedAndLoadedInOrder()
    {
        string folder = NewFolder();
        // The empty name does not come back, and order is kept. A second save replaces the list
        // instead of adding to it.
        ChFormat.List.SaveTreeList(folder, Names("Favourites", "", "Sports"));
        Assert.Equal(new[] { "Favourites", "Sports" }, ChFormat.List.LoadTreeList(folder).Cast<string>());
        ChFormat.List.SaveTreeList(folder, Names("News"));
        Assert.Equal(new[] { "News" }, ChFormat.List.LoadTreeList(folder).Cast<string>());
    }
}
