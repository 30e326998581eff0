/*
 * Tracks the current level and the highest unlocked level. The highest level is kept through
 * Memory_Tool under "maxLevel". Start shows only the start panel. GoToPlayScene checks the unlock
 * and asks GameUICtrl to build the level. GameWin unlocks the next level and shows the result
 * screen.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
    public static GameManager instance;
    /// <summary>
    /// 总关卡数
    /// </summary>
    public const int AllLevelNum = 21;

    /// <summary>
    /// Only grows. SetMaxLevel ignores values that are not above it.
    /// </summary>
    [HideInInspector]public int maxLevel = 1;
    public int nowLevel = 1;

    //管理所有面板的生成与关闭
    public GameObject startPanel;
    public GameObject selectPanel;
    public GameObject gamePanel;
    public GameObject resultPanel;
    public GameObject setPanel;
    public GameObject hintPanel;

    void Awake(){
        instance = this;

        InitLevelInfo();
    }

    //读取已经记录过的最大关卡
    private void InitLevelInfo()
    {
        maxLevel = Memory_Tool.GetInt("maxLevel", 1);
    }
   
    //设置现在的最大关卡
    public void SetNowLevel(int num)
    {
        SetMaxLevel(num);
        nowLevel = num;
    }

    public void SetMaxLevel(int num)
    {
        if(num > maxLevel)
        {
            maxLevel = num;
            Memory_Tool.SetInt("maxLevel", maxLevel);
        }
    }

    // Use this for initialization
    void Start () {
        //默认开始加载开始界面
        startPanel.SetActive(true);
        selectPanel.SetActive(false);
        gamePanel.SetActive(false);
        resultPanel.SetActive(false);
        setPanel.SetActive(false);
        hintPanel.SetActive(false);
    }

    // Update is called once per frame
    void Update () {

    }

    public bool GoToPlayScene()
    {
        return GoToPlayScene(nowLevel);
    }

    /// <summary>
    /// Does not change nowLevel; callers set it first. Locked levels, and levels GameUICtrl has no
    /// prefab for, show a message and return false.
    /// </summary>
    public bool GoToPlayScene(int level)
    {
        if(level > maxLevel)
        {
            MsgUI.instance.ShowMassage("关卡没有开启");
            return false;
        }
        bool ischang = GameUICtrl.instance.ChangeLevel(level);
        if (!ischang)
        {
            MsgUI.instance.ShowMassage("没有对应关卡 尽请期待");
            return false;
        }
        GameUICtrl.instance.Show();
        return true;
    }
    /// <summary>
    /// 游戏胜利结果界面 在这里做一些处理 如记录关卡
    /// </summary>
    public void GameWin()
    {
        // Winning level 3 unlocks level 4, unless maxLevel is already 4 or more.
        instance.SetMaxLevel(nowLevel + 1);
        ResultUI.instance.ShowWin();
    }
    /// <summary>
    /// 游戏失败结果界面
    /// </summary>
    public void GameFail()
    {
        ResultUI.instance.ShowFail();
    }
}
