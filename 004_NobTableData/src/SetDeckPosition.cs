using UnityEngine;

/// <summary>
/// Marks a slot object with the deck position it stands for.
/// </summary>
public class SetDeckPosition : MonoBehaviour
{
	public NobDefine.DECK_POS m_deckPosition;
}
