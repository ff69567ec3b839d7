/*
 * Detects an object tagged bike1 entering this trigger, then raises the shared over flag and
 * detaches, shifts and tilts object 01.
 */
using UnityEngine;

public class Back : MonoBehaviour
{
    public GameObject bike;
    /// <summary>
    /// Reset to false by buttonmanager.playagain1.
    /// </summary>
    public static bool over;
    // Start is called before the first frame update
    void Start()
    {
        bike = GameObject.Find("01");
    }


    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "bike1")
        {
            over = true;
            Debug.Log("null");
            bike.transform.SetParent(null);
            bike.transform.Translate(0f, 1f, 1f);
            bike.transform.Rotate(0f, 0f, 1f);

        }

    }

}
