using UnityEngine;
using UnityEngine.UI;

public class SocialMediaButton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The object's name must parse as an integer index into backsBought.
        if (DataController.instance.backsBought[int.Parse(this.name)])
        {
            Destroy(this.gameObject);
        }
    }
}
