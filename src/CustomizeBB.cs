using UnityEngine;

public class CustomizeBB : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        // The object name must parse as an index into backsBought; a bought background removes its
        // object.
        if (DataController.instance.backsBought[int.Parse(this.name)] == true)
        {
            Destroy(gameObject);
        }
    }
}
