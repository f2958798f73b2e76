// Plays the game's part: the scene and the ads named in args, then each job.
using UnityEngine;
using UnityEngine.Advertisements;

UnityRequestAd sdk = new GameObject("XiaoMiSDK").AddComponent<UnityRequestAd>();
sdk.interstitialLoaded = args.Contains("xiaomi-interstitial");
sdk.rewardVideoLoaded = args.Contains("xiaomi-reward");
Advertisement.loaded.UnionWith(args);

AdsMgr.Init();
Action<int> callback = result => Console.WriteLine("callback got " + result);
Console.WriteLine("PlaySplashAds: " + AdsMgr.PlaySplashAds(callback));
Console.WriteLine("PlayInterstitialAds: " + AdsMgr.PlayInterstitialAds(callback));
Console.WriteLine("IsReadyRewardVideo: " + AdsMgr.IsReadyRewardVideo());
Console.WriteLine("PlayRewardVideoAds: " + AdsMgr.PlayRewardVideoAds(callback));
Console.WriteLine("ToAppShop:");
AdsMgr.ToAppShop();
