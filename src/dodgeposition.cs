using UnityEngine;

public class dodgeposition : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Keeps x at or below 1; larger values snap back to 1.
		if(gameObject.transform.position.x>1)
            {
            gameObject.transform.position = new Vector3(1, gameObject.transform.position.y, gameObject.transform.position.z);
        }



    }
}
