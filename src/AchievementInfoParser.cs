/*
 * Reads the XML text asset at Resources path Data/AchievementInfo and builds one AchievementInfo
 * from the id and xbox_id attributes of each achievement element directly under a top-level
 * achievements element. Each call reloads and reparses the asset into a new list, so results never
 * accumulate across calls.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;


public class AchievementInfoParser
{
    private XmlDocument _xml;

    /// <summary>
    /// Made anew by each ParseAchievementInfo, so every call returns each entry once.
    /// </summary>
    List<AchievementInfo> achievements = new List<AchievementInfo>();

    public List<AchievementInfo> ParseAchievementInfo()
    {
        achievements = new List<AchievementInfo>();
        _xml = new XmlDocument();
        // If no TextAsset exists at that path, Resources.Load returns null and reading .text
        // throws.
        _xml.LoadXml(((TextAsset)Resources.Load("Data/AchievementInfo", typeof(TextAsset))).text);

        // Enumerating an XmlDocument visits only its top-level nodes, so the achievements element
        // must be the document root.
        foreach (XmlNode xmlNode in _xml)
        {
            if (xmlNode.Name == "achievements")
            {
                foreach (XmlNode achievementNode in xmlNode.ChildNodes)
                {
                    if (achievementNode.Name == "achievement" && achievementNode.Attributes != null)
                    {
                        // A missing id or xbox_id attribute makes the indexer return null, and
                        // reading .Value then throws.
                        string tempID = achievementNode.Attributes["id"].Value;
                        string tempXboxID = achievementNode.Attributes["xbox_id"].Value;

                        AchievementInfo achInfo = new AchievementInfo(tempID, tempXboxID);

                        achievements.Add(achInfo);
                    }
                }
            }
        }
        return achievements;
    }
}
