using UnityEngine;

/// <summary>
/// Turns each level object on only while the scrolled panel's y position is inside its band, so
/// just the nearby levels are active.
/// </summary>
public class PlayerPanel : MonoBehaviour
{
    //This script enables panel's levels, based on the distance.
    public RectTransform tran;//--Panel's rect transform.
    public GameObject[] level;//--Levels.

    void Start()
    {
        // This runs 0.5 seconds after start and then every 0.3 seconds. It keeps ticking while the
        // object is inactive, so Check guards for that.
        InvokeRepeating("Check",0.5f,0.3f);//--Call's method every .3s.
    }

    public void Position()//--Used for debug.
    {
        Debug.Log(tran.anchoredPosition.y);//Shows the vertical distance of Panel.
    }
    void Check()//Check method, can be explained by looking at conditions.
    {
        if(gameObject.activeInHierarchy)
        {
            // Bands by y: level 0 below -2000, 1 below -1300, 2 below -300, 3 from -2650 to 500, 4
            // from -1500 to 1700, 5 above -300, 6 above 1100. The bands overlap, so several levels
            // are active at once.
            if(tran.anchoredPosition.y < -2000.0f)
            {level[0].SetActive(true);}else{level[0].SetActive(false);}

            if(tran.anchoredPosition.y < -1300.0f)
            {level[1].SetActive(true);}else{level[1].SetActive(false);}

            if(tran.anchoredPosition.y < -300.0f)
            {level[2].SetActive(true);}else{level[2].SetActive(false);}

            if(tran.anchoredPosition.y > -2650.0f && tran.anchoredPosition.y < 500.0f)
            {level[3].SetActive(true);}else{level[3].SetActive(false);}

            if(tran.anchoredPosition.y > -1500.0f && tran.anchoredPosition.y < 1700.0f)
            {level[4].SetActive(true);}else{level[4].SetActive(false);}

            if(tran.anchoredPosition.y > -300.0f)
            {level[5].SetActive(true);}else{level[5].SetActive(false);}

            if(tran.anchoredPosition.y > 1100.0f)
            {level[6].SetActive(true);}else{level[6].SetActive(false);}

        }
    }
}
