/*
 * Runs a cloud power-up that drifts sideways toward x = 0, swells for a moment on each hit from an
 * object tagged "Ammo", and grants one of four random effects once its hits run out. Start picks
 * the size, sprite pair, speed and hit count. It finds the one tagged display object that every
 * power-up shares and reads the achievement flags to choose the next tier to test for each
 * counter. DoPowerUp then bumps counters in DataController, unlocks tiers through GameController
 * and drives the shared Animator, AudioSource and SpriteRenderer. A cloud that is never shot down
 * removes itself after 30 seconds.
 */
using UnityEngine;

public class PowerUp : MonoBehaviour
{
    private float sc, velocityX;
    private int r;
    [SerializeField] private SpriteRenderer sr, puSR;
    [SerializeField] private Rigidbody2D rig;
    int life;
    [SerializeField] private Sprite x2, nuke, infammo, moneyS;
    Animator powerUpAnim;
    AudioSource aud;
    [SerializeField] AudioClip stayAud;
    [SerializeField] private GameObject powerUpObj;
    /// <summary>
    /// Next achievement index to test for each counter; the three tiers are 3–5, 9–11 and 12–14,
    /// matching the bounds and the offsets used in DoPowerUp.
    /// </summary>
    int powerUpi=3, nukeI=9, moneyI=12;

    private void Start()
    {
        // Invoke by name calls the Destroy method below, so renaming it would silently stop the
        // timeout.
        Invoke("Destroy", 30f);

        //size of powerup
        sc = Random.Range(1.1f, 1.3f);
        transform.localScale = new Vector3(sc, sc, 0f);

        // r is 0, 2 or 4; the odd slot r + 1 holds the hit-flash sprite used by BigSC.
        r = Random.Range(0, 3) * 2;
        sr.sprite = SM.cloudPowerUpSprite[r];

        //movement
        velocityX = Random.Range(0.35f, 0.8f);
        //side of movement
        if (transform.position.x > 0)
            velocityX *= -1;
        // A cloud spawned at positive x gets a negative speed, so it always moves toward the
        // centre.
        rig.velocity = new Vector2(velocityX, 0f);

        //number of shoot
        life = Random.Range(2, 5);

        //power up effect
        powerUpObj = GameObject.FindGameObjectWithTag("PowerUp");
        // Replaces any serialized value with the tagged scene object.
        powerUpAnim = powerUpObj.GetComponent<Animator>();
        aud = powerUpObj.GetComponent<AudioSource>();
        puSR = powerUpObj.GetComponent<SpriteRenderer>();

        // For i = 3, 4, 5 each unlocked tier moves its index one past itself. For example, with
        // achievements 3 and 4 unlocked, powerUpi ends at 5.
        for(int i = 3;i<6;i++)
        {
            if(DataController.instance.achivements[i])
                powerUpi = i + 1;
            if (DataController.instance.achivements[i + 6])
                nukeI = i + 7;
            if(DataController.instance.achivements[i + 9])
                moneyI = i + 10;
        }
    }

    void Destroy()
    {
        // The parameterless Destroy wraps Object.Destroy so Invoke can reach it by name.
        Destroy(gameObject);
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Ammo")
        {
            life -= 1;
            if (life <= 0)
            {
                // The integer Random.Range excludes its upper bound, giving 1 to 4, one value for
                // each switch case.
                DoPowerUp(Random.Range(1, 5));
                Destroy();
            }
            BigSC();
        }
    }

    /// <summary>
    /// A hit grows the scale by 0.12 and ResetSC shrinks it by 0.14 after 0.12 s, so each hit
    /// leaves a net loss of 0.02; for example 1.20 goes to 1.32, then to 1.18.
    /// </summary>
    private void BigSC()
    {
        sc += 0.12f;
        transform.localScale = new Vector3(sc, sc, 0f);
        sr.sprite = SM.cloudPowerUpSprite[r + 1];
        Invoke("ResetSC", 0.12f);
    }

    private void ResetSC()
    {
        sr.sprite = SM.cloudPowerUpSprite[r];
        sc -= 0.14f;
        transform.localScale = new Vector3(sc, sc, 0f);
    }

    void DoPowerUp(int type)
    {
        DataController.instance.powerUps++;
        // Unlocks at most one tier per pickup: the current tier must still be locked, its
        // threshold in lPowerUps[powerUpi - 3] must be reached, and the index must be below 6.
        if(!DataController.instance.achivements[powerUpi] && DataController.instance.powerUps >= DataController.instance.lPowerUps[powerUpi-3] && powerUpi < 6 )
        {
            GameController.instance.SetAchivementsOn(powerUpi);
            powerUpi++;
        }
        powerUpAnim.SetTrigger("PowerUp");
        aud.volume = DataController.instance.volume;
        // Called for every effect type before the switch.
        GameController.instance.InvokeResetPU();
        switch (type)
        {
            case 1:
                GameController.instance.doublepoints = true;
                GameController.instance.onPowerUp = true;
                puSR.sprite = x2;
                powerUpAnim.SetTrigger("Stay");
                aud.PlayOneShot(stayAud);

                break;

            case 2:
                GameController.instance.infiniteAmmo = true;
                puSR.sprite = infammo;
                GameController.instance.onPowerUp = true;
                powerUpAnim.SetTrigger("Stay");
                aud.PlayOneShot(stayAud);
                break;

            case 3:
                // The money effect plays neither the Stay trigger nor the stay sound.
                puSR.sprite = moneyS;
                GameController.instance.PlusCoins(20);
                DataController.instance.moneyTimes++;
                if (!DataController.instance.achivements[moneyI] && DataController.instance.moneyTimes >= DataController.instance.lMoneyTimes[moneyI - 12] && moneyI< 15)
                {
                    GameController.instance.SetAchivementsOn(moneyI);
                    moneyI++;
                }
                break;


            case 4:
                GameController.instance.ShakeCam(1);
                puSR.sprite = nuke;
                powerUpAnim.SetTrigger("Nuke");
                DataController.instance.nukeTimes++;
                if (!DataController.instance.achivements[nukeI] && DataController.instance.nukeTimes >= DataController.instance.lNukeTimes[nukeI-9] && nukeI < 12)
                {
                    GameController.instance.SetAchivementsOn(nukeI);
                    nukeI++;
                }
                break;
        }
    }
}
