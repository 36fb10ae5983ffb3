/*
 * Exposes one inspector-set CharInven_Type value on a GameObject.
 */
using UnityEngine;

public class ActionButtonType : MonoBehaviour
{
	public NobDefine.CharInven_Type m_charInvenType;
}
