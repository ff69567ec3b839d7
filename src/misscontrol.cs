/*
 * Tracks the race score from trigger zones the object passes. Overtake zones raise the score and
 * save any new best to PlayerPrefs, end zones re-show the overtake marker, and hitting a car plays
 * a crash sound, mutes the race audio and shows the end screen two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class misscontrol : MonoBehaviour
{
    public GameObject overtakemiss;
    public AudioSource fullrace;
    public GameObject endscreen;
    public AudioSource accidentsorce;
    public AudioClip accidetsound;
    /// <summary>
    /// Static, so every instance shares it and it keeps its value when a scene reloads.
    /// </summary>
    public static int score;
    public Text scoretext;
    public Text HighScore;
    public Animator anim;
    public static int highscore;
    public Rigidbody rb;
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.GetInt("highscore");
        highscore = PlayerPrefs.GetInt("highscore");
        HighScore.text = highscore.ToString();
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    
    private void OnTriggerEnter(Collider other)
    {
          if(other.tag == "overtake")
          {
            score++;
            scoretext.text = score.ToString();

            if (highscore < score)
            {
                highscore = score;
                
                PlayerPrefs.SetInt("highscore", highscore);
                

                Debug.Log("has key");
                HighScore.text = highscore.ToString();
            }
           
             overtakemiss.SetActive(false);
             

          }
          else if(other.tag == "end")
          {
            if (highscore > 150)
            {
                // Inverting the flag sets every other freeze flag, so only vertical movement stays
                // free, e.g. once the high score tops 150.
                rb.constraints = ~RigidbodyConstraints.FreezePositionY;

            }
            overtakemiss.SetActive(true);
          
          }
          else if(other.tag == "car")
          {
            anim.SetBool("hide", true);
            accidentsorce.PlayOneShot(accidetsound, 5f);
            fullrace.mute = true;
            StartCoroutine(Example());
         
          }

    }


    IEnumerator Example()
    {
        
        // Waits two seconds of scaled game time.
        yield return new WaitForSeconds(2);
        endscreen.SetActive(true);
        

    }
}
