/*
 * Polls the anchored y of a scrolling panel and switches seven level objects on or off according
 * to whether y lies inside each one's window, so only entries near the visible area stay active.
 * Polling starts half a second after Start and repeats every 0.3 seconds; Position only logs the
 * current y for tuning these thresholds.
 */
using Facebook.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class WeaponPanel : MonoBehaviour
{

    public RectTransform tran;
    public GameObject[] level;
    private void Start()
    {
        // InvokeRepeating finds Check by its name string, so renaming that method stops the
        // polling without any compile error.
        InvokeRepeating("Check", 0.5f, 0.3f);
    }
    public void Position()
    {
        Debug.Log(tran.anchoredPosition.y);
    }
    private void Check()
    {
        // Repeating invokes keep firing while the object is inactive, so this check skips the work
        // then.
        if (this.gameObject.activeInHierarchy)
        {
            // level[0] shows below -950, level[1] below -250 and level[2] below 426; at y = -500,
            // for example, levels 1 to 4 are on and levels 0, 5 and 6 are off.
            if (tran.anchoredPosition.y < -950)
            {
                level[0].SetActive(true);
            }
            else
            {
                level[0].SetActive(false);
            }
            if (tran.anchoredPosition.y < -250)
            {
                level[1].SetActive(true);
            }
            else
            {
                level[1].SetActive(false);
            }
            if (tran.anchoredPosition.y < 426)
            {
                level[2].SetActive(true);
            }
            else
            {
                level[2].SetActive(false);
            }
            // Only level[3] has a two-sided window, from -1450 to 1130; the later entries open
            // upward from -744, 0 and 300, and the array needs at least seven elements.
            if (tran.anchoredPosition.y > -1450 && tran.anchoredPosition.y < 1130)
            {
                level[3].SetActive(true);
            }
            else
            {
                level[3].SetActive(false);
            }
            if (tran.anchoredPosition.y > -744)
            {
                level[4].SetActive(true);
            }
            else
            {
                level[4].SetActive(false);
            }
            if (tran.anchoredPosition.y > 0)
            {
                level[5].SetActive(true);
            }
            else
            {
                level[5].SetActive(false);
            }
            if (tran.anchoredPosition.y > 300)
            {
                level[6].SetActive(true);
            }
            else
            {
                level[6].SetActive(false);
            }
        }
    }
}
