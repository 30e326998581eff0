// Stand-in for the ad SDKs (AdMob and Chartboost are not rebuilt): nothing is shown; each call
// prints what it would show, and a reward video reports its end at once.
using System;
using UnityEngine;

namespace Ads
{
    public static class AdService
    {
        public static void ShowBanner()
        {
            Debug.Log("[ad] banner shown");
        }

        public static void HideBanner()
        {
            Debug.Log("[ad] banner hidden");
        }

        public static void ShowInterstitial(string placement)
        {
            Debug.Log("[ad] interstitial shown: " + placement);
        }

        public static void ShowRewardVideo(Action onEnd)
        {
            Debug.Log("[ad] reward video played");
            onEnd();
        }
    }
}
