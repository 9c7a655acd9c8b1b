/*
 * Fills in an achievements panel from the shared DataController.instance state. There are nine
 * categories, each with three tiers tracked as consecutive flags in its achivements array, and
 * each is shown in a child row with Description, Times, XP and Progress texts. Start writes
 * tier-one text for every category whose first tier is unfinished, and Set then overwrites rows
 * whose first tier is done with the next tier or a finished state, so SetNormal must run before
 * Set for untouched rows to have text. Set also staggers the reveal of the panel's entry objects
 * and fills the level and XP display; AchivementsOff hides those objects again.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchivementsScript : MonoBehaviour
{

  /// <summary>
  /// Shows the player's current level number, written by Set.
  /// </summary>
  [SerializeField] private Text levelT;
  /// <summary>
  /// Shows current XP against the XP goal of the next level, for example "120XP / 300XP" when xp is
  /// 120 and that goal is 300.
  /// </summary>
  [SerializeField] private Text xpT;
  /// <summary>
  /// Slider whose range Set resets to 0 up to the next-level goal on each call.
  /// </summary>
  [SerializeField] private Slider xpslider;
  /// <summary>
  /// Entry objects switched on one at a time by the ActiveAchivement methods and all switched off
  /// by AchivementsOff; Set reveals indices 0 to 8, so the array needs at least nine elements.
  /// </summary>
  [SerializeField] private GameObject[] achivements;
  // Start is called before the first frame update
  void Start()
  {
    // Only the tier-one texts are written at startup; the level display and any later tiers wait
    // until Set is called.
    SetNormal();
    
  }

  /// <summary>
  /// Flag layout used here and in Set and SetA: category k owns achivements[3k], [3k+1] and [3k+2],
  /// one per tier, in the order HighScore, PowerUps, Enemies, Nukes, CoinsBag, DPKills, IAKills,
  /// PlayTimes, ThingsBought. Only the first flag of each category is checked, so a row whose first
  /// tier is done keeps whatever text it had until Set calls SetA for it.
  /// </summary>
  public void SetNormal() // FIRST ACHIVEMENTS
  {
    // Each row is reached by a path relative to this object; if a child is missing, Find returns
    // null and GetComponent throws, stopping the rest of the method. The number in the Description
    // is literal text while the goal in Progress comes from the lHighScore array, so changing a
    // threshold means editing both.
    if (!DataController.instance.achivements[0]) {
		transform.Find("HighScore/Description").GetComponent<Text>().text = "Reach 199 score in normal mode";
    	transform.Find("HighScore/Times").GetComponent<Text>().text = "1 - 3";
    	transform.Find("HighScore/XP").GetComponent<Text>().text = "+100XP";
    	// Progress reads "current  /  goal"; with highScore 150 and lHighScore[0] at 199 it shows
    	// "150  /  199".
    	transform.Find("HighScore/Progress").GetComponent<Text>().text = DataController.instance.highScore + "  /  " + DataController.instance.lHighScore[0];
	}

	// Index 3 is the first PowerUps flag, right after the three HighScore flags, and its goal is
	// lPowerUps[0].
	if (!DataController.instance.achivements[3]) {
		transform.Find("PowerUps/Description").GetComponent<Text>().text = "Get 200 power ups of any kind in normal mode";
		transform.Find("PowerUps/Times").GetComponent<Text>().text = "1 - 3";
    	transform.Find("PowerUps/XP").GetComponent<Text>().text = "+100XP";
		transform.Find("PowerUps/Progress").GetComponent<Text>().text = DataController.instance.powerUps + "  /  " + DataController.instance.lPowerUps[0];
	}

	if (!DataController.instance.achivements[6]) {
		transform.Find("Enemies/Description").GetComponent<Text>().text = "Destroy 5000 enemies in normal mode";
		transform.Find("Enemies/Times").GetComponent<Text>().text = "1 - 3";
    	transform.Find("Enemies/XP").GetComponent<Text>().text = "+100XP";
		transform.Find("Enemies/Progress").GetComponent<Text>().text = DataController.instance.enemies + "  /  " + DataController.instance.lEnemies[0];
	}

	// Index 9 opens the Nukes group; its counter is nukeTimes.
	if (!DataController.instance.achivements[9]) {
		transform.Find("Nukes/Description").GetComponent<Text>().text = "Throw 100 nukes and watch your enemies explote";
		transform.Find("Nukes/Times").GetComponent<Text>().text = "1 - 3";
    	transform.Find("Nukes/XP").GetComponent<Text>().text = "+100XP";
		transform.Find("Nukes/Progress").GetComponent<Text>().text = DataController.instance.nukeTimes + "  /  " + DataController.instance.lNukeTimes[0];
	}

	// Index 12 is 4 × 3, the first CoinsBag flag, counted by moneyTimes.
	if (!DataController.instance.achivements[12]) {
		transform.Find("CoinsBag/Description").GetComponent<Text>().text = "Get 100 coinbags so you can spend it all";
		transform.Find("CoinsBag/Times").GetComponent<Text>().text = "1 - 3";
    	transform.Find("CoinsBag/XP").GetComponent<Text>().text = "+100XP";
		transform.Find("CoinsBag/Progress").GetComponent<Text>().text = DataController.instance.moneyTimes + "  /  " + DataController.instance.lMoneyTimes[0];
	}

	// Index 15 opens the DPKills group, counted by dpKills against lDPKills.
	if (!DataController.instance.achivements[15]) {
		transform.Find("DPKills/Description").GetComponent<Text>().text = "Destroy 200 enemies with double points activated";
		transform.Find("DPKills/Times").GetComponent<Text>().text = "1 - 3";
    	transform.Find("DPKills/XP").GetComponent<Text>().text = "+100XP";
    	transform.Find("DPKills/Progress").GetComponent<Text>().text = DataController.instance.dpKills + "  /  " + DataController.instance.lDPKills[0];
	}

	// Index 18 opens the IAKills group, counted by iaKills against lIAKills.
	if (!DataController.instance.achivements[18]) {
		transform.Find("IAKills/Description").GetComponent<Text>().text = "Destroy 200 enemies with infinite ammo activated";
		transform.Find("IAKills/Times").GetComponent<Text>().text = "1 - 3";
    	transform.Find("IAKills/XP").GetComponent<Text>().text = "+100XP";
    	transform.Find("IAKills/Progress").GetComponent<Text>().text = DataController.instance.iaKills + "  /  " + DataController.instance.lIAKills[0];
	}

	// Index 21 opens the PlayTimes group; the minimum-points condition lives only in the text
	// here, since the counter playTimes is shown as stored.
	if (!DataController.instance.achivements[21]) {
		transform.Find("PlayTimes/Description").GetComponent<Text>().text = "Play 150 times (With at least 50 points)";
		transform.Find("PlayTimes/Times").GetComponent<Text>().text = "1 - 3";
    	transform.Find("PlayTimes/XP").GetComponent<Text>().text = "+100XP";
		transform.Find("PlayTimes/Progress").GetComponent<Text>().text = DataController.instance.playTimes + "  /  " + DataController.instance.lplayTimes[0];
	}

	// Index 24 is the first ThingsBought flag; SetThingsBought writes this same tier-one text when
	// refreshing that row on its own.
	if (!DataController.instance.achivements[24]) {
		transform.Find("ThingsBought/Description").GetComponent<Text>().text = "Buy 15 things in the shop";
		transform.Find("ThingsBought/Times").GetComponent<Text>().text = "1 - 3";
    	transform.Find("ThingsBought/XP").GetComponent<Text>().text = "+100XP";
    	transform.Find("ThingsBought/Progress").GetComponent<Text>().text = DataController.instance.thingsBought + "  /  " + DataController.instance.lthingsBought[0];
	}

  }

  /// <summary>
  /// Reveals the panel entries, fills the level and XP widgets, then advances every row whose first
  /// tier is done.
  /// </summary>
  public void Set()
  {

    // Invoke finds methods by name string, so renaming an ActiveAchivement method stops its entry
    // from appearing without any compile error. The delays form three bursts starting at 0.2, 0.3
    // and 0.4 seconds, with 0.03 seconds between entries inside a burst.
    Invoke("ActiveAchivement1", .2f);
    Invoke("ActiveAchivement2", .23f);
    Invoke("ActiveAchivement3", .26f);

    Invoke("ActiveAchivement4", .3f);
    Invoke("ActiveAchivement5", .33f);
    Invoke("ActiveAchivement6", .36f);

    Invoke("ActiveAchivement7", .4f);
    Invoke("ActiveAchivement8", .43f);
    Invoke("ActiveAchivement9", .46f);
    	
    // Concatenating with an empty string turns the integer level into text.
    levelT.text = "" + DataController.instance.level;
    // The goal is lLevels at level + 1, so lLevels must hold an entry beyond the current level. At
    // level 3 this reads xp, then "XP / ", then lLevels[4], then "XP".
    xpT.text = DataController.instance.xp + "XP / " + DataController.instance.lLevels[ DataController.instance.level + 1 ] + "XP";
    // The range is set before the value so the new XP is clamped against the new maximum rather
    // than the previous one.
    xpslider.minValue = 0;
    xpslider.maxValue = DataController.instance.lLevels[DataController.instance.level + 1];
    xpslider.value = DataController.instance.xp;
    


    // Walks every flag and rewrites only rows past tier one; rows with their first flag false keep
    // SetNormal's text. A done flag that closes its category ((i + 1) divisible by 3, e.g. 2, 5 or
    // 26) gets the finished state. Any other done flag gets the next tier's text only while the
    // following flag is still false. Example: HighScore flags true, true, false gives i=0 skipped
    // because flag 1 is set, then i=1 calls SetA(1) showing the third tier with goal
    // lHighScore[2]. With all three true, only i=2 calls SetA(2), giving "Done!".
    for (int i = 0; i < DataController.instance.achivements.Length; i++) {
    	if (DataController.instance.achivements [i]) {
    		if ((i + 1) % 3 == 0) {
    			
    			SetA(i);
    		}
    		else {
    			// Reading i + 1 stays inside the same category, because this branch runs only for
    			// the first two flags of a group.
    			if (!DataController.instance.achivements [i + 1]) {
    				SetA(i);
    			}
    		}	
    	}    	
    }
  }


  /// <summary>
  /// Writes the row for the tier after the done flag type. Within a category, offset 0 shows tier
  /// two (Times "2 - 3", +200XP, goal index 1), offset 1 shows tier three ("3 - 3", +400XP, goal
  /// index 2), and offset 2 shows "Done!" with an empty XP text. A type outside 0 to 26 matches no
  /// case and changes nothing.
  /// </summary>
  public void SetA(int type) {
  	switch (type) {
  		case 0:
		transform.Find("HighScore/Description").GetComponent<Text>().text = "Reach 299 score in normal mode";
    	transform.Find("HighScore/Times").GetComponent<Text>().text = "2 - 3";
    	transform.Find("HighScore/XP").GetComponent<Text>().text = "+200XP";
    	transform.Find("HighScore/Progress").GetComponent<Text>().text = DataController.instance.highScore + "  /  " + DataController.instance.lHighScore[1];
    	break;

    	case 1:
		transform.Find("HighScore/Description").GetComponent<Text>().text = "Reach 399 score in normal mode";
    	transform.Find("HighScore/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("HighScore/XP").GetComponent<Text>().text = "+400XP";
    	transform.Find("HighScore/Progress").GetComponent<Text>().text = DataController.instance.highScore + "  /  " + DataController.instance.lHighScore[2];
    	break;

    	case 2:
		// Finished rows drop the live counter: Progress holds only the final goal, and Times stays
		// at "3 - 3".
		transform.Find("HighScore/Description").GetComponent<Text>().text = "Done!";
    	transform.Find("HighScore/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("HighScore/XP").GetComponent<Text>().text = "";
    	transform.Find("HighScore/Progress").GetComponent<Text>().text = "" + DataController.instance.lHighScore[2];
    	break;

    	// Cases 3 to 26 repeat the same three-step pattern for the remaining categories, each
    	// reading its own counter and goal array at index 1, then 2, then 2 again for the finished
    	// state.
    	case 3:
		transform.Find("PowerUps/Description").GetComponent<Text>().text = "Get 400 power ups of any kind in normal mode";
		transform.Find("PowerUps/Times").GetComponent<Text>().text = "2 - 3";
    	transform.Find("PowerUps/XP").GetComponent<Text>().text = "+200XP";
		transform.Find("PowerUps/Progress").GetComponent<Text>().text = DataController.instance.powerUps + "  /  " + DataController.instance.lPowerUps[1];
    	break;

    	case 4:
		transform.Find("PowerUps/Description").GetComponent<Text>().text = "Get 600 power ups of any kind in normal mode";
		transform.Find("PowerUps/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("PowerUps/XP").GetComponent<Text>().text = "+400XP";
		transform.Find("PowerUps/Progress").GetComponent<Text>().text = DataController.instance.powerUps + "  /  " + DataController.instance.lPowerUps[2];
    	break;

    	case 5:
		transform.Find("PowerUps/Description").GetComponent<Text>().text = "Done!";
		transform.Find("PowerUps/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("PowerUps/XP").GetComponent<Text>().text = "";
		transform.Find("PowerUps/Progress").GetComponent<Text>().text = "" + DataController.instance.lPowerUps[2];
    	break;

    	case 6:
		transform.Find("Enemies/Description").GetComponent<Text>().text = "Destroy 10000 enemies in normal mode";
		transform.Find("Enemies/Times").GetComponent<Text>().text = "2 - 3";
    	transform.Find("Enemies/XP").GetComponent<Text>().text = "+200XP";
		transform.Find("Enemies/Progress").GetComponent<Text>().text = DataController.instance.enemies + "  /  " + DataController.instance.lEnemies[1];
    	break;

    	case 7:
		transform.Find("Enemies/Description").GetComponent<Text>().text = "Destroy 20000 enemies in normal mode";
		transform.Find("Enemies/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("Enemies/XP").GetComponent<Text>().text = "+400XP";
		transform.Find("Enemies/Progress").GetComponent<Text>().text = DataController.instance.enemies + "  /  " + DataController.instance.lEnemies[2];
    	break;

    	case 8:
		transform.Find("Enemies/Description").GetComponent<Text>().text = "Done!";
		transform.Find("Enemies/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("Enemies/XP").GetComponent<Text>().text = "";
		transform.Find("Enemies/Progress").GetComponent<Text>().text = "" + DataController.instance.lEnemies[2];
    	break;

    	case 9:
		transform.Find("Nukes/Description").GetComponent<Text>().text = "Throw 200 nukes and watch your enemies explote";
		transform.Find("Nukes/Times").GetComponent<Text>().text = "2 - 3";
    	transform.Find("Nukes/XP").GetComponent<Text>().text = "+200XP";
		transform.Find("Nukes/Progress").GetComponent<Text>().text = DataController.instance.nukeTimes + "  /  " + DataController.instance.lNukeTimes[1];
    	break;

    	case 10:
		transform.Find("Nukes/Description").GetComponent<Text>().text = "Throw 400 nukes and watch your enemies explote";
		transform.Find("Nukes/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("Nukes/XP").GetComponent<Text>().text = "+400XP";
		transform.Find("Nukes/Progress").GetComponent<Text>().text = DataController.instance.nukeTimes + "  /  " + DataController.instance.lNukeTimes[2];
    	break;

    	case 11:
		transform.Find("Nukes/Description").GetComponent<Text>().text = "Done!";
		transform.Find("Nukes/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("Nukes/XP").GetComponent<Text>().text = "";
		transform.Find("Nukes/Progress").GetComponent<Text>().text = "" + DataController.instance.lNukeTimes[2];
    	break;

    	case 12:
		transform.Find("CoinsBag/Description").GetComponent<Text>().text = "Get 200 coinbags so you can spend it all";
		transform.Find("CoinsBag/Times").GetComponent<Text>().text = "2 - 3";
    	transform.Find("CoinsBag/XP").GetComponent<Text>().text = "+200XP";
		transform.Find("CoinsBag/Progress").GetComponent<Text>().text = DataController.instance.moneyTimes + "  /  " + DataController.instance.lMoneyTimes[1];
    	break;

    	case 13:
		transform.Find("CoinsBag/Description").GetComponent<Text>().text = "Get 400 coinbags so you can spend it all";
		transform.Find("CoinsBag/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("CoinsBag/XP").GetComponent<Text>().text = "+400XP";
		transform.Find("CoinsBag/Progress").GetComponent<Text>().text = DataController.instance.moneyTimes + "  /  " + DataController.instance.lMoneyTimes[2];
    	break;

    	case 14:
		transform.Find("CoinsBag/Description").GetComponent<Text>().text = "Done!";
		transform.Find("CoinsBag/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("CoinsBag/XP").GetComponent<Text>().text = "";
		transform.Find("CoinsBag/Progress").GetComponent<Text>().text = "" + DataController.instance.lMoneyTimes[2];
    	break;

    	case 15:
		transform.Find("DPKills/Description").GetComponent<Text>().text = "Destroy 500 enemies with double points activated";
		transform.Find("DPKills/Times").GetComponent<Text>().text = "2 - 3";
    	transform.Find("DPKills/XP").GetComponent<Text>().text = "+200XP";
    	transform.Find("DPKills/Progress").GetComponent<Text>().text = DataController.instance.dpKills + "  /  " + DataController.instance.lDPKills[1];
    	break;

    	case 16:
		transform.Find("DPKills/Description").GetComponent<Text>().text = "Destroy 1000 enemies with double points activated";
		transform.Find("DPKills/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("DPKills/XP").GetComponent<Text>().text = "+400XP";
    	transform.Find("DPKills/Progress").GetComponent<Text>().text = DataController.instance.dpKills + "  /  " + DataController.instance.lDPKills[2];
    	break;

    	case 17:
		transform.Find("DPKills/Description").GetComponent<Text>().text = "Done!";
		transform.Find("DPKills/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("DPKills/XP").GetComponent<Text>().text = "";
    	transform.Find("DPKills/Progress").GetComponent<Text>().text = "" + DataController.instance.lDPKills[2];
    	break;

    	case 18:
		transform.Find("IAKills/Description").GetComponent<Text>().text = "Destroy 500 enemies with infinite ammo activated";
		transform.Find("IAKills/Times").GetComponent<Text>().text = "2 - 3";
    	transform.Find("IAKills/XP").GetComponent<Text>().text = "+200XP";
    	transform.Find("IAKills/Progress").GetComponent<Text>().text = DataController.instance.iaKills + "  /  " + DataController.instance.lIAKills[1];
    	break;

    	case 19:
		transform.Find("IAKills/Description").GetComponent<Text>().text = "Destroy 1000 enemies with infinite ammo activated";
		transform.Find("IAKills/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("IAKills/XP").GetComponent<Text>().text = "+400XP";
    	transform.Find("IAKills/Progress").GetComponent<Text>().text = DataController.instance.iaKills + "  /  " + DataController.instance.lIAKills[2];
    	break;

    	case 20:
		transform.Find("IAKills/Description").GetComponent<Text>().text = "Done!";
		transform.Find("IAKills/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("IAKills/XP").GetComponent<Text>().text = "";
    	transform.Find("IAKills/Progress").GetComponent<Text>().text = "" + DataController.instance.lIAKills[2];
    	break;

    	case 21:
		transform.Find("PlayTimes/Description").GetComponent<Text>().text = "Play 250 times (With at least 50 points)";
		transform.Find("PlayTimes/Times").GetComponent<Text>().text = "2 - 3";
    	transform.Find("PlayTimes/XP").GetComponent<Text>().text = "+200XP";
		transform.Find("PlayTimes/Progress").GetComponent<Text>().text = DataController.instance.playTimes + "  /  " + DataController.instance.lplayTimes[1];
    	break;

    	case 22:
		transform.Find("PlayTimes/Description").GetComponent<Text>().text = "Play 500 times (With at least 50 points)";
		transform.Find("PlayTimes/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("PlayTimes/XP").GetComponent<Text>().text = "+400XP";
		transform.Find("PlayTimes/Progress").GetComponent<Text>().text = DataController.instance.playTimes + "  /  " + DataController.instance.lplayTimes[2];
    	break;

    	case 23:
		transform.Find("PlayTimes/Description").GetComponent<Text>().text = "Done!";
		transform.Find("PlayTimes/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("PlayTimes/XP").GetComponent<Text>().text = "";
		transform.Find("PlayTimes/Progress").GetComponent<Text>().text = "" + DataController.instance.lplayTimes[2];
    	break;

    	case 24:
		transform.Find("ThingsBought/Description").GetComponent<Text>().text = "Buy 30 things in the shop";
		transform.Find("ThingsBought/Times").GetComponent<Text>().text = "2 - 3";
    	transform.Find("ThingsBought/XP").GetComponent<Text>().text = "+200XP";
    	transform.Find("ThingsBought/Progress").GetComponent<Text>().text = DataController.instance.thingsBought + "  /  " + DataController.instance.lthingsBought[1];
    	break;

    	case 25:
		transform.Find("ThingsBought/Description").GetComponent<Text>().text = "Buy 50 things in the shop";
		transform.Find("ThingsBought/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("ThingsBought/XP").GetComponent<Text>().text = "+400XP";
    	transform.Find("ThingsBought/Progress").GetComponent<Text>().text = DataController.instance.thingsBought + "  /  " + DataController.instance.lthingsBought[2];
    	break;

    	case 26:
		transform.Find("ThingsBought/Description").GetComponent<Text>().text = "Done!";
		transform.Find("ThingsBought/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("ThingsBought/XP").GetComponent<Text>().text = "";
    	transform.Find("ThingsBought/Progress").GetComponent<Text>().text = "" + DataController.instance.lthingsBought[2];
    	break;
  	}
  }

  /// <summary>
  /// Refreshes only the ThingsBought row by taking the first unfinished tier among flags 24, 25 and
  /// 26, writing that tier's text and returning. With all three set, it shows the finished state.
  /// Unlike Set, it also covers tier one, so it brings this row up to date on its own whenever
  /// thingsBought or those flags change.
  /// </summary>
  public void SetThingsBought()
  {
    if (!DataController.instance.achivements[24]) {
		transform.Find("ThingsBought/Description").GetComponent<Text>().text = "Buy 15 things in the shop";
		transform.Find("ThingsBought/Times").GetComponent<Text>().text = "1 - 3";
    	transform.Find("ThingsBought/XP").GetComponent<Text>().text = "+100XP";
    	transform.Find("ThingsBought/Progress").GetComponent<Text>().text = DataController.instance.thingsBought + "  /  " + DataController.instance.lthingsBought[0];
    	return;
	}
    else if (!DataController.instance.achivements[25]) {
		transform.Find("ThingsBought/Description").GetComponent<Text>().text = "Buy 30 things in the shop";
		transform.Find("ThingsBought/Times").GetComponent<Text>().text = "2 - 3";
    	transform.Find("ThingsBought/XP").GetComponent<Text>().text = "+200XP";
    	transform.Find("ThingsBought/Progress").GetComponent<Text>().text = DataController.instance.thingsBought + "  /  " + DataController.instance.lthingsBought[1];
    	return;
	}
    else if (!DataController.instance.achivements[26]) {
		transform.Find("ThingsBought/Description").GetComponent<Text>().text = "Buy 50 things in the shop";
		transform.Find("ThingsBought/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("ThingsBought/XP").GetComponent<Text>().text = "+400XP";
    	transform.Find("ThingsBought/Progress").GetComponent<Text>().text = DataController.instance.thingsBought + "  /  " + DataController.instance.lthingsBought[2];
    	return;
	}
    else {
    	// All three ThingsBought tiers are done, so the row matches what SetA(26) writes.
    	transform.Find("ThingsBought/Description").GetComponent<Text>().text = "Done!";
		transform.Find("ThingsBought/Times").GetComponent<Text>().text = "3 - 3";
    	transform.Find("ThingsBought/XP").GetComponent<Text>().text = "";
    	transform.Find("ThingsBought/Progress").GetComponent<Text>().text = "" + DataController.instance.lthingsBought[2];
    	return;
	}
  }


  /// <summary>
  /// Each of these switches a single entry object on; Set reaches them only through the named
  /// Invoke calls.
  /// </summary>
  private void ActiveAchivement1(){
    achivements[0].SetActive(true);
  }
  private void ActiveAchivement2(){
    achivements[1].SetActive(true);
  }
  private void ActiveAchivement3(){
    achivements[2].SetActive(true);
  }
  private void ActiveAchivement4(){
    achivements[3].SetActive(true);
  }
  private void ActiveAchivement5(){
    achivements[4].SetActive(true);
  }
  private void ActiveAchivement6(){
    achivements[5].SetActive(true);
  }
  private void ActiveAchivement7(){
    achivements[6].SetActive(true);
  }
  private void ActiveAchivement8(){
    achivements[7].SetActive(true);
  }
  private void ActiveAchivement9(){
    achivements[8].SetActive(true);
  }
  private void ActiveAchivement10(){
    achivements[9].SetActive(true);
  }

  /// <summary>
  /// Hides every entry object, the counterpart of Set's staggered reveal; calling it before Set
  /// lets the entries appear again one by one.
  /// </summary>
  public void AchivementsOff() {
    for (int i = 0; i < achivements.Length; i++) {
      achivements[i].SetActive(false);
    }
  }

  // Update is called once per frame
  void Update()
  {
  }
}
