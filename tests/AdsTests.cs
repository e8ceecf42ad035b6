/*
 * Checks AdsScript through the lines the ad libraries print: the constructor gives one ads object
 * its ids, a medium-rectangle banner at the top left, and runs one frame so Start initialises
 * Unity Ads and loads a banner and an interstitial; each test then calls its methods and matches
 * the output.
 */
using UnityEngine;
using Xunit;

public class AdsTests : Scene
{
    readonly AdsScript ads;

    public AdsTests()
    {
        ads = Add<AdsScript>("Ads");
        ads._UnityID = "game1";
        ads._BannerID = "banner1";
        ads._InterstitialID = "inter1";
        ads.BannerType = AdsScript.ADSIZE.MediumRectangle;
        ads.bannerposition = AdsScript.BannerPosition.TOP_LEFT;
        Run(0.1f);
    }

    [Fact]
    public void StartInitialisesUnityAdsAndLoadsTheBannerAndAnInterstitial()
    {
        string shown = Shown();
        Assert.Contains("Unity Ads initialised for game game1, test mode False", shown);
        Assert.Contains("AdMob banner banner1 (MediumRectangle, TopLeft) shown", shown);
        Assert.Contains("HandleInterstitialLoaded event received.", shown);
    }

    [Fact]
    public void EachInterstitialShownLoadsTheNext()
    {
        // Drops Start's lines so only the two shows are counted.
        Shown();
        ads._ADInterstitialShow();
        ads._ADInterstitialShow();
        // Splitting on the show, remove, reload sequence gives one more piece than it occurs; 3
        // pieces minus 1 means each show removed the ad and loaded the next.
        Assert.Equal(2, Shown().Split("AdMob interstitial inter1 shown\nAdMob interstitial inter1 removed\nHandleInterstitialLoaded").Length - 1);
    }

    [Fact]
    public void TheBannerHidesAndComesBack()
    {
        Shown();
        ads._ADbannerHide();
        Assert.Contains("AdMob banner banner1 hidden\nAdMob banner banner1 removed", Shown());
        ads.ShowBanner();
        ads._ADBannerShow();
        // Three pieces mean two shown lines, one from each call, as a loaded banner shows at once.
        Assert.Equal(3, Shown().Split("AdMob banner banner1 (MediumRectangle, TopLeft) shown").Length);
    }

    [Fact]
    public void UnityAdsShowsTheDefaultPlacement()
    {
        ads._ADUnityShow();
        Assert.Contains("Unity Ads shows the default placement of game game1", Shown());
    }

    [Fact]
    public void ANewerAdsObjectEndsTheOlderAndSurvivesALevelLoad()
    {
        var newer = Add<AdsScript>("Ads");
        var menu = new GameObject("Menu");
        // The newer object's Awake, run inside Add, has already ended the older one.
        Assert.False(ads);
        Assert.Same(newer, AdsScript.AdsScriptIns);
        Application.LoadLevelAsync(1);
        Run(0.1f);
        Assert.True(newer);
        Assert.False(menu);
    }
}
