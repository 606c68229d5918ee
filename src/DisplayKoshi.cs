using UnityEngine;
using UnityEngine.UI;

public class DisplayKoshi : MonoBehaviour
{
    Text Target;

    // Start is called before the first frame update
    void Start()
    {
        Target = GetComponent<Text>();
        Target.text = "コシ:" + GameManager.koshi;
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame because the static value changes without any notification.
        Target.text = "コシ:" + GameManager.koshi;
    }
}
