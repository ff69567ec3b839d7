using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class collisionover : MonoBehaviour {

    // Use this for initialization
    Animator anim;
    void Start () {
        anim = GetComponent<Animator>();

	}
	
	// Update is called once per frame
	void Update () {

        if(Back.over==true)
        {
            StartCoroutine(Example());

        }

    }

    IEnumerator Example()
    {
        // Waits two seconds of scaled time, so this stalls while timeScale is zero.
        yield return new WaitForSeconds(2);
        anim.SetBool("end", true);
    }

}
