using UnityEngine;

public class car : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }


    private void FixedUpdate()
    {
        // Moves 0.5 units per physics step; at the default 0.02 s step that's 25 units a second.
        transform.Translate(0f, 0f, -0.5f);
    }
}
