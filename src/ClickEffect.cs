/*
 * On each left mouse press, spawns a child copy of clickPfb and places it at the press point, in
 * this widget's local coordinates.
 */
using UnityEngine;

public class ClickEffect : MonoBehaviour {

    public GameObject clickPfb;
    public static ClickEffect instance;
    public Camera nguiCamera;
    public UIWidget widget;
    void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start () {
        widget = GetComponent<UIWidget>();
    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonDown(0)){//鼠标左键按下 生成一个特效
            GameObject effect = GameObject.Instantiate(clickPfb, transform);
            effect.transform.localPosition = GetMousePosition();
            effect.SetActive(true);
        }
    }
    /// <summary>
    /// 获取当前所在位置 在UI坐标中
    /// </summary>
    /// <returns></returns>
    public Vector3 GetMousePosition()
    {
        Vector3 mousePos = nguiCamera.ScreenToViewportPoint(Input.mousePosition);
        // Viewport 0..1 is shifted to -0.5..0.5 and scaled by the widget size. On a 640-wide
        // widget, the screen centre gives x=0 and the right edge gives x=320.
        mousePos = new Vector3((mousePos.x-0.5f)*widget.width,(mousePos.y-0.5f)*widget.height,0);
        Debug.Log("点击位置：" + mousePos);
        return mousePos;
    }
}
