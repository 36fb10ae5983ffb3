using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The lobby's 3D background: one LobbyCharacter per own deck position (children CharPos1 to
/// CharPos4), showing the current deck or, while visiting, the friend's heroes. A tapped model
/// plays its touch motion and shows its line on the ment label.
/// </summary>
public class LobbyBackgroundManager : MonoBehaviour
{
	public Camera m_camera;

	List<LobbyCharacter> m_characters;
	UILabel m_mentLabel;

	public void Init()
	{
		m_camera = transform.FindChild("Camera").GetComponent<Camera>();
		m_mentLabel = transform.FindChild("Ment").GetComponent<UILabel>();

		m_characters = new List<LobbyCharacter>();
		for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
		{
			Transform pos = transform.FindChild(Util.CombineString("CharPos", (i + 1).ToString()));
			LobbyCharacter character = pos.GetComponent<LobbyCharacter>();
			character.Init(this, i);
			character.SetOriginRotation(pos.rotation);
			m_characters.Add(character);
		}

		LoadCharacterList();
	}

	public void SetActive(bool b)
	{
		gameObject.SetActive(b);
	}

	public void LoadCharacterList()
	{
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		DeckInfo deck = playerData.GetDeck(playerData.CurDeckNum());

		List<CharData> list = new List<CharData>();
		for (int i = 0; i < m_characters.Count; i++)
		{
			list.Add(playerData.GetCharByDataIndex(deck.CharacterList[(NobDefine.DECK_POS)(i + 1)]));
		}
		SetCharacters(list);
	}

	public void LoadFriendCharacter(List<noblesse.Common.ItemInfo> heroInfo)
	{
		List<CharData> list = new List<CharData>();
		for (int i = 0; i < heroInfo.Count; i++)
		{
			list.Add(new CharData(heroInfo[i]));
		}
		SetCharacters(list);
	}

	public void OnClickCharacter(LobbyCharacter character)
	{
		character.ShowTouchMotion(m_mentLabel);
	}

	/// <summary>
	/// Positions past the list, or without a character, are emptied and hidden.
	/// </summary>
	void SetCharacters(List<CharData> list)
	{
		for (int i = 0; i < m_characters.Count; i++)
		{
			CharData charData = i < list.Count ? list[i] : null;
			if (charData == null || charData.tableData == null)
			{
				m_characters[i].ClearTargetModel();
				m_characters[i].SetActive(false);
				continue;
			}

			m_characters[i].SetActive(true);
			m_characters[i].SetTargetModel(charData, Vector3.one);
		}
	}
}
