using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 某些操作会弹出一个小对话框提示玩家 如关卡没到 达不到条件
/// </summary>
public class MsgUI : MonoBehaviour {

    public static MsgUI instance;

    private GameObject msgGo;
    private UILabel msgLabel;
    private bool isInit = false;

    private float time = 2f;

    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start () {
        Init();
        // Init runs first so msgGo is set before it is hidden.
        msgGo.SetActive(false);
	}

    private void Init()
    {
        if (isInit) { return; }
        msgGo = transform.Find("Msg").gameObject;
        msgLabel = msgGo.GetComponent<UILabel>();
        isInit = true;
    }

    /// <summary>
    /// 显示提示信息
    /// </summary>
    /// <param name="msg"></param>
    public void ShowMassage(string msg)
    {
        msgLabel.text = msg;
        msgGo.SetActive(true);
        // A new message restarts the timer, so an earlier timer cannot hide it early.
        StopCoroutine("CloseMsg");
        StartCoroutine("CloseMsg");
    }

    private IEnumerator CloseMsg()
    {
        yield return new WaitForSeconds(time);
        msgGo.SetActive(false);
    }
}
