using UnityEngine;

public class Bikecontroler1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the press frame, so holding W adds force once.
        if (Input.GetKeyDown(KeyCode.W))
        {
            gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(transform.position.x + 10f * Time.deltaTime, transform.position.y, transform.position.z));
        }



    }
}
