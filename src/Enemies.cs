/*
 * An enemy that leaps in from the side, aims at the point (0, −3), and strikes unless it is shot
 * first. Start, which is skipped while the static isKilled is true, draws random head, body, feet
 * and weapon sprites, ties z to height and launches the body with an inward, upward force.
 * FixedUpdate lets it fly for spawnTime 0.65 s, then freezes it and counts lifeTime down from 3 s,
 * with an alert below 1.5 s. At zero, Kill ends the game and the enemy lunges or fires. A hit from
 * Ammo scores, may drop a coin, and breaks the enemy into flung physics parts that vanish after
 * 0.8 s.
 */
using UnityEngine;

public class Enemies : MonoBehaviour
{
    private Rigidbody2D rig;
    private Animator anim;


    public GameObject headObj;
    public GameObject bodyObj;
    public GameObject lHandObj;
    public GameObject rHandObj;
    public GameObject rFootObj;
    public GameObject lFootObj;
    public GameObject weaponObj;
    public GameObject groundObj;
    public GameObject hitingObj;
    public GameObject enemyBullet;

    public Rigidbody2D headRig;
    public Rigidbody2D bodyRig;
    public Rigidbody2D lHandRig;
    public Rigidbody2D rHandRig;
    public Rigidbody2D rFootRig;
    public Rigidbody2D lFootRig;
    public Rigidbody2D weaponRig;

    public CapsuleCollider2D headBC;
    public CapsuleCollider2D bodyBC;
    public CapsuleCollider2D lHandBC;
    public CapsuleCollider2D rHandBC;
    public CapsuleCollider2D rFootBC;
    public CapsuleCollider2D lFootBC;
    public CapsuleCollider2D weaponBC;
    private BoxCollider2D bc;
    public BoxCollider2D ground;

    

    public SpriteRenderer headSR;
    public SpriteRenderer bodySR;
    public SpriteRenderer lHandSR;
    public SpriteRenderer rHandSR;
    public SpriteRenderer rFootSR;
    public SpriteRenderer lFootSR;
    public SpriteRenderer weaponSR;

    private int headIndex;
    private int bodyIndex;
    private int feetIndex;
    private int weaponIndex;
    private int count;
    /// <summary>
    /// r picks the layer (8–12) for this enemy's parts and cycles from 1 to 5 on each hit.
    /// </summary>
    private int r = 1;

    private bool once = true;
    private bool once2 = true;
    private bool kill;
    private float rotZ;
    /// <summary>
    /// Shared by all enemies: while this is true, Start skips setup and FixedUpdate only plays Kill
    /// once and stops the body.
    /// </summary>
    public static bool isKilled;
    /// <summary>
    /// A coin counter shared by all enemies; the roll that uses it is in OnTriggerEnter2D.
    /// </summary>
    public static int limitX;

    /// <summary>
    /// lifeTime starts counting only after spawnTime runs out, so an enemy hovers about 3 s after
    /// its 0.65 s flight.
    /// </summary>
    private float lifeTime = 3f;
    private float spawnTime = 0.65f;
    public GameObject coin;
    /// <summary>
    /// imDead is set when the enemy is shot; it blocks the strike once lifeTime reaches zero and
    /// keeps Kill from ending the game.
    /// </summary>
    private bool imDead;

