/*
 * Holds the name-to-link list that SteamLinksParser returns in Start and answers lookups by name.
 * The first instance becomes Instance and later ones destroy their GameObject; this object is not
 * marked to survive scene loads.
 */
using System.Collections.Generic;
using UnityEngine;

public class SteamLinksManager : MonoBehaviour
{
    //Создаем экземпляр менеджера
    public static SteamLinksManager Instance;

    List<SteamLinks> steamLinks;

    private void Awake()
    {
        if (Instance == null)
            Instance = this;
        else
            Destroy(gameObject);
    }

    private void Start()
    {
        SteamLinksParser steamLinksParser = new SteamLinksParser();
        steamLinks = steamLinksParser.ParseSteamLinks();
    }

    /// <summary>
    /// Linear search in which the first matching name wins; an unknown name returns an empty
    /// string. It needs Start to have filled steamLinks first.
    /// </summary>
    public string GetLinkByLinkName(string  linkName)
    {
        for (int i = 0; i < steamLinks.Count; i++)
        {
            if (linkName == steamLinks[i].GetName())
            {
                return steamLinks[i].GetSteamLink();
            }
        }

        return "";
    }
}
