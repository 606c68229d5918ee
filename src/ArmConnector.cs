using UnityEngine;

/// <summary>
/// Draws a two-point line between two transforms each frame. The LineRenderer needs at least two
/// positions.
/// </summary>
public class ArmConnector : MonoBehaviour
{
    [SerializeField]
    Transform obj1;
    [SerializeField]
    Transform obj2;
    [SerializeField]
    Vector3 offset1;
    [SerializeField]
    Vector3 offset2;
    
    private LineRenderer line;

    // Start is called before the first frame update
    void Start()
    {
        line = GetComponent<LineRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // Offsets are added in world space, so they ignore the targets' rotation.
        line.SetPosition(0, obj1.position + offset1);
        line.SetPosition(1, obj2.position + offset2);
    }
}
