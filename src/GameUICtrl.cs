/*
 * Controls the in-game HUD. Init, run once from Start or Show, finds the menu, help, left and
 * right buttons and wires their clicks. ChangeLevel replaces the current level instance with one
 * built from gamePfbList and keeps that level's GameControl. The arrow buttons page through the
 * GameControl, and their visibility is refreshed from its MoveBtnState. GameManager calls
 * ChangeLevel before Show.
 */
using UnityEngine;

/// <summary>
/// 游戏场景中的UI控制器 有菜单 切换关卡 切换提示 切换场景的
/// 因为游戏场景是一个无限长的场景 通过移动省去切换的资源消耗 
/// 如果使用补间动画NGUI可能效率不高 需要进行编辑
/// 使用FIX动画 更平滑
/// </summary>
public class GameUICtrl : MonoBehaviour {

    public static GameUICtrl instance;
    /// <summary>
    /// 菜单界面按钮
    /// </summary>
    private GameObject menuBtn;
    /// <summary>
    /// 提示界面按钮
    /// </summary>
    private GameObject helpBtn;
    /// <summary>
    /// 向左按钮
    /// </summary>
    private GameObject leftBtn;
    /// <summary>
    /// 向右按钮
    /// </summary>
    private GameObject rightBtn;

    /// <summary>
    /// 游戏对象控制器
    /// </summary>
    private GameControl gameCtrl;

    /// <summary>
    /// 保存所有关卡地图的预设
    /// </summary>
    public GameObject[] gamePfbList = new GameObject[GameManager.AllLevelNum];
    /// <summary>
    /// 实例化的游戏预设
    /// </summary>
    private GameObject gameObj;

    private bool isInit = false;

    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start () {
        Init();
	}

    private void Init()
    {
        if (isInit) { return; }
        menuBtn = transform.Find("Tool/menuBtn").gameObject;
        UIEventListener.Get(menuBtn).onClick = ClickMenu;
        helpBtn = transform.Find("Tool/helpBtn").gameObject;
        UIEventListener.Get(helpBtn).onClick = HelpBtnClick;
        leftBtn = transform.Find("Tool/leftBtn").gameObject;
        UIEventListener.Get(leftBtn).onClick = ClickLeft;
        rightBtn = transform.Find("Tool/rightBtn").gameObject;
        UIEventListener.Get(rightBtn).onClick = ClickRight;

        isInit = true;
    }

    public void Show()
    {
        Init();
        gameObject.SetActive(true);
        int level = GameManager.instance.nowLevel;
        Debug.Log("Level:" + level);
    }
    public void Hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 打开菜单界面
    /// </summary>
    private void ClickMenu(GameObject btn)
    {
        SetUI.instance.Show();
    }

    private void HelpBtnClick(GameObject btn)
    {
        Debug.Log("helpbtn");
        HintUI.instance.Show();
    }

    /// <summary>
    /// Needs Init to have run, since it uses the buttons found there. State 0 hides both arrows, 1
    /// shows only right, 2 shows only left, and any other value shows both.
    /// </summary>
    private void UpdateMoveBtn()
    {
        if(gameCtrl != null)
        {
            int type = gameCtrl.MoveBtnState();
            if(type == 0)
            {
                leftBtn.SetActive(false);
                rightBtn.SetActive(false);
            }else if(type == 1)
            {
                leftBtn.SetActive(false);
                rightBtn.SetActive(true);
            }
            else if (type == 2)
            {
                leftBtn.SetActive(true);
                rightBtn.SetActive(false);
            }
            else
            {
                leftBtn.SetActive(true);
                rightBtn.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 点击向左按钮
    /// </summary>
    /// <param name="btn"></param>
    private void ClickLeft(GameObject btn)
    {
        Debug.Log("Left");
        TryToPaging(true);
    }

    /// <summary>
    /// 点击向右按钮
    /// </summary>
    /// <param name="btn"></param>
    private void ClickRight(GameObject btn)
    {
        Debug.Log("Right"+gameCtrl);
        TryToPaging(false);
    }

    /// <summary>
    /// The move's return value is ignored. Button visibility is always recomputed from
    /// MoveBtnState, even when a move was refused while another was running.
    /// </summary>
    public void TryToPaging(bool isleft =true)
    {
        if(gameCtrl != null)
        {
            if (isleft)
            {
                gameCtrl.LeftMove();
            }
            else
            {
                gameCtrl.RightMove();
            }
            UpdateMoveBtn();
        }
    }

    /// <summary>
    /// 切换关卡
    /// </summary>
    /// <param name="level"></param>
    /// <returns>是否可以直接切换</returns>
    public bool ChangeLevel(int level)
    {
        // Accepts 1 to gamePfbList.Length; level 21 maps to index 20. On false, the current level
        // instance is left untouched.
        if(level < 1 || level > gamePfbList.Length || gamePfbList[level-1] == null)
        {
            return false;
        }else if(gameObj == null)
        {
            //不做任何操作
        }
        else
        {
            Destroy(gameObj);
        }
        // Empties the inventory slots so items from the previous level do not carry over.
        ItemBlockGrid.instance.CleanItemList();
        // Parenting under this object means Hide also hides the level.
        gameObj = GameObject.Instantiate(gamePfbList[level-1],Vector3.zero,
                                            Quaternion.identity, transform);
        // If the prefab lacks GameControl, gameCtrl is null and paging and arrow updates do
        // nothing.
        gameCtrl = gameObj.GetComponent<GameControl>();
        UpdateMoveBtn();
        return true;
    }
}
