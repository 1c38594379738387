/// <summary>
/// Immutable pair of a folder name and a folder path, fixed in the constructor and returned by the
/// two getters.
/// </summary>
public class GameFolder
{
    private readonly string _folderName;
    private readonly string _folderPath;

    public GameFolder(string tempFolderName, string tempFolderPath)
    {
        _folderName = tempFolderName;
        _folderPath = tempFolderPath;
    }

    public string GetFolderName()
    {
        return _folderName;
    }

    public string GetFolderPath()
    {
        return _folderPath;
    }

}
