/*
 * Relays a dropped object and its id to whatever is subscribed to onDragDown.
 */
using UnityEngine;

public class DragItemContainer : MonoBehaviour {
    public delegate void DragDelegate(GameObject go, int eventId);
    public DragDelegate onDragDown;
    public void ItemDragDown(GameObject go, int eventid)
    {
        onDragDown(go, eventid);
    }

}
