using UnityEngine;

/// <summary>
/// Holds the lobby window type this object opens or stands for, set in the inspector.
/// </summary>
public class SetUIType : MonoBehaviour
{
	public NobDefine.UI_Type type;
}
