/*
 * Hides the image in every frame where an item is being dragged or the gamepad cursor holds an
 * item, and shows it otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialArrow : MonoBehaviour
{
    public Image image;

    // Update is called once per frame
    void Update()
    {
        if (DragHandler.itemBeingDragged != null || GamepadCursor.Instance.itemTaken)
            image.enabled = false;
        else
            image.enabled = true;
    }
}
