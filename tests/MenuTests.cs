using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MenuStartShowsTheSavedProgress()
    {
        // A saved level of 0 is shown and saved back as 1. A volume of 0 shows the sound-off
        // button.
        Play.Fresh(d => { d.highScore = 57; d.coins = 300; d.diamonds = 4; d.level = 0; d.volume = 0; });
        Assert.Equal(("57", "$300", "4", "1"), (Play.Text("Canvas/HighScore"), Play.Text("Canvas/Coins"), Play.Text("Canvas/Diamonds"), Play.Text("Canvas/Level")));
        Assert.Equal(1, Play.Saved.level);
        Assert.True(Play.Active("Canvas/SoundOff"));
        Assert.False(Play.Active("Canvas/SoundOn"));
    }

    [Fact]
    public void TheLevelUpPanelShowsOnceAfterALevelUp()
    {
        Play.Fresh(d => { d.level = 3; d.xp = 320; d.levelUp = true; });
        Assert.True(Play.Active("Canvas/LevelPanel"));
        // Level 3 needs 500 XP. Level 2 needs 300 (see below).
        Assert.Equal("320XP / 500XP", Play.Text("Canvas/LevelPanel/XP"));
        // After the menu reloads, the level-up panel does not show again.
        Play.Do("call Shop.Reload", "wait 0.1");
        Assert.False(Play.Active("Canvas/LevelPanel"));
    }

    [Fact]
    public void SoundOffIsSaved()
    {
        Play.Fresh();
        Play.Do("call MenuController.SoundController false", "call Shop.Reload", "wait 0.1");
        Assert.Equal(0f, Play.Saved.volume);
        Assert.True(Play.Active("Canvas/SoundOff"));
    }

    [Fact]
    public void CustomizeTabsAndPanelLevelsFollowTheScroll()
    {
        Play.Fresh();
        Play.Do("call MenuController.CustomizeOn", "call MenuController.WeaponPanel");
        Assert.Contains("In", Commands.Find("Canvas/Customize").GetComponent<Animator>().triggers);
        Assert.True(Play.Active("Canvas/Customize/Weapons"));
        Assert.False(Play.Active("Canvas/Customize/Players"));
        Play.Do("scroll 1200", "wait 1");
        // After scrolling 1200, only the level markers 4, 5 and 6 of the weapon panel are active.
        var on = Enumerable.Range(0, 7).Where(i => Play.Active("Canvas/Customize/Weapons/Level" + i));
        Assert.Equal(new[] { 4, 5, 6 }, on);
    }

    [Fact]
    public void BuyingAPlayerWithCoinsTakesThePriceAndSavesTheChoice()
    {
        Play.Fresh(d => { d.coins = 1000; d.level = 2; });
        // SetPrice and SetLevel set the cost and required level of the next purchase. Select picks
        // the item whose price and lock are updated.
        var output = Play.Do("call MenuController.CustomizeOn", "call MenuController.SetPrice 600", "call MenuController.SetLevel 2",
            "select Canvas/Customize/Players/Item5", "call MenuController.SetPlayer 5");
        Assert.Contains("[sound] bought", output);
        // 1000 − 600 = 400. The purchase also counts as one thing bought.
        Assert.Equal((400, 5, 1), (Play.Saved.coins, Play.Saved.playerNumber, Play.Saved.thingsBought));
        Assert.Equal("", Play.Text("Canvas/Customize/Players/Item5/Price"));
        Assert.Equal("$400", Play.Text("Canvas/Customize/Coins"));

        // Choosing an owned player again charges nothing, even with a price set.
        Play.Do("call MenuController.SetPlayer 0", "call MenuController.SetPrice 600", "call MenuController.SetPlayer 5");
        Assert.Equal((400, 5), (Play.Saved.coins, Play.Saved.playerNumber));

        Play.Do("call Shop.Reload", "wait 0.1", "call MenuController.CustomizeOn");
        // After a reload, owned items lose their lock child, named after their index, while
        // unowned ones keep it.
        Assert.Null(Commands.Find("Canvas/Customize/Players/Item5").transform.Find("5"));
        Assert.NotNull(Commands.Find("Canvas/Customize/Players/Item6").transform.Find("6"));
    }

    [Fact]
    public void ShortCoinsOrLevelPlayTheErrorAndFailuresOpenTheOffer()
    {
        Play.Fresh(d => { d.coins = 100; d.level = 1; });
        // 500 is more than the 100 coins held, so the purchase fails with the error sound.
        var output = Play.Do("call MenuController.SetPrice 500", "call MenuController.SetPlayer 7");
        Assert.Contains("[sound] error", output);
        // Required level 3 is above level 1, so this fails too and no coins are taken.
        Play.Do("call MenuController.SetPrice 50", "call MenuController.SetLevel 3", "call MenuController.SetPlayer 7");
        Assert.Equal(100, Play.Saved.coins);
        Assert.False(Play.Active("Canvas/More"));
        Play.Do("call MenuController.SetPlayer 7", "call MenuController.SetPlayer 7");
        Assert.False(Play.Active("Canvas/More"));
        // In this sequence the fifth failed attempt opens the offer panel.
        Play.Do("call MenuController.SetPlayer 7");
        Assert.True(Play.Active("Canvas/More"));
    }

    [Fact]
    public void DiamondPurchasesOfEachKind()
    {
        Play.Fresh(d => { d.diamonds = 20; d.level = 5; });
        // Four diamond purchases at 3 each: 20 − 12 = 8. SetAudio sets gunType and SetGun sets
        // gunImageType.
        Play.Do("call MenuController.CustomizeOn", "call MenuController.SetPrice 3", "call MenuController.SetLevel 1",
            "select Canvas/Customize/Enemies/Item4", "call MenuController.SetEnemiesD 4",
            "call MenuController.SetAudio 2", "call MenuController.SetGun 1",
            "select Canvas/Customize/Weapons/Item9", "call MenuController.SetWeaponD 9",
            "select Canvas/Customize/Backs/Item6", "call MenuController.SetBackD 6",
            "select Canvas/Customize/Players/Item8", "call MenuController.SetPlayerD 8");
        var d = Play.Saved;
        Assert.Equal((8, 4, 9, 6, 8, 2, 1), (d.diamonds, d.enemyNumber, d.weaponNumber, d.backNumber, d.playerNumber, d.gunType, d.gunImageType));
        Assert.True(d.enemiesBought[4] && d.weaponsBought[9] && d.backsBought[6] && d.playersBought[8]);
        Assert.Null(Commands.Find("Canvas/Customize/Enemies/Item4").transform.Find("Badge"));
        Assert.Null(Commands.Find("Canvas/Customize/Weapons/Item9").transform.Find("9"));
        Assert.Equal("8", Play.Text("Canvas/Customize/Diamonds"));

        Play.Do("call MenuController.SetPrice 100", "call MenuController.SetEnemiesD 5", "call MenuController.SetEnemiesD 5");
        Assert.False(Play.Active("Canvas/More"));
        // Here the third failed diamond purchase opens the offer panel.
        Play.Do("call MenuController.SetEnemiesD 5");
        Assert.True(Play.Active("Canvas/More"));
    }

    [Fact]
    public void CoinPurchasesOfEnemiesWeaponsAndBackgrounds()
    {
        Play.Fresh(d => { d.coins = 1000; d.level = 2; });
        // Three coin purchases at 200 each: 1000 − 600 = 400.
        Play.Do("call MenuController.CustomizeOn", "call MenuController.SetPrice 200", "call MenuController.SetLevel 2",
            "select Canvas/Customize/Enemies/Item3", "call MenuController.SetEnemies 3",
            "call MenuController.SetAudio 3", "call MenuController.SetGun 2",
            "select Canvas/Customize/Weapons/Item7", "call MenuController.SetWeapon 7",
            "select Canvas/Customize/Backs/Item2", "call MenuController.SetBack 2");
        var d = Play.Saved;
        Assert.Equal((400, 3, 7, 2, 3, 2), (d.coins, d.enemyNumber, d.weaponNumber, d.backNumber, d.gunType, d.gunImageType));
        Assert.Equal("", Play.Text("Canvas/Customize/Backs/Item2/Price"));
        Play.Do("call Shop.Reload", "wait 0.1", "call MenuController.CustomizeOn", "call MenuController.BackPanel",
            "call MenuController.EnemiesPanel", "call MenuController.WeaponPanel");
        Assert.Null(Commands.Find("Canvas/Customize/Backs/Item2").transform.Find("2"));
        Assert.Null(Commands.Find("Canvas/Customize/Enemies/Item3").transform.Find("3"));
        Assert.Null(Commands.Find("Canvas/Customize/Weapons/Item7").transform.Find("7"));
    }

    [Fact]
    public void PackagesUnlockTheirItemsOnce()
    {
        Play.Fresh(d => d.diamonds = 25);
        // Package4 costs 10 diamonds (25 → 15), unlocks its listed items and hides its button,
        // Packages/3.
        var output = Play.Do("call MenuController.CustomizeOn", "call MenuController.PackagePanel", "call PackagesManager.Package4");
        var d = Play.Saved;
        Assert.Contains("[sound] bought", output);
        Assert.Equal(15, d.diamonds);
        Assert.True(Enumerable.Range(110, 5).All(i => d.playersBought[i]) && d.playersBought[124] && d.weaponsBought[48] && d.backsBought[14]);
        Assert.False(Play.Active("Canvas/Customize/Packages/3"));
        // Buying an owned package again takes no diamonds.
        Play.Do("call PackagesManager.Package4");
        Assert.Equal(15, d.diamonds);

        Play.Do("call PackagesManager.Package1");
        // Package1 brings the diamonds to 5, and Package2 then fails.
        Assert.Contains("[sound] error", Play.Do("call PackagesManager.Package2"));
        Assert.Equal(5, d.diamonds);
        Play.Do("call Shop.Reload", "wait 0.1");
        Assert.False(Play.Active("Canvas/Customize/Packages/0"));
    }

    [Fact]
    public void PackageChoicesTakeOwnedItemsOnly()
    {
        Play.Fresh(d => { d.playersBought[90] = true; d.backsBought[14] = true; d.weaponsBought[44] = true; });
        // Package choices accept only items already bought: player 91 is not owned.
        Assert.Contains("[sound] error", Play.Do("call PackagesManager.SetPlayer 91"));
        Play.Do("call PackagesManager.SetPlayer 90", "call PackagesManager.SetBack 14", "call PackagesManager.AudioType 3",
            "call PackagesManager.SetGunImage 2", "call PackagesManager.SetGun 44");
        var d = Play.Saved;
        Assert.Equal((90, 14, 44, 3, 2), (d.playerNumber, d.backNumber, d.weaponNumber, d.gunType, d.gunImageType));
        Assert.Contains("[sound] error", Play.Do("call PackagesManager.SetGun 45"));
    }

    [Fact]
    public void TheAchievementsPanelShowsEachGoalsTier()
    {
        Play.Fresh(d => { d.achivements[0] = true; d.achivements[1] = true; d.achivements[2] = true; d.achivements[6] = true; d.enemies = 6000; d.xp = 150; d.level = 2; });
        Play.Do("call MenuController.AchivementsOn", "call AchivementsScript.Set", "wait 1");
        Assert.True(Enumerable.Range(0, 9).All(i => Commands.Find("Canvas/Achievements").transform.GetChild(i).gameObject.activeSelf));
        Assert.Equal("Done!", Play.Text("Canvas/Achievements/HighScore/Description"));
        // At 6000 kills the 10000 tier is the shown goal.
        Assert.Equal("6000  /  10000", Play.Text("Canvas/Achievements/Enemies/Progress"));
        Assert.Equal("1 - 3", Play.Text("Canvas/Achievements/Nukes/Times"));
        Assert.Equal("150XP / 300XP", Play.Text("Canvas/Achievements/XP"));
        Play.Do("call AchivementsScript.AchivementsOff");
        Assert.False(Play.Active("Canvas/Achievements/HighScore"));
    }

    [Fact]
    public void ShoppingAchievementsPopUpAndCreditXPAfterEveryMenuLoad()
    {
        // Buying the 15th thing triggers the Shopping achievement.
        Play.Fresh(d => { d.thingsBought = 14; d.coins = 100; });
        Play.Do("call MenuController.SetPrice 0", "select Canvas/Customize/Players/Item1", "call MenuController.SetPlayer 1");
        Assert.True(Play.Active("Canvas/AchivementPopup"));
        Assert.Equal("15\nShopping", Play.Text("Canvas/AchivementPopup/AchivementText"));
        // The achievement adds 100 XP, and 100 XP reaches level 2.
        Assert.Equal((100, 2, true), (Play.Saved.xp, Play.Saved.level, Play.Saved.achivements[24]));
        Play.Do("wait 3.1");
        Assert.False(Play.Active("Canvas/AchivementPopup"));

        Play.Saved.thingsBought = 29;
        Play.Do("call Shop.Reload", "wait 0.1", "select Canvas/Customize/Players/Item2", "call MenuController.SetPlayer 2");
        // The 30th purchase adds 200 XP: 100 → 300.
        Assert.Equal("30\nShopping", Play.Text("Canvas/AchivementPopup/AchivementText"));
        Assert.Equal((300, true), (Play.Saved.xp, Play.Saved.achivements[25]));
        Play.Do("call MenuController.AchivementsOn", "call AchivementsScript.SetThingsBought");
        // Once 30 is reached, the next goal shown is 50.
        Assert.Equal("Buy 50 things in the shop", Play.Text("Canvas/Achievements/ThingsBought/Description"));
    }

    [Fact]
    public void TheOfferRewardAndTheLevelPanel()
    {
        Play.Fresh(d => { d.xp = 50; d.coins = 10; });
        Play.Do("call MenuController.More");
        // The offer pays 400 coins, 1 diamond and 60 XP (50 → 110), which crosses level 2.
        Assert.Equal((410, 1, 110, 2, true), (Play.Saved.coins, Play.Saved.diamonds, Play.Saved.xp, Play.Saved.level, Play.Saved.levelUp));
        Play.Do("call MenuController.SetLevelPanel");
        Assert.True(Play.Active("Canvas/LevelPanel"));
        Assert.Equal(("2", "110XP / 300XP", 300f), (Play.Text("Canvas/LevelPanel/Level"), Play.Text("Canvas/LevelPanel/XP"),
            Commands.Find("Canvas/LevelPanel/SliderXP").GetComponent<Slider>().maxValue));
    }

    [Fact]
    public void RedeemCodesPayOnce()
    {
        Play.Fresh();
        // Coins are credited at once while the status reads "Processing...". The dialog closes
        // within 1.6 s.
        Play.Do("type Canvas/Shop/Redeem/Code Rich3000", "call Shop.ReedemCode");
        Assert.Equal(("Processing...", 3000), (Play.Text("Canvas/Shop/Redeem/Status"), Play.Saved.coins));
        Play.Do("wait 1.6");
        Assert.False(Play.Active("Canvas/Shop/Redeem"));
        Play.Do("type Canvas/Shop/Redeem/Code Rich3000", "call Shop.ReedemCode");
        Assert.Equal(("Code already used", 3000), (Play.Text("Canvas/Shop/Redeem/Status"), Play.Saved.coins));
        // This code pays 5000 coins and 2 diamonds: 3000 + 5000 = 8000.
        Play.Do("type Canvas/Shop/Redeem/Code 5000and2Diamond1", "call Shop.ReedemCode");
        Assert.Equal((8000, 2), (Play.Saved.coins, Play.Saved.diamonds));
        // Codes are case sensitive.
        Play.Do("type Canvas/Shop/Redeem/Code rich3000", "call Shop.ReedemCode");
        Assert.Equal("Invalid Code", Play.Text("Canvas/Shop/Redeem/Status"));
    }

    [Fact]
    public void SocialLinksPayFiftyCoinsOncePerLink()
    {
        Play.Fresh();
        // Opening a link pays nothing at first. The 50 coins arrive only on a later call for the
        // same link.
        var output = Play.Do("call MenuController.OpenUrl 2", "wait 2.5");
        Assert.Contains("[open] https://video.example/channel/studio", output);
        Assert.Equal(0, Play.Saved.coins);
        Play.Do("call MenuController.OpenUrl 2", "wait 1");
        Assert.Equal(50, Play.Saved.coins);
        // Each link pays once: link 2 adds nothing more, and link 0 adds its own 50.
        Play.Do("call MenuController.OpenUrl 2", "call MenuController.OpenUrl 0", "wait 3.1");
        Assert.Equal(100, Play.Saved.coins);
        Play.Do("call Shop.Reload", "wait 0.1");
        // After a reload the paid link's button no longer exists, so Find throws.
        Assert.Throws<System.InvalidOperationException>(() => Commands.Find("Canvas/97"));
        Assert.NotNull(Commands.Find("Canvas/98"));
    }

    [Fact]
    public void TheTutorialStartsTheGameTheFirstTime()
    {
        Play.Fresh();
        Play.Do("call MenuController.Game");
        Assert.True(Play.Active("Canvas/Tutorial"));
        // The close button is hidden on the first page, and Prev is hidden again back on page 0.
        Assert.False(Play.Active("Canvas/Tutorial/Close"));
        Play.Do("call Tutorial.Next", "call Tutorial.Next", "call Tutorial.Prev");
        Assert.True(Play.Active("Canvas/Tutorial/Prev"));
        Play.Do("call Tutorial.Prev");
        Assert.False(Play.Active("Canvas/Tutorial/Prev"));
        // Next on the last page starts the game and saves firstTime.
        Play.Do("call Tutorial.Next", "call Tutorial.Next", "call Tutorial.Next", "call Tutorial.Next");
        Assert.Equal("IntroMenu", UnityEngine.SceneManagement.SceneManager.Current);
        Assert.True(Play.Saved.firstTime);
    }

    [Fact]
    public void LaterTheGameStartsStraightAway()
    {
        Play.Fresh(d => d.firstTime = true);
        Play.Do("call MenuController.Game");
        Assert.Equal("IntroMenu", UnityEngine.SceneManagement.SceneManager.Current);
    }

    [Fact]
    public void ResetDeletesTheSaveAndStartsFresh()
    {
        Play.Fresh(d => { d.coins = 999; d.level = 4; d.firstTime = true; });
        Play.Do("call MenuController.RestartValues", "wait 0.1");
        Assert.Equal(("$0", "1"), (Play.Text("Canvas/Coins"), Play.Text("Canvas/Level")));
        // Reset deletes the save, so coins, level and firstTime return to their defaults.
        Assert.Equal((0, false), (Play.Saved.coins, Play.Saved.firstTime));
    }
}
