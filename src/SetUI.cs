/*
 * Settings overlay with a pause panel that scales in and a music panel that slides in, both
 * children of this object. Show opens the pause panel, from which the music panel can be reached.
 * ShowMusicSet opens the music panel alone. isBackSet records which way the overlay was opened and
 * decides whether the music panel's back button returns to the pause panel or closes the overlay.
 * Init must run before any other member touches the panels, and it needs SoundManager.instance.
 */
using System.Collections;
using UnityEngine;

public class SetUI : MonoBehaviour
{
	public static SetUI instance;

	public GameObject musicSetting;

	private TweenPosition musictween;

	public GameObject pauseSetting;

	private TweenScale pausetween;

	private GameObject closeBtn;

	private GameObject backBtn;

	private GameObject onBtn;

	private GameObject offBtn;

	private GameObject cleanBtn;

	private GameObject musicBtn;

	private GameObject oneBtn;

	private GameObject twoBtn;

	private GameObject thrBtn;

	private GameObject adBtn;

	private bool isInit;

	public bool isBackSet = true;

	private void Awake()
	{
		SetUI.instance = this;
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
		// Overwrites any musicSetting assigned in the inspector with the child found by this path.
		this.musicSetting = base.transform.Find("MusicSetting").gameObject;
		this.musictween = this.musicSetting.GetComponent<TweenPosition>();
		this.pauseSetting = base.transform.Find("PauseSetting").gameObject;
		this.pausetween = this.pauseSetting.GetComponent<TweenScale>();
		this.closeBtn = base.transform.Find("PauseSetting/CloseBtn").gameObject;
		UIEventListener.Get(this.closeBtn).onClick = new UIEventListener.VoidDelegate(this.CloseBtnClick);
		this.backBtn = base.transform.Find("MusicSetting/BackBtn").gameObject;
		UIEventListener.Get(this.backBtn).onClick = new UIEventListener.VoidDelegate(this.BackBtnClick);
		this.onBtn = base.transform.Find("MusicSetting/ONBtn").gameObject;
		UIEventListener.Get(this.onBtn).onClick = new UIEventListener.VoidDelegate(this.ONBtnClick);
		this.offBtn = base.transform.Find("MusicSetting/OFFBtn").gameObject;
		UIEventListener.Get(this.offBtn).onClick = new UIEventListener.VoidDelegate(this.OFFBtnClick);
		// Goes through SoundManager.SetMusic, so opening the overlay also rewrites the saved music
		// flag with its current value and sets AudioListener.pause.
		this.SetMusicState(SoundManager.instance.MusicOpen);
		this.musicBtn = base.transform.Find("PauseSetting/setBtn").gameObject;
		UIEventListener.Get(this.musicBtn).onClick = new UIEventListener.VoidDelegate(this.MusicBtnClick);
		this.oneBtn = base.transform.Find("PauseSetting/oneBtn").gameObject;
		UIEventListener.Get(this.oneBtn).onClick = new UIEventListener.VoidDelegate(this.OneBtnClick);
		this.twoBtn = base.transform.Find("PauseSetting/twoBtn").gameObject;
		UIEventListener.Get(this.twoBtn).onClick = new UIEventListener.VoidDelegate(this.TwoBtnClick);
		this.thrBtn = base.transform.Find("PauseSetting/thrBtn").gameObject;
		UIEventListener.Get(this.thrBtn).onClick = new UIEventListener.VoidDelegate(this.ThrBtnClick);
		this.adBtn = base.transform.Find("PauseSetting/ADBtn").gameObject;
		UIEventListener.Get(this.adBtn).onClick = new UIEventListener.VoidDelegate(this.ADBtnClick);
		this.cleanBtn = base.transform.Find("MusicSetting/cleanBtn").gameObject;
		UIEventListener.Get(this.cleanBtn).onClick = new UIEventListener.VoidDelegate(this.CleanBtnClick);
		this.isInit = true;
	}

