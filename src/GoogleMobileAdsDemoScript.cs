/*
 * Routes the game's ad requests across Chartboost, Unity Ads and AdMob. Each Show method tries
 * Chartboost first, then named Unity Ads placements, and the menu and game-over methods finally
 * fall back to an AdMob interstitial. OnEnable caches the Chartboost locations, requests the AdMob
 * interstitial and keeps the object across scene loads. The static addsready flag links the two
 * halves: the AdMob callbacks set it, and the show methods read it before reaching
 * ShowInterstitial. In every method the first ready source wins, and nothing is shown when none is
 * ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;


public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    bool addcontentvisible;
    private BannerView bannerView;
    private InterstitialAd interstitial;

    /// <summary>
    /// Static, so every instance shares it. Only HandleInterstitialLoaded sets it true; failure,
    /// open, closing and close all set it false.
    /// </summary>
    static bool addsready=false;
	bool isavailable = false;
	/// <summary>
	/// While this is true, ShowInterstitial shows nothing.
	/// </summary>
	public static bool isChartboostPlaying=false;

	/// <summary>
	/// Records which method started the latest Chartboost rewarded video at the Achievements
	/// location: true for ShowVideoAdsAchievement, false for ShowVideoAdsForlives.
	/// </summary>
	public static bool rewardedvideoformeat=false;

    /// <summary>
    /// Clearing addsready first makes CacheInterstitialNew request a fresh interstitial on every
    /// enable, even if an earlier one had loaded.
    /// </summary>
    void OnEnable()
    {
		addsready = false;
        CacheInterstitialNew();
		Chartboost.cacheMoreApps(CBLocation.Default);
		DontDestroyOnLoad(gameObject); 
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
	}
	/// <summary>
	/// Requests an AdMob interstitial only while none is reported loaded. It then caches each
	/// Chartboost interstitial, rewarded-video and more-apps location that is not already cached,
	/// so repeated calls only fill gaps.
	/// </summary>
	void CacheInterstitialNew()
	{
		
		if(addsready==false)
		{
			RequestInterstitial ();
			// The flag stays false here; it is raised only by HandleInterstitialLoaded once the
			// request completes.
			addsready = false;
		}
		
		if (!Chartboost.hasInterstitial(CBLocation.Startup)) 
		{
			Chartboost.cacheInterstitial(CBLocation.Startup);
		} 
		if (!Chartboost.hasInterstitial(CBLocation.MainMenu)) 
		{
			Chartboost.cacheInterstitial(CBLocation.MainMenu);
		} 
		if (!Chartboost.hasInterstitial(CBLocation.GameOver)) 
		{
			Chartboost.cacheInterstitial(CBLocation.GameOver);
		}
		if (!Chartboost.hasRewardedVideo(CBLocation.Achievements)) 
		{
			Chartboost.cacheRewardedVideo(CBLocation.Achievements);
		}
		if (!Chartboost.hasRewardedVideo(CBLocation.LevelComplete)) 
		{
			Chartboost.cacheRewardedVideo(CBLocation.LevelComplete);
		}
		if (!Chartboost.hasMoreApps(CBLocation.Default)) 
		{
			Chartboost.cacheMoreApps(CBLocation.Default);
		}

}


	/// <summary>
	/// The fallback order is Chartboost more-apps, the Chartboost MainMenu interstitial, then the
	/// Unity placements "moreapps" and "rmoreapps". Only the first ready one is shown.
	/// </summary>
	public void Show_More_Apps()
	{
		if (Chartboost.hasMoreApps(CBLocation.Default))
		{
			Chartboost.showMoreApps(CBLocation.Default);
		}
		else if (Chartboost.hasInterstitial(CBLocation.MainMenu)) 
		{
			Chartboost.showInterstitial(CBLocation.MainMenu);
		}
		else if (Advertisement.isReady("moreapps")) {
			Advertisement.Show ("moreapps");
		}
		else if (Advertisement.isReady("rmoreapps")) {
			Advertisement.Show ("rmoreapps");
		}
		
	}

   
    public void ShowAdsMainMenu()
    {
		
			if (Chartboost.hasInterstitial(CBLocation.Startup))
			{
				Chartboost.showInterstitial(CBLocation.Startup);
				
			}
			else if (Advertisement.isReady("mainmenu")) {
				Advertisement.Show ("mainmenu");
				
			}
		else if (Advertisement.isReady("mrewarded")) {
			Advertisement.Show ("mrewarded");
			
		}
			else if(addsready==true)
			{
			ShowInterstitial();
			}
    }
    /// <summary>
    /// Same chain as ShowAdsMainMenu, but starting from the Chartboost GameOver interstitial and
    /// the "gameover" and "Rgameover" placements.
    /// </summary>
    public void ShowAdsGameOver()
    {
		
		
			if (Chartboost.hasInterstitial(CBLocation.GameOver))
			{
				Chartboost.showInterstitial(CBLocation.GameOver);
				
			}

			else if (Advertisement.isReady("gameover")) {
				Advertisement.Show ("gameover");
				
			} else if (Advertisement.isReady("Rgameover")) {
				Advertisement.Show ("Rgameover");
				
			}




		else if(addsready==true)
		{
			ShowInterstitial();
		}
    }

  

	/// <summary>
	/// Uses only Chartboost, with no Unity fallback, so the call does nothing when that video is
	/// not cached.
	/// </summary>
	public void ShowVideoAdsLevelComplete()
	{
		
		if (Chartboost.hasRewardedVideo(CBLocation.LevelComplete))
		{
			Chartboost.showRewardedVideo(CBLocation.LevelComplete);
			isavailable=true;
		}
		
	}

	public void ShowVideoAdsAchievement()
	{
		
		if (Chartboost.hasRewardedVideo(CBLocation.Achievements))
		{
			isavailable=true;
			rewardedvideoformeat=true;
			Chartboost.showRewardedVideo(CBLocation.Achievements);

		}
		else if (Advertisement.isReady("rewarded")) {
			Advertisement.Show ("rewarded");
			// The brain reward is added when Show is called, not when the video ends. A missing
			// key counts as 10, so the first reward stores 11.
			PlayerPrefs.SetInt("brain", PlayerPrefs.GetInt("brain", 10) + 1);

		}
		else if (Advertisement.isReady("nonrewarded")) {
			Advertisement.Show ("nonrewarded");
			PlayerPrefs.SetInt("brain", PlayerPrefs.GetInt("brain", 10) + 1);
		}
		
	}

	/// <summary>
	/// Same source chain as ShowVideoAdsAchievement, but it grants no brains here.
	/// </summary>
	public void ShowVideoAdsForlives()
	{

		if (Chartboost.hasRewardedVideo(CBLocation.Achievements))
		{
			isavailable=true;
			rewardedvideoformeat=false;
			Chartboost.showRewardedVideo(CBLocation.Achievements);
			
		}
		else if (Advertisement.isReady("rewarded")) {
			Advertisement.Show ("rewarded");
		}
		else if (Advertisement.isReady("nonrewarded")) {
			Advertisement.Show ("nonrewarded");
		}
		
	}

	/// <summary>
	/// Checks the same chain that the two rewarded Show methods use, so true means one of them
	/// would show something. Each branch returns the same readiness check it just passed.
	/// </summary>
	public bool HasVideoAdsAchievement()
	{
		if (Chartboost.hasRewardedVideo(CBLocation.Achievements))
		{
			return Chartboost.hasRewardedVideo(CBLocation.Achievements);
			
		}
		else if (Advertisement.isReady("rewarded")) {
			return Advertisement.isReady("rewarded");
		}
		else if (Advertisement.isReady("nonrewarded")) {
			return Advertisement.isReady("nonrewarded");
		}
		return false;
		
	}

	
    void RequestBanner()
    {
            string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";

        // The banner stays hidden until HandleAdLoaded calls Show.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        bannerView.AdLoaded += HandleAdLoaded;
        bannerView.AdFailedToLoad += HandleAdFailedToLoad;
        bannerView.AdOpened += HandleAdOpened;
        bannerView.AdClosing += HandleAdClosing;
        bannerView.AdClosed += HandleAdClosed;
        bannerView.AdLeftApplication += HandleAdLeftApplication;
        bannerView.LoadAd(createAdRequest());
    }
    void RequestInterstitial()
    {

            string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";

        // Each call replaces the interstitial field with a new object, whose callbacks drive
        // addsready.
        interstitial = new InterstitialAd(adUnitId);

        interstitial.AdLoaded += HandleInterstitialLoaded;
        interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.AdOpened += HandleInterstitialOpened;
        interstitial.AdClosing += HandleInterstitialClosing;
        interstitial.AdClosed += HandleInterstitialClosed;
        interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
        interstitial.LoadAd(createAdRequest());
    }
    /// <summary>
    /// Builds the request shared by the banner and the interstitial. It marks the simulator and one
    /// listed device as test devices, and adds a keyword, demographic fields, a not-child-directed
    /// tag and one extra key-value pair.
    /// </summary>
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
                .AddTestDevice(AdRequest.TestDeviceSimulator)
                .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
                .AddKeyword("game")
                .SetGender(Gender.Male)
                .SetBirthday(new System.DateTime(1985, 1, 1))
                .TagForChildDirectedTreatment(false)
                .AddExtra("color_bg", "9B30FF")
                .Build();
    }

    /// <summary>
    /// Shows the ad only if AdMob reports it loaded and neither the Chartboost flag nor Unity Ads
    /// is showing. Otherwise it only logs, and addsready keeps its value.
    /// </summary>
    void ShowInterstitial()
    {
		if (interstitial.IsLoaded() && isChartboostPlaying==false && Advertisement.isShowing==false ) {
            interstitial.Show();

        }
        else
        {
            print("Interstitial is not ready yet.");
        }
    }
    #region Banner callback handlers

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        print("HandleAdLoaded event received.");
        bannerView.Show();
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);

    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
        print("HandleAdOpened event received");
        
    }

    void HandleAdClosing(object sender, System.EventArgs args)
    {
        print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        print("HandleAdClosed event received");
       
    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }
    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLoaded event received.");
        // This is the only place that makes the AdMob fallback in the show methods reachable.
        addsready = true;
		
    }



    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: "
                            + args.Message);
        addsready = false;
    }

    public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
        print("HandleInterstitialOpened event received");
        // Clearing on open keeps the same interstitial from being offered again. Nothing in this
        // class requests a replacement outside OnEnable.
        addsready = false;
    }

    void HandleInterstitialClosing(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosing event received");
        addsready = false;
       
    }

    public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosed event received");
        addsready = false;
    }

    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }

    #endregion





}
