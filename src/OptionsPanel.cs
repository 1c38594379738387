using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The options panel: returns to the game, shows its gamepad prompts and highlights the selected
/// slider.
/// </summary>
public class OptionsPanel : Panel<OptionsPanel>
{
    public List<GameObject> gamepadButtons = new List<GameObject>();
    public List<Slider> sliders = new List<Slider>();
    public List<Image> sliderHighlights = new List<Image>(); // One highlight for each slider

    public void ToGame()
    {
        Close();
    }

    public void ShowGamepadButtons(bool value)
    {
        foreach (GameObject button in gamepadButtons)
        {
            button.SetActive(value);
        }
    }

    public void HightlightSlider(string sliderName)
    {
        for (int i = 0; i < sliders.Count; i++)
        {
            sliderHighlights[i].enabled = sliders[i].name == sliderName;
        }
    }
}
