// Stand-in for NGUI's widgets: UIWidget, UISprite, UILabel, UIInput and UIGrid. Nothing is drawn;
// sizes, anchors, sprite names and texts are kept.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public int width = 100;

    public int height = 100;

    public float alpha = 1f;

    private GameObject anchorTarget;

    private int left, bottom, right, top;

    /// <summary>
    /// Anchors the four sides to the target's edges with absolute offsets.
    /// </summary>
    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        anchorTarget = go;
        this.left = left;
        this.bottom = bottom;
        this.right = right;
        this.top = top;
        UpdateAnchors();
    }

    /// <summary>
    /// Takes the anchor target's size, if it is a widget.
    /// </summary>
    public void UpdateAnchors()
    {
        UIWidget target = anchorTarget == null ? null : anchorTarget.GetComponent<UIWidget>();
        if (target == null) { return; }
        width = target.width + right - left;
        height = target.height + top - bottom;
    }
}

public class UISprite : UIWidget
{
    public string spriteName;

    /// <summary>
    /// The art is sprite names only, so there is no size to take.
    /// </summary>
    public void MakePixelPerfect()
    {
    }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UIInput : MonoBehaviour
{
    public string value = "";
}

/// <summary>
/// Lays the active children out in rows of maxPerLine cells.
/// </summary>
public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;

    public float cellHeight = 200f;

    public int maxPerLine = 3;

    public void Reposition()
    {
        int i = 0;
        for (int c = 0; c < transform.childCount; c++)
        {
            Transform child = transform.GetChild(c);
            if (!child.gameObject.activeSelf) { continue; }
            child.localPosition = new Vector3(i % maxPerLine * cellWidth, -(i / maxPerLine) * cellHeight, 0f);
            i++;
        }
    }
}
