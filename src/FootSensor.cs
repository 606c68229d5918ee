/*
 * Tracks ground contact for the parent PlayerController. While it overlaps a collider tagged
 * Ground, it sets isGround true and spawns prefab at the sensor. It plays seSplash once on entry
 * and clears isGround on exit.
 */
using UnityEngine;

public class FootSensor : MonoBehaviour
{
    [SerializeField]
    private GameObject prefab = default;
    [SerializeField]
    private AudioClip seSplash = default;

    private PlayerController _player;
    AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        _player = GetComponentInParent<PlayerController>();
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    void OnTriggerStay2D(Collider2D col)
    {
        if(col.tag == "Ground")
        {
            _player.isGround = true;
            // OnTriggerStay2D runs on every physics step of overlap, so a new copy is spawned each
            // step.
            Instantiate(prefab, transform.position, Quaternion.identity);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Ground")
        {
            audioSource.PlayOneShot(seSplash);
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.tag == "Ground")
        {
            _player.isGround = false;
        }
    }
}
