/*
 * Runs the main menu: Start reloads the saved DataController state, fills the currency and level
 * texts, and asks SM for the player, enemy, weapon and background preview sprites. It also
 * restores sound and the banner ad, shows a pending level-up panel and may schedule the share
 * button. Shop buttons first store an item's price, required level and weapon indexes through the
 * small setters, then call a coin or diamond buy method. That method either selects an owned item
 * or charges for it, marks it bought, saves and refreshes through SetValues, which also grants
 * purchase-count achievements. The counters clickAd and diamondTry are shared by every button and
 * decide when an interstitial or the "more" panel appears.
 */
using UnityEngine;    
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using Facebook.Unity;
public class MenuController : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake by the first MenuController to wake, and read by other scripts that reach
	/// the menu statically.
	/// </summary>
	public static MenuController instance;
    [SerializeField]
    Text highScoreText,customizeMoneyText,levelText,diamondsText,customizeDiamondsText,customizeLevelText,coinsText,xpText,levelinlevelText;
    [SerializeField]
    AudioSource aud,audback;
    [SerializeField]
    AudioClip click,error,bought,reload,levelUp,achivementClip;
    /// <summary>
    /// more is opened after repeated failed purchases, achivementObj is the popup SetAchivementsOn
    /// shows for three seconds, and shareB is the button ShareOn and ShareOff toggle.
    /// </summary>
    [SerializeField]
    GameObject customizeObj,achivementsobj,playerPanel,enemiesPanel,weaponPanel,backPanel,packagePanel,levelPanel,soundOn,soundOff,more,tutorialP,sliderXP,achivementObj,shareB;
    [SerializeField]
    Image playerImage,enemiesImage1,enemiesImage2,playerB,enemieB,backB,weaponB,weaponImage,backImage,backImage2,packageI,packageB;
    [SerializeField]
    ScrollRect scr;
    [SerializeField]
    Slider xpslider;
    /// <summary>
    /// cost, level, gun and audioType hold the pending shop item's values, written by SetPrice,
    /// SetLevel, SetGun and SetAudio and read by the buy methods. diamondTry counts failed
    /// purchases across all of them, and ltb indexes the next purchase-count achievement tier.
    /// </summary>
    int cost,gun,level=1,limitxp1=0,limitxp2=0,audioType,diamondTry=0,ltb;
    /// <summary>
    /// Built in Start from Vector4 values through Unity's implicit conversion to Color; white marks
    /// the selected tab and lessW, at half alpha, the others.
    /// </summary>
    Color white,lessW;
    /// <summary>
    /// Links indexed by OpenUrl; the array has five slots, filled in Start.
    /// </summary>
    string[] web;
    /// <summary>
    /// clickAd accumulates menu interactions toward an interstitial, and clickAdL is the trigger
    /// threshold chosen in Start.
    /// </summary>
    int clickAd=0, clickAdL;
    int randomShare;
    /// <summary>
    /// Reloads saved data before deciding where to go. While firstTime is false the tutorial panel
    /// opens in this scene; otherwise the IntroMenu scene loads. When ads is false, the banner is
    /// destroyed first.
    /// </summary>
    public void Game()
    {
        DataController.instance.LoadData();
        Debug.Log(DataController.instance.firstTime);
        if(!DataController.instance.ads){
            AdManager.instance.DestroyBanner();
        }
        if(DataController.instance.firstTime == false){
            Tutorial();
        }
        else{
            SceneManager.LoadScene("IntroMenu");
        }
    }
    /// <summary>
    /// Only the first instance is kept. A later MenuController leaves instance unchanged and is not
    /// destroyed.
    /// </summary>
    private void Awake() {
        if(instance == null){
        	instance = this;
        }
    }
    void Start()
    {
        // This value is replaced further down with the saved player level, so the level check in
        // the buy methods passes until a button calls SetLevel.
        level =  1;
        Debug.Log(Application.persistentDataPath);
        DataController.instance.LoadData();
        // A saved level of 0 is raised to 1 before any text or the level-up check reads it.
        if(DataController.instance.level == 0){
            DataController.instance.level = 1;
        }
        // ltb is not saved, so it starts past the purchase achievements already earned.
        for(int c = 0; c < 3; c++){
            if(DataController.instance.achivements[c + 24]){
                ltb = c + 1;
            }
        }
        highScoreText.text = "" + DataController.instance.highScore;
        aud.volume = DataController.instance.volume;
        audback.volume = DataController.instance.volume;
        customizeMoneyText.text = "$" + DataController.instance.coins;
        coinsText.text = "$" + DataController.instance.coins;
        // Persists the level correction before SM builds its sprites from DataController.
        DataController.instance.SaveData();
        // SM has to fill its sprite arrays here, before the preview images below read them.
        SM.instance.SetPlayer();
        SM.instance.SetEnemy();
        SM.instance.SetWeapon();
        SM.instance.SetBack();
        playerImage.sprite = SM.playerSprite[0];
        enemiesImage1.sprite = SM.enemySprite[0];
        enemiesImage2.sprite = SM.enemySprite[1];
        // Unlike the other previews, the weapon sprite is picked by the saved gunImageType, not by
        // a fixed slot.
        weaponImage.sprite = SM.weaponSprite[DataController.instance.gunImageType];
        backImage.sprite = SM.backSprite[1];
        backImage2.sprite = SM.backSprite[0];
        aud.PlayOneShot(reload);
        white = new Vector4(1,1,1,1);
        lessW = new Vector4(1,1,1,0.5f);
        // A level-up flagged by earlier play is shown once, and the flag is cleared so the panel
        // does not reopen. At level 7 the XP slider is hidden.
        if(DataController.instance.levelUp && DataController.instance.level > 1){
            if(DataController.instance.level == 7){
                sliderXP.SetActive(false);
            }
            aud.PlayOneShot(levelUp);
            SetLevelPanel();
            DataController.instance.levelUp = false;
        }
        if(!DataController.instance.ads){
            AdManager.instance.RequestBanner();
        }
        DataController.instance.SaveData();
        levelText.text = "" + DataController.instance.level;
        customizeLevelText.text = "" + DataController.instance.level;
        diamondsText.text = "" + DataController.instance.diamonds;
        customizeDiamondsText.text = "" + DataController.instance.diamonds;
        level = DataController.instance.level;
        if(audback.volume >0){
            audback.volume = 5f;
        }
        audback.Play();
        // Only the muted case is forced here; with a nonzero volume the icons keep the states they
        // have in the scene.
        if(DataController.instance.volume == 0){
            soundOff.SetActive(true);
            soundOn.SetActive(false);
        }
        web = new string[5];
        web[0] = "https://social.example/studio/";
        web[1] = "https://microblog.example/studio";
        web[2] = "https://video.example/channel/studio";
        web[3] = "https://stream.example/studio";
        web[4] = "https://music.example/";
        BannerInstance();
        // With more than 10 plays the threshold is 12 instead of 15, so interstitials come sooner.
        if(DataController.instance.playTimes > 10){
            clickAdL = 12;
        }
        else{
            clickAdL = 15;
        }
        // Range(0,6) gives 0..5, so only 5 passes: about a 1 in 6 chance. The int overload below
        // gives a delay of 8, 9 or 10 seconds.
        randomShare = Random.Range(0,6);
        if(randomShare >=5){
            float r =  Random.Range(8,11);
            Invoke("ShareOn",r);
        }

    }
    /// <summary>
    /// Shows the share button and hides it again six seconds later through ShareOff.
    /// </summary>
    void ShareOn(){
        shareB.SetActive(true);
        Invoke("ShareOff",6);
    }
    void ShareOff(){
        shareB.SetActive(false);
    }
    /// <summary>
    /// The banner is only displayed while ads is false.
    /// </summary>
    void BannerInstance(){
        if(!DataController.instance.ads){
            AdManager.instance.DisplayBanner();
        }
    }

    /// <summary>
    /// Stores the required level of the item about to be bought. The buy methods allow a purchase
    /// only when it is at most the saved player level.
    /// </summary>
    public void SetLevel(int x){
        level = x;
    }
    /// <summary>
    /// Slot 0 and owned enemies are only selected and saved. An unowned one needs coins &gt;= cost
    /// and a met level; for example cost 300 with 500 coins leaves 200. On failure diamondTry
    /// rises; at 5 the more panel opens and the counter drops to -3, so the next popup takes 8 more
    /// failures.
    /// </summary>
    public void SetEnemies(int x){
        if(DataController.instance.enemiesBought[x] == true || x == 0){
            DataController.instance.enemyNumber = x;
            DataController.instance.SaveData();
            SM.instance.SetEnemy();
            enemiesImage1.sprite = SM.enemySprite[0];
            enemiesImage2.sprite = SM.enemySprite[1];
        }
        else{
            if(DataController.instance.coins >= cost && level <=DataController.instance.level){
                DataController.instance.coins -= cost;
                DataController.instance.enemiesBought[x] = true;
                DataController.instance.enemyNumber = x;
                DataController.instance.thingsBought++;
                DataController.instance.SaveData();
                aud.PlayOneShot(bought);
                customizeMoneyText.text = "$" + DataController.instance.coins;
                // Blanks the first Text under the pressed button, which is reached as the
                // EventSystem's currently selected object.
                EventSystem.current.currentSelectedGameObject.GetComponentInChildren<Text>().text = "";
                SM.instance.SetEnemy();
                enemiesImage1.sprite = SM.enemySprite[0];
                enemiesImage2.sprite = SM.enemySprite[1];
                // Refreshes every counter, and since thingsBought just grew, it may grant the next
                // purchase-count achievement.
                SetValues();
            }
            else{
                diamondTry++;
                if(diamondTry >= 5){
                    more.SetActive(true);
                    diamondTry=-3;
                }
                aud.PlayOneShot(error);
            }
        }
    }
    /// <summary>
    /// Diamond-priced twin of SetEnemies with the same ownership and level checks. A failure opens
    /// the more panel at 3 and resets the counter to -1, so the next popup needs 4 more failures;
    /// the counter is shared with every other buy method.
    /// </summary>
    public void SetEnemiesD(int x){
        if(DataController.instance.enemiesBought[x] == true || x == 0){
            DataController.instance.enemyNumber = x;
            DataController.instance.SaveData();
            SM.instance.SetEnemy();
            enemiesImage1.sprite = SM.enemySprite[0];
            enemiesImage2.sprite = SM.enemySprite[1];
        }
        else{
            if(DataController.instance.diamonds >= cost && level <=DataController.instance.level){
                DataController.instance.diamonds -= cost;
                DataController.instance.enemiesBought[x] = true;
                DataController.instance.enemyNumber = x;
                DataController.instance.thingsBought++;
                DataController.instance.SaveData();
                aud.PlayOneShot(bought);
                customizeDiamondsText.text = "$" + DataController.instance.diamonds;
                // Removes the pressed button's child at index 2; the diamond weapon and player
                // methods remove index 1 instead.
                Destroy(EventSystem.current.currentSelectedGameObject.transform.GetChild(2).gameObject);
                SM.instance.SetEnemy();
                enemiesImage1.sprite = SM.enemySprite[0];
                enemiesImage2.sprite = SM.enemySprite[1];
                SetValues();
            }
            else{
                aud.PlayOneShot(error);
                diamondTry++;
                if(diamondTry >= 3){
                    more.SetActive(true);
                    diamondTry = -1;
                }
            }
        }
    }

    /// <summary>
    /// Even when only selecting an owned weapon, this copies audioType into gunType and gun into
    /// gunImageType. SetAudio and SetGun must therefore run for the same button before this call. A
    /// failed purchase opens the more panel at 4 and resets the counter to -2, six failures apart.
    /// </summary>
    public void SetWeapon(int x){
        if(DataController.instance.weaponsBought[x] == true || x == 0){
            DataController.instance.weaponNumber = x;
            DataController.instance.gunType = audioType;
            DataController.instance.gunImageType = gun;
            DataController.instance.SaveData();
            SM.instance.SetWeapon();
            weaponImage.sprite = SM.weaponSprite[gun];

        }
        else{
            if(DataController.instance.coins >= cost && level <=DataController.instance.level){
                DataController.instance.coins -= cost;
                DataController.instance.weaponsBought[x] = true;
                DataController.instance.weaponNumber = x;
                DataController.instance.thingsBought++;
                DataController.instance.gunType = audioType;
                DataController.instance.gunImageType = gun;
                DataController.instance.SaveData();
                aud.PlayOneShot(bought);
                customizeMoneyText.text = "$" + DataController.instance.coins;
                EventSystem.current.currentSelectedGameObject.GetComponentInChildren<Text>().text = "";
                SM.instance.SetWeapon();
                weaponImage.sprite = SM.weaponSprite[gun];
                SetValues();
            }
            else{
                diamondTry++;
                if(diamondTry >= 4){
                    more.SetActive(true);
                    diamondTry=-2;
                }
                aud.PlayOneShot(error);
            }
        }
    }
    /// <summary>
    /// Diamond version of SetWeapon: it writes gunType and gunImageType the same way, and uses a
    /// failure threshold of 3 with a reset to -1.
    /// </summary>
    public void SetWeaponD(int x){
        if(DataController.instance.weaponsBought[x] == true || x == 0){
            DataController.instance.weaponNumber = x;
            DataController.instance.gunType = audioType;
            DataController.instance.gunImageType = gun;
            DataController.instance.SaveData();
            SM.instance.SetWeapon();
            weaponImage.sprite = SM.weaponSprite[gun];

        }
        else{
            if(DataController.instance.diamonds >= cost && level <=DataController.instance.level){
                DataController.instance.diamonds -= cost;
                DataController.instance.weaponsBought[x] = true;
                DataController.instance.weaponNumber = x;
                DataController.instance.thingsBought++;
                DataController.instance.gunType = audioType;
                DataController.instance.gunImageType = gun;
                DataController.instance.SaveData();
                aud.PlayOneShot(bought);
                customizeDiamondsText.text = "$" + DataController.instance.diamonds;
                Destroy(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).gameObject);
                SM.instance.SetWeapon();
                weaponImage.sprite = SM.weaponSprite[gun];
                SetValues();
            }
            else{
                diamondTry++;
                if(diamondTry >= 3){
                    more.SetActive(true);
                    diamondTry = -1;
                }
                aud.PlayOneShot(error);
            }
        }
    }
    /// <summary>
    /// Coin purchase or selection of the player skin; the preview always shows SM.playerSprite[0]
    /// after SM rebuilds it. Failures open the more panel at 5 and reset the counter to -3.
    /// </summary>
    public void SetPlayer(int x){
        if(DataController.instance.playersBought[x] == true || x == 0){
            DataController.instance.playerNumber = x;
            DataController.instance.SaveData();
            SM.instance.SetPlayer();
            playerImage.sprite = SM.playerSprite[0];
        }
        else{
            if(DataController.instance.coins >= cost && level <=DataController.instance.level){
                DataController.instance.coins -= cost;
                DataController.instance.playersBought[x] = true;
                DataController.instance.playerNumber = x;
                DataController.instance.thingsBought++;
                DataController.instance.SaveData();
                aud.PlayOneShot(bought);
                customizeMoneyText.text = "$" + DataController.instance.coins;
                EventSystem.current.currentSelectedGameObject.GetComponentInChildren<Text>().text = "";
                SM.instance.SetPlayer();
                playerImage.sprite = SM.playerSprite[0];
                SetValues();
            }
            else{
                diamondTry++;
                if(diamondTry >= 5){
                    more.SetActive(true);
                    diamondTry = -3;
                }
                aud.PlayOneShot(error);
            }
        }
    }
    /// <summary>
    /// Diamond version of SetPlayer, with a failure threshold of 3 and a reset to -1.
    /// </summary>
    public void SetPlayerD(int x){
        if(DataController.instance.playersBought[x] == true || x == 0){
            DataController.instance.playerNumber = x;
            DataController.instance.SaveData();
            SM.instance.SetPlayer();
            playerImage.sprite = SM.playerSprite[0];
        }
        else{
            if(DataController.instance.diamonds >= cost && level <=DataController.instance.level){
                DataController.instance.diamonds -= cost;
                DataController.instance.playersBought[x] = true;
                DataController.instance.playerNumber = x;
                DataController.instance.thingsBought++;
                DataController.instance.SaveData();
                aud.PlayOneShot(bought);
                customizeDiamondsText.text = "$" + DataController.instance.diamonds;
                Destroy(EventSystem.current.currentSelectedGameObject.transform.GetChild(1).gameObject);
                SM.instance.SetPlayer();
                playerImage.sprite = SM.playerSprite[0];
                SetValues();
            }
            else{
                aud.PlayOneShot(error);
                diamondTry++;
                if(diamondTry >= 3){
                    more.SetActive(true);
                    diamondTry = -1;
                }
            }
        }
    }
    /// <summary>
    /// Coin purchase or selection of the background. Both preview images are refreshed from SM
    /// slots 1 and 0. Failures open the more panel at 3.
    /// </summary>
    public void SetBack(int x){
        if(DataController.instance.backsBought[x] == true || x == 0){
            DataController.instance.backNumber = x;
            DataController.instance.SaveData();
            SM.instance.SetBack();
            backImage.sprite = SM.backSprite[1];
            backImage2.sprite = SM.backSprite[0];
        }
        else{
            if(DataController.instance.coins >= cost && level <=DataController.instance.level){
                DataController.instance.coins -= cost;
                DataController.instance.backsBought[x] = true;
                DataController.instance.backNumber = x;
                DataController.instance.thingsBought++;
                DataController.instance.SaveData();
                aud.PlayOneShot(bought);
                customizeMoneyText.text = "$" + DataController.instance.coins;
                EventSystem.current.currentSelectedGameObject.GetComponentInChildren<Text>().text = "";
                SM.instance.SetBack();
                backImage.sprite = SM.backSprite[1];
                backImage2.sprite = SM.backSprite[0];
                SetValues();
            }
            else{
                diamondTry++;
                if(diamondTry >= 3){
                    more.SetActive(true);
                    diamondTry = -1;
                }
                aud.PlayOneShot(error);
            }
        }
    }
    /// <summary>
    /// Diamond version of SetBack, spending diamonds after the same ownership and level checks.
    /// </summary>
    public void SetBackD(int x){
        if(DataController.instance.backsBought[x] == true || x == 0){
            DataController.instance.backNumber = x;
            DataController.instance.SaveData();
            SM.instance.SetBack();
            backImage.sprite = SM.backSprite[1];
            backImage2.sprite = SM.backSprite[0];
        }
        else{
            if(DataController.instance.diamonds >= cost && level <=DataController.instance.level){
                DataController.instance.diamonds -= cost;
                DataController.instance.backsBought[x] = true;
                DataController.instance.backNumber = x;
                DataController.instance.thingsBought++;
                Debug.Log(DataController.instance.thingsBought);
                DataController.instance.SaveData();
                aud.PlayOneShot(bought);
                customizeDiamondsText.text = "$" + DataController.instance.coins;
                EventSystem.current.currentSelectedGameObject.GetComponentInChildren<Text>().text = "";
                SM.instance.SetBack();
                backImage.sprite = SM.backSprite[1];
                backImage2.sprite = SM.backSprite[0];
                SetValues();
            }
            else{
                aud.PlayOneShot(error);
                diamondTry++;
                if(diamondTry >= 3){
                    more.SetActive(true);
                    diamondTry = -1;
                }
            }
        }
    }
    public void SetAudio(int x){
        audioType = x;
    }
    public void SetGun(int x){
        gun = x;
    }
    /// <summary>
    /// Price read by the next buy call, in coins or diamonds depending on which method the button
    /// calls.
    /// </summary>
    public void SetPrice(int price){
        cost = price;
    }
    /// <summary>
    /// Each call adds 1 to clickAd directly and 1 more through ClickAd(1), so one click counts as
    /// 2. With a threshold of 12, six clicks reach it. The effects volume is set back to the full
    /// saved volume here.
    /// </summary>
    public void ClickSound(float pitch){
        SetValues();
        aud.volume = DataController.instance.volume;
        aud.pitch = pitch;
        aud.PlayOneShot(click);
        clickAd++;
        ClickAd(1);
    }
    /// <summary>
    /// The panel is activated before its Animator receives the In trigger. Opening it adds 2 toward
    /// the interstitial count.
    /// </summary>
    public void CustomizeOn(){
        ClickAd(2);
        customizeObj.SetActive(true);
        customizeObj.GetComponent<Animator>().SetTrigger("In");
    }
    public void CustomizeOff(){
        customizeObj.SetActive(false);
    }
    /// <summary>
    /// Same pattern as CustomizeOn: it adds 2 toward the interstitial count and plays the In
    /// trigger.
    /// </summary>
    public void AchivementsOn(){
        ClickAd(2);
        achivementsobj.SetActive(true);
        achivementsobj.GetComponent<Animator>().SetTrigger("In");
    }
    public void AchivementsOff(){
        achivementsobj.SetActive(false);
    }
    /// <summary>
    /// Points the ScrollRect at the player panel so scrolling moves that content. Only this panel
    /// is shown, and its tab and preview are tinted white while the rest get lessW. The four panel
    /// methods below do the same for their own tab.
    /// </summary>
    public void PlayerPanel(){
        scr.content = playerPanel.GetComponent<RectTransform>();
        playerPanel.SetActive(true);
        weaponPanel.SetActive(false);
        backPanel.SetActive(false);
        enemiesPanel.SetActive(false);
        packagePanel.SetActive(false);
        playerB.color = white;
        enemieB.color = lessW;
        weaponB.color = lessW;
        backB.color = lessW;
        playerImage.color = white;
        enemiesImage1.color = lessW;
        enemiesImage2.color= lessW;
        weaponImage.color = lessW;
        backImage.color = lessW;
        backImage2.color = lessW;
        packageB.color = lessW;
        packageI.color = lessW;
    }
    /// <summary>
    /// Both enemy previews are highlighted, because this tab shows two sprites.
    /// </summary>
    public void EnemiesPanel(){
        scr.content = enemiesPanel.GetComponent<RectTransform>();
        playerPanel.SetActive(false);
        weaponPanel.SetActive(false);
        backPanel.SetActive(false);
        enemiesPanel.SetActive(true);
        packagePanel.SetActive(false);
        playerB.color = lessW;
        enemieB.color = white;
        weaponB.color = lessW;
        backB.color = lessW;
        playerImage.color = lessW;
        enemiesImage1.color = white;
        enemiesImage2.color= white;
        weaponImage.color = lessW;
        backImage.color = lessW;
        backImage2.color = lessW;
        packageB.color = lessW;
        packageI.color = lessW;


    }
    public void WeaponPanel(){
        scr.content = weaponPanel.GetComponent<RectTransform>();
        playerPanel.SetActive(false);
        weaponPanel.SetActive(true);
        backPanel.SetActive(false);
        enemiesPanel.SetActive(false);
        packagePanel.SetActive(false);
        playerB.color = lessW;
        enemieB.color = lessW;
        weaponB.color = white;
        backB.color = lessW;
        playerImage.color = lessW;
        enemiesImage1.color = lessW;
        enemiesImage2.color= lessW;
        weaponImage.color = white;
        backImage.color = lessW;
        backImage2.color = lessW;
        packageB.color = lessW;
        packageI.color = lessW;

    }
    /// <summary>
    /// Both background previews are highlighted together.
    /// </summary>
    public void BackPanel(){
        scr.content = backPanel.GetComponent<RectTransform>();
        playerPanel.SetActive(false);
        weaponPanel.SetActive(false);
        backPanel.SetActive(true);
        enemiesPanel.SetActive(false);
        packagePanel.SetActive(false);
        playerB.color = lessW;
        enemieB.color = lessW;
        weaponB.color = lessW;
        backB.color = white;
        playerImage.color = lessW;
        enemiesImage1.color = lessW;
        enemiesImage2.color= lessW;
        weaponImage.color = lessW;
        backImage.color = white;
        backImage2.color = white;
        packageB.color = lessW;
        packageI.color = lessW;

    }
    /// <summary>
    /// The package tab highlights packageB and packageI instead of a preview image.
    /// </summary>
    public void PackagePanel(){
        scr.content = packagePanel.GetComponent<RectTransform>();
        playerPanel.SetActive(false);
        weaponPanel.SetActive(false);
        backPanel.SetActive(false);
        enemiesPanel.SetActive(false);
        packagePanel.SetActive(true);
        playerB.color = lessW;
        enemieB.color = lessW;
        weaponB.color = lessW;
        backB.color = lessW;
        playerImage.color = lessW;
        enemiesImage1.color = lessW;
        enemiesImage2.color= lessW;
        weaponImage.color = lessW;
        backImage.color = lessW;
        backImage2.color = lessW;
        packageB.color = white;
        packageI.color = white;

    }
    /// <summary>
    /// The XP target comes from lLevels[level + 1]; at level 3, for example, the text reads xp "XP
    /// / " lLevels[4] "XP", and the slider spans 0 to that value. At level 7 the slider is hidden.
    /// </summary>
    public void SetLevelPanel(){
        levelPanel.SetActive(true);
        levelPanel.GetComponent<Animator>().SetTrigger("In");
        SetValues();
        levelinlevelText.text = ""+DataController.instance.level;
        xpText.text = ""+DataController.instance.xp+"XP / "+DataController.instance.lLevels[DataController.instance.level+1]+"XP";
        xpslider.minValue = 0;
        xpslider.maxValue = DataController.instance.lLevels[DataController.instance.level+1];
        xpslider.value = DataController.instance.xp;
        if(DataController.instance.level == 7){
            sliderXP.SetActive(false);
        }
    }
    /// <summary>
    /// Wipes the saved file through SaveSystem, then reloads the Menu scene.
    /// </summary>
    public void RestartValues(){
        SaveSystem.ResetData();
        // The kept DataController goes too, so the reloaded scene's one starts from the defaults.
        Destroy(DataController.instance.gameObject);
        SceneManager.LoadScene("Menu");
    }
    /// <summary>
    /// Rewrites every currency and level text and every preview sprite from DataController and SM.
    /// It then checks at most one achievement tier per call. For example, with ltb 0, once
    /// thingsBought reaches lthingsBought[0], achievement 24 is granted, ltb becomes 1 and the
    /// state is saved.
    /// </summary>
    public void SetValues(){
        coinsText.text = "$" + DataController.instance.coins;
        customizeMoneyText.text = "$" + DataController.instance.coins;
        levelText.text = "" + DataController.instance.level;
        customizeLevelText.text = "" + DataController.instance.level;
        diamondsText.text = "" + DataController.instance.diamonds;
        customizeDiamondsText.text = "" + DataController.instance.diamonds;
        backImage.sprite = SM.backSprite[1];   
        backImage2.sprite = SM.backSprite[0];
        playerImage.sprite = SM.playerSprite[0];
        enemiesImage1.sprite = SM.enemySprite[0];
        enemiesImage2.sprite = SM.enemySprite[1];
        // ltb walks the purchase-count achievements in slots 24 to 27. ltb < 4 is checked last, so
        // the array reads run first; at ltb 4, after the 8000-purchase tier, achivements[28] is out
        // of range and throws. Start moves ltb past the ones already earned.
        if(DataController.instance.achivements[ltb + 24] == false && DataController.instance.thingsBought >= DataController.instance.lthingsBought[ltb] && ltb < 4){
        	SetAchivementsOn(ltb + 24);
        	ltb++;
        	DataController.instance.SaveData();
        }
    }
    /// <summary>
    /// Previews a weapon image and persists its index without buying anything.
    /// </summary>
    public void SetGunImage(int x){
        weaponImage.sprite = SM.weaponSprite[x];
        DataController.instance.gunImageType = x;
        DataController.instance.SaveData();
    }
    /// <summary>
    /// Turning sound on stores 0.8, plays effects at 0.56 and the background at 0.5; turning it off
    /// zeroes all three. The stored volume is what Start and ClickSound restore later.
    /// </summary>
    public void SoundController(bool on){
        if(on){
            DataController.instance.volume = 0.8f;
            aud.volume = DataController.instance.volume * 0.7f;
            audback.volume = 0.5f;
        }
        else{
            DataController.instance.volume = 0f;
            aud.volume = DataController.instance.volume;
            audback.volume = 0f;
        }
        DataController.instance.SaveData();
        aud.PlayOneShot(click);
    }
    /// <summary>
    /// Grants 400 coins, one diamond and 60 XP through Xpplus, then saves and refreshes the texts.
    /// </summary>
    public void More(){
        DataController.instance.coins += 400;
        DataController.instance.diamonds ++;
        DataController.instance.Xpplus(60);
        DataController.instance.SaveData();
        SetValues();
    }
    public void Tutorial(){
        tutorialP.SetActive(true);
    }
    /// <summary>
    /// Opens web[x] and uses backsBought[99 - x] as a once-per-link flag: x 0 marks slot 99 and x 4
    /// marks slot 95. Only the first open schedules the SocialMediaClick reward three seconds
    /// later, which is where the flag gets saved.
    /// </summary>
    public void OpenUrl(int x){
        Application.OpenURL(web[x]);
        if(!DataController.instance.backsBought[99-x]){
            DataController.instance.backsBought[99-x] = true;
            Invoke("SocialMediaClick",3);
        }
    }
    /// <summary>
    /// Adds 50 coins, saves them together with the link flag set in OpenUrl, and plays the
    /// achievement clip, because 3 falls into the last branch of PlayChaChin.
    /// </summary>
    void SocialMediaClick(){
        DataController.instance.coins += 50;
        DataController.instance.SaveData();
        SetValues();
        PlayChaChin(3);
    }
    /// <summary>
    /// Pitch is reset to 1, since ClickSound and SetAchivementsOn leave other pitches on the shared
    /// source. Values other than 0 and 1 all play the achievement clip.
    /// </summary>
    public void PlayChaChin(int x){
        aud.pitch = 1.0f;
        if(x == 0){
            aud.PlayOneShot(bought);
        }
        else if(x == 1){
            aud.PlayOneShot(error);
        }
        else{
            aud.PlayOneShot(achivementClip);
        }
    }
    /// <summary>
    /// Marks the achievement and records its index in currentAchivement before AchivementsOvj.Set
    /// runs. The popup hides three seconds later through SetAchivementsOff, and the state is saved.
    /// </summary>
    public void SetAchivementsOn(int ca){
        aud.pitch = 1.2f;
        aud.PlayOneShot(achivementClip);
        DataController.instance.achivements[ca] = true;
        achivementObj.SetActive(true);
        DataController.instance.currentAchivement = ca;
        AchivementsOvj.Set();
        Invoke("SetAchivementsOff",3);
        DataController.instance.SaveData();
    }
    void SetAchivementsOff(){
        achivementObj.SetActive(false);
    }
    /// <summary>
    /// For example, with clickAdL 15 and clickAd 13, ClickAd(2) reaches 15 and resets the count to
    /// 0. The interstitial plays only while ads is false, but the counter resets either way.
    /// </summary>
    public void ClickAd(int v){
        clickAd += v;
        if(clickAd >= clickAdL){
            clickAd = 0;
            if(!DataController.instance.ads){
                AdManager.instance.DisplayInterstitial();
            }
        }   
    }
    /// <summary>
    /// Authenticates, posts the saved high score and then opens the leaderboard, in that order
    /// within one call.
    /// </summary>
    public void Leaderboards(){
        PlaySController.AuthenticateUser();
        PlaySController.PostToLeaderboard (DataController.instance.highScore);
        PlaySController.ShowLeaderboard();
    }
    
}
