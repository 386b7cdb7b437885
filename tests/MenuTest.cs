/*
 * These tests cover the main menu: the 400-coin first grant, buying each case at 28 or 25, refusal
 * when coins are short, the ad bonus at five, switching between menu canvases, link buttons, and
 * the interstitial ad.
 */
using UnityEngine;
using Xunit;

public class MenuTest : GameTest
{
    [Fact]
    public void FirstRunGrants400OnceAndALaterRunKeepsTheSavedBalance()
    {
        Assert.Equal("400,0", Text("balance_text"));
        Assert.Equal("0 / 0", Text("count_tech_text"));
        Run("click RedirectMenu Stats");
        Assert.Equal("400,0", Text("balance_text2"));
        Assert.Equal("0,0", Text("Rashod"));

        Run("click Ggg Buy_WoWs");
        Restart();
        // The restart keeps the saved 400 - 28 = 372 instead of granting 400 again.
        Assert.Equal("372,0", Text("balance_text"));
        Assert.Equal(372, PlayerPrefs.GetInt("balance"));
    }

    [Fact]
    public void ShipCasePanelOpensAndClosesAndBuyingTakes28AndLoadsTheCase()
    {
        Run("click Ggg WoWS");
        Assert.True(Shown("/Canvas/Panel_buy"));
        // Cancel closes both purchase panels.
        Run("click Ggg WoWP", "click Ggg Cancel");
        Assert.False(Shown("/Canvas/Panel_buy"));
        Assert.False(Shown("/Canvas/Panel_buy2"));

        Run("click Ggg WoWS", "click Ggg Buy_WoWs");
        Assert.Equal("wows", Engine.SceneName);
        Assert.Equal(372, PlayerPrefs.GetInt("balance"));
        Assert.Equal(28, PlayerPrefs.GetInt("rashod"));
    }

    [Fact]
    public void PlaneCaseTakes25AndLoadsTheCase()
    {
        Run("click Ggg WoWP");
        Assert.True(Shown("/Canvas/Panel_buy2"));
        Run("click Ggg BWoWP");
        Assert.Equal("case_wowp", Engine.SceneName);
        Assert.Equal(375, PlayerPrefs.GetInt("balance"));
        Assert.Equal(25, PlayerPrefs.GetInt("rashod"));
    }

    [Fact]
    public void TooFewCoinsForEitherCaseSaysSoAndStays()
    {
        PlayerPrefs.SetInt("balance", 27);
        // 27 is below the ship price of 28. Going home first reloads the menu so it reads the new
        // balance.
        Run("click Test HOmes", "click Ggg WoWS", "click Ggg Buy_WoWs");
        Assert.Equal("Not enough coins", Text("buy1"));
        PlayerPrefs.SetInt("balance", 24);
        Run("click Test HOmes", "click Ggg WoWP", "click Ggg BWoWP");
        Assert.Equal("Not enough coins", Text("buy2"));
        Assert.Equal("1", Engine.SceneName);
        // 24 is below the plane price of 25. Both refusals leave the scene, the balance and the
        // spending as they were.
        Assert.Equal(24, PlayerPrefs.GetInt("balance"));
        Assert.Equal(0, PlayerPrefs.GetInt("rashod"));
    }

    [Fact]
    public void AdBonusPays150AtFiveAndNothingBelow()
    {
        PlayerPrefs.SetInt("rekl", 4);
        Run("click Test HOmes", "click Reklama Ads");
        // At 4 of 5 the button does nothing.
        Assert.Equal("4/5", Text("Counter"));
        Assert.Equal("400,0", Text("balancer"));

        PlayerPrefs.SetInt("rekl", 5);
        Run("click Test HOmes");
        Assert.Equal("5/5", Text("Counter"));
        Assert.Contains("rewardedVideo", Run("click Reklama Ads"));
        Assert.Equal("0/5", Text("Counter"));
        // At 5 the bonus pays 400 + 150 = 550 and resets the counter to 0.
        Assert.Equal("550,0", Text("balancer"));
        Assert.Equal(550, PlayerPrefs.GetInt("balance"));
    }

    [Fact]
    public void MenuScreensLeaveExactlyOneCanvasShown()
    {
        Assert.True(Shown("/Canvas") && !Shown("/Canvas_stats") && !Shown("/Canvas_about"));
        Run("click RedirectMenu Stats");
        Assert.True(!Shown("/Canvas") && Shown("/Canvas_stats") && !Shown("/Canvas_about"));
        Run("click RedirectMenu About");
        Assert.True(!Shown("/Canvas") && !Shown("/Canvas_stats") && Shown("/Canvas_about"));
        Run("click RedirectMenu Home");
        Assert.True(Shown("/Canvas") && !Shown("/Canvas_stats") && !Shown("/Canvas_about"));
    }

    [Fact]
    public void LinksLoadScenesOpenAddressesAndCount()
    {
        Assert.Contains("OpenURL: mailto:", Run("click Test SendEmail"));
        Assert.Contains("OpenURL: http://community.example/shipdrop", Run("click Test VK"));
        Run("click Test Count", "click Test Hangar");
        Assert.Equal("hangar", Engine.SceneName);
        Run("click Test HOmes", "click Test Count");
        Assert.Equal("1", Engine.SceneName);
        // Each Count click adds one, giving 2.
        Assert.Equal(2, PlayerPrefs.GetInt("count"));
    }

    [Fact]
    public void InterstitialShowsOnlyWhileLoaded()
    {
        Assert.Contains("interstitial", Run("click huo showInterstital"));
        // Destroying the interstitial stops it from showing until ReqInter loads it again.
        Assert.DoesNotContain("interstitial", Run("click huo destroyInterstital", "click huo showInterstital"));
        Assert.Contains("interstitial", Run("click huo ReqInter", "click huo showInterstital"));
    }
}
