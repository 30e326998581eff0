/*
 * A win/fail result screen held as a singleton. Init, run once, finds the success and fail panels,
 * their fade tweens and the buttons, and wires the clicks. ShowWin and ShowFail show one panel,
 * fade it in and call the ad manager. Hide clears isShowing and hides the banner. HintUI reads
 * isShowing to decide whether to toggle the banner. Back returns to level select, Next advances a
 * level, Again replays the current one, and the ad button opens the hint panel.
 */
using UnityEngine;

/// <summary>
/// 游戏结果界面 单例式
/// </summary>
public class ResultUI : MonoBehaviour {

    public static ResultUI instance;

    private GameObject successUI;
    private GameObject failUI;
    private TweenAlpha successTween;
    private TweenAlpha failTween;

    #region 胜利快捷按键
    /// <summary>
    /// 返回 主界面
    /// </summary>
    private GameObject backBtn =null;
    /// <summary>
    /// 下一关
    /// </summary>
    private GameObject nextBtn = null;
    #endregion

    #region 失败快捷方式
    /// <summary>
    /// 观看广告 获取帮助
    /// </summary>
    private GameObject adBtn = null;
    /// <summary>
    /// 再来一次 当前关卡
    /// </summary>
    private GameObject againBtn = null;
    /// <summary>
    /// 返回 主界面
    /// </summary>
    private GameObject back2Btn = null;
    #endregion
    /// <summary>
    /// 是否正在显示
    /// </summary>
    public bool isShowing = false;
    private bool isInit = false;
    // Use this for initialization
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
        successUI = transform.Find("SuccessUI").gameObject;
        failUI = transform.Find("FailUI").gameObject;
        successTween = successUI.GetComponent<TweenAlpha>();
        failTween = failUI.GetComponent<TweenAlpha>();
        backBtn = transform.Find("SuccessUI/BackBtn").gameObject;
        UIEventListener.Get(backBtn).onClick = BackBtnClick;
        nextBtn = transform.Find("SuccessUI/NextBtn").gameObject;
        UIEventListener.Get(nextBtn).onClick = NextBtnClick;
        againBtn = transform.Find("FailUI/AgainBtn").gameObject;
        UIEventListener.Get(againBtn).onClick = AgainBtnClick;
        back2Btn = transform.Find("FailUI/BackBtn").gameObject;
        // Both back buttons share one handler.
        UIEventListener.Get(back2Btn).onClick = BackBtnClick;
        adBtn = transform.Find("FailUI/Info/ADBtn").gameObject;
        UIEventListener.Get(adBtn).onClick = ADBtnClick;
        isInit = true;
    }

    public void ShowWin()
    {
        Init();
        isShowing = true;
        // Win passes true and fail passes false to the same interstitial call.
        AdmodSDKManager.instance.ShowInterstitialAd(true);
        successUI.SetActive(true);
        failUI.SetActive(false);
        gameObject.SetActive(true);
        successTween.ResetToBeginning();
        successTween.PlayForward();
        AdmodSDKManager.instance.ShowBannerAd();
    }

    public void ShowFail()
    {
        Init();
        isShowing = true;
        AdmodSDKManager.instance.ShowInterstitialAd(false);
        successUI.SetActive(false);
        failUI.SetActive(true);
        gameObject.SetActive(true);

        failTween.ResetToBeginning();
        failTween.PlayForward();
        AdmodSDKManager.instance.ShowBannerAd();
    }

    public void Hide()
    {
        isShowing = false;
        AdmodSDKManager.instance.HideBannerAd();
        gameObject.SetActive(false);
    }
    #region 监听
    /// <summary>
    /// win win 界面 选择返回
    /// </summary>
    /// <param name="btn"></param>
    private void BackBtnClick(GameObject btn)
    {
        Hide();
        GameUICtrl.instance.Hide();
        SelectUI.instance.Show();
    }

    /// <summary>
    /// win win 界面 选择下一关
    /// </summary>
    /// <param name="btn"></param>
    private void NextBtnClick(GameObject btn)
    {
        Hide();
        // Raises nowLevel, and maxLevel if needed, before loading. If the next level has no
        // prefab, GoToPlayScene shows a message and returns false with this screen already hidden.
        GameManager.instance.SetNowLevel(GameManager.instance.nowLevel+1);
        GameManager.instance.GoToPlayScene();
    }

    /// <summary>
    /// fail ui 选择再来一次
    /// </summary>
    /// <param name="btn"></param>
    private void AgainBtnClick(GameObject btn)
    {
        Hide();
        // Replays nowLevel. ChangeLevel destroys and rebuilds the level instance, so it starts
        // fresh.
        GameManager.instance.GoToPlayScene();
    }


    /// <summary>
    /// fail ui 选择观看视频 获取提示结果
    /// </summary>
    /// <param name="btn"></param>
    private void ADBtnClick(GameObject btn)
    {
        Debug.Log("观看广告");
        // Opens hints over this screen. Since isShowing is still true, HintUI hides the banner
        // while it is open.
        HintUI.instance.Show();
    }
    #endregion
}
