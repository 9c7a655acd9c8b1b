/*
 * Drives the jointed player figure. Start finds its limb objects, records their starting local
 * poses and applies the current skin sprites. Each shot calls OnShoot, which turns the figure
 * toward the click; Randomize then restores the recorded poses through ResetValues and rolls new
 * random tilts, flips and offsets for body, hat, feet, hands and item, and Shake alternates two
 * camera triggers while bullets remain. On an enemy hit once GameController.isDead is set, the
 * death branch swaps the eyes and gives the root gravity, Explosion launches each limb with its
 * own random velocity, and Stop later freezes the root.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    //--Player limbs.
    GameObject hatObj, eyesObj, bodyObj, headObj, rhandObj, rfootObj, lfootObj, lhandObj, itemObj, shootingObj;
    /// <summary>
    /// Both objects are switched on only in the death branch of OnCollisionEnter2D.
    /// </summary>
    public GameObject deathEyes, playerLimits;
                        
    //Default values of player limbs.
    Vector3 hatP, bodyP, rfootP, lfootP, lhandP, itemP;
    /// <summary>
    /// Rest poses captured once in SetDefaultValues and written back by ResetValues before every
    /// roll. The head and right hand are never moved by Randomize, so they have no stored pose.
    /// </summary>
    Quaternion hatR,bodyR, rfootR,eyesR,lfootR, lhandR, itemR;

    //Logic of The player.
    int randomV;
    /// <summary>
    /// Scratch values reused by each roll in Randomize; they carry no meaning from one call to the
    /// next.
    /// </summary>
    float temp, temp2, temp3;
        
    /// <summary>
    /// Root capsule collider: the death branch makes it solid, and Explosion turns it back into a
    /// trigger.
    /// </summary>
    CapsuleCollider2D bc;
            
    //For Limbs's Animator.
    int sw = 0;
    /// <summary>
    /// cameraAnim receives the alternating shake triggers, and eyesAnim receives the Death trigger.
    /// </summary>
    public Animator cameraAnim, eyesAnim;

    //For death!
    Rigidbody2D rig;

                                        /// <summary>
                                        /// The order matters: Find fills the limb fields that
                                        /// SetDefaultValues and the sprite assignments below
                                        /// dereference, and SM.instance.SetPlayer is called before
                                        /// any SM.playerSprite read.
                                        /// </summary>
                                        private void Start()
                                            {
                                                //First we find limbs of player.
                                                Find();
                                                //For later, preset the default values.
                                                SetDefaultValues();
                                                // Cached once, because the death branch, Explosion
                                                // and Stop use them on every later call.
                                                bc = GetComponent<CapsuleCollider2D>();
                                                    rig = GetComponent<Rigidbody2D>();
                                                                                                    //Set Player skin.
                                                                                                    SM.instance.SetPlayer();
                                                                                                        //--Set Player limbs!
                                                                                                        headObj.GetComponent<SpriteRenderer>().sprite = SM.playerSprite[1];
                                                                                                        // SM.playerSprite is read at indices 1 to 7, so it
                                                                                                        // needs at least eight entries; index 0 is not used
                                                                                                        // here. Both feet share sprite 4 and both hands
                                                                                                        // share sprite 5.
                                                                                                        bodyObj.GetComponent<SpriteRenderer>().sprite = SM.playerSprite[2];
                                                                                                        eyesObj.GetComponent<SpriteRenderer>().sprite = SM.playerSprite[3];
                                                                                                        rfootObj.GetComponent<SpriteRenderer>().sprite = SM.playerSprite[4];
                                                                                                        lfootObj.GetComponent<SpriteRenderer>().sprite = SM.playerSprite[4];
                                                                                                        rhandObj.GetComponent<SpriteRenderer>().sprite = SM.playerSprite[5];
                                                                                                        lhandObj.GetComponent<SpriteRenderer>().sprite = SM.playerSprite[5];
                                                                                                        hatObj.GetComponent<SpriteRenderer>().sprite = SM.playerSprite[6];
                                                                                                        itemObj.GetComponent<SpriteRenderer>().sprite = SM.playerSprite[7];
                                            }

                                            //--Called from Weapon.cs
                                    public void OnShoot()
                                            {
                                                //Rotate the player left and right based on click.
                                                     if(Camera.main.ScreenToWorldPoint(Input.mousePosition).x >=0.0f)
                                                     {transform.localScale = new Vector3(1,1,1);}
                                                    else {transform.localScale = new Vector3(-1,1,1);}
                                                        //Shake.
                                                        Randomize();
                                                            // Randomize runs after the facing is set, because
                                                            // cases 3, 4, 5 and 7 multiply the current x scale
                                                            // by -1 and turn the figure away from the click. A
                                                            // click at exactly world x 0 counts as a right
                                                            // click.
                                                            Shake();
                                            }        

                                            //The most important method.
                                    void Randomize()
                                            {bool skipOthersR = false;
                                                //For animation.
                                                ResetValues();
                                                // Random.Range with ints excludes the upper bound,
                                                // so randomV is 1 to 17. Only 1 to 5 and 7 to 9 have
                                                // cases; the other nine values, 6 and 10 to 17, keep
                                                // the reset pose with no flip or turn.
                                                randomV = Random.Range(1,18);
                                                switch(randomV)
                                                {
                                            //logic,    randomize limbs.
                                                //--Vertical Positions
                                                case 1: temp3 = Random.Range(0,3) * 15.0f; bodyObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,temp3); 
                                                    // Case 1 tilts body, eyes and hat together by 0, 15
                                                    // or 30 degrees, since Random.Range(0,3) gives 0 to
                                                    // 2.
                                                    eyesObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,temp3); hatObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,temp3); break;
                                                // Cases 2 and 4 turn body, eyes, hat, left hand and
                                                // item upside down, move the right foot to x 0.5 and
                                                // mirror it with a 180 degree y turn. They set
                                                // skipOthersR so the hat and feet rolls below cannot
                                                // undo this pose.
                                                case 2: bodyObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,180.0f); eyesObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,180.0f); 
                                                    hatObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,180.0f); rfootObj.transform.localRotation = Quaternion.Euler(0.0f, 180.0f, Random.Range(150,180)); 
                                                    // Here the right foot angle is 150 to 179 and the
                                                    // left foot angle 150 to 164, because the int upper
                                                    // bounds are excluded.
                                                    rfootObj.transform.localPosition = new Vector3(0.5f,0.0f,0.0f); lfootObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,Random.Range(150,165)); 
                                                        lhandObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f, 180.0f); itemObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f, 180.0f);
                                                        skipOthersR = true; break;
                                                // Case 3 is case 1 plus a flip: an x scale of 1
                                                // becomes -1, and -1 becomes 1.
                                                case 3: temp3 = Random.Range(0,3) * 15.0f; bodyObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,temp3); 
                                                    eyesObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,temp3); hatObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,temp3);
                                                    temp = transform.localScale.x * -1.0f; transform.localScale = new Vector3(temp, 1.0f, 1.0f); break;
                                                case 4: bodyObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,180.0f); eyesObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,180.0f); 
                                                    // Case 4 widens the foot angles to 145 to 179 and
                                                    // 145 to 169 and also flips the figure.
                                                    hatObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,180.0f); rfootObj.transform.localRotation = Quaternion.Euler(0.0f, 180.0f, Random.Range(145,180)); 
                                                    rfootObj.transform.localPosition = new Vector3(0.5f,0.0f,0.0f); lfootObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,Random.Range(145,170));  
                                                        lhandObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f, 180.0f); itemObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f, 180.0f); 
                                                        temp = transform.localScale.x * -1.0f; transform.localScale = new Vector3(temp, 1.0f, 1.0f);
                                                        skipOthersR = true; break;
                                                    //--Horizontal Positions.
                                                case 5: temp = transform.localScale.x * -1.0f; transform.localScale = new Vector3(temp, 1.0f, 1.0f);break;
                                                //--Do not change position, only rotation.
                                                case 7: temp = transform.localScale.x * -1.0f; transform.localScale = new Vector3(temp, 1.0f, 1.0f); transform.localRotation = shootingObj.transform.rotation;break;
                                                // Cases 7, 8 and 9 copy the world rotation of the
                                                // Shooting object into the root's local rotation so
                                                // the figure tilts with the aim, and case 7 also
                                                // flips. ResetValues zeroes that rotation again on
                                                // the next shot.
                                                case 8:case 9:transform.localRotation = shootingObj.transform.rotation;break;
                                                default: break;
                                                }
                                                
                                                
                                                //--Other Position Change.
                                                    if(!skipOthersR)
                                                        {
                                                            //--Hat Positions.
                                                                randomV = Random.Range(1,20);
                                                                //Reset
                                                                int downY= 50; int topY = 80;
                                                                // Hat offsets are int ranges divided by 100 with the
                                                                // top excluded, giving y from 0.50 to 0.79 and x
                                                                // from -0.50 to 0.49.
                                                                int downX = -50; int topX = 50;
                                                                // randomV is 1 to 19 here and only 1 to 6 move the
                                                                // hat, so 13 of 19 rolls leave it at rest. Cases 5
                                                                // and 6 start y at 70, then add 0.2, which gives
                                                                // 0.90 to 0.99, and tilt the hat 0 to 75 degrees in
                                                                // steps of 15.
                                                                switch(randomV)
                                                                {
                                                                    //Free
                                                                    case 1:  temp = Random.Range(downY,topY)/100.0f; hatObj.transform.localPosition = new Vector3(hatP.x,temp,0.0f); break;
                                                                    //Vertical
                                                                    case 2:case 3: temp = Random.Range(downX,topX)/100.0f; temp2 = Random.Range(downY,topY)/100.0f; hatObj.transform.localPosition = new Vector3(temp,temp2,0.0f); break;
                                                                    //Vertical and better options.
                                                                    case 4: temp = Random.Range(downX,topX)/100.0f; temp2 = Random.Range(downY,topY)/100.0f; temp3 = Random.Range(0,6) * 15.0f; hatObj.transform.localPosition = new Vector3(temp,temp2,0.0f); hatObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,temp3); break;
                                                                    //Only Vertically and random rotation
                                                                    case 5:case 6: temp2 = Random.Range(downY + 20,topY)/100.0f; temp3 = Random.Range(0,6) * 15.0f; hatObj.transform.localPosition = new Vector3(hatP.x,temp2 + 0.2f,0.0f); hatObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,temp3);  break;
                                                                }
                                                        //Also,for Feet
                                                            randomV = Random.Range(1,5);
                                                            // Both foot angles are rolled on every pass, 0 to 75
                                                            // degrees for the right foot and 0 to -75 for the
                                                            // left, but only case 1 applies them, one roll in
                                                            // four.
                                                            temp = Random.Range(0,6) * 15.0f;
                                                            temp2 = Random.Range(0,6) * -15.0f;
                                                                switch(randomV)
                                                                    {
                                                                        case 1: rfootObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,temp); lfootObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,temp2);break;
                                                                        default:break;
                                                                    }
                                                            }
                                                //Also,for Hands
                                                            randomV = Random.Range(1,5);
                                                            // The hand and item blocks sit outside the
                                                            // skipOthersR check, so they run even after the
                                                            // upside-down cases. With randomV from 1 to 4, cases
                                                            // 1 and 2 move the left hand to the right hand's
                                                            // world position, and case 4 leaves it at rest.
                                                            switch(randomV)
                                                            {
                                                                case 1:case 2:lhandObj.transform.position = rhandObj.transform.position;break;
                                                                // Case 3 gives a local offset of x -0.5 to -0.2 and
                                                                // y -0.5 to 0.5, in steps of 0.1.
                                                                case 3: temp = Random.Range(-5,-1)/10.0f; temp2 = Random.Range(-5,6)/10.0f; lhandObj.transform.localPosition = new Vector3(temp, temp2, 0.0f);break;
                                                                default: break;
                                                            }
                                                //Also, Item
                                                            randomV = Random.Range(1,5);
                                                            // The item moves on one roll in four, to x -0.11 to
                                                            // 0.10 and y 0 to 1.1, tilted 0 to 120 degrees in 15
                                                            // degree steps.
                                                            switch (randomV)
                                                            {
                                                                case 1: temp = Random.Range(-11,11)/100.0f; temp2 = Random.Range(0,12)/10.0f; temp3 = Random.Range(0,9) * 15.0f; 
                                                                itemObj.transform.localPosition = new Vector3(temp, temp2, 0.0f); itemObj.transform.localRotation = Quaternion.Euler(0.0f,0.0f,temp3);break;
                                                                default: break;
                                                            }
                                            }
                                                //Find limbs.
                                    void Find()
                                            {
                                                // transform.Find searches only this object's
                                                // children by name or path, and a missing child
                                                // makes the .gameObject access throw. The head sits
                                                // under Body, which is why Explosion reparents it,
                                                // while Shooting and the right hand are found
                                                // scene-wide.
                                                hatObj = transform.Find("Hat").gameObject;
                                                eyesObj = transform.Find("Eyes").gameObject;
                                                bodyObj = transform.Find("Body").gameObject;
                                                headObj = transform.Find("Body/Head").gameObject;
                                                rfootObj = transform.Find("RFoot").gameObject;
                                                lfootObj = transform.Find("LFoot").gameObject;
                                                lhandObj = transform.Find("LHand").gameObject;
                                                rhandObj = GameObject.Find("Shooting/RHand");
                                                itemObj = transform.Find("Item").gameObject;
                                                shootingObj = GameObject.Find("Shooting");
                                            }
                                    /// <summary>
                                    /// Start calls this right after Find and before any shot, so
                                    /// the layout the figure starts with becomes the rest pose that
                                    /// ResetValues restores.
                                    /// </summary>
                                    void SetDefaultValues()
                                            {
                                                //Resets it's default position.
                                                    hatP = hatObj.transform.localPosition;
                                                    bodyP = bodyObj.transform.localPosition;
                                                    rfootP = rfootObj.transform.localPosition;
                                                    lfootP = lfootObj.transform.localPosition;
                                                    lhandP = lhandObj.transform.localPosition;
                                                    itemP = itemObj.transform.localPosition;

                                                    hatR = hatObj.transform.localRotation;
                                                    eyesR = eyesObj.transform.localRotation;
                                                    bodyR = bodyObj.transform.localRotation;
                                                    rfootR = rfootObj.transform.localRotation;
                                                    lfootR = lfootObj.transform.localRotation;
                                                    lhandR = lhandObj.transform.localRotation;
                                                    itemR = itemObj.transform.localRotation;
                                            }
                                    /// <summary>
                                    /// Restores every pose field from SetDefaultValues, so random
                                    /// changes never build up from one shot to the next.
                                    /// </summary>
                                    void ResetValues()
                                            {
                                                //Reset limbs and return to their default position as if.
                                                hatObj.transform.localPosition = hatP;
                                                    bodyObj.transform.localPosition = bodyP;
                                                        rfootObj.transform.localPosition = rfootP;
                                                        lfootObj.transform.localPosition = lfootP;
                                                        lhandObj.transform.localPosition = lhandP;
                                                        itemObj.transform.localPosition = itemP;

                                                        //Resets It's Rotation
                                                        hatObj.transform.localRotation = hatR;
                                                        eyesObj.transform.localRotation = eyesR;
                                                        bodyObj.transform.localRotation = bodyR;
                                                        rfootObj.transform.localRotation = rfootR;
                                                        lfootObj.transform.localRotation = lfootR;
                                                        lhandObj.transform.localRotation = lhandR;
                                                        itemObj.transform.localRotation = itemR;
                                                        // Root rotation goes back to zero here, undoing
                                                        // cases 7 to 9, but the x scale is left as OnShoot
                                                        // and the flip cases set it.
                                                        transform.localRotation = Quaternion.Euler(0,0,0);
                                            }
                                    void OnCollisionEnter2D(Collision2D collision)
                                            {
                                                // Enemy contact does nothing unless
                                                // GameController.isDead is already true, while a
                                                // Limits contact calls Stop at once whether or not
                                                // the player is dead.
                                                if(collision.gameObject.tag == "Enemy")
                                                {
                                                    if(GameController.isDead)
                                                    {
                                                        eyesAnim.SetTrigger("Death");
                                                        eyesObj.SetActive(false);deathEyes.SetActive(true);playerLimits.SetActive(true);
                                                        // A solid capsule and gravity 3 make the root fall;
                                                        // Explosion, called two lines later, reads the
                                                        // root's velocity to launch the limbs.
                                                        bc.isTrigger = false;rig.gravityScale = 3.0f;
                                                        GameController.instance.OnKill();
                                                        Explosion();
                                                        // Stop runs 0.22 seconds later and freezes the root,
                                                        // while limbs with their own Rigidbody2D keep
                                                        // moving.
                                                        Invoke("Stop",0.22f);
                                                    }
                                                }else if (collision.gameObject.tag == "Limits")
                                                {
                                                    Stop();
                                                }
                                            }
                                    void Shake()
                                            {
                                                //Camera shakes and limbs make animations.
                                                if(Weapon.bulletLeft > 0)
                                                {
                                                    // sw flips between 0 and 1, so successive shots
                                                    // alternate Shake2 and Shake. With no bullets left
                                                    // nothing is triggered and sw keeps its value.
                                                    switch(sw)
                                                    {
                                                        case 0: cameraAnim.SetTrigger("Shake2"); sw++; break;
                                                        case 1: cameraAnim.SetTrigger("Shake"); sw = 0; break;
                                                        default: break;
                                                    }
                                                }
                                            }
                                    /// <summary>
                                    /// Called by Invoke after a death or at once on touching
                                    /// Limits; nothing in this class makes the root non-kinematic
                                    /// again.
                                    /// </summary>
                                    void Stop()
                                            {
                                                                //Freezes the player.
                                                                    rig.gravityScale = 0.0f; rig.velocity = new Vector2(0.0f,0.0f);
                                                                    rig.freezeRotation = true; rig.isKinematic = true;
                                            }
                                    /// <summary>
                                    /// Called once from the death branch. Each limb with a
                                    /// Rigidbody2D is switched from kinematic to simulated, given a
                                    /// solid collider and launched with a random share of the
                                    /// root's clamped velocity.
                                    /// </summary>
                                    void Explosion()
                                            {
                                                //Various random values
                                                    float xV = 1.5f;
                                                    // Upper bounds for the random factor applied to the
                                                    // root's x and y velocity for each limb.
                                                    float yV = 1.8f;

                                                                //Clamps the speed of the player.
                                                                rig.velocity = new Vector2(Mathf.Clamp(rig.velocity.x, -5.0f, 5.0f),Mathf.Clamp(rig.velocity.y, -5.0f, 5.0f));

                                                                //Seperates the limbs from the player.
                                                                    //Head
                                                                    headObj.GetComponent<BoxCollider2D>().isTrigger = false;
                                                                        // Moving the head from Body to the root keeps it
                                                                        // from following the body, which gets its own
                                                                        // velocity below. The head is given a solid collider
                                                                        // but no velocity of its own.
                                                                        headObj.transform.SetParent(transform);
                                                                        // From here the root capsule is a trigger again,
                                                                        // reversing the change made just before in the death
                                                                        // branch; trigger colliders report overlaps but give
                                                                        // no physical response.
                                                                        bc.isTrigger = true;
                                                                    //Body
                                                                    bodyObj.GetComponent<Rigidbody2D>().isKinematic = false;
                                                                        bodyObj.GetComponent<BoxCollider2D>().isTrigger = false;
                                                                        // Example: a root velocity clamped to (4, 3) gives
                                                                        // the body an x speed of 0 to 6 and a y speed of 0
                                                                        // to 5.4. A root velocity of (9, -2) is first
                                                                        // clamped to (5, -2).
                                                                        bodyObj.GetComponent<Rigidbody2D>().velocity = new Vector2(rig.velocity.x * Random.Range(0.0f,xV),rig.velocity.y*Random.Range(0.0f,yV));
                                                                    //Hat
                                                                    hatObj.GetComponent<Rigidbody2D>().isKinematic = false;
                                                                        hatObj.GetComponent<BoxCollider2D>().isTrigger = false;
                                                                        hatObj.GetComponent<Rigidbody2D>().velocity = new Vector2(rig.velocity.x * Random.Range(0.0f,xV),rig.velocity.y*Random.Range(0.0f,yV));
                                                                    //LHand
                                                                    lhandObj.GetComponent<Rigidbody2D>().isKinematic = false;
                                                                        lhandObj.GetComponent<BoxCollider2D>().isTrigger = false;
                                                                        lhandObj.GetComponent<Rigidbody2D>().velocity = new Vector2(rig.velocity.x * Random.Range(0.0f,xV),rig.velocity.y*Random.Range(0.0f,yV));
                                                                    //Item
                                                                    itemObj.GetComponent<Rigidbody2D>().isKinematic = false;
                                                                        itemObj.GetComponent<BoxCollider2D>().isTrigger = false;
                                                                        itemObj.GetComponent<Rigidbody2D>().velocity = new Vector2(rig.velocity.x * Random.Range(0.0f,xV),rig.velocity.y*Random.Range(0.0f,yV));
                                                                    //RHand
                                                                    rhandObj.GetComponent<Rigidbody2D>().isKinematic = false;
                                                                        rhandObj.GetComponent<BoxCollider2D>().isTrigger = false;
                                                                        rhandObj.GetComponent<Rigidbody2D>().velocity = new Vector2(rig.velocity.x * Random.Range(0.0f,xV),rig.velocity.y*Random.Range(0.0f,yV));
                                                                    //LFoot
                                                                    lfootObj.GetComponent<Rigidbody2D>().isKinematic = false;
                                                                        lfootObj.GetComponent<BoxCollider2D>().isTrigger = false;
                                                                        // Only the left foot can fly backwards: its x factor
                                                                        // runs from -0.9 to 1.5 and its y speed is halved.
                                                                        // For a root velocity of (4, 3) it gets x -3.6 to 6
                                                                        // and y 0 to 2.7.
                                                                        lfootObj.GetComponent<Rigidbody2D>().velocity = new Vector2(rig.velocity.x * Random.Range(-0.9f,xV),rig.velocity.y*Random.Range(0.0f,yV) * 0.5f);
                                                                    //RFoot
                                                                    rfootObj.GetComponent<Rigidbody2D>().isKinematic = false;
                                                                        rfootObj.GetComponent<BoxCollider2D>().isTrigger = false;
                                                                        rfootObj.GetComponent<Rigidbody2D>().velocity = new Vector2(rig.velocity.x * Random.Range(0.0f,xV),rig.velocity.y*Random.Range(0.0f,yV));
                                            }
}
