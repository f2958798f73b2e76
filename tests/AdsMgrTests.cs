/*
 * Checks AdsMgr against the stub ad sources by reading what each call prints to the console and
 * reports through its callback. Each test starts with its own captured console, an empty set of
 * loaded Unity Ads placements and a new XiaoMiSDK object with a UnityRequestAd, then calls
 * AdsMgr.Init. Play repeats one job and gathers the distinct outputs, so a test can name every
 * source a job showed over many calls.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsMgrTests
{
    readonly StringWriter output = new StringWriter();
    readonly UnityRequestAd sdk;

    public AdsMgrTests()
    {
        Console.SetOut(output);
        // The loaded set is static, so placements added by an earlier test would otherwise still
        // count as loaded.
        Advertisement.loaded.Clear();
        // GameObject.scene is static and not cleared here, so earlier objects stay, but Find uses
        // FindLast and returns this newest one.
        sdk = new GameObject("XiaoMiSDK").AddComponent<UnityRequestAd>();
        AdsMgr.Init();
    }

    // Plays a job 20 times; each call must show one ad and report 1.
    string[] Play(Func<Action<int>, bool> job)
    {
        return Enumerable.Range(0, 20).Select(i =>
        {
            // Starts at 0 so that a job which never calls back fails the check for 1.
            int result = 0;
            // Emptying the writer leaves only this call's output to compare.
            output.GetStringBuilder().Clear();
            Assert.True(job(r => result = r));
            Assert.Equal(1, result);
            // Sorted, so two sources come out as "Unity Ads …" then "XiaoMi …", the order the
            // tests expect.
            return output.ToString().Trim();
        }).Distinct().OrderBy(s => s).ToArray();
    }

    [Fact]
    public void PlaySplashAdsShowsTheXiaoMiSplash()
    {
        Assert.Equal(new[] { "XiaoMi splash" }, Play(AdsMgr.PlaySplashAds));
    }

    [Fact]
    public void ToAppShopOpensTheXiaoMiAppShop()
    {
        AdsMgr.ToAppShop();
        Assert.Equal("XiaoMi app shop", output.ToString().Trim());
    }

    [Fact]
    public void WithoutUnityRequestAdSplashAndAppShopDoNothing()
    {
        // Added last, so Find("XiaoMiSDK") now returns this object, which has no UnityRequestAd.
        new GameObject("XiaoMiSDK");
        AdsMgr.Init();
        Assert.False(AdsMgr.PlaySplashAds(null));
        AdsMgr.ToAppShop();
        // With the scene empty, Find returns null.
        GameObject.scene.Clear();
        AdsMgr.Init();
        Assert.False(AdsMgr.PlaySplashAds(null));
        Assert.Equal("", output.ToString());
    }

    [Fact]
    public void PlayInterstitialAdsShowsOneAdFromTheLoadedSources()
    {
        // Neither source is loaded yet, so nothing may be shown.
        Assert.False(AdsMgr.PlayInterstitialAds(null));
        sdk.interstitialLoaded = true;
        Assert.Equal(new[] { "XiaoMi interstitial" }, Play(AdsMgr.PlayInterstitialAds));
        Advertisement.loaded.Add(AdsMgr.interstitial);
        Assert.Equal(new[] { "Unity Ads interstitial", "XiaoMi interstitial" }, Play(AdsMgr.PlayInterstitialAds));
    }

    [Fact]
    public void PlayRewardVideoAdsShowsOneAdFromTheLoadedSources()
    {
        Assert.False(AdsMgr.PlayRewardVideoAds(null));
        Advertisement.loaded.Add(AdsMgr.video);
        Advertisement.result = ShowResult.Skipped;
        Assert.True(AdsMgr.PlayRewardVideoAds(null));
        AdsMgr.PlayRewardVideoAds(r => Assert.Equal(0, r));
        Advertisement.result = ShowResult.Finished;
        Assert.Equal(new[] { "Unity Ads video" }, Play(AdsMgr.PlayRewardVideoAds));
        sdk.rewardVideoLoaded = true;
        Advertisement.loaded.Add(AdsMgr.rewardedVideo);
        // The "video" placement is still loaded, yet it must no longer appear once "rewardedVideo"
        // and the XiaoMi reward video are loaded.
        Assert.Equal(new[] { "Unity Ads rewardedVideo", "XiaoMi reward video" }, Play(AdsMgr.PlayRewardVideoAds));
    }

    [Fact]
    public void IsReadyRewardVideoAsksBothSources()
    {
        Assert.False(AdsMgr.IsReadyRewardVideo());
        sdk.rewardVideoLoaded = true;
        Assert.True(AdsMgr.IsReadyRewardVideo());
        sdk.rewardVideoLoaded = false;
        Advertisement.loaded.Add(AdsMgr.rewardedVideo);
        Assert.True(AdsMgr.IsReadyRewardVideo());
    }
}
