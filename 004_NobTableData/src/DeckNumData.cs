using UnityEngine;
using NobleGB;


/// <summary>
/// Tags a scene object with the deck number it represents.
/// </summary>
public class DeckNumData : MonoBehaviour
{
    public NobDefine.DECK_NUM m_deckNum;
}
