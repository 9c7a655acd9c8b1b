/*
 * Enemy bullet created by Kill: it takes sprite SM.enemySprite[13] and mirrors itself when spawned
 * right of x = 0. It gets one push toward (0, −3) with rotation frozen, and is destroyed after
 * 0.18 s or on touching an object tagged "player".
 */
using UnityEngine;

public class EnemyAmmo : MonoBehaviour
{
  
    private float speed = 50;
    private float  lifeTime = 0.18f;
    public Rigidbody2D rig;

    private SpriteRenderer sr;
    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();       
        sr.sprite = SM.enemySprite[13];
        Invoke("Destroy",lifeTime);
           if(transform.position.x > 0) {
            transform.localScale = new Vector3(-1,1,1);
            speed *= -1;
        }
        Strike();
    }
    private void Strike() {
            float xpos = transform.position.x * -1;
            float ypos = (transform.position.y + 3) * -1;
            // The force is 4000 × the offset to (0, −3): from (3, −1) it is (−12000, −8000), so
            // shots from farther away get a harder push.
            rig.AddForce(new Vector2(xpos * 4000, ypos * 4000));
            rig.freezeRotation = true;
    }

    private void FixedUpdate()
    {
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {  
        if (collision.gameObject.tag == "player")
        {
            Destroy(gameObject);
        }
    }
    public void Destroy() {
        Destroy(gameObject);
    }
}
