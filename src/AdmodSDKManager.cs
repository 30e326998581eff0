using Ads;
using UnityEngine;

/// <summary>
/// Shows the banner, interstitial and reward video ads through the ad service. When a reward
/// video ends, the hint that asked for it opens.
/// </summary>
public class AdmodSDKManager : MonoBehaviour
{
	public static AdmodSDKManager instance;

	private void Awake()
	{
		AdmodSDKManager.instance = this;
	}

	public void ShowBannerAd()
	{
		AdService.ShowBanner();
	}

	public void HideBannerAd()
	{
		AdService.HideBanner();
	}

	public void ShowInterstitialAd(bool isWin)
	{
		AdService.ShowInterstitial(isWin ? "win" : "fail");
	}

	public void ShowRewardAd()
	{
		AdService.ShowRewardVideo(this.OnRewardVideoEnd);
	}

	private void OnRewardVideoEnd()
	{
		HintUI.instance.UpdateNowClickHint();
	}
}
