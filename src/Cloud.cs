/*
 * Drifting cloud with a random scale of 0.9–1.3, a random sprite from SM.cloudsSprite and a
 * horizontal speed of 0.35–0.8 toward x = 0; it destroys itself after 25 s.
 */
using UnityEngine;

public class Cloud : MonoBehaviour
{
    private float sc;
    [SerializeField] private SpriteRenderer sr;
    [SerializeField] private Rigidbody2D rig;
    private float velocityX;
    private int r; 
    // Start is called before the first frame update
    void Start()
    {
        Invoke("Destroy",25);
        sc =  Random.Range(0.9f, 1.3f);
        this.transform.localScale = new Vector3(sc, sc,0);
        r = Random.Range(0, SM.cloudsSprite.Length);
        sr.sprite = SM.cloudsSprite[r];

        velocityX = Random.Range(0.35f, 0.8f);
        // A cloud spawned right of x = 0 moves left, and one on the left moves right.
        if (transform.position.x > 0) {
            velocityX *= -1;
        }
        rig.velocity = new Vector2(velocityX, 0);
    }
    private void Destroy() {
        Destroy(gameObject);
    }
}
