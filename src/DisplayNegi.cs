using UnityEngine;
using UnityEngine.UI;

public class DisplayNegi : MonoBehaviour
{
    Text Target;

    // Start is called before the first frame update
    void Start()
    {
        Target = GetComponent<Text>();
        Target.text = "ネギ:" + GameManager.negi;
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame because the static value changes without any notification.
        Target.text = "ネギ:" + GameManager.negi;
    }
}
