using System.Collections.Generic;

/// <summary>
/// Persistent singleton with the current language, stepped through the list of languages; both ends
/// wrap.
/// </summary>
public class LocalizationManager : PersistentSingleton<LocalizationManager>
{
    public List<string> languages = new List<string>();
    public string currentLanguage;

    public void NextLanguage()
    {
        StepLanguage(1);
    }

    public void PreviousLanguage()
    {
        StepLanguage(-1);
    }

    private void StepLanguage(int step)
    {
        int index = languages.IndexOf(currentLanguage) + step;
        currentLanguage = languages[(index + languages.Count) % languages.Count];
    }
}
