using UnityEngine;

// Shows an interstitial where a screen asks for one.
public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void ShowInterstitial()
    {
        admob.Admob admobs = admob.Admob.Instance();
        if (admobs.isInterstitialReady())
            admobs.showInterstitial();
    }
}
