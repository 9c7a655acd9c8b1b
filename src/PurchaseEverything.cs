/*
 * Runs once when its scene loads. It marks every ownership entry for enemies, backgrounds,
 * players, weapons and packages as bought, sets level to 7 and the levelUp, ads and pe flags,
 * saves, then loads Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PurchaseEverything : MonoBehaviour
{
    private void Start()
    {
        // The fixed counts of 100 and 300 require those arrays to be at least that long, unlike
        // the packages loop, which uses Length.
        for (int i = 0; i < 100; i++)
        {
            DataController.instance.enemiesBought[i] = true;
            DataController.instance.backsBought[i] = true;
        }

        for (int i = 0; i < 300; i++)
        {
            DataController.instance.playersBought[i] = true;
            DataController.instance.weaponsBought[i] = true;
        }

        for (int i = 0; i < DataController.instance.packagesBought.Length; i++)
            DataController.instance.packagesBought[i] = true;

        DataController.instance.level = 7;
        DataController.instance.levelUp = true;
        DataController.instance.ads = true;
        DataController.instance.pe = true;

        DataController.instance.SaveData();
        SceneManager.LoadScene("Menu");
    }
}
