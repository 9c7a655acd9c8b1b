/*
 * Player bullet: it takes sprite SM.weaponSprite[1] and moves 40 units per second along its own
 * right, since Translate defaults to local space. It destroys itself after 0.5 s, or on entering a
 * trigger tagged Enemy or PowerUp.
 */
using UnityEngine;

public class Ammo : MonoBehaviour
{
    private float speed = 40;
    private float lifeTime = 0.5f;


    private Rigidbody2D rig;
    private SpriteRenderer sr;
    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        sr.sprite = SM.weaponSprite[1];
        
        // The string names the parameterless Destroy below, which removes the whole GameObject.
        Invoke("Destroy",lifeTime);
        rig = GetComponent<Rigidbody2D>();

    }

    private void Update()
    {
        transform.Translate(Vector2.right * speed * Time.deltaTime);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Enemy") {
            rig.isKinematic = true;
            Destroy(gameObject);
            return;
            
        }
        if (collision.gameObject.tag == "PowerUp") {
            rig.isKinematic = true;
            Destroy(gameObject);
        }
    }
    void Destroy() {
        Destroy(gameObject);
    }
}
