using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Each package button hides itself once bought.
/// </summary>
public class PackageButtons : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The GameObject name must be a plain integer index into packagesBought.
        if(DataController.instance.packagesBought[int.Parse(gameObject.name)] == true){
            gameObject.SetActive(false);
        }
    }
}
