/*
 * Tests the game's data handling. The two parsers must yield exactly one entry even when called
 * twice. SerializationManager must carry an object to XML and back and refuse a document that
 * declares a DTD. Its dictionary helpers must write and read semicolon-separated key=value pairs
 * and throw on malformed text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;
using Xunit;

public class DataTests : World
{
    [Fact]
    public void ParsersReadTheirFilesAndASecondCallGivesEachEntryOnce()
    {
        GameFolderParser folders = new GameFolderParser();
        // The first call's result is discarded, so a single entry on the second call shows that
        // parsing again does not add duplicates.
        folders.GetGameFolders();
        GameFolder folder = Assert.Single(folders.GetGameFolders());
        // The folder path is resolved against AppContext.BaseDirectory, the directory the test
        // assembly runs from.
        Assert.True(Directory.Exists(Path.Combine(AppContext.BaseDirectory, folder.GetFolderPath())));

        AchievementInfoParser achievements = new AchievementInfoParser();
        achievements.ParseAchievementInfo();
        AchievementInfo achievement = Assert.Single(achievements.ParseAchievementInfo());
        Assert.Equal(("VARENJE", "1"), (achievement.GetID(), achievement.GetXboxID()));
    }
}

public class SerializationTests : World
{
    public class Save
    {
        public string scene;
        public int berries;
    }

    /// <summary>
    /// xUnit creates a new class instance for each test, so every test gets a fresh
    /// SerializationManager on its own GameObject.
    /// </summary>
    private readonly SerializationManager serialization = new GameObject("SerializationManager").AddComponent<SerializationManager>();

    [Fact]
    public void ObjectGoesToXmlAndBackAndADtdIsRefused()
    {
        Save save = serialization.DeserializeObject<Save>(serialization.SerializeObject(new Save { scene = "Loc03", berries = 7 }));
        Assert.Equal(("Loc03", 7), (save.scene, save.berries));

        // The DTD declares an entity that would expand to Loc03; the test expects an
        // InvalidOperationException wrapping an XmlException instead of an expanded value.
        string withDtd = "<?xml version=\"1.0\"?><!DOCTYPE Save [<!ENTITY e \"Loc03\">]><Save><scene>&e;</scene></Save>";
        Exception refused = Assert.Throws<InvalidOperationException>(() => serialization.DeserializeObject<Save>(withDtd));
        Assert.IsType<XmlException>(refused.InnerException);
    }

    [Fact]
    public void DictionariesGoToKeyValueLinesAndBack()
    {
        Dictionary<string, int> counts = new Dictionary<string, int> { ["a"] = 1, ["b"] = 2 };
        // The pairs come out in the dictionary's order, here a then b, joined by semicolons with
        // no trailing separator.
        Assert.Equal("a=1;b=2", serialization.DictionariesSIToString(counts));
        Assert.Equal(counts, serialization.GetDictionariesSIFromString("a=1;b=2"));
        Dictionary<string, string> names = new Dictionary<string, string> { ["scene"] = "Loc01", ["name"] = "Ana" };
        Assert.Equal(names, serialization.GetDictionariesSSFromString(serialization.DictionariesSSToString(names)));
    }

    [Fact]
    public void AnOddPartCountOrANonIntegerValueThrows()
    {
        // "a=1;b" leaves an odd number of parts (a, 1, b), which both readers must reject with
        // IndexOutOfRangeException.
        Assert.Throws<IndexOutOfRangeException>(() => serialization.GetDictionariesSIFromString("a=1;b"));
        Assert.Throws<IndexOutOfRangeException>(() => serialization.GetDictionariesSSFromString("a=1;b"));
        // A value that is not an integer makes the string-to-int reader throw FormatException.
        Assert.Throws<FormatException>(() => serialization.GetDictionariesSIFromString("a=one"));
    }
}
