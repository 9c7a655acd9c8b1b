/*
 * Runs the shop menu. It hides the everything and no-ads offers once owned, gates two
 * rewarded-video offers behind cooldowns stored as ticks in DataController, counts diamond videos
 * toward rewards, redeems one-time text codes and forwards purchase buttons to Purchaser.
 * ShowVideo and DiamondVideo record a reward type before asking AdManager for a video.
 * OnVideoComplete and OnDiamondVideoComplete start the cooldowns. IsChestReady and IsButtonReady
 * recompute the remaining seconds from the stored tick and update their labels, and Update redraws
 * the countdowns every frame.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Shop : MonoBehaviour
{
    public static Shop instance;
    public GameObject peB, na, reedemObj;
    public Button plus50B;

    public Text plus50T, plus1D;
    public Text watchedTimes, textCode, codeStatus;
    /// <summary>
    /// The waits are in milliseconds: 600000 is 10 minutes for the coin video and 86400000 is 24
    /// hours for the diamond video.
    /// </summary>
    private float msToWait = 600000f, msToWaitD = 86400000f;

    long diff, diffD;
    long ms, msD;
    float secondsLeft, secondsLeftD;
    string timer, timerD;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {

        if(DataController.instance.pe)
            peB.SetActive(false);

        if(DataController.instance.ads)
            na.SetActive(false);

        if (!IsChestReady())
            plus50B.interactable = false;

        watchedTimes.text = DataController.instance.diamondWatchedTimes + " / 15";
    }

    public void PurchaseEverything()
    {
        // The banner is removed only while the ads flag is still unset.
        if(!DataController.instance.ads)
            AdManager.instance.DestroyBanner();
        SceneManager.LoadScene("Purchase");
    }

    public void NoAds()
    {
        AdManager.instance.DestroyBanner();
        DataController.instance.ads = true;
        DataController.instance.SaveData();
        SceneManager.LoadScene("Menu");
    }

    public void Reload()
    {
        DataController.instance.SaveData();
        SceneManager.LoadScene("Menu");
    }

    public void ShowVideo()
    {
        if (IsChestReady())
        {
            // Records that this video is for coins; DiamondVideo stores 1 instead.
            DataController.instance.rewardType = 0;
            AdManager.instance.DisplayVideoR();
        }
        else
        {
            MenuController.instance.PlayChaChin(1);
        }
    }

    public void OnVideoComplete()
    {
        DataController.instance.coins +=50;
        MenuController.instance.SetValues();

        // Stores the current tick count, which IsChestReady measures from, so the button stays
        // locked for the next 10 minutes.
        DataController.instance.timeClick = (ulong)System.DateTime.Now.Ticks;
        DataController.instance.rewardType = 0;
        plus50B.interactable = false;
        DataController.instance.SaveData();

        // Recomputing right away sets secondsLeft to about 600, so the countdown shows from the
        // very next frame.
        diff = (System.DateTime.Now.Ticks - (long)DataController.instance.timeClick);
        ms = diff / TimeSpan.TicksPerMillisecond;
        secondsLeft = (msToWait - ms) / 1000;
    }

    public void DiamondVideo()
    {
        if (IsButtonReady())
        {
            DataController.instance.rewardType = 1;
            AdManager.instance.DisplayVideoR();
        }
        else
        {
            MenuController.instance.PlayChaChin(1);
        }
    }

    public void OnDiamondVideoComplete()
    {
        // Every 15 diamond videos give one diamond and reset the count. After three such diamonds,
        // that is 45 videos, the 24-hour lock begins.
        DataController.instance.diamondWatchedTimes++;


        if (DataController.instance.diamondWatchedTimes >= 15)
        {
            DataController.instance.diamondRewards++;
            DataController.instance.diamonds ++;
            MenuController.instance.PlayChaChin(2);
            DataController.instance.SaveData();
            DataController.instance.diamondWatchedTimes = 0;
        }
        DataController.instance.SaveData();


        Debug.Log(DataController.instance.diamondWatchedTimes);
        watchedTimes.text = DataController.instance.diamondWatchedTimes + " /  15" ;

        if (DataController.instance.diamondRewards >= 3)
        {
            // Stamping the time here makes IsButtonReady return false until a day has passed.
            DataController.instance.timeClickD = (ulong)System.DateTime.Now.Ticks;
            DataController.instance.diamondRewards = 0;
            DataController.instance.SaveData();

            diffD = (System.DateTime.Now.Ticks - (long)DataController.instance.timeClickD);
            msD = diffD / TimeSpan.TicksPerMillisecond;
            secondsLeftD = (msToWaitD - msD) / 1000;
        }
    }

    /// <summary>
    /// Both readiness checks recompute their seconds on every call, so the labels stay current each
    /// frame. For example, 125 seconds left shows as "02m 05s".
    /// </summary>
    private void Update()
    {   
        if (IsChestReady())
            plus50B.interactable = true;
        else
        {
            timer = ((int)secondsLeft / 60).ToString("00") + "m ";
            timer += ((int)secondsLeft % 60).ToString("00") + "s ";
            plus50T.text = timer;
        }

        if (!IsButtonReady())
        {
            timerD = ((int)secondsLeftD / 3600).ToString() + "h ";
            // Removes the whole hours so the following lines format only the minutes and seconds;
            // 3725 s becomes "1h 02m 05s". IsButtonReady recomputes the value next frame.
            secondsLeftD -= ((int)secondsLeftD / 3600) * 3600;
            timerD += ((int)secondsLeftD / 60).ToString("00") + "m ";
            timerD += ((int)secondsLeftD % 60).ToString("00") + "s ";
            plus1D.text = timerD;
        }
    }

    /// <summary>
    /// Has a side effect: once the wait is over it turns the label into "Video" at size 40. A
    /// stored tick of 0 puts the wait far in the past, so the offer starts out available.
    /// </summary>
    bool IsChestReady()
    {
        diff = (System.DateTime.Now.Ticks - (long)DataController.instance.timeClick);
        ms = diff / TimeSpan.TicksPerMillisecond;
        secondsLeft = (msToWait - ms) / 1000;

        if (secondsLeft <= 0)
        {
            plus50T.fontSize = 40;
            plus50T.text = "Video";
            return true;
        }
        return false;
    }

    /// <summary>
    /// Also resets the label to size 30 while the wait is still running.
    /// </summary>
    bool IsButtonReady()
    {
        diffD = (System.DateTime.Now.Ticks - (long)DataController.instance.timeClickD);
        msD = diffD / TimeSpan.TicksPerMillisecond;
        secondsLeftD = (msToWaitD - msD) / 1000;
        if (secondsLeftD <= 0)
        {
            plus1D.fontSize = 40;
            plus1D.text = "Video";
            return true;
        }
        else
        {
            plus1D.fontSize = 30;
            return false;
        }

    }

    /// <summary>
    /// Matches the typed text exactly and case-sensitively. Each code is guarded by its own slot in
    /// codes (1–5 and 7–9). On first use the code sets its flag, grants the reward, saves,
    /// refreshes the menu and closes the panel 1.5 s later. A repeat shows a red "already used"
    /// message, and unknown text shows "Invalid Code".
    /// </summary>
    public void ReedemCode()
    {
        switch (textCode.text)
        {
            case "TelleRen1540":
                if (!DataController.instance.codes[1])
                {
                    codeStatus.color = new Color(0f, 1f, 0f);
                    codeStatus.text = "Processing...";
                    DataController.instance.codes[1] = true;
                    DataController.instance.diamonds += 2;
                    DataController.instance.SaveData();
                    MenuController.instance.SetValues();
                    Invoke("UnloadReedem", 1.5f);
                }
                else
                {
                    codeStatus.color = new Color(1f, 0f, 0f);
                    codeStatus.text = "Code already used";
                }
                break;
            case "Reload+500":
                if (!DataController.instance.codes[2])
                {
                    codeStatus.color = new Color(0f, 1f, 0f);
                    codeStatus.text = "Processing...";
                    DataController.instance.codes[2] = true;
                    DataController.instance.coins += 500;
                    DataController.instance.SaveData();
                    MenuController.instance.SetValues();
                    Invoke("UnloadReedem", 1.5f);
                }
                else
                {
                    codeStatus.color = new Color(1f, 0f, 0f);
                    codeStatus.text = "Code already used";
                }
                break;
            case "1DiamondPlease":
                if (!DataController.instance.codes[3])
                {
                    codeStatus.color = new Color(0f, 1f, 0f);
                    codeStatus.text = "Processing...";
                    DataController.instance.codes[3] = true;
                    DataController.instance.diamonds += 1;
                    DataController.instance.SaveData();
                    MenuController.instance.SetValues();
                    Invoke("UnloadReedem", 1.5f);
                }
                else
                {
                    codeStatus.color = new Color(1f, 0f, 0f);
                    codeStatus.text = "Code already used";
                }
                break;
            case "2MoreDiamonds2556":
                if (!DataController.instance.codes[4])
                {
                    codeStatus.color = new Color(0f, 1f, 0f);
                    codeStatus.text = "Processing...";
                    DataController.instance.codes[4] = true;
                    DataController.instance.diamonds += 2;
                    DataController.instance.SaveData();
                    MenuController.instance.SetValues();
                    Invoke("UnloadReedem", 1.5f);
                }
                else
                {
                    codeStatus.color = new Color(1f, 0f, 0f);
                    codeStatus.text = "Code already used";
                }
                break;
            case "+500+500+500":
                if (!DataController.instance.codes[5])
                {
                    codeStatus.color = new Color(0f, 1f, 0f);
                    codeStatus.text = "Processing...";
                    DataController.instance.codes[5] = true;
                    DataController.instance.coins +=500;
                    DataController.instance.SaveData();
                    MenuController.instance.SetValues();
                    Invoke("UnloadReedem", 1.5f);
                }
                else
                {
                    codeStatus.color = new Color(1f, 0f, 0f);
                    codeStatus.text = "Code already used";
                }
                break;
            case "CanIHave+1000":
                if (!DataController.instance.codes[7])
                {
                    codeStatus.color = new Color(0f, 1f, 0f);
                    codeStatus.text = "Processing...";
                    DataController.instance.codes[7] = true;
                    DataController.instance.coins += 1000;
                    DataController.instance.SaveData();
                    MenuController.instance.SetValues();
                    Invoke("UnloadReedem", 1.5f);
                }
                else
                {
                    codeStatus.color = new Color(1f, 0f, 0f);
                    codeStatus.text = "Code already used";
                }
                break;
            case "Rich3000":
                if (!DataController.instance.codes[8])
                {
                    codeStatus.color = new Color(0f, 1f, 0f);
                    codeStatus.text = "Processing...";
                    DataController.instance.codes[8] = true;
                    DataController.instance.coins += 3000;
                    DataController.instance.SaveData();
                    MenuController.instance.SetValues();
                    Invoke("UnloadReedem", 1.5f);
                }
                else
                {
                    codeStatus.color = new Color(1f, 0f, 0f);
                    codeStatus.text = "Code already used";
                }
                break;
            case "5000and2Diamond1":
                if (!DataController.instance.codes[9])
                {
                    codeStatus.color = new Color(0f, 1f, 0f);
                    codeStatus.text = "Processing...";
                    DataController.instance.codes[9] = true;
                    DataController.instance.coins += 5000;
                    DataController.instance.diamonds += 2;
                    DataController.instance.SaveData();
                    MenuController.instance.SetValues();
                    Invoke("UnloadReedem", 1.5f);
                }
                else
                {
                    codeStatus.color = new Color(1f, 0f, 0f);
                    codeStatus.text = "Code already used";
                }
                break;
            default:
                codeStatus.color = new Color(1f, 0f, 0f);
                codeStatus.text = "Invalid Code";
                break;
        }
    }
    /// <summary>
    /// Reached through Invoke by name, so its name must stay unchanged.
    /// </summary>
    public void UnloadReedem()
    {
        MenuController.instance.PlayChaChin(2);
        reedemObj.SetActive(false);
        codeStatus.text = "";
        textCode.text = "";
    }

    /// <summary>
    /// These forwarders need a Purchaser in the scene to have set Purchaser.Instance.
    /// </summary>
    public void Coin2000()
    {
        Purchaser.Instance.Buy2000Coins();
    }

    public void Coin5500()
    {
        Purchaser.Instance.Buy5500Coins();
    }

    public void Coin15000()
    {
        Purchaser.Instance.Buy15000Coins();
    }

    public void Diamond10()
    {
        Purchaser.Instance.Buy10Diamonds();
    }

    public void Diamond25()
    {
        Purchaser.Instance.Buy25Diamonds();
    }

    public void Diamond50()
    {
        Purchaser.Instance.Buy50Diamonds();
    }

    public void PE()
    {
        Purchaser.Instance.BuyPE();
    }

    public void NA()
    {
        Purchaser.Instance.BuyNA();
    }
}
