/*
 * Static helpers switch the clock to slow motion or back, keeping the physics step proportional;
 * while dead and unpaused, Update eases time back.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{
    public static void DoSlowMotion()
    {
        Time.timeScale = 0.02f;
        Time.fixedDeltaTime = Time.timeScale * .02f;
    }
    public static void RestartTime()
    {
        Time.timeScale = 1f;
        Time.fixedDeltaTime = Time.timeScale * .02f;
    }
    // Update is called once per frame
    void Update()
    {
        if (GameController.isDead && !GameController.instance.gameIsPaused)
        {
            // Unscaled time keeps the recovery speed independent of the slowed clock: from 0.02 it
            // reaches 1 in about four real seconds.
            Time.timeScale += 0.25f * Time.unscaledDeltaTime;
            Time.timeScale = Mathf.Clamp(Time.timeScale, 0f, 1f);
        }
    }
}
