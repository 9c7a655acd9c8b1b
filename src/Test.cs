using UnityEngine;

public class Test : MonoBehaviour
{
    private SpriteRenderer sr;
    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        // Zero alpha makes the sprite fully transparent from the first frame.
        sr.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    }
}
