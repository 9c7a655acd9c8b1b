/*
 * Holds the player's progress in one persistent singleton: currency, selections, level and XP,
 * achievement counters, purchase flags and ad timing. Awake fills the threshold tables and
 * allocates the fixed-size flag arrays. LoadData then copies a GameData from SaveSystem over the
 * fields, so it must run after Awake has sized the arrays. SaveData hands the whole component to
 * SaveSystem. Xpplus adds XP and raises the level by at most one per call, setting levelUp.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DataController : MonoBehaviour
{
    public static DataController instance;

    public int coins;
    public int highScore;
    public int playerNumber;
    public int enemyNumber;
    public int weaponNumber;
    public int backNumber;

    public int level = 1;

    public int gunType = 1;

    public int gunImageType = 0;

    public int xp;

    public int diamonds;

    public int playTimes;
    public int enemies;
    public int powerUps;
    public int nukeTimes;
    public int moneyTimes;
    public int dpKills;
    public int iaKills;
    public int thingsBought;

    public int currentAchivement;
    public bool[] achivements;
    public bool[] packagesBought;

    public int[] lplayTimes;
    public int[] lEnemies;
    public int[] lPowerUps;
    public int[] lNukeTimes;
    public int[] lMoneyTimes;
    public int[] lDPKills;
    public int[] lIAKills;
    public int[] lthingsBought;
    public int[] lHighScore;
    public int[] lLevels;

    public bool[] playersBought;
    public bool[] enemiesBought;
    public bool[] weaponsBought;
    public bool[] backsBought;
    public bool[] codes;

    public bool firstTime;
    public bool levelUp;

    public float volume = 0.8f ;

    public int diamondWatchedTimes;
    public int diamondRewards;
    public int playTimeAd;
    /// <summary>
    /// AdManager reads this when a rewarded video pays out: 0 calls Shop.OnVideoComplete and 1
    /// calls OnDiamondVideoComplete.
    /// </summary>
    public int rewardType;
    public int gameAd;
    public ulong timeClick;
    public ulong timeClickD;
    /// <summary>
    /// AdManager.DisplayBanner shows the banner only while this is false.
    /// </summary>
    public bool ads;
    public bool pe;//purchase everything bought
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else if (instance != this)
        {
            Destroy(this.gameObject);
        }
        // lLevels[n + 1] is the total XP needed to leave level n: starting at level 1, 100 XP
        // reaches level 2 and 300 reaches level 3.
        lLevels = new int[] { 0, 0, 100, 300, 500, 1000, 2000, 4000, 80000 };
        // Each of these tables holds four ascending thresholds for the counter with the matching
        // name.
        lHighScore = new int[] { 199,299,399, 80000};
        lPowerUps = new int[] {200,400,600, 80000 };
        lEnemies = new int[] { 5000,10000,20000, 80000 };
        lNukeTimes = new int[] { 100,200,400, 80000 };
        lMoneyTimes = new int[] { 100,200,400, 80000 };
        lDPKills = new int[] { 200,500,1000, 80000 };
        lIAKills = new int[] { 200,500,1000, 8000 };
        lplayTimes = new int[] { 150,300,500, 8000 };
        lthingsBought = new int[] { 15,30,50, 8000 };

        //bool

        playersBought = new bool[300];
        // LoadData reads weaponsBought with the length of playersBought (300) and backsBought with
        // the length of enemiesBought (100), because each pair shares one loop.
        enemiesBought = new bool[100];
        weaponsBought = new bool[300];
        backsBought = new bool[100];
        achivements = new bool[28];
        packagesBought = new bool[28];
        codes = new bool[10];
    }

    public void Xpplus(int xp) {
        this.xp = this.xp + xp;
        // Only one level is gained per call: at level 1 with 0 XP, adding 500 passes lLevels[2] =
        // 100 and gives level 2, even though 500 also passes lLevels[3] and lLevels[4]; the next
        // call checks lLevels[3].
        if (this.xp >= lLevels[level +1]) {
            level++;
            levelUp = true;
        }        
    }




    public void SaveData() {
        SaveSystem.SaveData(this);
    }

    public void LoadData() {
        GameData data = SaveSystem.LoadData();
        
        // A null result leaves every field at its current value, such as the Awake defaults.
        if (data != null)
        {
            coins = data.coins;
            highScore = data.highScore;
            playerNumber = data.playerNumber;
            enemyNumber = data.enemyNumber;
            weaponNumber = data.weaponNumber;
            backNumber = data.backNumber;
            volume = data.volume;
            gunType = data.gunType;
            gunImageType = data.gunImageType;
            level = data.level;
            xp = data.xp;
            diamonds = data.diamonds;
            levelUp = data.levelUp;
            firstTime = data.firstTime;
            playTimes = data.playTimes ;
            enemies = data.enemies;
            powerUps = data.powerUps;
            nukeTimes = data.nukeTimes;
            moneyTimes = data.moneyTimes;
            dpKills = data.dpKills;
            iaKills = data.iaKills;
            thingsBought = data.thingsBought;

            // The saved arrays must be at least as long as these, or the copy throws an index
            // error.
            for (int i = 0; i < playersBought.Length; i++)
            {
                playersBought[i] = data.playersBought[i];
                weaponsBought[i] = data.weaponsBought[i];
             }

            for (int i = 0; i < enemiesBought.Length; i++)
            {
                    enemiesBought[i] = data.enemiesBought[i];
                    backsBought[i] = data.backsBought[i];
            }

            for (int i = 0; i < achivements.Length; i++)
            {
                achivements[i] = data.achivements[i];
                packagesBought[i] = data.packagesBought[i];

            }

            diamondWatchedTimes = data.diamondWatchedTimes;
            diamondRewards = data.diamondRewards;
            timeClick = data.timeClick;
            ads = data.ads;
            pe = data.pe;
            playTimeAd = data.playTimeAd;
            timeClickD = data.timeClickD;
            gameAd = data.gameAD;

            for (int i = 0; i < codes.Length; i++)
            {
                codes[i] = data.codes[i];

            }
        }
            
    }

}
