using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The game's ad manager: banner, an interstitial on every third request and the rewarded video.
/// One NAds lives across scenes; results reach the scenes through NAdsEvents.
/// </summary>
public class NAds : MonoBehaviour
{
    public bool RemoveAds = false;
    bool BannerAcik = false;
    int AdsCount = 0;
    string RewardZone = "rewardedVideo";

    public delegate void EventHandler(string param, UnityEngine.Object obj);
    public event EventHandler NAdsEvents;

    private void Awake()
    {
        // Kept the way Store keeps StoreGrp: the first NAds lives on, a later scene's copy goes.
        if (SharedCls.NAds == null)
        {
            SharedCls.NAds = gameObject;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            SharedCls.NAds.name = "NAdsIlk";
            Destroy(GameObject.Find("NAds").gameObject);
            SharedCls.NAds.name = "NAds";
        }
    }

    void EventAction(string param, UnityEngine.Object obj)
    {
        if (NAdsEvents != null)
        {
            NAdsEvents(param, obj);
        }
    }

    public void BannerView()
    {
        BannerAcik = !RemoveAds;
    }

    public void BannerDestroy()
    {
        BannerAcik = false;
    }

    public void ShowAdsCount()
    {
        AdsCount++;
        if (AdsCount % 3 == 0 && !RemoveAds && Advertisement.IsReady("video"))
        {
            Advertisement.Show("video", new ShowOptions());
            SharedCls.ReklamGosterdim = true;
        }
    }

    public void ShowRewardAds()
    {
        if (Advertisement.IsReady(RewardZone))
        {
            Advertisement.Show(RewardZone, new ShowOptions { resultCallback = result =>
            {
                if (result == ShowResult.Finished)
                {
                    EventAction("RewardAdsComplate", gameObject);
                }
                else
                {
                    EventAction("RewardAdsClosed", gameObject);
                }
                LoadRewardAds();
            }});
        }
    }

    void LoadRewardAds()
    {
        if (IsLoadedAdMobReward())
        {
            EventAction("RewardAdsLoaded", gameObject);
        }
        else
        {
            EventAction("RewardAdsLoadFailed", gameObject);
        }
    }

    public bool IsLoadedAdMobReward()
    {
        return Advertisement.IsReady(RewardZone);
    }
}
