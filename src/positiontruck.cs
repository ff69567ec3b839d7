using UnityEngine;

public class positiontruck : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Caps x at -32 each frame; smaller x values are left alone.
        if (gameObject.transform.position.x > -32f)
        {
            gameObject.transform.position = new Vector3(-32f, gameObject.transform.position.y, gameObject.transform.position.z);
        }
    }
}
