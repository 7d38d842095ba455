/*
 * A MonoBehaviour with no members, adding nothing to its object.
 */
using UnityEngine;

public class MouseOver : MonoBehaviour
{
}
