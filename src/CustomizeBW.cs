using UnityEngine;

public class CustomizeBW : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The object name must parse as an index into weaponsBought; a bought weapon removes its
        // object.
        if (DataController.instance.weaponsBought[int.Parse(this.name)] == true)
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
