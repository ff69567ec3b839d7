using UnityEngine;

public class poiciy : MonoBehaviour
{
    public GameObject loading;
    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for an unset key, so this screen shows until policy() has run once.
        if (PlayerPrefs.GetInt("policy") == 1)
        {
            loading.SetActive(false);
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void policy()
    {
        PlayerPrefs.SetInt("policy", 1);
    }
}
