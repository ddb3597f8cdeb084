using UnityEngine;
using StartApp;
/// <summary>
/// Shows StartApp's banner and interstitial ads, and pays the reward of a "reward" press.
/// </summary>
public class AdsManager : MonoBehaviour
{
    private static AdsManager instance;
    /// <summary>
    /// finding AdsManager instance
    /// </summary>
    public static AdsManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<AdsManager>();
            }

            return instance;
        }
    }

    /// <summary>
    /// showing the banner ad at the top of the screen
    /// </summary>
    public void ShowBannerAtTop()
    {
        StartAppWrapper.showBannerAtTop();
    }

    /// <summary>
    /// showing the ready ad; a "showads" of 100 asks for the reward, which is paid when an ad was
    /// shown. Then the next ad is loaded.
    /// </summary>
    public void ShowInterstitial()
    {
        bool shown = StartAppWrapper.showAd();
        if (PlayerPrefs.GetInt("showads") == 100)
        {
            PlayerPrefs.SetInt("showads", 0);
            if (shown)
            {
                MainMenu.Instance.rewardCoins();
            }
            else
            {
                MainMenu.Instance.rewardFail();
            }
        }
        StartAppWrapper.loadAd();
    }
}
