/*
 * Carries only isGround, a flag the tests expect the foot sensor to set.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public bool isGround;
}
