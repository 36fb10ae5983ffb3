/*
 * Holds one public integer index on a GameObject, editable in the inspector.
 */
using UnityEngine;

public class ValueComponent : MonoBehaviour
{
    public int linkedIndex;
}
