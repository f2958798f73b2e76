/*
 * Routes ad requests between Unity Ads and a component found on a named scene object, returning
 * whether an ad was started and reporting outcomes through an int callback. Init must run first:
 * it seeds the generator that picks which provider is tried first, and looks up the component,
 * which may be absent.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;

public class AdsMgr
{
    public const string video = "video";
    public const string banner = "banner";
    public const string rewardedVideo = "rewardedVideo";
    public const string interstitial = "interstitial";

    private const string game_id = "YOUR_GAME_ID";
    static UnityRequestAd sUnityRequestAd;

    static private System.Random _random = null;

    #region 
    /// <summary>
    /// True if either the default placement or the rewarded placement has an ad ready.
    /// </summary>
    static bool IsReadyUAds()
    {
        if (Advertisement.IsReady())
        {
            return true;
        }
        if (Advertisement.IsReady(rewardedVideo)) 
        {
            return true;
        }

        return false;
    }

    static bool ShowUAds(Action<int> resultCallback)
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = delegate(ShowResult res)
        {
            if (resultCallback != null)
            {
                // Only a finished view reports 1; skipped or failed views report 0.
                resultCallback(res == ShowResult.Finished ? 1 : 0);
            }
        };
        if (Advertisement.IsReady(rewardedVideo))
        {
            Advertisement.Show(rewardedVideo, options);
            return true;
        }
        if (Advertisement.IsReady())
        {
            Advertisement.Show(options);
            return true;
        }

        return false;
    }
    #endregion

    public static void Init(){
        _random = new System.Random((int)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds);
        // The null-conditional leaves the field null when the object is missing, and the bool
        // checks below then skip that provider.
        sUnityRequestAd = GameObject.Find("XiaoMiSDK")?.GetComponent<UnityRequestAd>();
    }
   
    //start
    public static bool PlaySplashAds(Action<int> resultCallback)
    {
        if (sUnityRequestAd)
        {
            return sUnityRequestAd.ShowVerticalSplash(resultCallback);
        }
        return false;
    }

    //interstitial
    public static bool PlayInterstitialAds(Action<int> resultCallback)
    {

		// r is 0 or 1 and picks the provider tried first, with the other as fallback: r = 1 tries
		// Unity Ads at i = 0, then the component at i = 1.
		int r = _random.Next() % 2;
		for (int i = 0; i < 2; i++)
		{
			if (i == r)
			{
				if (sUnityRequestAd && sUnityRequestAd.InterstitialIsReady())
				{
					return sUnityRequestAd.ShowVerticalInterstitial(resultCallback);
				}
			}
			else
			{
				if (Advertisement.IsReady(interstitial))  
				{
					ShowOptions options = new ShowOptions();
					options.resultCallback = delegate(ShowResult res)
					{
						if (resultCallback != null)
						{
							// This path reports 1 whatever the show result.
							resultCallback(1);
						}
					};
					Advertisement.Show(interstitial, options);
					return true;
				}
			}
		}
		return false;
    }

    //rewarded video
    public static bool PlayRewardVideoAds(Action<int> resultCallback)
    {
		
		// Same coin flip, but here r = 0 tries Unity Ads first.
		int r = _random.Next() % 2;
		for (int i = 0; i < 2; i++)
		{
			if (i == r)
			{
				if (IsReadyUAds())
				{
					// IsReadyUAds has just confirmed that a placement ShowUAds tries is ready.
					ShowUAds(resultCallback);
					return true;
				}
			}
			else
			{
				if (sUnityRequestAd && sUnityRequestAd.RewardVideoIsReady())
				{
					return sUnityRequestAd.ShowRewardVideo(resultCallback);
				}
			}
		}
		return false;
    }

    public static bool IsReadyRewardVideo()
    {
        if (sUnityRequestAd && sUnityRequestAd.RewardVideoIsReady())
        {
            return true;
        }

        // Falls back to Unity Ads when the component is missing or not ready.
        return IsReadyUAds();
    }

    public static void ToAppShop()
    {
        if (sUnityRequestAd)
        {
            sUnityRequestAd.ToAppShop();
        }
    }
}
