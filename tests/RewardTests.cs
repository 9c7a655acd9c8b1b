/*
 * Drives the game through text commands and checks the saved data, on-screen text and logged
 * output for rewarded videos, diamond views, store purchases, interstitial and banner ads, the
 * feed share and the leaderboard. Each test starts with Play.Fresh, whose optional callback
 * presets fields on the starting data. It then runs command strings through Play.Do and asserts on
 * the text Play.Do returns. Several tests pass "wait 0.1" so that steps which finish after a short
 * delay have run before the asserts.
 */
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

public class RewardTests
{
    [Fact]
    public void TheCoinVideoPaysFiftyThenWaitsTenMinutes()
    {
        // Starting from 10 coins, one video should leave 10 + 50 = 60 coins, and volume should be
        // back at its 0.8 default.
        Play.Fresh(d => d.coins = 10);
        var output = Play.Do("call Shop.ShowVideo");
        Assert.Contains("[ad] rewarded video shown", output);
        Assert.Equal((60, 0.8f), (Play.Saved.coins, Play.Saved.volume));
        // The regex takes either of two readings, because a second may pass between the reward and
        // the read of the countdown.
        Assert.Matches("^(10m 00s|09m 59s) $", Play.Text("Canvas/Shop/Plus50/Text"));
        Assert.False(Commands.Find("Canvas/Shop/Plus50").GetComponent<UnityEngine.UI.Button>().interactable);
        // A second request during the cooldown plays the error sound, and the next assert shows it
        // adds no coins.
        Assert.Contains("[sound] error", Play.Do("call Shop.ShowVideo"));
        Assert.Equal(60, Play.Saved.coins);
    }

    [Fact]
    public void TheSoundIsOffWhileTheVideoPlays()
    {
        Play.Fresh();
        float during = -1;
        // This handler records the volume at the moment the ad opens, so the test can check it was
        // 0 then and 0.8 afterwards.
        GoogleMobileAds.Api.RewardBasedVideoAd.Instance.OnAdOpening += (s, e) => during = Play.Saved.volume;
        Play.Do("call Shop.ShowVideo");
        Assert.Equal((0f, 0.8f), (during, Play.Saved.volume));
    }

    [Fact]
    public void FifteenDiamondViewsGiveADiamondAndThreeDiamondsWaitADay()
    {
        // With 13 views and 2 rewards already counted, the next view brings the counter to 14 of
        // 15.
        Play.Fresh(d => { d.diamondWatchedTimes = 13; d.diamondRewards = 2; });
        Play.Do("call Shop.DiamondVideo");
        Assert.Equal("14 /  15", Play.Text("Canvas/Shop/Watched"));
        Play.Do("call Shop.DiamondVideo");
        // The 15th view pays 1 diamond and resets both the view and reward counters to 0, which
        // starts the 24h wait.
        Assert.Equal((1, 0, 0), (Play.Saved.diamonds, Play.Saved.diamondWatchedTimes, Play.Saved.diamondRewards));
        Assert.Matches("^(24h 00m 00s|23h 59m 59s) $", Play.Text("Canvas/Shop/Plus1D"));
        // During that wait a further view is refused, and the view count stays at 0.
        Assert.Contains("[sound] error", Play.Do("call Shop.DiamondVideo"));
        Assert.Equal(0, Play.Saved.diamondWatchedTimes);
    }

    [Fact]
    public void ACoinVideoAfterADiamondVideoPaysCoins()
    {
        Play.Fresh();
        Play.Do("call Shop.DiamondVideo", "call Shop.ShowVideo");
        // The coin video pays 50, and the diamond view count stays at the 1 from the diamond
        // video.
        Assert.Equal((50, 1), (Play.Saved.coins, Play.Saved.diamondWatchedTimes));
    }

    [Fact]
    public void PurchasesAnswerUnpaid()
    {
        // No paid flag is set here, so both purchases fail and the 5 coins and ad setting stay
        // unchanged.
        Play.Fresh(d => d.coins = 5);
        var output = Play.Do("call Shop.Coin2000", "call Shop.NA");
        Assert.Contains("OnPurchaseFailed: FAIL. Product: '2000coins'", output);
        Assert.Equal((5, false), (Play.Saved.coins, Play.Saved.ads));
    }

    [Fact]
    public void PaidPacksAddTheirAmountsAndNoAdsRemovesTheBanner()
    {
        Play.Fresh();
        UnityPurchasing.SetPaidForTests(true);
        // Starting from zero, each pack adds its full amount: 0 + 5500 coins and 0 + 25 diamonds.
        Play.Do("call Shop.Coin5500", "call Shop.Diamond25");
        Assert.Equal((5500, 25), (Play.Saved.coins, Play.Saved.diamonds));
        var output = Play.Do("call Shop.NA", "wait 0.1");
        Assert.Contains("[ad] banner removed", output);
        Assert.DoesNotContain("[ad] banner shown", output);
        Assert.True(Play.Saved.ads);
        Assert.False(Play.Active("Canvas/Shop/NA"));
    }

