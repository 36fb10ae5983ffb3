/*
 * Holds static defaults for a duration and a font size.
 */
using UnityEngine;

public class Global : MonoBehaviour
{
    public static float global_duration = 1.0f;

    public static int global_fontSize = 24;

    GameObject ap_object;
}
