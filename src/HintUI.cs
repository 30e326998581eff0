/*
 * Shows up to three hints for a level. The hint texts are hintStrList[level-1] split on '@'. Which
 * hints are unlocked is kept through Memory_Tool under "hint_<level>" as '@'-joined "0"/"1" flags.
 * Clicking a locked hint calls ShowRewardAd. UpdateNowClickHint then reveals the text on the last
 * clicked button and saves its flag. While the result screen is showing, the banner ad is hidden
 * while this panel is open and shown again on Hide.
 */
using UnityEngine;

public class HintUI : MonoBehaviour {

    public static HintUI instance;
    /// <summary>
    /// 关闭按钮
    /// </summary>
    private GameObject closeBtn;
    private TweenAlpha bgtween;
    /// <summary>
    /// 提示主界面
    /// </summary>
    private GameObject hintBg;
    private TweenScale hinttween;
    public GameObject zhaoni;

    private bool isInit = false;

    /// <summary>
    /// Number of hint texts for the shown level. Buttons beyond it are hidden.
    /// </summary>
    private int hintCount = 0;
    /// <summary>
    /// Per-hint flags for the shown level. A value below 1 means locked.
    /// </summary>
    private string[] infoArr;
    private string[] hintInfoArr;
    public string[] hintStrList = new string[GameManager.AllLevelNum];
    private char splitChar = '@';
    /// <summary>
    /// Set by OneHintClick and read by UpdateNowClickHint, so a click must come first.
    /// </summary>
    private GameObject nowClickBtn;
    /// <summary>
    /// zhaoni is shown only when the current level equals this value.
    /// </summary>
    public int zhaonimeilevel = 1;

    private int showLevel = 1;

    // Use this for initialization
    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        Init();
    }

    private void Init()
    {
        if (isInit) { return; }
        hintBg = transform.Find("HintUI/hintbg").gameObject;
        hinttween = hintBg.GetComponent<TweenScale>();
        closeBtn = transform.Find("HintUI/closebg").gameObject;
        bgtween = closeBtn.GetComponent<TweenAlpha>();
        UIEventListener.Get(closeBtn).onClick = CloseBtnClick;
        // Expects children hintBtn1 to hintBtn3. Their names are later parsed back to the index 1
        // to 3.
        for (int i = 1;i<4;i++)
        {
            Transform hintitem = hintBg.transform.Find("hintGrid/hintBtn" + i);
            UIEventListener.Get(hintitem.gameObject).onClick = OneHintClick;
            
            
            
        }
       

        isInit = true;
    }


    public void Hide()
    {
        if (ResultUI.instance.isShowing){
            AdmodSDKManager.instance.ShowBannerAd();
        }
        gameObject.SetActive(false);
    }

    public void Show(int level=-1)
    {
        if (ResultUI.instance.isShowing){
            AdmodSDKManager.instance.HideBannerAd();
        }
        // A negative level means the current level.
        if(level < 0)
        {
            level = GameManager.instance.nowLevel;
        }
        showLevel = level;
        string memoryKey = "hint_"+ showLevel;
        string info = Memory_Tool.GetString(memoryKey, string.Empty);
        // For example, "a@b" gives two hints, so hintBtn3 is hidden.
        hintInfoArr = hintStrList[showLevel - 1].Split(splitChar);
        hintCount = hintInfoArr.Length;
        if (string.IsNullOrEmpty(info))
        {
            infoArr = new string[3] {"0", "0","0" };
        }
        else
        {
            // Saved strings end with '@', so "1@0@0@" splits into four entries; only the first
            // three are read.
            infoArr = info.Split(splitChar);
        }
        

        for (int i =1;i<4;i++)
        {
            Transform hintBtn = hintBg.transform.Find("hintGrid/hintBtn" + i);
            if(i > hintCount)
            {
                hintBtn.gameObject.SetActive(false);
                continue;
            }
            Transform adLabel = hintBtn.Find("adLabel");
            Transform hintLabel = hintBtn.Find("hintLabel");
            if (int.Parse(infoArr[i-1]) <1){
                hintBtn.GetComponent<UISprite>().spriteName = "btnBg01";
                adLabel.gameObject.SetActive(true);
                hintLabel.gameObject.SetActive(false);
            }
            else{
                hintBtn.GetComponent<UISprite>().spriteName = "btnBg02";
                hintLabel.GetComponent<UILabel>().text = hintInfoArr[i-1];
                adLabel.gameObject.SetActive(false);
                hintLabel.gameObject.SetActive(true);
            }
            hintBtn.gameObject.SetActive(true);
        }

        gameObject.SetActive(true);
        hinttween.ResetToBeginning();
        hinttween.PlayForward();
        bgtween.ResetToBeginning();
        bgtween.PlayForward();
        // This compares nowLevel, not the level being shown.
        if (GameManager.instance.nowLevel == zhaonimeilevel)
        {
            zhaoni.SetActive(true);
        }
        else
        {
            zhaoni.SetActive(false);
        }
    }

    private void OneHintClick(GameObject btn)
    {
        nowClickBtn = btn;
        // "hintBtn2" gives index 2, which reads infoArr[1].
        int index = int.Parse(btn.name.Replace("hintBtn", string.Empty));
        Debug.Log("点击提示"+index);
        Debug.Log("tishizhuangtai:"+int.Parse(infoArr[index-1]));
        // A hint that is already unlocked does nothing, so no ad is requested.
        if (int.Parse(infoArr[index-1]) > 0)
        {
            return;
        }
        AdmodSDKManager.instance.ShowRewardAd();
    }

    public void UpdateNowClickHint(){
        int index = int.Parse(nowClickBtn.name.Replace("hintBtn", string.Empty));
        Transform adLabel = nowClickBtn.transform.Find("adLabel");
        Transform hintLabel = nowClickBtn.transform.Find("hintLabel");
        nowClickBtn.transform.GetComponent<UISprite>().spriteName = "btnBg02";
        UILabel label = hintLabel.GetComponent<UILabel>();
        Debug.Log("tishizhuangtaiQQQQQQQQQQQQQQ:"+hintInfoArr.Length);
        label.text = hintInfoArr[index - 1];
        adLabel.gameObject.SetActive(false);
        hintLabel.gameObject.SetActive(true);
        // Marks the hint unlocked and rewrites every flag. For example, {"0","1","0"} is saved as
        // "0@1@0@".
        infoArr[index - 1] = "1";
        string recoderInfo = string.Empty;
        for (int i = 0; i < infoArr.Length; i++)
        {
            recoderInfo += (infoArr[i] + splitChar);
        }
        // Uses showLevel, so the flags go to the level whose hints are on screen.
        string memoryKey = "hint_" + showLevel;
        Memory_Tool.SetString(memoryKey, recoderInfo);
    }
    /// <summary>
    /// 关闭提示界面 恢复游戏场景 没有暂停 理论不用恢复UI界面
    /// </summary>
    private void CloseBtnClick(GameObject btn)
    {
        Hide();
    }
}
