using UnityEngine;

public class Enemie1intro : MonoBehaviour
{

    [SerializeField] private SpriteRenderer sr;
    [SerializeField] private SpriteRenderer sr2;

    // Start is called before the first frame update
    void Start()
    {
        // Uses SM.enemySprite entries 0 and 1; Enemies takes its body parts from index 2 up.
        sr.sprite = SM.enemySprite[0];
        sr2.sprite = SM.enemySprite[1];
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
