using UnityEngine;

public class CustomizeBE : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The object name must parse as an index into enemiesBought; a bought enemy removes its
        // object.
        if (DataController.instance.enemiesBought[int.Parse(this.name)] == true)
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