	public void Show()
	{
		this.Init();
		this.isBackSet = true;
		base.gameObject.SetActive(true);
		this.musicSetting.SetActive(false);
		this.pauseSetting.SetActive(true);
		this.pausetween.PlayForward();
	}

	public void Hide()
	{
		if (this.pauseSetting.activeSelf)
		{
			this.pausetween.PlayReverse();
		}
		if (this.musicSetting.activeSelf)
		{
			this.musictween.PlayReverse();
		}
		// Waits 0.35 s so the reverse tweens can play before the root is deactivated.
		base.StartCoroutine(this.waithide());
	}

	private System.Collections.IEnumerator waithide()
	{
		yield return new WaitForSeconds(0.35f);
		base.gameObject.SetActive(false);
		yield break;
	}

	public void ShowMusicSet()
	{
		this.Init();
		this.isBackSet = false;
		// The overlay is entered without the pause panel, so back closes the whole overlay and its
		// sprite shows a close icon.
		this.backBtn.GetComponent<UISprite>().spriteName = "closeBtn";
		base.gameObject.SetActive(true);
		this.pauseSetting.SetActive(false);
		this.musicSetting.SetActive(true);
		this.musictween.PlayForward();
	}

	public void HideMusicSet()
	{
		// Returns to the pause panel by deactivating the music panel at once, without reversing
		// its tween.
		this.pauseSetting.SetActive(true);
		this.pausetween.PlayForward();
		this.musicSetting.SetActive(false);
	}

	private void CloseBtnClick(GameObject btn)
	{
		this.Hide();
	}

	private void BackBtnClick(GameObject btn)
	{
		if (this.isBackSet)
		{
			// The music panel stays active; only its tween is reversed while the pause panel plays
			// in again.
			this.musictween.PlayReverse();
			this.pauseSetting.SetActive(true);
			this.pausetween.PlayForward();
		}
		else
		{
			this.Hide();
		}
	}

	private void SetMusicState(bool isopen)
	{
		if (isopen)
		{
			Debug.Log("开启音乐");
			// Each button has an Open child, and exactly one of the two is shown to mark the
			// current state.
			this.onBtn.transform.Find("Open").gameObject.SetActive(true);
			this.offBtn.transform.Find("Open").gameObject.SetActive(false);
		}
		else
		{
			Debug.Log("关闭音乐");
			this.onBtn.transform.Find("Open").gameObject.SetActive(false);
			this.offBtn.transform.Find("Open").gameObject.SetActive(true);
		}
		SoundManager.instance.SetMusic(isopen);
	}

	private void ONBtnClick(GameObject btn)
	{
		this.SetMusicState(true);
	}

	private void OFFBtnClick(GameObject btn)
	{
		this.SetMusicState(false);
	}

	private void MusicBtnClick(GameObject btn)
	{
		this.backBtn.GetComponent<UISprite>().spriteName = "back";
		base.gameObject.SetActive(true);
		// The pause panel stays active while its tween reverses. isBackSet is not touched here, so
		// after Show the back button returns to the pause panel.
		this.pausetween.PlayReverse();
		this.musicSetting.SetActive(true);
		this.musictween.PlayForward();
	}

	private void OneBtnClick(GameObject btn)
	{
		this.Hide();
	}

	private void TwoBtnClick(GameObject btn)
	{
		this.Hide();
		ResultUI.instance.Hide();
		GameManager.instance.GoToPlayScene();
	}

	private void ThrBtnClick(GameObject btn)
	{
		this.Hide();
		GameUICtrl.instance.Hide();
		SelectUI.instance.Show();
	}

	private void ADBtnClick(GameObject btn)
	{
		Debug.Log("观看广告");
		HintUI.instance.Show(-1);
	}

	private void CleanBtnClick(GameObject btn)
	{
		Debug.Log("清除数据");
		// DeleteAll wipes every PlayerPrefs key, including the music flag. MusicOpen and the
		// ON/OFF marks keep their current values until SetMusic runs again.
		Memory_Tool.ClearMemory();
	}
}
