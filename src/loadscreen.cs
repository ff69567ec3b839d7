using UnityEngine;
using UnityEngine.SceneManagement;

public class loadscreen : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Loads the scene named "1" by name, so it must be listed in the build settings.
        Application.LoadLevel("1");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
