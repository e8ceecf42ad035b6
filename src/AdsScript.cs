/*
 * Runs ads from one scene object. On Start it initializes Unity Ads and turns the inspector's
 * BannerType and bannerposition into a static size and position. It then loads an interstitial and
 * a banner from Google Mobile Ads. Other code reaches the live instance through AdsScriptIns and
 * calls the public show and hide methods. The banner and interstitial handlers only write events
 * to the log. Awake keeps a single instance by destroying the previous one.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class AdsScript : MonoBehaviour
{

    /// <summary>
    /// Awake sets this and Start sets it again, so it always holds the most recently started
    /// instance.
    /// </summary>
    private static AdsScript _adScript;
    
    /// <summary>
    /// Returns null until some instance has run Awake; otherwise every access also marks that
    /// instance's object to survive scene loads.
    /// </summary>
    public static AdsScript AdsScriptIns
    {
        
        get
        {
            if (_adScript)
            {
                DontDestroyOnLoad(_adScript.gameObject);
                
            }
                return _adScript;
        }
       
    }

    /// <summary>
    /// adposition_size maps each value one-to-one onto an AdSize of the same name.
    /// </summary>
    public enum ADSIZE
    {
        Banner,
        MediumRectangle,
        IABBanner,
        Leaderboard,
        SmartBanner

    }

    public ADSIZE BannerType;

    /// <summary>
    /// Static, so the size is shared by every instance; only adposition_size sets it.
    /// </summary>
    private static AdSize _adFormat;

    /// <summary>
    /// adposition_size maps each value to an AdPosition; the CENTER values map to the plain Top and
    /// Bottom positions.
    /// </summary>
    public enum BannerPosition
    {
        TOP_LEFT,
        TOP_CENTER,
        TOP_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_CENTER,
        BOTTOM_RIGHT,

    }

    public BannerPosition bannerposition = BannerPosition.BOTTOM_CENTER;

    /// <summary>
    /// Static like _adFormat and written only by adposition_size; RequestBanner reads both when it
    /// builds the BannerView.
    /// </summary>
    private static AdPosition _adPosition;

    public string _BannerID = string.Empty;

    public string _InterstitialID = string.Empty;

    public string _UnityID = string.Empty;

    private BannerView bannerView;
    private InterstitialAd interstitial;


    void Awake()
    {
        // The newer instance wins: the one already stored is destroyed along with its whole game
        // object, then replaced by this one.
        if (_adScript != null)
        {
            Destroy(_adScript.gameObject);
        }

        _adScript = this;
    }

    // Use this for initialization
    void Start()
    {
        _adScript = this;
       
        Advertisement.Initialize(_UnityID, false);

        // Must run before RequestBanner, which builds the BannerView from the static size and
        // position that this call fills in.
        adposition_size();
        RequestInterstitial();
        RequestBanner();

    }

   

    // Update is called once per frame
    void Update()
    {

    }

    public void RequestBanner()
    {


        // Each call creates a fresh BannerView with its own handler subscriptions. _ADbannerHide
        // destroys the current one, so call this again (or ShowBanner) before calling
        // _ADBannerShow.
        bannerView = new BannerView(_BannerID,_adFormat, _adPosition);

        // Register for ad events.
        bannerView.OnAdLoaded += this.HandleAdLoaded;
        bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        bannerView.OnAdOpening += this.HandleAdOpened;
        bannerView.OnAdClosed += this.HandleAdClosed;
        bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;
        
        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());

    }


    private void RequestInterstitial()
    {


        // The one shown before is released before a new one takes its place.
        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(_InterstitialID);
       

        // Register for ad events.
        interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += this.HandleInterstitialOpened;
        interstitial.OnAdClosed += this.HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        // Load an interstitial ad.
        interstitial.LoadAd(createAdRequest());

    }

    // Returns an ad request with test devices.
    private AdRequest createAdRequest()
    {
        // RequestBanner and RequestInterstitial both use this builder, so both ads load with the
        // same test device list.
        return new AdRequest.Builder()
                .AddTestDevice("SIMULATOR")
                .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .Build();
    }

    private void adposition_size()
    {
        // A chain of equality tests in which exactly one branch matches for each defined ADSIZE
        // value.
        if (BannerType == ADSIZE.Banner)
        {
            _adFormat = AdSize.Banner;
        }

        else if (BannerType == ADSIZE.MediumRectangle)
        {
            _adFormat = AdSize.MediumRectangle;
        }
        else if (BannerType == ADSIZE.IABBanner)
        {
            _adFormat = AdSize.IABBanner;
        }

        else if (BannerType == ADSIZE.Leaderboard)
        {
            _adFormat = AdSize.Leaderboard;
        }

        else if (BannerType == ADSIZE.SmartBanner)
        {
            _adFormat = AdSize.SmartBanner;
        }


        // Banner Position


        if (bannerposition == BannerPosition.TOP_LEFT)

        { _adPosition = AdPosition.TopLeft; }

        if (bannerposition == BannerPosition.TOP_CENTER)
        {

            _adPosition = AdPosition.Top;

        }

        if (bannerposition == BannerPosition.TOP_RIGHT)

        { _adPosition = AdPosition.TopRight; }

        if (bannerposition == BannerPosition.BOTTOM_LEFT)

        { _adPosition = AdPosition.BottomLeft; }

        if (bannerposition == BannerPosition.BOTTOM_CENTER)
        {

            _adPosition = AdPosition.Bottom;
            // Only the BOTTOM_CENTER choice keeps this object alive across scene loads here; with
            // the other positions, that happens only when the AdsScriptIns getter is accessed.
            DontDestroyOnLoad(transform.gameObject);

        }

        if (bannerposition == BannerPosition.BOTTOM_RIGHT)

        { _adPosition = AdPosition.BottomRight; }

    }

    public void _ADInterstitialShow()
    {
        // Shows the loaded interstitial, then RequestInterstitial replaces the field with a new ad
        // that loads for the next call.
        interstitial.Show();
        RequestInterstitial();

    }

    public void ShowBanner()
    {
        RequestBanner();

    }

    public void _ADBannerShow()
    {
        bannerView.Show();

    }

    public void _ADbannerHide()
    {
        Debug.Log("Working with ads");
        bannerView.Hide();
        bannerView.Destroy();
    }
    public void _ADUnityShow()
    {

        // Shows the default Unity Ads placement through the SDK that Start initialized with
        // _UnityID and test mode off.
        Advertisement.Show();

    }

   


    /// <summary>
    /// The banner handlers are wired in RequestBanner and only log the event.
    /// </summary>
    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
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


    /// <summary>
    /// The interstitial handlers are wired in RequestInterstitial and are log-only as well.
    /// </summary>
    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }

}
