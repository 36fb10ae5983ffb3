/*
 * Shows a chooser for a present that lets the player pick one character from a choice table, and
 * fills a header panel with the picked character's details. SetCharacterSelectPresentInfo must be
 * called before Show, because Draw looks up the choice table through the stored present's
 * tableIndex. Draw hands the candidate list to the shared lobby character scroll and clicks its
 * first slot, which calls back into OnClickCharSlot and fills the header. OnClickSelect asks for
 * confirmation, and ProcessSelect then claims the chosen character through the present data.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;

public class OnCharacterSelect : MonoBehaviour
{
	/// <summary>
	/// Cached in Init so the later lookups and SetActive calls reuse one reference.
	/// </summary>
	private Transform m_transform;
	private CharData m_selectedChar;
	private PresentInfoData m_selectedPresentData;

	/// <summary>
	/// Header panel; it is hidden while the info popup is open and shown again by
	/// OnCloseCharInfoPopup.
	/// </summary>
	private GameObject m_highUI;
	private UILabel m_lbPrefix;
	private UILabel m_lbLevel;
	private UILabel m_lbName;
	private UILabel m_lbCapaName;
	private UISprite m_sprCapa;
	/// <summary>
	/// Six star sprites, "Star0" to "Star5"; OnClickCharSlot turns on as many as the character's
	/// tableData.value.
	/// </summary>
	private UISprite[] m_sprRanks;

	/// <summary>
	/// Caches the child widgets by hierarchy path and starts hidden, so it must run before Show or
	/// OnClickCharSlot touches any label.
	/// </summary>
	public void Init()
	{
		m_transform = transform;
		m_transform.gameObject.SetActive(false);

		m_highUI = m_transform.FindChild("HighUI").gameObject;
		m_lbPrefix = m_transform.FindChild("HighUI/prefix").GetComponent<UILabel>();
		m_lbLevel = m_transform.FindChild("HighUI/LevelValue").GetComponent<UILabel>();
		m_lbName = m_transform.FindChild("HighUI/name").GetComponent<UILabel>();
		m_lbCapaName = m_transform.FindChild("HighUI/capaName").GetComponent<UILabel>();
		m_sprCapa = m_transform.FindChild("HighUI/capa").GetComponent<UISprite>();

		m_sprRanks = new UISprite[6];
		for (int i=0; i<6; i++)
		{
			m_sprRanks[i] = m_transform.FindChild("HighUI/Rank/Star" + i).GetComponent<UISprite>();
		}
	}

	public void Draw()
	{
		// Sets the action type first, so slot clicks in the shared scroll are handled as a
		// selection.
		EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.Select;

		NobTableData.ChoiceTableData choiceTableData = Singleton<WorldData>.Instance.m_tableLoader.ChoiceDic[m_selectedPresentData.m_presentData.tableIndex];
		List<CharData> charTypeList = new List<CharData>();

		for (int i=0; i<choiceTableData.list.Count; i++)
		{
			// Builds a preview CharData from each table row; rows whose character has no table
			// data are dropped from the list.
			CharData charData = new CharData(choiceTableData.list[i].charIndex);
			charData.dbIndex = choiceTableData.list[i].charIndex;
			charData.level = choiceTableData.list[i].level;
			charData.str = choiceTableData.list[i].str;
			charData.transLv = choiceTableData.list[i].transLv;
			if (charData.tableData != null)
				charTypeList.Add(charData);
		}

		EventLobbyCharacter.Instance.SetActive_Inven(true);
		// The scroll sends its click and press messages to the EventLobbyCharacter object, which
		// forwards them here.
		EventLobbyCharacter.Instance.m_charScrollUI.UpdateSlotData(charTypeList, 4, EventLobbyCharacter.Instance.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, false, false);

		// Default first index character slot select.
		EventLobbyCharacter.Instance.OnClickCharSlot(EventLobbyCharacter.Instance.m_charScrollUI.SlotDataList[0].gameObject);
	}

	public void Show()
	{
		m_transform.gameObject.SetActive(true);
		Draw();
	}

	/// <summary>
	/// Must be called before Show, since Draw reads m_presentData.tableIndex from this value.
	/// </summary>
	public void SetCharacterSelectPresentInfo(PresentInfoData presentData)
	{
		m_selectedPresentData = presentData;
	}

	public void OnClickCharSlot(CharData charData)
	{
		m_selectedChar = charData;

		string name = charData.tableData.name;
		// Splits the name at its last space: "Brave Old Knight" with str 2 puts "Brave Old" in the
		// prefix and "Knight +2" in the name, while a name with no space fills only the name
		// label.
		int index = name.LastIndexOf(" ");
		if (index < 0)
		{
			m_lbPrefix.text = string.Empty;
			m_lbName.text = name;
		}
		else
		{
			m_lbPrefix.text = charData.tableData.name.Substring(0, index);

			string charName = name.Substring(index + 1, name.Length - (index + 1));
			m_lbName.text = charName;

			if (charData.str > 0)
				m_lbName.text = charName + " +" + charData.str;
		}

		// The cap shown is maxLv raised by LEVEL_BY_TRANCENDENCE for each transcendence level, so
		// a transLv of 0 shows the plain table maxLv.
		m_lbLevel.text = charData.level + " / " + (charData.tableData.maxLv + (charData.transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE));
		m_sprCapa.spriteName = Util.GetCharacterCapaIconName(charData.tableData);
		m_sprCapa.color = Util.GetCharacterCapaBackgroundColor(charData.tableData);
		m_lbCapaName.text = Util.GetCharacterCapaToName(charData.tableData);

		for (int i = 0; i < 6; i++)
		{
			m_sprRanks[i].gameObject.SetActive(i < charData.tableData.value);
		}
	}

	/// <summary>
	/// Hides the header while the popup covers it; OnCloseCharInfoPopup brings it back.
	/// </summary>
	public void OnClickInfo()
	{
		m_highUI.gameObject.SetActive(false);
		CommonMsgBox.instance.ShowCharInfoPopup(m_selectedChar, null, true);
	}

	public void OnClickSelect()
	{
		string message = string.Format(LanguageManager.GetText("UiText_297"), m_selectedChar.tableData.name);
		CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, message, 26, this.gameObject, "ProcessSelect", null, "CloseWindow");
	}

	/// <summary>
	/// Called by name from the confirmation box. It closes the box and the window and reserves the
	/// Present UI before requesting the chosen character by tableIndex.
	/// </summary>
	private void ProcessSelect()
	{
		CommonMsgBox.close();
		LobbyUIManager.Instance.CloseWindow();

		LobbyUIManager.Instance.SetReservationUI(NobDefine.UI_Type.Present);
		m_selectedPresentData.GetChoiceItem(m_selectedChar.tableIndex);
	}

	/// <summary>
	/// Checks activeInHierarchy because the popup can also close after this chooser has been
	/// hidden, and the header should then stay as it is.
	/// </summary>
	public void OnCloseCharInfoPopup()
	{
		if(gameObject.activeInHierarchy)
		{
			m_highUI.gameObject.SetActive(true);

			EventLobbyCharacter.Instance.DrawCharData(m_selectedChar);
		}
	}
}
