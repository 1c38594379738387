using UnityEngine.UI;

/// <summary>
/// Builds a new profile's name from the keys of its keyboard.
/// </summary>
public class ProfileBuilder : Panel<ProfileBuilder>
{
    public Text nameText;

    public void CreateText(string text)
    {
        nameText.text += text;
    }
}
