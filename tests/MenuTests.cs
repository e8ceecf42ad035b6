/*
 * Checks GUIManger's screen changes, Escape, links and map loading: the constructor builds the
 * menu with its three screens, a loading image and 13 loading sprites beside an ads object with
 * only an interstitial id, runs one frame for Start and drops the printed lines so far.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
    readonly GUIManger menu;

    public MenuTests()
    {
        var ads = Add<AdsScript>("Ads");
        // Gives the menu's interstitial calls a printed line to check.
        ads._InterstitialID = "inter1";
        menu = Add<GUIManger>("GUI");
        menu.HomeScreen = new GameObject("Home");
        menu.MapSelectionScreen = new GameObject("Maps");
        menu.LoadingSAcreen = new GameObject("Loading");
        menu.mainloading = Add<Image>("Loading image").gameObject;
        menu.LoadingSprites = Enumerable.Range(0, 13).Select(i => new Sprite { name = "loading " + i }).ToArray();
        menu.more_URL = "https://more.example";
        menu.rate_URL = "https://rate.example";
        menu.MapSelectionScreen.SetActive(false);
        menu.LoadingSAcreen.SetActive(false);
        Run(0.1f);
        Shown();
    }

    [Fact]
    public void PlayShowsTheMapsAndAnInterstitial()
    {
        menu.OnPlayClicked();
        Assert.False(menu.HomeScreen.activeSelf);
        Assert.True(menu.MapSelectionScreen.activeSelf);
        Assert.Contains("AdMob interstitial inter1 shown", Shown());
    }

    [Fact]
    public void EscapeGoesBackOnlyWhileHomeIsHidden()
    {
        Host.heldKey = KeyCode.Escape;
        Run(0.1f);
        // Escape with the home screen showing does nothing.
        Assert.DoesNotContain("interstitial", Shown());
        menu.OnPlayClicked();
        Shown();
        Run(0.1f);
        Assert.True(menu.HomeScreen.activeSelf);
        Assert.False(menu.MapSelectionScreen.activeSelf);
        Assert.Contains("AdMob interstitial inter1 shown", Shown());
    }

    [Fact]
    public void MoreAndRateOpenTheirLinks()
    {
        menu.OnMoreClicked();
        menu.OnRateClicked();
        // Exact equality relies on the constructor having already taken Start's output.
        Assert.Equal("Open URL https://more.example\nOpen URL https://rate.example\n", Shown());
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void EachMapShowsTheLoadingScreenAndLoadsItsOwnLevel(int map)
    {
        menu.OnPlayClicked();
        // Calls OnMap_1_Clicked, OnMap_2_Clicked or OnMap_3_Clicked by the theory's number.
        typeof(GUIManger).GetMethod($"OnMap_{map}_Clicked").Invoke(menu, null);
        Run(0.1f);
        Assert.True(menu.LoadingSAcreen.activeSelf);
        Assert.False(menu.HomeScreen.activeSelf || menu.MapSelectionScreen.activeSelf);
        // After one frame the loading image shows the first of the loading sprites.
        Assert.Same(menu.LoadingSprites[0], menu.mainloading.GetComponent<Image>().sprite);
        Assert.Contains("Load level " + map, Shown());
    }
}
