/*
 * Handles a restart button: Start calls the ad request helpers, and playagain1 loads the scene
 * named load and clears Back.over and misscontrol.score.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class buttonmanager : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        RequestInterstitial();
        RequestBanner();
        Rect back = new Rect(0.1f * Screen.width, 0.175f * Screen.height, 0.8f * Screen.width, 0.1f * Screen.height);

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void playagain1()
    {
        Rect back = new Rect(0.1f * Screen.width, 0.55f * Screen.height, 0.8f * Screen.width, 0.1f * Screen.height);
        Scene scene = SceneManager.GetActiveScene();
        SceneManager.LoadScene("load");
        // Static fields outlive a scene load, so they are reset here or their values would carry
        // into the next run.
        Back.over = false;
        misscontrol.score = 0;

    }

    private void RequestBanner()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

    }
    private void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";

    }
}
