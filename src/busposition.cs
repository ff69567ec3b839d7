using UnityEngine;

public class busposition : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Clamps x to at most -40 every frame, e.g. -35 becomes -40; y and z are kept.
		if(gameObject.transform.position.x>-40)
            {
            gameObject.transform.position = new Vector3(-40, gameObject.transform.position.y, gameObject.transform.position.z);
        }



    }
}
