using UnityEngine;
using UnityEngine.UI;

public class CustomizeB : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        // The object name must parse as an index into playersBought; a bought player removes its
        // object.
        if (DataController.instance.playersBought[int.Parse(this.name)] == true)
        {
            Destroy(gameObject);
        }
    }
    private void Check()
    {

    }


}
