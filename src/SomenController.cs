/*
 * An empty MonoBehaviour that adds no data or behaviour to its object.
 */
using UnityEngine;

public class SomenController : MonoBehaviour
{
}
