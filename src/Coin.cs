using UnityEngine;

public class Coin : MonoBehaviour
{
    private Rigidbody2D rig;
    // Start is called before the first frame update
    void Start()
    {
        rig = GetComponent<Rigidbody2D>();
        rig.AddForce(new Vector2(0,220));
        Invoke("Destroy",0.8f);
        // The coin is credited as soon as it spawns; the upward pop and the 0.8 s life are only
        // visual.
        GameController.instance.PlusCoins(1);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void Destroy() {
        Destroy(gameObject);
    }
}
