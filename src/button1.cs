/*
 * Handles menu buttons: Escape shows the quit menu and freezes time and sound, and public methods
 * quit, close the menu, restart scene 1, open a link or toggle pause.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class button1 : MonoBehaviour {
    public GameObject quitmenu;
    // Use this for initialization
    void Start () {
        RequestInterstitial();

    }


	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            quitmenu.SetActive(true);
            Time.timeScale = 0;
            AudioListener.volume = 0;
        }
        

	}

    public void yes()
    {
        Application.Quit();
    }



    public void no()
    {
        quitmenu.SetActive(false);
        Time.timeScale = 1;
        AudioListener.volume = 1;
    }
    public void playagain1()
    {
       
        Scene scene = SceneManager.GetActiveScene();
        SceneManager.LoadScene("1");
        // Back.over and misscontrol.score are static, so they keep their values across the scene
        // load and are cleared here.
        Back.over = false;
        misscontrol.score = 0;
       
    }

    public void openurl(string s)
    {
        Application.OpenURL(s);
    }

    public void pause1()
    {
        // A zero timeScale, whether set by pausing or by the quit menu, resumes play; any other
        // value pauses.
        if(Time.timeScale==0)
        {
            Time.timeScale = 1;
            AudioListener.volume = 1;


        }
        else
        {
            Time.timeScale = 0;
            AudioListener.volume = 0;

        }
    }
    // google ads
    private void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
    }

   

}
