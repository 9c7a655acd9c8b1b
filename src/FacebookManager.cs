/*
 * Connects to the Facebook SDK and grants a timed reward for sharing. Awake initializes or
 * activates the SDK, and LogIn and FeedShare start SDK calls whose results arrive in OnLogIn and
 * OnShare. A share that finishes with no error and an empty PostId reaches Share. Share pays out
 * only when IsButtonReady finds that the 72-hour wait has passed; the wait is measured from
 * DateTime ticks kept in PlayerPrefs under LastClick. IsButtonReady and Update rewrite the shared
 * diff, ms and secondsLeft fields every frame, and these drive the countdown text and the rewards
 * object.
 */
using System;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;

public class FacebookManager : MonoBehaviour
{
    /// <summary>
    /// 3,600,000 ms per hour times 72 gives 259,200,000 ms, a 72-hour wait.
    /// </summary>
    float msToWait = 3600000 * 72;
    public Text timeText;
    public GameObject rewards;

    private ulong lastClick;
    private float secondsLeft;
    private string timer;
    private long diff;
    private long ms;

    private void Awake()
    {
        if (!FB.IsInitialized)
        {
            FB.Init(null, null, null);
        }
        else
        {
            FB.ActivateApp();
        }
    }

    private void Start()
    {
        // If the saved value does not parse, lastClick stays 0, so the elapsed time far exceeds
        // the wait and the reward counts as ready.
        ulong.TryParse(PlayerPrefs.GetString("LastClick"), out lastClick);
    }

    public void LogIn()
    {
        FB.LogInWithReadPermissions(null, OnLogIn);
    }

    private void OnLogIn(ILoginResult result)
    {
        if (FB.IsLoggedIn)
        {
            AccessToken access_token = AccessToken.CurrentAccessToken;
        }
        else
        {
            Debug.Log("Canceled Log In");
        }
    }

    public void FeedShare()
    {
        Uri url = new System.Uri("https://play.google.com/store/apps/details?id=com.TelleRen.Reload");
        FB.FeedShare(
             "", url, "Im sharing this from Reload!", "", "", null,
            "http://drive.google.com/uc?export=view&id=SHARE_IMAGE_ID", OnShare
             );
    }

    private void OnShare(IShareResult result)
    {
        // A cancel or an error plays PlayChaChin(1); a result with a non-empty PostId matches
        // neither branch and does nothing.
        if (result.Cancelled || !String.IsNullOrEmpty(result.Error))
        {
            MenuController.instance.PlayChaChin(1);
        }
        else if (string.IsNullOrEmpty(result.PostId))
        {
            Share();
        }
    }

    private void Share()
    {
        if (IsButtonReady())
        {
            // The current ticks are stored first, which restarts the wait, before 250 coins, one
            // diamond and 100 XP are added and saved.
            lastClick = (ulong)DateTime.Now.Ticks;
            PlayerPrefs.SetString("LastClick", lastClick.ToString());
            MenuController.instance.PlayChaChin(2);

            DataController.instance.coins += 250;
            DataController.instance.diamonds++;
            DataController.instance.Xpplus(100);
            DataController.instance.SaveData();
            rewards.SetActive(false);

            // This is recomputed from the new lastClick, so secondsLeft starts near the full
            // 259,200 s for Update's countdown.
            diff = (DateTime.Now.Ticks - (long)lastClick);
            ms = diff / TimeSpan.TicksPerMillisecond;
            secondsLeft = (msToWait - ms) / 1000.0f;
        }
        else
        {
            MenuController.instance.PlayChaChin(1);
        }
    }
    void Update()
    {
        if (!IsButtonReady())
        {
            // Example: 70 hours after a click, secondsLeft is 7,200; 7200/3600 gives "2h ", which
            // leaves 0, then "00m 00s ".
            timer = ((int)secondsLeft / 3600).ToString() + "h ";
            secondsLeft -= ((int)secondsLeft / 3600) * 3600;
            timer += ((int)secondsLeft / 60).ToString("00") + "m ";
            timer += ((int)secondsLeft % 60).ToString("00") + "s ";
            timeText.text = timer;
            rewards.SetActive(false);
        }
    }

    /// <summary>
    /// Returns true once the wait has passed, and in that case also clears the countdown text and
    /// shows rewards; this is the only place that shows rewards.
    /// </summary>
    private bool IsButtonReady()
    {
        diff = (DateTime.Now.Ticks - (long)lastClick);
        ms = diff / TimeSpan.TicksPerMillisecond;
        secondsLeft = (msToWait - ms) / 1000.0f;

        if (secondsLeft < 0)
        {
            timeText.text = "";
            rewards.SetActive(true);
            return true;
        }
        else
        {
            return false;
        }
    }
}
