// Stands in for NGUI's UIAtlas: a sprite sheet, referred to by sprites; no sprite data is held.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
