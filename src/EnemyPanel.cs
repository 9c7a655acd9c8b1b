/*
 * Shows or hides seven objects in level based on how far tran is scrolled vertically, checked on a
 * timer. Start schedules Check, which reads the anchored y position and gives each object its own
 * threshold or range; Position only logs y.
 */
using UnityEngine;



public class EnemyPanel : MonoBehaviour {
    public RectTransform tran;
    public GameObject[] level;

    void Start() {
        // Check first runs half a second after Start and then every 0.2 seconds, and level must
        // hold at least seven entries.
        InvokeRepeating("Check", 0.5f, 0.2f);

    }



    public void Position() {
        Debug.Log(tran.anchoredPosition.y);

    }

    void Check() {



        // While the panel is inactive, nothing changes, so the objects keep their last state.
        if (gameObject.activeInHierarchy) {

            // Example: at y = 100, entries 2 through 5 are shown and entries 0, 1 and 6 are
            // hidden.
            if (tran.anchoredPosition.y < -600) {
                level[0].SetActive(true);
           } else {

                level[0].SetActive(false);
            }

            if (tran.anchoredPosition.y < -50) {
                level[1].SetActive(true);
            } else {

                level[1].SetActive(false);


            }

            if (tran.anchoredPosition.y < 600) {
                level[2].SetActive(true);
            } else {

                level[2].SetActive(false);


            }
            if (tran.anchoredPosition.y > -1300 && tran.anchoredPosition.y < 1300) {
                level[3].SetActive(true);
            } else {

                level[3].SetActive(false);


            }

            if (tran.anchoredPosition.y > -700) {
                level[4].SetActive(true);
            } else {

                level[4].SetActive(false);


            }

            if (tran.anchoredPosition.y > 0) {
                level[5].SetActive(true);
            } else {

                level[5].SetActive(false);


            }


            if (tran.anchoredPosition.y > 200) {
                level[6].SetActive(true);
            } else {

                level[6].SetActive(false);


            }

        }


    }










}
