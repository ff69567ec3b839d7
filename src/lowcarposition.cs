using UnityEngine;

public class lowcarposition : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // Only the right edge is clamped: any x above 10 is set back to 10, while y and z are
        // kept.
        if (this.gameObject.transform.position.x > 10)
        {
            this.gameObject.transform.position = new Vector3(10, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
        }

    }
}
