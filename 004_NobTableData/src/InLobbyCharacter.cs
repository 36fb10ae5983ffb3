using UnityEngine;

/// <summary>
/// No members. Marks a lobby model collider that a touch may pick, like LobbyCharacter.
/// </summary>
public class InLobbyCharacter : MonoBehaviour
{
}
