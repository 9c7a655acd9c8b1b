/*
 * Handles a two-tap bonus button. Each tap that passes the clip check increments clickTime and
 * sends it to GameController.instance.PlusOne: the first tap shows the mask, and the second resets
 * the state and hides the button for a cooldown. Update shows the button again after the cooldown
 * and cancels a half-finished pair after three seconds.
 */
using UnityEngine;

public class PlusOne : MonoBehaviour
{
    /// <summary>
    /// Cooldown in seconds after a completed pair before poSprite is shown again.
    /// </summary>
    float timeToClick = 0.65f;
    [SerializeField]
    GameObject poSprite,mask;

    float timeBtwClicks, timeSecondTime;
    bool clickAvaible;
    int clickTime;
    Animator anim;

    AudioSource aud;
    [SerializeField]
    AudioClip plusSound, plusClick, error;

    void Start()
    {
        aud = GetComponent<AudioSource>();
        anim = GetComponent<Animator>();
        clickTime = 0;
        clickAvaible = true;
    }
    void Update()
    {
        timeBtwClicks += Time.deltaTime;
        if(timeBtwClicks > timeToClick && !clickAvaible)
        {
            clickAvaible = true;
            poSprite.SetActive(true);
        }

        if(clickTime == 1)
        {
            timeSecondTime += Time.deltaTime;
            // If no second tap comes within 3 seconds, Miss clears the count and the mask, but the
            // button stays available.
            if(timeSecondTime > 3)
            {
                Miss();
            }
        }
    }

    public void Click()
    {
        aud.volume = DataController.instance.volume;
        // The bonus only works while the clip is neither empty nor full, 1 to 19 bullets.
        // Otherwise the error plays.
        if(Weapon.bulletLeft > 0)
        {
            if(Weapon.bulletLeft < GameController.clipSize)
            {
                // clickAvaible is still true after the first tap, so the second tap passes here as
                // well. Every refused tap sends 0 to PlusOne.
                if(clickAvaible)
                    {
                        //Counter
                        clickTime ++;
                        GameController.instance.PlusOne(clickTime);
                        if(clickTime == 1)
                        {
                            mask.SetActive(true);
                            aud.PlayOneShot(plusClick);
                        }else
                        {
                        clickTime = 0;
                        timeSecondTime = 0;
                        timeBtwClicks = 0.0f;
                        clickAvaible = false;
                        mask.SetActive(false);
                        poSprite.SetActive(false);
                        aud.PlayOneShot(plusSound);
                        }
                        
                    }else 
                    {
                        GameController.instance.PlusOne(0);
                        anim.SetTrigger("Error");
                        aud.PlayOneShot(error);
                    }
            }else
            {
                GameController.instance.PlusOne(0);
                anim.SetTrigger("Error");
                aud.PlayOneShot(error);
            }
        }else
        {
            GameController.instance.PlusOne(0);
            anim.SetTrigger("Error");
            aud.PlayOneShot(error);
        }
        
    }

    void Miss()
    {
        clickTime = 0;
        timeBtwClicks = 0.0f;
        mask.SetActive(false);
        timeSecondTime = 0;
    }
}
