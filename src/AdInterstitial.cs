using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Interstitial ads are loaded and shown by AdManager, not by this component.
/// </summary>
public class AdInterstitial : MonoBehaviour
{

    private string APP_ID = "YOUR_ADMOB_APP_ID";

    private void Awake()
    {
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
