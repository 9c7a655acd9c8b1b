/*
 * Aims the weapon at the pointer on each tap and fires while the shared clip lasts, spawning a
 * projectile and a shell casing, playing the sound picked for the saved gun type and reporting
 * each shot to the player and GameController. Start has to run first: it loads saved data, refills
 * the static bullet count to the controller's clip size and chooses the audio clip. When the clip
 * empties, an alert appears at the muzzle and GameController is asked to reload.
 */
using UnityEngine;

public class Weapon : MonoBehaviour {
    public GameObject ammo;
    public GameObject shell;
    public GameObject alert;
    private Animator anim;
    [SerializeField] private AudioClip gun;
    [SerializeField] private AudioClip knife;
    [SerializeField] private AudioClip power;
    private AudioClip audioShot;
    public static int bulletLeft;
    private AudioSource aud;
    public Transform shotPoint;
    [SerializeField] private SpriteRenderer srW;
    // Use this for initialization
    void Start () {
        // Loads saved settings so the gunType checks below see the stored choice.
        DataController.instance.LoadData();
        srW.sprite = SM.weaponSprite[0];
            anim = GetComponent<Animator>();
            // bulletLeft is static, so all Weapon instances share one count, and each Start
            // refills it.
            bulletLeft = GameController.clipSize;
            aud = GetComponent<AudioSource>();
        // Gun type 2 plays the knife clip, 3 the power clip, any other value the gun clip.
        if (DataController.instance.gunType == 2)
        {
            audioShot = knife;
        }
        else if (DataController.instance.gunType == 3)
        {
            audioShot = power;
        }
        else
        {
            audioShot = gun;
        }
    }

    public void OnTab()
    {
        Vector3 difference = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
        // Atan2 gives the weapon-to-pointer angle in degrees, from -180 to 180.
        float rotationZ = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;

        transform.rotation = Quaternion.Euler(0.0f, 0.0f, rotationZ);

        // Aiming into the left half, such as 135 or -135 degrees, flips the sprite vertically so
        // it is not drawn upside down; exactly 90, -90 and 180 stay unflipped.
        if ((rotationZ > 90 && rotationZ < 180) || (rotationZ < -90 && rotationZ > -180))
        {
            transform.localScale = new Vector3(1, -1, 1);
            // After the flip the angle is nudged by 2 degrees, so a pointer at 135 gives 137 and
            // one at 45 gives 43.
            rotationZ = rotationZ + 2;
        }
        else
        {
            transform.localScale = new Vector3(1, 1, 1);
            rotationZ = rotationZ - 2;
        }
        alert.transform.position = shotPoint.position;
        transform.rotation = Quaternion.Euler(0.0f, 0.0f, rotationZ);
        // The weapon still turns toward the tap when the clip is empty; only the shot is skipped.
        if (bulletLeft > 0)
        {
            aud.volume = DataController.instance.volume;
            aud.PlayOneShot(audioShot);
            Instantiate(ammo, shotPoint.position, transform.rotation);
            Instantiate(shell, (transform.position + shotPoint.transform.position) / 2f, transform.rotation);
            GameController.instance.playerT.GetComponent<Player>().OnShoot();
            // With infinite ammo the count never drops, so the reload branch below cannot run.
            if (!GameController.instance.infiniteAmmo)
            {
                bulletLeft = bulletLeft - 1;
                GameController.instance.OnShoot(bulletLeft);
            }
            if (DataController.instance.gunType == 1)
            {
                anim.SetTrigger("Flash");
            }
            if (bulletLeft <= 0)
            {
                alert.transform.position = shotPoint.position;
                alert.SetActive(true);
                GameController.instance.Reload();
            }
        }
    }
}
