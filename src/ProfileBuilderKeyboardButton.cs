/*
 * Wires the attached Button so that each click passes this GameObject's name to
 * ProfileBuilder.Instance.CreateText.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProfileBuilderKeyboardButton : MonoBehaviour
{
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(() =>
        {
            ProfileBuilder.Instance.CreateText(this.name);
        });
    }
}
