/*
 * While the game is not over, spawns clouds every 5 s on alternating sides at a random height, in
 * bursts of three followed by a 15 s pause. Each spawn raises limitX, the lower bound of the roll,
 * so the chance of a power-up cloud grows until one appears.
 */
using UnityEngine;

public class CloudsManager : MonoBehaviour
{
    [SerializeField] private GameObject cloud;
    [SerializeField] private GameObject cloudPowerUp;

    private int powerRandom;
    private int limitX;

    float timeBTWSpawn = 5;
    private float x;
    private float y;
    private bool right;
    private int cloudCount; 
    private bool isPowerUp;
    // Start is called before the first frame update
    void Start()
    {
        cloudCount = 0;
        limitX = 0;

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (!GameController.isDead)
        {
            if (timeBTWSpawn <= 0)
            {
                timeBTWSpawn = 5;
                // right starts false, so the first cloud appears at x = 6.
                if (right)
                {
                    x = -6;
                    right = false;
                }
                else
                {
                    x = 6;
                    right = true;
                }
                y = Random.Range(2.1f, 5f);
                var spawnPos = new Vector3(x, y, 0);
                cloudCount++;
                limitX++;
                // The top bound 9 is excluded, so only a roll of 8 passes: with limitX at 1 the
                // chance is 1 in 8, and at limitX 8 it is certain.
                powerRandom = Random.Range(limitX, 9);
                if (powerRandom >= 8)
                {
                    // A power-up cloud is blocked if one already came in this burst or
                    // GameController.instance.onPowerUp is set; in that case nothing spawns in the
                    // slot and limitX keeps rising.
                    if (isPowerUp == false && GameController.instance.onPowerUp == false)
                    {
                        Instantiate(cloudPowerUp, spawnPos, this.transform.rotation);
                        limitX = 0;
                        isPowerUp = true;
                    }

                }
                else
                {
                    Instantiate(cloud, spawnPos, this.transform.rotation);
                }
                if (cloudCount >= 3)
                {
                    cloudCount = 0;
                    timeBTWSpawn = 15;
                    isPowerUp = false;
                }
            }
            else
            {
                timeBTWSpawn -= Time.deltaTime;
            }

        }
    }
}
