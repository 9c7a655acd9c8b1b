using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Each test drives the game through Play commands and checks the scene, the on-screen text and the
/// saved data that result.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Camera.main is looked up on every access, so this always reads the camera of the scene
    /// currently loaded.
    /// </summary>
    static Animator CameraAnim => Camera.main.GetComponent<Animator>();

    [Fact]
    public void TheIntroShowsTheChosenLooksThenOpensTheGame()
    {
        // With firstTime set, MenuController.Game skips the tutorial and opens the intro directly.
        Play.Fresh(d => { d.firstTime = true; d.backNumber = 2; d.enemyNumber = 3; });
        Play.Do("call MenuController.Game", "wait 0.1");
        Assert.Equal("IntroMenu", SceneManager.Current);
        Assert.Equal(("ForestBG_0", "ForestBG_1", "FMI_1"), (Commands.Find("Background").GetComponent<SpriteRenderer>().sprite.name,
            Commands.Find("Background/Sky7").GetComponent<SpriteRenderer>().sprite.name, Commands.Find("Enemy/Body").GetComponent<SpriteRenderer>().sprite.name));
        // The intro lasts between 2.5 s (0.1 + 2.4, still IntroMenu) and 2.7 s (plus 0.2, already
        // Game).
        Play.Do("wait 2.4");
        Assert.Equal("IntroMenu", SceneManager.Current);
        Play.Do("wait 0.2");
        Assert.Equal("Game", SceneManager.Current);
    }

    [Fact]
    public void TheGameStartsWithAFullClipAndTheChosenLooks()
    {
        Play.Game(d => { d.coins = 42; d.playerNumber = 3; d.weaponNumber = 2; d.gunType = 2; });
        // A new run always starts with a full clip of 20 bullets.
        Assert.Equal(20, Play.All("Bullet(Clone)").Length);
        Assert.Equal(("0", "$42"), (Play.Text("Canvas/Score"), Play.Text("Canvas/Coins")));
        Assert.Equal("Cowboy Joe_2", Commands.Find("Player/Body").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("Throwing Knife_0", Commands.Find("Shooting/RHand/Gun").GetComponent<SpriteRenderer>().sprite.name);
        // 6 × 1920 / 1080 × 0.5 − 0.1 ≈ 5.233, compared to three decimals.
        Assert.Equal(6f * 1920 / 1080 * 0.5f - 0.1f, Camera.main.orthographicSize, 3);
        // With gunType 2 a shot plays the knife sound instead of the gun shot.
        Assert.Contains("[sound] knife throw", Play.Do("tap 540 1500"));
    }

    [Fact]
    public void EnemiesSpawnAtTheSidesFasterAndFasterThenStrike()
    {
        Play.Game();
        // Spawn gaps shrink: the first enemy appears by 3.1 s, the second within the next 1.65 s,
        // the third within the next 1.6 s.
        Play.Do("wait 3.1");
        var first = Assert.Single(Play.All("Enemy(Clone)"));
        // Enemies appear between 4 and 5 units from the centre, on either side.
        Assert.InRange(Math.Abs(first.transform.position.x), 4f, 5f);
        Play.Do("wait 1.65");
        Assert.Equal(2, Play.All("Enemy(Clone)").Length);
        Play.Do("wait 1.6");
        Assert.Equal(3, Play.All("Enemy(Clone)").Length);
        // By 6.35 s the first enemy has walked inside 4 units, stopped, and raised its alert, but
        // it has not struck yet.
        Assert.InRange(Math.Abs(first.transform.position.x), 0f, 4f);
        Assert.Equal(0f, first.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Contains("Alert", first.GetComponent<Animator>().triggers);
        Assert.False(Enemies.isKilled);
        Play.Do("wait 1");
        // The strike lands within one more second, at 7.35 s at the latest.
        Assert.True(GameController.isDead && Enemies.isKilled);
    }

    [Fact]
    public void ATapAimsFiresAndPosesThePlayer()
    {
        Play.Game();
        var output = Play.Do("tap 1080 960");
        Assert.Contains("[sound] gun shot", output);
        Assert.Single(Play.All("Ammo(Clone)"));
        Assert.Single(Play.All("Shell(Clone)"));
        Assert.Equal(19, Play.All("Bullet(Clone)").Length);
        var aim = Commands.Find("Shooting").transform.rotation * new Vector3(1, 0, 0);
        // atan2(3, 2.64) ≈ 48.65°, minus 2 gives ≈ 46.65°. With zero decimals both angles are
        // rounded, so the aim must come out at 47°.
        Assert.Equal(Math.Atan2(3, 2.94 - 0.3) * 180 / Math.PI - 2, Math.Atan2(aim.y, aim.x) * 180 / Math.PI, 0);
        Assert.Contains("Shake2", CameraAnim.triggers);
    }

    [Fact]
    public void ShootingAnEnemyScoresDropsACoinAndBreaksItApart()
    {
        // With 4999 kills already saved, this kill is the 5000th.
        Play.Game(d => { d.coins = 10; d.enemies = 4999; });
        Play.Do("wait 4");
        var enemy = Play.All("Enemy(Clone)")[0];
        Enemies.limitX = 17;
        GameController.score = 198;
        // Score is preset to 198, and the hit must show 199 and pay one coin.
        var output = Play.Tap(enemy);
        Assert.Contains("[sound] coin", output);
        Assert.Equal(("199", "$11"), (Play.Text("Canvas/Score"), Play.Text("Canvas/Coins")));
        Assert.False(enemy.GetComponent<BoxCollider2D>().enabled);
        Assert.False(enemy.transform.Find("Head").GetComponent<Rigidbody2D>().isKinematic);
        // One kill here unlocks achievements 0 and 6 together, which leaves xp at 200.
        Assert.True(Play.Saved.achivements[0] && Play.Saved.achivements[6]);
        Assert.Equal(200, Play.Saved.xp);
        Assert.True(Play.Active("Canvas/AchivementPopup"));
        // The broken-apart enemy is removed within 0.8 s.
        Play.Do("wait 0.8");
        Assert.DoesNotContain(enemy, Play.All("Enemy(Clone)"));
    }

    [Fact]
    public void DoublePointsDoubleTheScore()
    {
        Play.Game();
        Play.Do("wait 4");
        GameController.instance.doublepoints = true;
        Play.Tap(Play.All("Enemy(Clone)")[0]);
        // With double points the score text reads exactly "02", and the kill is counted in
        // dpKills.
        Assert.Equal(("02", 1), (Play.Text("Canvas/Score"), Play.Saved.dpKills));
    }

    [Fact]
    public void AnEmptyClipAsksForOneMoreReloadTapEachTime()
    {
        Play.Game();
        // Twenty shots empty the clip and bring up the reload prompt.
        Play.Do(Enumerable.Repeat("tap 540 1500", 20).ToArray());
        Assert.True(Play.Active("Canvas/Alert") && Play.Active("Canvas/Reload"));
        // The first empty clip needs one reload tap.
        Assert.Equal(("1", 0), (Play.Text("Canvas/Reload/Clicks"), Weapon.bulletLeft));
        Play.Do("call GameController.ReloadClick");
        Assert.False(Play.Active("Canvas/Reload"));
        Assert.Equal((20, 20), (Play.All("Bullet(Clone)").Length, Weapon.bulletLeft));
        // The second empty clip needs two taps: after the first one the prompt is still shown.
        Play.Do(Enumerable.Repeat("tap 540 1500", 20).ToArray());
        Play.Do("call GameController.ReloadClick");
        Assert.True(Play.Active("Canvas/Reload"));
        Play.Do("call GameController.ReloadClick");
        Assert.Equal(20, Play.All("Bullet(Clone)").Length);
    }

    [Fact]
    public void TwoPlusOneTapsWithinThreeSecondsAddABullet()
    {
        Play.Game();
        // PlusOne with a full clip only plays the error sound.
        Assert.Contains("[sound] error", Play.Do("call PlusOne.Click"));
        Play.Do("tap 540 1500", "tap 540 1500", "call PlusOne.Click");
        Assert.True(Play.Active("Canvas/PlusOne/Mask"));
        // After a 3.1 s gap, the first click has expired. This click starts a new pair, and the
        // clip stays at 18.
        Play.Do("wait 3.1", "call PlusOne.Click");
        Assert.Equal(18, Weapon.bulletLeft);
        // A second click inside the window adds one bullet: 18 becomes 19.
        var output = Play.Do("call PlusOne.Click");
        Assert.Contains("[sound] plus one", output);
        Assert.Equal((19, 19), (Weapon.bulletLeft, Play.All("Bullet(Clone)").Length));
        // A further click right after a bonus is refused.
        Assert.Contains("[sound] error", Play.Do("call PlusOne.Click"));
        Play.Do("tap 540 1500");
        Assert.Equal(18, Play.All("Bullet(Clone)").Length);
    }

    [Fact]
    public void CloudsDriftAndAPowerUpCloudShotEnoughGivesItsEffect()
    {
        Play.Game();
        Play.Do("wait 5.1");
        var cloud = Play.All("Cloud(Clone)").Concat(Play.All("PowerUpCloud(Clone)")).Single();
        var x = cloud.transform.position.x;
        Play.Do("wait 1");
        // Clouds move left at between 0.3 and 0.85 units per second.
        Assert.InRange(x - cloud.transform.position.x, 0.3f, 0.85f);

        // Waits up to 120 s of play for a power-up cloud to drift within 2.5 units of the centre.
        Play.Survive(() => Play.All("PowerUpCloud(Clone)").Any(c => Math.Abs(c.transform.position.x) < 2.5f), 120);
        var powerUp = Play.All("PowerUpCloud(Clone)").Single();
        int coins = GameController.instance.coins;
        // Up to five shots are fired. The two reload clicks after each one keep an empty clip from
        // stopping the loop.
        for (int i = 0; i < 5 && Play.Saved.powerUps == 0; i++) Play.Do("wait 0.2", "call GameController.ReloadClick", "call GameController.ReloadClick").Insert(0, Play.Tap(powerUp));
        Assert.Equal(1, Play.Saved.powerUps);
        var game = GameController.instance;
        // The power-up gives one of four effects: double points, infinite ammo, 20 coins or a
        // nuke.
        Assert.True(game.doublepoints || game.infiniteAmmo || game.coins == coins + 20 || Play.Saved.nukeTimes == 1);
        // Timed effects are over within 8.2 s.
        Play.Survive(() => false, 8.2f);
        Assert.False(game.doublepoints || game.infiniteAmmo);
    }

    [Fact]
    public void AStrikeKillsThePlayerAndEndsTheRun()
    {
        Play.Game(d => { d.coins = 5; d.highScore = 40; d.gameAd = 3; });
        GameController.score = 60;
        // With no shots fired, the first strike comes within 7 s.
        Play.Do("wait 7");
        Assert.True(Enemies.isKilled);
        Assert.True(Time.timeScale < 1f);
        // The death runs in slow motion, with the physics step at 0.0004 s and the camera zoomed
        // to size 3.
        Assert.Equal(0.0004f, Time.fixedDeltaTime, 6);
        Assert.Equal(3f, Camera.main.orthographicSize);
        Assert.False(Commands.Find("Player/Hat").GetComponent<Rigidbody2D>().isKinematic);
        var output = Play.Do("wait 4");
        Assert.True(Play.Active("Canvas/GameOver"));
        // A score of 60 beats the saved 40 and becomes the high score.
        Assert.Equal(("60", "60"), (Play.Text("Canvas/GameOver/Score"), Play.Text("Canvas/GameOver/HighScore")));
        // gameAd at 3 shows an interstitial at game over, and going to the menu then saves gameAd
        // as 0.
        Assert.Contains("[ad] interstitial shown", output);
        var player = Commands.Find("Player").transform.position;
        Assert.Equal((player.x, player.y), (Camera.main.transform.position.x, Camera.main.transform.position.y));
        Play.Do("call GameController.Menu", "wait 0.1");
        // Coins stay at 5 because nothing was shot. playTimes counts this run as 1.
        Assert.Equal((60, 5, 1, 0), (Play.Saved.highScore, Play.Saved.coins, Play.Saved.playTimes, Play.Saved.gameAd));
    }

    [Fact]
    public void ShortRunsDoNotCountAndRemovedAdsStayAway()
    {
        // ads = true means ads were removed, so no interstitial appears whatever gameAd holds.
        Play.Game(d => { d.gameAd = 3; d.ads = true; d.playTimes = 20; });
        var output = Play.Do("wait 11");
        Assert.True(Play.Active("Canvas/GameOver"));
        Assert.DoesNotContain("[ad] interstitial", output);
        // Unlike the 60-point run above, this run leaves playTimes unchanged.
        Assert.Equal(20, Play.Saved.playTimes);
    }

    [Fact]
    public void PauseStopsTimeAndContinueResumesIt()
    {
        Play.Game();
        // While paused, the spawn timer stops, so 5 s pass with no enemy.
        Play.Do("call GameController.Pause", "wait 5");
        Assert.True(Play.Active("Canvas/Pause"));
        Assert.Empty(Play.All("Enemy(Clone)"));
        // After Continue, 3.1 s is enough for the first spawn, as in a fresh run.
        Play.Do("call GameController.Continue", "wait 3.1");
        Assert.Single(Play.All("Enemy(Clone)"));
        Play.Do("call GameController.SoundController false");
        Assert.Equal(0f, Play.Saved.volume);
    }

    [Fact]
    public void ReplayAndBackToTheMenuKeepCoinsAndHighScore()
    {
        Play.Game(d => d.coins = 7);
        Play.Do("wait 4");
        Enemies.limitX = 17;
        Play.Tap(Play.All("Enemy(Clone)")[0]);
        Play.Do("call GameController.Game", "wait 0.2");
        Assert.Equal("Game", SceneManager.Current);
        // Replay resets the score but keeps the coin from the kill (7 + 1) and counts one game
        // toward the next ad.
        Assert.Equal(("0", "$8", 1), (Play.Text("Canvas/Score"), Play.Text("Canvas/Coins"), Play.Saved.gameAd));
        Play.Do("wait 4");
        Play.Tap(Play.All("Enemy(Clone)")[0]);
        Play.Do("call GameController.Menu", "wait 0.2");
        // The single kill of the second run is saved as the high score shown in the menu.
        Assert.Equal(("Menu", "1"), (SceneManager.Current, Play.Text("Canvas/HighScore")));
    }
}
