/*
 * An NGUI drag-and-drop item that carries an itemId. When it is dropped on an object with a
 * DragItemContainer, it reports itself there, then snaps back into the parent it had at Start.
 */
using UnityEngine;

public class DragItem : UIDragDropItem {

    public int itemId;

    private Transform blockParent;
	// Use this for initialization
	protected override void Start () {
        base.Start();
        blockParent = transform.parent;
    }

    protected override void OnDragDropStart()
    {
        base.OnDragDropStart();
        Debug.Log("拖拽开始"+itemId);
    }


    protected override void OnDragDropRelease(GameObject surface)
    {
        base.OnDragDropRelease(surface);
        Debug.Log("拖拽结束");
        if (surface != null){
            Debug.Log("拖拽结束"+surface.name);
            DragItemContainer container = surface.GetComponent<DragItemContainer>();
            if (container != null)
            {
                container.ItemDragDown(this.gameObject, itemId);
            }
        }
        // Runs whether or not a container took the item, so an item that is not destroyed returns
        // to the centre of its slot.
        transform.parent = blockParent;
        transform.localPosition = Vector3.zero;
         
    }
}
