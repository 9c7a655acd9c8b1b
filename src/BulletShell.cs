/*
 * Ejected shell: it takes sprite SM.weaponSprite[2], gets one random upward push at start and a
 * constant torque every physics step, and removes itself after 1 s.
 */
using UnityEngine;

public class BulletShell : MonoBehaviour
{
    private float lifeTime = 1f;
    private Rigidbody2D rig;
    private SpriteRenderer sr;
    private int t;
    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        sr.sprite = SM.weaponSprite[2];

        Invoke("DestroyMe",lifeTime);
        rig = GetComponent<Rigidbody2D>();
        // Integer Random.Range excludes the top, so t is one of −30 to 20 in steps of 10; a value
        // of 0 leaves the shell unspun.
        t = Random.Range(-3,3) * 10;
        OnCreate();
    }
    void OnCreate() {
        int x = Random.Range(-15,15) * 10;
        int y = Random.Range(15,25) * 10;
        rig.AddForce(new Vector2(x,y));

    }

    private void FixedUpdate()
    {
        rig.AddTorque(t);    
    }

    void DestroyMe() {
        Destroy(gameObject);
    }

}
