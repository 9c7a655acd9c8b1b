/*
 * Static helpers for Google Play Games. AuthenticateUser sets up the Play Games platform and signs
 * the user in, PostToLeaderboard reports a score and then opens the leaderboard screen, and
 * ShowLeaderboard opens that screen alone. AuthenticateUser should run first, because Activate
 * makes Play Games the platform behind Social.localUser and Social.ReportScore.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class PlaySController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    //--Google Account
        //--Authenticate
        public static void AuthenticateUser()
        { 
            // Builds a default client configuration; InitializeInstance has to come before
            // Activate.
            PlayGamesPlatform.InitializeInstance(new PlayGamesClientConfiguration.Builder().Build());

            
            PlayGamesPlatform.Activate();

            // The callback runs when sign-in finishes; on failure the menu also plays sound 1.
            Social.localUser.Authenticate((bool success) =>
                                {
                                        if (success)
                                            {
                                                Debug.Log("SuccessAuthenticate");
                                            }
                                            else
                                            {
                                               Debug.Log("ErrorAuthenticate"); 
                                                MenuController.instance.PlayChaChin(1);
                                            }
                                });
        }
        //--Post to leaderboard.
        public static void PostToLeaderboard(long score)
        {
            // ShowLeaderboard is called right after ReportScore returns, not from its callback, so
            // the screen can open before the report has succeeded.
            Social.ReportScore(score, "YOUR_LEADERBOARD_ID", (bool success) =>
                                {
                                    // handle success or failure
                        if (success)
                            {
                                Debug.Log("SuccessPost");
                            }
                            else
                            {
                               Debug.Log("ErrorPost"); 
                            }
                                }); ShowLeaderboard();
        }

        public static void ShowLeaderboard()
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
        }
    
}
