/*
 * Lays out a level's pages side by side and scrolls between them. The pages are children named
 * Scene0, Scene1 and so on. Init is lazy and guarded by isInit; it runs from Start or from
 * MoveBtnState. It sizes each page to the UI size, picks the page sitting near x=0 as current, and
 * places the others one page width apart. LeftMove and RightMove tween every page by one width and
 * change nowSceneId. MoveBtnState reports where the current page is, and GameUICtrl uses that to
 * show or hide its arrow buttons.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameControl : MonoBehaviour {
    public  static GameControl instance = null;
    /// <summary>
    /// Built only by Init. LeftMove and RightMove do not call Init, so they need it to have run
    /// first.
    /// </summary>
    private List<Transform> SceneList = null;
    public int nowSceneId = 0;
    /// <summary>
    /// Set while page tweens run. It makes further LeftMove and RightMove calls return 0 until a
    /// tween finishes.
    /// </summary>
    private bool isMoving = false;
    private bool isInit = false;
    private int sceneWidth = 640;
    private int sceneHeight = 1136;
    // Use this for initialization
    void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start () {
        Init();
    }

    // Update is called once per frame
    void Update () {
		
	}

    /// <summary>
    /// 最好在FIX器里实现 不然会出现屏幕大小问题
    /// </summary>
    private void Init()
    {
        if (isInit) { return; }
        // A width or height of zero or less in StartUI falls back to the screen size.
        sceneWidth = StartUI.instance.UIwidth <= 0 ? Screen.width : StartUI.instance.UIwidth;
        sceneHeight = StartUI.instance.UIheight <= 0 ? Screen.height : StartUI.instance.UIheight;
        Debug.Log("scene size:" + sceneWidth + sceneHeight);
        gameObject.GetComponent<UIWidget>().SetAnchor(GameUICtrl.instance.gameObject, 0, 0, 0, 0);
        SceneList = new List<Transform>();
        int i = 0;
        while (true)
        {
            // The search stops at the first missing index, so a gap in the numbering hides every
            // page after it.
            Transform go = transform.Find("Scene" + i);
            if (go == null)
            {
                break;
            }
            Vector3 poss = go.localPosition;
            // The current page is the one whose x lies strictly between -20 and 20. If several do,
            // the last one wins. If none do, nowSceneId keeps its previous value.
            if(poss.x < 20f)
            {
                if(go.localPosition.x > -20)
                {
                    nowSceneId = i;
                }
            }
            SceneList.Add(go);
            i++;
        }
        Debug.Log("场景页数：" + SceneList.Count);
        for (int j = 0; j < SceneList.Count; j++)
        {
            SceneList[j].GetComponent<UIWidget>().width = sceneWidth;
            SceneList[j].GetComponent<UIWidget>().height = sceneHeight;
            Debug.Log("xiugai daxiao ::::"+SceneList[j].name);
            Debug.Log("xiugai daxiao ))))((" + sceneWidth + sceneHeight);
            SceneList[j].GetComponent<UIWidget>().UpdateAnchors();
            // With nowSceneId 1 and a width of 640, Scene0 goes to x=-640, Scene1 to 0 and Scene2
            // to 640.
            SceneList[j].localPosition = new Vector3((j - nowSceneId) * sceneWidth, 0,0);
        }
        isInit = true;
    }

    /// <summary>
    /// Returns 0 for one page or none, 1 on the first page, 2 on the last page and 3 in between.
    /// </summary>
    public int MoveBtnState()
    {
        Init();
        if(SceneList.Count <= 1)
        {
            return 0;
        }
        if(nowSceneId <= 0)
        {
            return 1;
        }
        if(nowSceneId >= SceneList.Count-1)
        {
            return 2;
        }
        return 3;
    }
    /// <summary>
    /// Returns 0 while moving. It returns 1 when already on the first page, or when the move lands
    /// on it; otherwise it returns 2.
    /// </summary>
    public int LeftMove()
    {
        if (isMoving) { return 0; }
        if (nowSceneId <= 0)
        {
            return 1;
        }
        for (int i = 0; i < SceneList.Count; i++)
        {
            Transform sc = SceneList[i];
            TweenPosition move = sc.GetComponent<TweenPosition>();
            // Starting from the current position lets a page that is not yet on the grid still
            // shift by exactly one width.
            move.from = sc.localPosition;
            move.to = new Vector3(sc.localPosition.x + sceneWidth, 0, 0);
            isMoving = true;
            move.AddOnFinished(() => { isMoving = false; });
            move.ResetToBeginning();
            move.PlayForward();
        }
        // The index changes at once, before the tweens end, so MoveBtnState already reports the
        // target page.
        nowSceneId--;
        if (nowSceneId <= 0)
        {
            return 1;
        }
        return 2;
    }
    /// <summary>
    /// The mirror of LeftMove. It returns 1 at or upon reaching the last page.
    /// </summary>
    public int RightMove()
    {
        if (isMoving) { return 0; }
        if (nowSceneId >= SceneList.Count - 1)
        {
            return 1;
        }
        for (int i = 0; i < SceneList.Count; i++)
        {
            Transform sc = SceneList[i];
            TweenPosition move = sc.GetComponent<TweenPosition>();
            move.from = sc.localPosition;
            move.to = new Vector3(sc.localPosition.x - sceneWidth, 0, 0);
            isMoving = true;
            move.AddOnFinished(() => { isMoving = false; });
            move.ResetToBeginning();
            move.PlayForward();
        }
        nowSceneId++;
        if (nowSceneId >= SceneList.Count-1)
        {
            return 1;
        }
        return 2;
    }
    private void OnDestroy()
    {
        // A level made to replace this one wakes before this one is destroyed, so only this
        // object's own reference is cleared.
        if (instance == this) { instance = null; }
    }
}
