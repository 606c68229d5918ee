using UnityEngine;

public class AutoDelete : MonoBehaviour
{
    [SerializeField]
    float limit;
    float timer;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Counts scaled time, so pausing through timeScale also delays deletion.
        timer += Time.deltaTime;
        if(timer >= limit)
        {
            Destroy(gameObject);
        }
    }
}
