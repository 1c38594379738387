/// <summary>
/// Immutable name and link pair built by SteamLinksParser.
/// </summary>
public class SteamLinks
{
    private readonly string _name;
    private readonly string _steamLink;

    public SteamLinks(string tempName, string tempSteamLink)
    {
        _name = tempName;
        _steamLink = tempSteamLink;
    }

    public string GetName()
    {
        return _name;
    }

    public string GetSteamLink()
    {
        return _steamLink;
    }
}