    [Fact]
    public void PurchaseEverythingAfterNoAdsUnlocksAllAndReturnsToTheMenu()
    {
        Play.Fresh(d => d.ads = true);
        UnityPurchasing.SetPaidForTests(true);
        Play.Do("call Shop.PE");
        // Right after the purchase the Purchase scene is current, and the switch to Menu only
        // shows after the 0.1 wait.
        Assert.Equal("Purchase", SceneManager.Current);
        Play.Do("wait 0.1");
        var d = Play.Saved;
        Assert.Equal("Menu", SceneManager.Current);
        Assert.True(d.playersBought.All(b => b) && d.weaponsBought.All(b => b) && d.enemiesBought.All(b => b) && d.backsBought.All(b => b));
        Assert.Equal((7, true, true), (d.level, d.ads, d.pe));
        Assert.True(Play.Active("Canvas/LevelPanel"));
        Assert.False(Play.Active("Canvas/Shop/PE"));
    }

    [Fact]
    public void WeightedClicksShowAnInterstitialUnlessAdsAreRemoved()
    {
        Play.Fresh();
        // Seven weight-1 clicks stay below the interstitial threshold, but opening Customize then
        // crosses it.
        Assert.DoesNotContain("[ad] interstitial", Play.Do(Enumerable.Repeat("call MenuController.ClickSound 1", 7).ToArray()));
        Assert.Contains("[ad] interstitial", Play.Do("call MenuController.CustomizeOn"));

        // With playTimes preset to 11, opening Achievements plus five clicks is enough to trigger
        // an interstitial.
        Play.Fresh(d => d.playTimes = 11);
        Assert.Contains("[ad] interstitial", Play.Do("call MenuController.AchivementsOn", "call MenuController.ClickSound 1",
            "call MenuController.ClickSound 1", "call MenuController.ClickSound 1", "call MenuController.ClickSound 1", "call MenuController.ClickSound 1"));

        Play.Fresh(d => d.ads = true);
        // With ads removed, even ten clicks log no ad output at all.
        Assert.DoesNotContain("[ad]", Play.Do(Enumerable.Repeat("call MenuController.ClickSound 1", 10).ToArray()));
    }

    [Fact]
    public void TheBannerShowsInTheMenuUnlessAdsAreRemoved()
    {
        Play.Fresh();
        // A reload removes the old banner and then shows a new one, but only when ads are not
        // removed.
        var output = Play.Do("call Shop.Reload", "wait 0.1");
        Assert.Contains("[ad] banner removed", output);
        Assert.Contains("[ad] banner shown", output);
        Play.Fresh(d => d.ads = true);
        Assert.DoesNotContain("[ad] banner", Play.Do("call Shop.Reload", "wait 0.1"));
    }

    [Fact]
    public void AFeedSharePaysThenWaitsThreeDays()
    {
        Play.Fresh(d => { d.coins = 1; d.xp = 0; });
        Play.Do("call FacebookManager.LogIn");
        Assert.True(FB.IsLoggedIn);
        Play.Do("call FacebookManager.FeedShare");
        // The share takes 1 coin to 1 + 250 = 251, gives 1 diamond and sets xp from 0 to 100.
        Assert.Equal((251, 1, 100), (Play.Saved.coins, Play.Saved.diamonds, Play.Saved.xp));
        Assert.Matches("^(72h 00m 00s|71h 59m 59s) $", Play.Text("Canvas/Facebook/Time"));
        Assert.False(Play.Active("Canvas/Facebook/Rewards"));
        Assert.Contains("[sound] error", Play.Do("call FacebookManager.FeedShare"));
        // A reload does not clear the 72h cooldown, so the share is still refused and coins stay
        // at 251.
        Play.Do("call Shop.Reload", "wait 0.1");
        Assert.Contains("[sound] error", Play.Do("call FacebookManager.FeedShare"));
        Assert.Equal(251, Play.Saved.coins);
    }

    [Fact]
    public void TheLeaderboardSignsInPostsTheHighScoreAndShowsIt()
    {
        Play.Fresh(d => d.highScore = 57);
        var output = Play.Do("call MenuController.Leaderboards");
        Assert.Contains("SuccessAuthenticate", output);
        Assert.Contains("SuccessPost", output);
        // The output line shows the preset high score of 57 that was posted to the leaderboard.
        Assert.Contains("[leaderboard] YOUR_LEADERBOARD_ID: best 57", output);
    }
}
