/*
 * Turns the achievement index held in DataController.instance into an award. The static Set method
 * reads that index and picks a label and an XP string. It adds the matching XP through Xpplus,
 * then writes both strings into the Text components of the scene objects named AchivementText and
 * XPText. The 27 indices form nine groups of three tiers, and within each group the tiers grant
 * 100, 200 and 400 XP. Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchivementsOvj : MonoBehaviour
{

    /// <summary>
    /// Label for the achievement panel. It is static, so it keeps the value from the last call of
    /// Set and is null before any case has matched.
    /// </summary>
    static string achivementsText;
    /// <summary>
    /// XP string for the panel, set in the same case as achivementsText and showing the same amount
    /// that case passes to Xpplus.
    /// </summary>
    static string xpText;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Set takes no parameter, so callers must set DataController.instance.currentAchivement before
    /// calling it. Each call both adds XP and updates the UI, so calling it again for the same
    /// index calls Xpplus again.
    /// </summary>
    public static void Set()
    {
       
        
        // An index outside 0 to 26 matches no case. Then no XP is added, and the Text components
        // get the strings left by the previous call, or null if no case has matched yet.
        switch (DataController.instance.currentAchivement)
        {
            // The tier is the index mod 3: remainder 0 gives 100 XP, 1 gives 200 and 2 gives 400.
            // For example, index 13 is the middle CoinBag tier, with label "200 CoinBag" and 200
            // XP.
            case 0:
                achivementsText = "199\nHigh\nScore";
                xpText = "+100XP";
                DataController.instance.Xpplus(100);

                break;
            case 1:
                achivementsText = "299\nHigh\nScore";
                xpText = "+200XP";
                DataController.instance.Xpplus(200);
                break;
            case 2:
                achivementsText = "399\nHigh\nScore";
                xpText = "+400XP";
                DataController.instance.Xpplus(400);
                break;
            case 3:
                achivementsText = "100\nPowerUps";
                xpText = "+100XP";
                DataController.instance.Xpplus(100);
                break;
            case 4:
                achivementsText = "250\nPowerUps";
                xpText = "+200XP";
                DataController.instance.Xpplus(200);
                break;
            case 5:
                achivementsText = "500\nPowerUps";
                xpText = "+400XP";
                DataController.instance.Xpplus(400);
                break;
            case 6:
                achivementsText = "5000\nEnemies";
                xpText = "+100XP";
                DataController.instance.Xpplus(100);
                break;
            case 7:
                achivementsText = "10000\nEnemies";
                // Here Xpplus runs before xpText is set. The order has no effect, because xpText
                // is only read after the switch.
                DataController.instance.Xpplus(200);
                xpText = "+200XP";
                break;
            case 8:
                achivementsText = "20000\nEnemies";
                xpText = "+400XP";
                DataController.instance.Xpplus(400);
                break;
            case 9:
                achivementsText = "100\nNukes";
                xpText = "+100XP";
                DataController.instance.Xpplus(100);
                break;
            case 10:
                achivementsText = "200\nNukes";
                DataController.instance.Xpplus(200);
                xpText = "+200XP";
                break;
            case 11:
                achivementsText = "400\nNukes";
                xpText = "+400XP";
                DataController.instance.Xpplus(400);
                break;
            case 12:
                achivementsText = "100\nCoinBag";
                xpText = "+100XP";
                DataController.instance.Xpplus(100);
                break;
            case 13:
                achivementsText = "200\nCoinBag";
                xpText = "+200XP";
                DataController.instance.Xpplus(200);
                break;
            case 14:
                achivementsText = "400\nCoinBag";
                xpText = "+400XP";
                DataController.instance.Xpplus(400);
                break;
            case 15:
                // The \n breaks stack the count and the stat name on separate lines of the Text;
                // this label takes three lines.
                achivementsText = "200\nDoublePoint\nKills";
                xpText = "+100XP";
                DataController.instance.Xpplus(100);
                break;
            case 16:
                achivementsText = "500\nDoublePoint\nKills";
                xpText = "+200XP";
                DataController.instance.Xpplus(200);
                break;
            case 17:
                achivementsText = "1000\nDoublePoint\nKills";
                xpText = "+400XP";
                DataController.instance.Xpplus(400);
                break;
            case 18:
                achivementsText = "200\nInfinite Ammo\nKills";
                xpText = "+100XP";
                DataController.instance.Xpplus(100);
                break;
            case 19:
                achivementsText = "500\nInfinite Ammo\nKills";
                xpText = "+200XP";
                DataController.instance.Xpplus(200);
                break;
            case 20:
                achivementsText = "1000\nInfinite Ammo\nKills";
                xpText = "+400XP";
                DataController.instance.Xpplus(400);
                break;
            case 21:
                achivementsText = "100\nPlayTimes";
                xpText = "+100XP";
                DataController.instance.Xpplus(100);
                break;
            case 22:
                achivementsText = "250\nPlayTimes";
                xpText = "+200XP";
                DataController.instance.Xpplus(200);
                break;
            case 23:
                achivementsText = "500\nPlayTimes";
                xpText = "+400XP";
                DataController.instance.Xpplus(400);
                break;
            case 24:
                achivementsText = "15\nShopping";
                xpText = "+100XP";
                DataController.instance.Xpplus(100);
                break;
            case 25:
                achivementsText = "30\nShopping";
                xpText = "+200XP";
                DataController.instance.Xpplus(200);
                break;
            case 26:
                achivementsText = "50\nShopping";
                xpText = "+400XP";
                DataController.instance.Xpplus(400);
                break;
        }
        // GameObject.Find matches exact names among active objects only, so both panels must be
        // active when Set runs. The text is written after the XP has already been added in the
        // switch.
        GameObject.Find("AchivementText").GetComponent<Text>().text = achivementsText;
        GameObject.Find("XPText").GetComponent<Text>().text = xpText;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
