using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// An inventory item dragged by touch or mouse; itemBeingDragged is the one being dragged, if any.
/// </summary>
public class DragHandler : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    public static GameObject itemBeingDragged;

    public void OnBeginDrag(PointerEventData eventData)
    {
        itemBeingDragged = gameObject;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        itemBeingDragged = null;
    }
}
