/*
 * Loads share text and links from an XML config over the network, then uses ShareSDK to show a
 * platform list with that content. Start takes the ShareSDK component from this GameObject, hooks
 * up five result handlers and starts the download. ShareTo does nothing until the download and
 * parse have succeeded. The handlers only print their results to the log, so no game state changes
 * after a share, login or friend request.
 */
using System;
using UnityEngine;

public class ShareOrEvaluate : MonoBehaviour
{
	public static ShareOrEvaluate instance;

	public cn.sharesdk.unity3d.ShareSDK ssdk;

	public GUISkin demoSkin;

	/// <summary>
	/// Because the field is public, a value set in the inspector replaces this initializer and
	/// decides where the config is fetched from.
	/// </summary>
	public string shareSdkXmlPath = "http://203.0.113.10:7101/SDK/ShareSDKConfig.xml";

	private string shareUrl = string.Empty;

	private string shareTitle = string.Empty;

	private string shareText = string.Empty;

	private string shareImageUrl = string.Empty;

	/// <summary>
	/// Becomes true only after all four share fields are read, and is reset to false whenever a
	/// download starts.
	/// </summary>
	private bool inDownloadSuccess;

	private void Awake()
	{
		ShareOrEvaluate.instance = this;
	}

	private void Start()
	{
		// Expects a ShareSDK component on this same GameObject.
		this.ssdk = base.gameObject.GetComponent<cn.sharesdk.unity3d.ShareSDK>();
		this.ssdk.authHandler = new cn.sharesdk.unity3d.ShareSDK.EventHandler(this.OnAuthResultHandler);
		this.ssdk.shareHandler = new cn.sharesdk.unity3d.ShareSDK.EventHandler(this.OnShareResultHandler);
		this.ssdk.showUserHandler = new cn.sharesdk.unity3d.ShareSDK.EventHandler(this.OnGetUserInfoResultHandler);
		this.ssdk.getFriendsHandler = new cn.sharesdk.unity3d.ShareSDK.EventHandler(this.OnGetFriendsResultHandler);
		this.ssdk.followFriendHandler = new cn.sharesdk.unity3d.ShareSDK.EventHandler(this.OnFollowFriendResultHandler);
		base.StartCoroutine(this.ReadDataToInit());
	}

	/// <summary>
	/// Fills the four share fields from a root Pages element with androidUrl, title, text and
	/// imageUrl children. If a child is missing, SelectSingleNode returns null and the InnerText
	/// read throws, which ends the coroutine with the flag still false. A failed download logs its
	/// error and also leaves the flag false.
	/// </summary>
	private System.Collections.IEnumerator ReadDataToInit()
	{
		WWW www = new WWW(this.shareSdkXmlPath);
		// Cleared before the wait, so a ShareTo call made during the download returns early.
		this.inDownloadSuccess = false;
		yield return www;
		if (string.IsNullOrEmpty(www.error))
		{
			Debug.Log("ShareSDKconfig.xml download success!!");
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			// With no resolver, external entities and DTDs referenced by the document are not
			// fetched.
			xmlDoc.XmlResolver = null;
			// Loading from the raw bytes lets XmlDocument take the encoding from the XML
			// declaration or byte-order mark.
			xmlDoc.Load(new System.IO.MemoryStream(www.bytes));
			// The root element must be named Pages. Otherwise pages is null, the next line throws,
			// and the flag stays false.
			System.Xml.XmlNode pages = xmlDoc.SelectSingleNode("Pages");
			this.shareUrl = pages.SelectSingleNode("androidUrl").InnerText;
			this.shareTitle = pages.SelectSingleNode("title").InnerText;
			this.shareText = pages.SelectSingleNode("text").InnerText;
			this.shareImageUrl = pages.SelectSingleNode("imageUrl").InnerText;
		}
		else
		{
			Debug.Log("ShareSDKconfig.xml download failed: " + www.error);
			yield break;
		}
		this.inDownloadSuccess = true;
		yield break;
	}

	public void EvaluateApp()
	{
	}

	public void ShareTo()
	{
		// Nothing happens, not even a log line, until ReadDataToInit has finished successfully.
		if (!this.inDownloadSuccess)
		{
			return;
		}
		cn.sharesdk.unity3d.ShareContent shareContent = new cn.sharesdk.unity3d.ShareContent();
		shareContent.SetTitle(this.shareTitle);
		// shareUrl serves as both the title link and the content URL.
		shareContent.SetTitleUrl(this.shareUrl);
		shareContent.SetText(this.shareText);
		shareContent.SetImageUrl(this.shareImageUrl);
		shareContent.SetUrl(this.shareUrl);
		shareContent.SetShareType(2);
		this.ssdk.ShowPlatformList(null, shareContent, 100, 100);
	}

