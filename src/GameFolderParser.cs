/*
 * Reads the XML text asset at Resources path Data/GameFolders and turns each game_folder element
 * directly under a top-level game_folders element into a GameFolder, using its folderName and
 * folderPath attributes. GetGameFolders is the public entry: it runs the private parse, which
 * replaces the list, and then returns that fresh list.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;


public class GameFolderParser
{
    private XmlDocument _xml;

    /// <summary>
    /// Made anew by each GetGameFolders, so every call returns each entry once.
    /// </summary>
    List<GameFolder> gameFolders = new List<GameFolder>();

    public List<GameFolder> GetGameFolders()
    {
        ParseGameFolders();

        return gameFolders;
    }

    private void ParseGameFolders()
    {
        gameFolders = new List<GameFolder>();
        _xml = new XmlDocument();
        _xml.LoadXml(((TextAsset)Resources.Load("Data/GameFolders", typeof(TextAsset))).text);

        // Only top-level nodes are visited, so game_folders must be the document root.
        foreach (XmlNode xmlNode in _xml)
        {
            if (xmlNode.Name == "game_folders")
            {
                foreach (XmlNode gameFolderNode in xmlNode.ChildNodes)
                {
                    if (gameFolderNode.Name == "game_folder" && gameFolderNode.Attributes != null)
                    {
                        // If either attribute is missing, the indexer returns null and .Value
                        // throws.
                        string tempFolderName = gameFolderNode.Attributes["folderName"].Value;
                        string tempFolderPath = gameFolderNode.Attributes["folderPath"].Value;

                        GameFolder gameFolder = new GameFolder(tempFolderName, tempFolderPath);

                        gameFolders.Add(gameFolder);
                    }
                }
            }
        }
    }
}
