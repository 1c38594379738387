using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// Reads the bundled Data/SteamLinks text asset into a list of link name and address pairs.
/// </summary>
public class SteamLinksParser
{
    public List<SteamLinks> ParseSteamLinks()
    {
        List<SteamLinks> steamLinks = new List<SteamLinks>();
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(((TextAsset)Resources.Load("Data/SteamLinks", typeof(TextAsset))).text);

        foreach (XmlNode steamLinkNode in xml.SelectNodes("/steam_links/steam_link"))
        {
            steamLinks.Add(new SteamLinks(steamLinkNode.Attributes["name"].Value, steamLinkNode.Attributes["link"].Value));
        }
        return steamLinks;
    }
}
