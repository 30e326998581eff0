// Stand-in for NGUI's event side: UIEventListener, and UICamera turning the host's input into
// click and drag-and-drop messages.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    /// <summary>
    /// Finds the listener on the object, or adds one.
    /// </summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) { listener = go.AddComponent<UIEventListener>(); }
        return listener;
    }

    private void OnClick()
    {
        if (onClick != null) { onClick(gameObject); }
    }
}

/// <summary>
/// *host*: what NGUI's camera does with a press. An object takes it only while it is active in the
/// hierarchy and its BoxCollider, if it has one, is enabled.
/// </summary>
public static class UICamera
{
    public static bool CanTake(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) { return false; }
        BoxCollider box = go.GetComponent<BoxCollider>();
        return box == null || box.enabled;
    }

    /// <summary>
    /// Sends OnClick to the object; false when it cannot take the click.
    /// </summary>
    public static bool Click(GameObject go)
    {
        if (!CanTake(go)) { return false; }
        go.SendMessage("OnClick");
        return true;
    }

    /// <summary>
    /// Starts a drag on the item and releases it over the surface, or over nothing when the
    /// surface cannot take it.
    /// </summary>
    public static void Drag(GameObject item, GameObject surface)
    {
        item.SendMessage("OnDragDropStart");
        GameObject hit = CanTake(surface) ? surface : null;
        if (hit != null) { item.transform.position = hit.transform.position; }
        item.SendMessage("OnDragDropRelease", hit);
    }
}

public class UIDragDropItem : MonoBehaviour
{
    protected virtual void Start()
    {
    }

    protected virtual void OnDragDropStart()
    {
    }

    protected virtual void OnDragDropRelease(GameObject surface)
    {
    }
}
