using UnityEngine;

public class EnemyController : MonoBehaviour
{
    private Animator animator;

    // Start is called before the first frame update
    void Start()
    {
        // Requires a child named Hand carrying an Animator.
        animator = transform.Find("Hand").GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {

        }
    }

    /// <summary>
    /// The attack fires when the player leaves the zone, not on entry.
    /// </summary>
    void OnTriggerExit2D(Collider2D col)
    {
        if(col.gameObject.tag == "Player")
        {
            animator.SetTrigger("Attack");
        }
    }
}
