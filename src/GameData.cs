/*
 * Serializable snapshot of the persistent values held by a DataController. The constructor copies
 * each scalar field and copies the bool flags into new arrays of fixed length: 300 for players and
 * weapons, 100 for enemies and backs, 28 for achievements and packages, and 10 for codes. The
 * source arrays must be at least as long as these, and the source's achievements array no longer
 * than 28 and no longer than its packagesBought, or the copy loops index out of range.
 */
using UnityEngine;

[System.Serializable]
public class GameData
{
    /// <summary>
    /// Field names match DataController's, except gameAD, which is filled from game.gameAd.
    /// </summary>
    public int highScore, coins, playerNumber, enemyNumber, weaponNumber, backNumber, gunType, gunImageType, level, xp, 
        diamonds, playTimes, enemies, powerUps, nukeTimes, moneyTimes, dpKills, iaKills, thingsBought, diamondWatchedTimes,diamondRewards,
        playTimeAd, gameAD;
    public float volume;
    public bool[] achivements, packagesBought, playersBought, enemiesBought, weaponsBought, backsBought, codes;
    public bool firstTime;
    public ulong timeClick, timeClickD;
    public bool ads, pe, levelUp;
    private void Awake()
    {
        
    }

    //Se Guardan todas estas variables en game data
    public GameData(DataController game)
    {
        volume = game.volume;
        coins = game.coins;
        highScore = game.highScore;
        playerNumber = game.playerNumber;
        enemyNumber = game.enemyNumber;
        weaponNumber = game.weaponNumber;
        backNumber = game.backNumber;
        gunType = game.gunType;
        gunImageType = game.gunImageType;
        level = game.level;
        xp = game.xp;
        diamonds = game.diamonds;
        levelUp = game.levelUp;
        firstTime = game.firstTime;
        playTimes = game.playTimes;
        enemies = game.enemies;
        powerUps = game.powerUps;
        nukeTimes = game.nukeTimes;
        moneyTimes = game.moneyTimes;
        dpKills = game.dpKills;
        iaKills = game.iaKills;
        thingsBought = game.thingsBought;
        // The lengths are fixed here rather than taken from game, so every snapshot has these
        // sizes.
        playersBought = new bool[300];
        enemiesBought = new bool[100];
        weaponsBought = new bool[300];
        backsBought = new bool[100];
        codes = new bool[10];
        achivements = new bool[28];
        packagesBought = new bool[28];
        // enemiesBought and backsBought share one loop because both have 100 entries;
        // playersBought and weaponsBought share the next for 300.
        for (int c = 0; c < enemiesBought.Length; c++)
        {
            enemiesBought[c] = game.enemiesBought[c];
            backsBought[c] = game.backsBought[c];
        }
        for (int c = 0; c < playersBought.Length; c++)
        {
            playersBought[c] = game.playersBought[c];
            weaponsBought[c] = game.weaponsBought[c];
        }
        for (int c = 0; c < game.achivements.Length; c++)
        {
            achivements[c] = game.achivements[c];
            packagesBought[c] = game.packagesBought[c];
        }
        diamondWatchedTimes = game.diamondWatchedTimes;
        diamondRewards = game.diamondRewards;
        timeClick = game.timeClick;
        ads = game.ads;
        pe = game.pe;
        playTimeAd = game.playTimeAd;
        timeClickD = game.timeClickD;
        gameAD = game.gameAd;
        for (int c = 0; c < codes.Length; c++)
        {
            codes[c] = game.codes[c];
        }

    }
}
