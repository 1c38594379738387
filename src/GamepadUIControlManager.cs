/*
 * Keeps a vertical list of menu entries for gamepad navigation. MoveUp steps through leftList with
 * wrap-around, moves the GamepadCursor onto the chosen entry and tints its Text white, remembering
 * the old color. Menus register with GamepadUIControls on enable and unregister on disable, so the
 * most recently enabled one gets stick steps. MoveLeft changes language on an entry named
 * language_label or nudges a Slider by 0.1.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GamepadUIControlManager : MonoBehaviour {
    public List<GameObject> leftList = new List<GameObject>();

	int leftListIndex;

	GameObject selectedGO;
	Color lastColor;

    private void Start() {
        Select(leftList[0]);
    }

    private void OnEnable() {
        GamepadUIControls.Instance.AddUIControl(this);
    }

    private void OnDisable() {
        GamepadUIControls.Instance.RemoveUIControl();
    }

    /// <summary>
    /// Restores the previous entry's color first. lastColor holds only one color: the child Text's
    /// color, or, when the entry also has its own Text, that one, which is saved last.
    /// </summary>
    void Select(GameObject go) {
		if (selectedGO != null) {
			if (selectedGO.transform.childCount > 0) {
				if (selectedGO.transform.GetChild (0).GetComponent<Text> () != null) {
					selectedGO.transform.GetChild (0).GetComponent<Text> ().color = lastColor;
				}
			}
			if (selectedGO.GetComponent<Text> () != null) {
				selectedGO.GetComponent<Text>().color = lastColor;
			}
		}

		selectedGO = go;
        GamepadCursor.Instance.SetCursorTarget(go.transform);

		if (go.transform.childCount > 0) {
			if (go.transform.GetChild (0).GetComponent<Text> () != null) {
				lastColor = go.transform.GetChild (0).GetComponent<Text> ().color;
				go.transform.GetChild (0).GetComponent<Text>().color = Color.white;
			}
		}
		if (go.GetComponent<Text> () != null) {
            Debug.Log(go.GetComponent<Text>().color);
			lastColor = go.GetComponent<Text>().color;
			go.GetComponent<Text>().color = Color.white;
		}

        if (OptionsPanel.Instance != null) {
            OptionsPanel.Instance.HightlightSlider(go.name);
        }
	}

    public void SelectFirst () {
        Select(leftList[leftListIndex]);
    }

	public void MoveUp(bool value) {
		SelectButtonInList(leftList, value);
	}

	/// <summary>
	/// Wraps both ways: up from index 0 goes to the last entry, and with three entries down from 2
	/// gives 0. leftListIndex is used whichever list is passed in.
	/// </summary>
	void SelectButtonInList(List<GameObject>list, bool up) {
        if (up) {
			if (leftListIndex <= 0) {
				leftListIndex = list.Count - 1;
			} else {
				leftListIndex--;
			}
		} else {
            if (leftListIndex < list.Count - 1) {
                leftListIndex++;
            } else {
                leftListIndex = 0;
            }
		}
		Select (list [leftListIndex]);

	}

    public void MoveLeft(bool value) {
        if (selectedGO != null) {
            if (selectedGO.name == "language_label") {
                if (value) {
                    LocalizationManager.Instance.PreviousLanguage();
                } else {
                    LocalizationManager.Instance.NextLanguage();
                }
            }
            if (selectedGO.GetComponent<Slider>() != null) {
                ChangeSliderValue (selectedGO.GetComponent<Slider> (), value);
            }
        }
    }

    public void ChangeSliderValue(Slider slider, bool left) {
        if (left) {
            slider.value -= 0.1f;
        } else {
            slider.value += 0.1f;
        }   
    }
}
