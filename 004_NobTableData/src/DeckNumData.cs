/*
 * Component that stores a deck number value on its game object.
 */
using UnityEngine;


public class DeckNumData : MonoBehaviour
{
    public NobDefine.DECK_NUM m_deckNum;
}
