using UnityEngine;

public class carposition : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Holds the car at x no greater than -40, e.g. -20 snaps to -40.
		if(gameObject.transform.position.x>-40)
            {
            gameObject.transform.position = new Vector3(-40, gameObject.transform.position.y, gameObject.transform.position.z);
        }



    }
}
