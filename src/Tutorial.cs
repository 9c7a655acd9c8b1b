/*
 * Pages through four tutorial images with next and previous buttons, hiding the back button on the
 * first page; leaving the last page either saves and starts the game or just closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour
{
    public Sprite[] tuto;
    int x;
    public GameObject nextB;
    public GameObject prevB;
    public GameObject thisG;
    public GameObject xbutton;
    public Image tutoImage;
    // Start is called before the first frame update
    void Start()
    {
        x = 0;
        // While firstTime is false the close button is hidden, so that run can only end through
        // Next.
        if (!DataController.instance.firstTime)
        {
            xbutton.SetActive(false);
        }
    }

    public void Next()
    {
        // Pages use indices 0 to 3, so tuto needs at least four sprites; Next on page 3 finishes
        // instead.
        if(x < 3)
        {
            x = x + 1;
            tutoImage.sprite = tuto[x];
            prevB.SetActive(true);
        }
        else
        {
            // With firstTime false, finishing sets it, saves it and starts the game.
            if (!DataController.instance.firstTime)
            {
                DataController.instance.firstTime = true;
                DataController.instance.SaveData();
                MenuController.instance.Game();
            }
            else
            {
                thisG.SetActive(false);
            }
        }
    }
    public void Prev()
    {
        if (x > 0)
        {
            x = x - 1;
            tutoImage.sprite = tuto[x];
        }
        if(x == 0)
        {
            prevB.SetActive(false);
        }
    }
}
