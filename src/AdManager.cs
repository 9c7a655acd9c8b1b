/*
 * Keeps one persistent ad controller across scenes: Start initializes Google Mobile Ads, attaches
 * the rewarded-video handlers and preloads a rewarded video and an interstitial, while a banner
 * loads only when RequestBanner is called. The video handlers mute game sound while a video is
 * open and turn it back on when it closes, pays out or sends the user away. A new video is
 * requested after a close, a reward, a departure or a failed load. Each interstitial is used once:
 * closing it destroys it and builds a new one. Display methods do nothing until their ad has
 * loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class AdManager : MonoBehaviour
{
    private string APP_ID = "YOUR_ADMOB_APP_ID";
    /// <summary>
    /// The first AdManager to wake becomes instance and survives scene loads; any later copy
    /// destroys itself, so other scripts reach ads through AdManager.instance.
    /// </summary>
    public static AdManager instance;
    private InterstitialAd interstitialAd;
    private BannerView bannerAd;
    private RewardBasedVideoAd videoAd;
    private void Awake()
    {
        if(instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }else if(instance != this)
        {
            Destroy(this.gameObject);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        // videoAd must be set before the handlers are attached and before RequestVideo, which
        // loads through it.
        videoAd = RewardBasedVideoAd.Instance;

        MobileAds.Initialize(APP_ID);

        videoAd.OnAdLoaded += HandleRewardBasedVideoLoaded;
        videoAd.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        videoAd.OnAdOpening += HandleRewardBasedVideoOpened;
        videoAd.OnAdRewarded += HandleRewardBasedVideoRewarded;
        videoAd.OnAdClosed += HandleRewardBasedVideoClosed;
        videoAd.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
        RequestVideo();
        RequestInterstitial();
    }

    public void RequestBanner() {
        string bannerID = "YOUR_BANNER_AD_UNIT_ID";

        // The previous banner goes first, so a reloaded menu or a retry leaves only one view.
        if (bannerAd != null)
            DestroyBanner();
        // The failure handler is attached before LoadAd so that even a failed first load reaches
        // HandleOnAdFailedToLoad.
        bannerAd = new BannerView(bannerID, AdSize.SmartBanner, AdPosition.Bottom);
        bannerAd.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        AdRequest requestB = new AdRequest.Builder().Build();
        bannerAd.LoadAd(requestB);
    }
    public void RequestVideo()
    {
        string videoID = "YOUR_REWARDED_AD_UNIT_ID";
        AdRequest requestV = new AdRequest.Builder().Build();
        videoAd.LoadAd(requestV, videoID);
    }

    public void DisplayBanner()
    {
        // The banner is shown only while DataController.instance.ads is false.
        if(DataController.instance.ads == false)
        bannerAd.Show();
    }
    public void DestroyBanner()
    {
        bannerAd.Destroy();
    }
    public void DisplayVideoR()
    {
        // An unloaded video is neither shown nor requested here; reloading is left to the
        // callbacks.
        if (videoAd.IsLoaded())
        {
            videoAd.Show();
        }
    }
    /// <summary>
    /// A failed banner load is removed and a new BannerView retries at once.
    /// </summary>
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        RequestBanner();
    }
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {

    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        RequestVideo();
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MenuController.instance.SoundController(false);
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MenuController.instance.SoundController(true);
     RequestVideo();

    }

    /// <summary>
    /// A rewardType other than 0 or 1 still plays the chime, calls ClickAd and restores sound, but
    /// pays nothing through Shop.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    //if watch complet
    {
        MenuController.instance.PlayChaChin(2);
        MenuController.instance.ClickAd(-2);
        RequestVideo();
        MenuController.instance.SoundController(true);

        switch (DataController.instance.rewardType)
        {
            case 0:
                Shop.instance.OnVideoComplete();
                break;
            case 1:
                Shop.instance.OnDiamondVideoComplete();
                break;
        }
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MenuController.instance.SoundController(true);
        RequestVideo();

    }
    private void RequestInterstitial()
    {
        string inAd = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        // A fresh InterstitialAd is built for each request, and the closed handler is attached
        // before loading.
        interstitialAd = new InterstitialAd(inAd);
        interstitialAd.OnAdClosed += HandleOnAdClosed;
        AdRequest requestInterstitial = new AdRequest.Builder().Build();
        interstitialAd.LoadAd(requestInterstitial);
    }

    public void DisplayInterstitial()
    {
        if (interstitialAd.IsLoaded())
        {
            interstitialAd.Show();
        }
    }
    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        // The shown ad is destroyed before its replacement is created and loaded, so only one is
        // held at a time.
        interstitialAd.Destroy();
        RequestInterstitial();
    }

}
