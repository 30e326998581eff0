/*
 * Title screen with start, settings and share buttons under StartWidget. Start opens level select,
 * settings opens the music panel alone, and share hands off to ShareOrEvaluate.
 */
using UnityEngine;

public class StartUI : MonoBehaviour
{
	public static StartUI instance;

	private GameObject startBtn;

	private GameObject setBtn;

	private GameObject shareBtn;

	private UIWidget startwidget;

	private bool isInit;

	public int UIheight;

	public int UIwidth;

	private void Awake()
	{
		StartUI.instance = this;
	}

	private void Start()
	{
		this.Init();
	}

	private void Init()
	{
		if (this.isInit)
		{
			return;
		}
		this.startwidget = base.transform.Find("StartWidget").GetComponent<UIWidget>();
		// The widget size is copied once, at Init; later size changes are not reflected in
		// UIheight and UIwidth.
		this.UIheight = this.startwidget.height;
		this.UIwidth = this.startwidget.width;
		this.startBtn = base.transform.Find("StartWidget/startBtn").gameObject;
		this.setBtn = base.transform.Find("StartWidget/setBtn").gameObject;
		this.shareBtn = base.transform.Find("StartWidget/shareBtn").gameObject;
		UIEventListener.Get(this.startBtn).onClick = new UIEventListener.VoidDelegate(this.StartClick);
		UIEventListener.Get(this.setBtn).onClick = new UIEventListener.VoidDelegate(this.SetClick);
		UIEventListener.Get(this.shareBtn).onClick = new UIEventListener.VoidDelegate(this.ShareClick);
		this.isInit = true;
	}

	public void Show()
	{
		// Calling Init here lets Show work even if it runs before this object's Start.
		this.Init();
		base.gameObject.SetActive(true);
	}

	public void Hide()
	{
		base.gameObject.SetActive(false);
	}

	private void StartClick(GameObject btn)
	{
		this.Hide();
		SelectUI.instance.Show();
	}

	private void SetClick(GameObject btn)
	{
		// ShowMusicSet clears SetUI.isBackSet, so that overlay's back button closes it instead of
		// opening the pause panel.
		SetUI.instance.ShowMusicSet();
	}

	private void ShareClick(GameObject btn)
	{
		Debug.Log("click ShareClick!!!!");
		ShareOrEvaluate.instance.ShareTo();
	}
}