    private void Awake()
    {
        rig = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        bc = GetComponent<BoxCollider2D>();
    }
    // Start is called before the first frame update
    void Start()
    {
        imDead = false;
        once = true;
        once2 = true;
        if (isKilled == false)
        {
            // Integer ranges exclude the top: heads 2–4, bodies 5–7, feet 8–9, weapons 11–13,
            // hands 10. weaponIndex 13 means no weapon, so nothing is drawn or aimed.
            headIndex = Random.Range(2, 5);
            bodyIndex = Random.Range(5, 8);
            feetIndex = Random.Range(8, 10);
            weaponIndex = Random.Range(11, 14);

            headSR.sprite = SM.enemySprite[headIndex];
            bodySR.sprite = SM.enemySprite[bodyIndex];
            lHandSR.sprite = SM.enemySprite[10];
            rHandSR.sprite = SM.enemySprite[10];
            rFootSR.sprite = SM.enemySprite[feetIndex];
            lFootSR.sprite = SM.enemySprite[feetIndex];
            if (weaponIndex != 13)
            {
                weaponSR.sprite = SM.enemySprite[weaponIndex];
            }else {
                weaponObj.SetActive(false);
            }

            // z = 2y + 6 ties depth to height: y −3 gives z 0 and y −1 gives z 4, so lower enemies
            // get a smaller z.
            var spawnPos = new Vector3(transform.position.x, transform.position.y, (transform.position.y * 2) + 6);
            transform.position = spawnPos;

            int x1;
            // Enemies starting at y ≥ −2 or y ≤ −4.25 get a sideways push of 150–329, and those in
            // between get 150–289, since the integer range excludes its top.
            if (spawnPos.y >= -2f || spawnPos.y <= -4.25f)
            {
                x1 = Random.Range(150, 330);
            }
            else
            {
                x1 = Random.Range(150, 290);
            }

            int y = 680;

            // On the right side the push turns leftward and the sprite is mirrored with a negative
            // x scale.
            if (transform.position.x > 0)
            {
                x1 *= -1;
                transform.localScale = new Vector3(-1, 1, 1);
            }

            // Gravity of 4 with an upward push of 680 gives the arc; after spawnTime, FixedUpdate
            // zeroes gravity and velocity to hold the enemy in place.
            rig.gravityScale = 4f;
            rig.AddForce(new Vector2(x1, y));
        }
    }
    private void FixedUpdate()
    {
        if (!isKilled)
        {
            // Only shooters (weaponIndex 12) stay in the kill state, because the lunge below clears
            // kill for the others; their weapon then tips down 1° per step for 45 steps.
            if (kill == true)
            {
                if (count < 45)
                {
                    count++;
                    rotZ -= 1;
                }
            }
            else if(weaponIndex != 13){
            // The aim is the vector from hitingObj to (0, −3); on the right side x is negated to
            // match the mirrored scale.
            Vector3 difference = new Vector3(0, -3, 0) - hitingObj.transform.position;
            if (transform.position.x > 0)
            {
                rotZ = Mathf.Atan2(difference.y, -difference.x) * Mathf.Rad2Deg;
            }
            else
            {
                rotZ = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;
            }
            }

            // Weapon 11 is drawn with a −55° offset on top of the aim.
            if (weaponIndex == 11)
            {
                rotZ -= 55;
            }
            hitingObj.transform.localRotation = Quaternion.Euler(0, 0, rotZ);
            if (spawnTime <= 0)
            {
                rig.gravityScale = 0f;
                rig.velocity = new Vector2(0, 0);
                if (lifeTime < 1.5 && once == true)
                {
                    anim.SetTrigger("Alert");
                    once = false;
                }
                // Once lifeTime reaches zero it stops counting, so Kill runs on every later step
                // while the enemy is unshot; the isDead test in Kill limits the game-over to the
                // first call.
                if (lifeTime <= 0 && imDead == false)
                {
                    kill = true;
                    Kill();
                }
                else
                {
                    lifeTime -= Time.deltaTime;
                }
            }
            else
            {
                spawnTime -= Time.deltaTime;
            }

            // For non-shooters this lunge repeats each step toward (0, −3) with a force of 1000 ×
            // the offset: at (4, −1) the force is (−4000, −2000). The box collider also stops
            // being a trigger, so the body collides.
            if (kill == true && weaponIndex != 12)
            {
                float xpos = transform.position.x * -1;
                float ypos = (transform.position.y + 3) * -1;
                bc.isTrigger = false;
                rig.AddForce(new Vector2(xpos * 1000, ypos * 1000));
                kill = false;
            }
        }
        else
        {
            // once2 makes the Kill trigger and the stop happen only once after isKilled turns
            // true.
            if (once2 == true)
            {
            anim.SetTrigger("Kill");
            once2 = false;
            rig.gravityScale = 0;
            rig.velocity = new Vector2(0, 0);
            }
        }



    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Ammo")
        {
            // Each hit raises the shared limitX, the lower bound of the roll. The first hit rolls
            // 1–18, a 1 in 18 chance of a coin. A coin resets limitX to 1, so the next hit rolls
            // 2–18, a 1 in 17 chance.
            limitX++;

            if (Random.Range(limitX, 19) >= 18)
            {
                Instantiate(coin, this.transform.position, this.transform.rotation);
                limitX = 1;
            }

            imDead = true;
            // Disabling the box collider stops it from reporting further trigger hits.
            bc.enabled = false;
            int[] x = new int[7];
            int[] y = new int[7];

            // These are seven random forces, one per body part, with each component a multiple of
            // 30 from −300 to 270.
            for (int i = 0; i < x.Length; i++)
            {
                x[i] = Random.Range(-10, 10) * 30;
                y[i] = Random.Range(-10, 10) * 30;
            }

            // The 0.8 s delay lets the parts fly and the Vanish animation play before the whole
            // object is removed.
            Invoke("Destroy", 0.8f);
            GameController.instance.OnScore(1);
            anim.SetTrigger("Kill");
            anim.SetTrigger("Vanish");
            // The parts and the ground child all move to one layer, and r advances so the next hit
            // on this instance uses the next layer, wrapping from 12 back to 8.
            switch (r)
            {
                case 1:
                    headObj.layer = 8;
                    bodyObj.layer = 8;
                    lHandObj.layer = 8;
                    rHandObj.layer = 8;
                    lFootObj.layer = 8;
                    rFootObj.layer = 8;
                    weaponObj.layer = 8;
                    groundObj.layer = 8;
                    r = 2;
                    break;
                case 2:
                    headObj.layer = 9;
                    bodyObj.layer = 9;
                    lHandObj.layer = 9;
                    rHandObj.layer = 9;
                    lFootObj.layer = 9;
                    rFootObj.layer = 9;
                    weaponObj.layer = 9;
                    groundObj.layer = 9;
                    r = 3;
                    break;
                case 3:
                    headObj.layer = 10;
                    bodyObj.layer = 10;
                    lHandObj.layer = 10;
                    rHandObj.layer = 10;
                    lFootObj.layer = 10;
                    rFootObj.layer = 10;
                    weaponObj.layer = 10;
                    groundObj.layer = 10;
                    r = 4;
                    break;
                case 4:
                    headObj.layer = 11;
                    bodyObj.layer = 11;
                    lHandObj.layer = 11;
                    rHandObj.layer = 11;
                    lFootObj.layer = 11;
                    rFootObj.layer = 11;
                    weaponObj.layer = 11;
                    groundObj.layer = 11;
                    r = 5;
                    break;
                case 5:
                    headObj.layer = 12;
                    bodyObj.layer = 12;
                    lHandObj.layer = 12;
                    rHandObj.layer = 12;
                    lFootObj.layer = 12;
                    rFootObj.layer = 12;
                    weaponObj.layer = 12;
                    groundObj.layer = 12;
                    r = 1;
                    break;

            }
            // The ground collider is enabled and the parts become dynamic bodies with solid
            // colliders, so they fall under physics.
            ground.enabled = true;
            headRig.isKinematic = false;
            bodyRig.isKinematic = false;
            lHandRig.isKinematic = false;
            rHandRig.isKinematic = false;
            lFootRig.isKinematic = false;
            rFootRig.isKinematic = false;
            weaponRig.isKinematic = false;

            headBC.isTrigger = false;
            bodyBC.isTrigger = false;
            lHandBC.isTrigger = false;
            rHandBC.isTrigger = false;
            lFootBC.isTrigger = false;
            weaponBC.isTrigger = false;
            rFootBC.isTrigger = false;

            headRig.AddForce(new Vector2(x[1], y[1]));
            bodyRig.AddForce(new Vector2(x[2], y[2]));
            lHandRig.AddForce(new Vector2(x[3], y[3]));
            rHandRig.AddForce(new Vector2(x[4], y[4]));
            lFootRig.AddForce(new Vector2(x[5], y[5]));
            rFootRig.AddForce(new Vector2(x[6], y[6]));
            weaponRig.AddForce(new Vector2(x[0], y[0]));
        }
    }
    
    private void Destroy() {
        Destroy(gameObject);
    }

    /// <summary>
    /// Only the first enemy to strike ends the game; a shooter (weaponIndex 12) also fires
    /// enemyBullet from its weapon along the aim.
    /// </summary>
    private void Kill() {

        anim.SetTrigger("Kill");
        if (GameController.isDead == false && imDead == false)
        {
            GameController.isDead = true;
            if (weaponIndex == 12 && imDead == false)
            {
                Instantiate(enemyBullet, weaponObj.transform.position, hitingObj.transform.rotation);

            }
        }
    }
}
