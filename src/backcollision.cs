/*
 * Pushes the positioncontrol object back along z whenever a collider tagged bike1 enters this
 * trigger.
 */
using UnityEngine;

public class backcollision : MonoBehaviour {
    public GameObject positioncontrol;
    // Use this for initialization
    void Start () {
		
	}
	
	 void OnTriggerEnter(Collider other)
    {
        if (other.tag == "bike1")
        {
            // Only z changes, by 15 units on each entry.
            positioncontrol.transform.position = new Vector3(positioncontrol.transform.position.x, positioncontrol.transform.position.y, positioncontrol.transform.position.z-15);

        }



    }
}