	/// <summary>
	/// Every handler follows the same pattern: Success, Fail and Cancel are logged, and any other
	/// state is ignored. On Fail, the stack and msg entries are joined by string.Concat, which
	/// writes a missing Hashtable entry as empty text.
	/// </summary>
	private void OnAuthResultHandler(int reqID, cn.sharesdk.unity3d.ResponseState state, cn.sharesdk.unity3d.PlatformType type, System.Collections.Hashtable result)
	{
		if (state == cn.sharesdk.unity3d.ResponseState.Success)
		{
			// Only the platform type is printed here; the result table is not.
			MonoBehaviour.print("authorize success !Platform :" + type);
		}
		else if (state == cn.sharesdk.unity3d.ResponseState.Fail)
		{
			MonoBehaviour.print(string.Concat(new object[]
			{
				"fail! throwable stack = ",
				result["stack"],
				"; error msg = ",
				result["msg"]
			}));
		}
		else if (state == cn.sharesdk.unity3d.ResponseState.Cancel)
		{
			MonoBehaviour.print("cancel !");
		}
	}

	private void OnGetUserInfoResultHandler(int reqID, cn.sharesdk.unity3d.ResponseState state, cn.sharesdk.unity3d.PlatformType type, System.Collections.Hashtable result)
	{
		if (state == cn.sharesdk.unity3d.ResponseState.Success)
		{
			MonoBehaviour.print("get user info result :");
			// MiniJSON.jsonEncode turns the result Hashtable into JSON text for the log.
			MonoBehaviour.print(MiniJSON.jsonEncode(result));
			MonoBehaviour.print("Get userInfo success !Platform :" + type);
		}
		else if (state == cn.sharesdk.unity3d.ResponseState.Fail)
		{
			MonoBehaviour.print(string.Concat(new object[]
			{
				"fail! throwable stack = ",
				result["stack"],
				"; error msg = ",
				result["msg"]
			}));
		}
		else if (state == cn.sharesdk.unity3d.ResponseState.Cancel)
		{
			MonoBehaviour.print("cancel !");
		}
	}

	private void OnShareResultHandler(int reqID, cn.sharesdk.unity3d.ResponseState state, cn.sharesdk.unity3d.PlatformType type, System.Collections.Hashtable result)
	{
		if (state == cn.sharesdk.unity3d.ResponseState.Success)
		{
			MonoBehaviour.print("share successfully - share result :");
			MonoBehaviour.print(MiniJSON.jsonEncode(result));
		}
		else if (state == cn.sharesdk.unity3d.ResponseState.Fail)
		{
			MonoBehaviour.print(string.Concat(new object[]
			{
				"fail! throwable stack = ",
				result["stack"],
				"; error msg = ",
				result["msg"]
			}));
		}
		else if (state == cn.sharesdk.unity3d.ResponseState.Cancel)
		{
			MonoBehaviour.print("cancel !");
		}
	}

	private void OnGetFriendsResultHandler(int reqID, cn.sharesdk.unity3d.ResponseState state, cn.sharesdk.unity3d.PlatformType type, System.Collections.Hashtable result)
	{
		if (state == cn.sharesdk.unity3d.ResponseState.Success)
		{
			MonoBehaviour.print("get friend list result :");
			MonoBehaviour.print(MiniJSON.jsonEncode(result));
		}
		else if (state == cn.sharesdk.unity3d.ResponseState.Fail)
		{
			MonoBehaviour.print(string.Concat(new object[]
			{
				"fail! throwable stack = ",
				result["stack"],
				"; error msg = ",
				result["msg"]
			}));
		}
		else if (state == cn.sharesdk.unity3d.ResponseState.Cancel)
		{
			MonoBehaviour.print("cancel !");
		}
	}

	private void OnFollowFriendResultHandler(int reqID, cn.sharesdk.unity3d.ResponseState state, cn.sharesdk.unity3d.PlatformType type, System.Collections.Hashtable result)
	{
		if (state == cn.sharesdk.unity3d.ResponseState.Success)
		{
			MonoBehaviour.print("Follow friend successfully !");
		}
		else if (state == cn.sharesdk.unity3d.ResponseState.Fail)
		{
			MonoBehaviour.print(string.Concat(new object[]
			{
				"fail! throwable stack = ",
				result["stack"],
				"; error msg = ",
				result["msg"]
			}));
		}
		else if (state == cn.sharesdk.unity3d.ResponseState.Cancel)
		{
			MonoBehaviour.print("cancel !");
		}
	}
}
