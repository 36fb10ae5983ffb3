using UnityEngine;

/// <summary>
/// Put on a lobby model next to LobbyCharacterEffect. The blink itself is part of the model's
/// animation; Init records whose model this is.
/// </summary>
public class CharacterBlink : MonoBehaviour
{
	NobTableData.CharTableData m_charTableData;

	public void Init(NobTableData.CharTableData charTableData)
	{
		m_charTableData = charTableData;
	}
}
