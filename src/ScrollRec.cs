/*
 * Tracks whether a drag is under way on this object: the event system sets Drag true when a drag
 * begins and false when it ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ScrollRec : MonoBehaviour, IEndDragHandler, IBeginDragHandler
{
    public bool Kilit;
    public bool Drag = true;
    public void OnEndDrag(PointerEventData data)
    {
        Debug.Log("OnEndDrag false");
        Drag = false;
    }

    public void OnBeginDrag(PointerEventData data)
    {
        Debug.Log("OnDrag true");
        Drag = true;
    }
}
