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
        // GetKey is true on every frame that W is held, so the force is added each of them.
        if (Input.GetKey(KeyCode.W))
        {
            gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(10f * Time.deltaTime, 0f, 0f));
        }



    }
}
