/*
 * Counts the shown score up toward misscontrol.score one point per frame, so the text climbs
 * instead of jumping.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scorecount : MonoBehaviour
{
    private int scorecount1;
    public Text scoretext;

    void Start()
    {

    }

    void Update()
    {
        if (scorecount1 < misscontrol.score)
        {
            scorecount1 = scorecount1 + 1;
            scoretext.text = scorecount1.ToString();
        }

    }
}
