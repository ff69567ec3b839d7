using UnityEngine;

public class animatorset : MonoBehaviour {
    // only for deceless car// Use this for initialization
    Animator anim;

    void Start () {
        // Caches the Animator on this object; it stays null if none is attached.
        anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
        if (Back.over == true)
        {}
	}
}
