// Stand-in for the XiaoMi ad SDK's component: the game sets which ads have loaded.
using UnityEngine;

public class UnityRequestAd : MonoBehaviour
{
    public bool interstitialLoaded;
    public bool rewardVideoLoaded;

    public bool InterstitialIsReady()
    {
        return interstitialLoaded;
    }

    public bool RewardVideoIsReady()
    {
        return rewardVideoLoaded;
    }

    public bool ShowVerticalSplash(Action<int> resultCallback)
    {
        return Show("splash", resultCallback);
    }

    public bool ShowVerticalInterstitial(Action<int> resultCallback)
    {
        return Show("interstitial", resultCallback);
    }

    public bool ShowRewardVideo(Action<int> resultCallback)
    {
        return Show("reward video", resultCallback);
    }

    public void ToAppShop()
    {
        Console.WriteLine("XiaoMi app shop");
    }

    bool Show(string ad, Action<int> resultCallback)
    {
        Console.WriteLine("XiaoMi " + ad);
        if (resultCallback != null)
        {
            resultCallback(1);
        }
        return true;
    }
}
