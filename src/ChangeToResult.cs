using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeToResult : MonoBehaviour
{
    bool ChangeTrigger;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (ChangeTrigger)
        {
            SceneManager.LoadScene("ResultScene");
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        // Matched by object name, so the player's sensor object must be named exactly FootSensor.
        if (collision.name == "FootSensor")
        {
            ChangeTrigger = true;
            SceneManager.LoadScene("ResultScene");
        }
    }


}
