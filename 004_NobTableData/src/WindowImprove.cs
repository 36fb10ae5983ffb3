/*
 * Runs the lobby screen where improvement entries from the character improve table are applied to
 * a character, in one of two modes picked on every Draw. In normal mode the target is the lobby's
 * current character, and the cost is another character of the same group plus two currency
 * amounts. In choice mode a saved present item exists, and the player picks the target from a
 * filtered list. UiInit builds the left list of improve slots once, one per table group, and Draw
 * rebinds the buttons and rebuilds the right-hand character grid. Validation toasts stop a flow
 * early; otherwise a confirmation popup calls a Send method by name, and the matching Receive
 * handler updates local player data, then redraws or closes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;
using noblesse;

public class WindowImprove : WindowBase
{
	/// <summary>
	/// Improve slot instances in the left grid, created once in UiInit. UpdateImproveUI fills them
	/// by position in the order of the level-1 table entries.
	/// </summary>
	private List<ImproveDataSlot> ImproveChildPrefabs = new List<ImproveDataSlot>();
	/// <summary>
	/// Character slot instances in the right grid. The list only grows, because
	/// AddImproveMaterialSlot creates slots from the current Count upward; slots that are not
	/// needed are Reset rather than removed.
	/// </summary>
	private List<SlotData> SlotChildPrefabs = new List<SlotData>();

	/// <summary>
	/// Set in UiInit, so it refers to whichever window instance was initialized most recently.
	/// </summary>
	public static WindowImprove instance;
	private Transform m_transform;

	/// <summary>
	/// True from OnImproveChangeUI until a cancel, a successful change, a slot click or Close
	/// resets it.
	/// </summary>
	public bool isImproveChange = false;

	private UISprite m_spRightBackground;
	
	private ImproveDataSlot m_improveDataSlotPrefab;
	private UIScrollView m_scroll_improve;
	private UIGrid m_grid_improve;
	
	public GameObject m_improveCheck;
	public GameObject m_improveChangeCheck;
	
	private SlotData m_slotPrefab;
	private UIScrollView m_scroll_material;
	private Transform m_trGrid;
	private Transform m_trDarkScroll;
	
	private NoblessButton m_btnHelp;
	private NoblessButton m_btnImprove;
	private NoblessButton m_btnImproveChange;

	/// <summary>
	/// Entry the improve and change flows act on. This class only reads this field and clears it
	/// back to null.
	/// </summary>
	public NobTableData.CharacterImproveTableData m_ImproveTableData = null;
	/// <summary>
	/// Replacement entry for the change flow. OnImproveChangePopup ignores it when it is null or
	/// its tableIndex is 0.
	/// </summary>
	public NobTableData.CharacterImproveTableData m_ImproveChangeTableData = null;
	/// <summary>
	/// True means the selected entry is already learned and will be raised to the entry at
	/// tableIndex + 1; false means it is learned new at its own tableIndex.
	/// </summary>
	public bool isLearnImprove = false;

	// 설치 되지 않은 경우 0 
	private int m_ImproveMaterialCharDataIndex = 0;

	/// <summary>
	/// Panel showing the two material icons and amounts; it is hidden in choice mode.
	/// </summary>
	private GameObject m_ImproveMaterial;

	private UISprite m_spIcon_1;
	private UISprite m_spIcon_2;

	private UILabel m_lbMaterialCount_1;
	private UILabel m_lbMaterialCount_2;
	
	// 교환권 관련 
	private bool useChoiceImprove = false;		//교환권 사용하여 UI 진입
	/// <summary>
	/// Target character in choice mode. OnClickImproveCharSlot sets it, and the choice request and
	/// its response use it.
	/// </summary>
	private CharData m_choiceImproveCharData;	//선택된 캐릭터 

	public WindowImprove ()
	{

	}
	
	/// <summary>
	/// Builds the window once. It caches child widgets by path, loads the two slot prefabs, and
	/// creates one improve slot per table group.
	/// </summary>
	public override void UiInit()
	{
		base.UiInit();
		
		m_ImproveTableData = null;
		m_ImproveChangeTableData = null;
		
		instance = this;
		
		m_transform = transform;
		
		m_btnHelp = m_transform.FindChild("BG_Left/btn_help").GetComponent<NoblessButton>();
		m_btnHelp.setMethod(gameObject, "OnHelp");
		
		// 프리팹 로드 
		GameObject prefab = ResourcesLoader.Load("UI/Improve/ImproveSlot") as GameObject;
		// If the prefab fails to load, the slot prefab field stays null.
		if(prefab != null)
		{
			m_improveDataSlotPrefab = prefab.GetComponent<ImproveDataSlot>();
		}
		
		m_scroll_improve = m_transform.FindChild("BG_Left/ScrollView").GetComponent<UIScrollView>();
		m_grid_improve = m_transform.FindChild("BG_Left/ScrollView/grid").GetComponent<UIGrid>();
		
		m_improveCheck = m_transform.FindChild("ImproveCheck").gameObject;
		m_improveCheck.SetActive(false);
		
		m_improveChangeCheck = m_transform.FindChild("ImproveChangeCheck").gameObject;
		m_improveChangeCheck.SetActive(false);

		// 프리팹 로드 
		prefab = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
		if(prefab != null)
		{
			m_slotPrefab = prefab.GetComponent<SlotData>();
		}

		m_spRightBackground = m_transform.FindChild("BG_Right").GetComponent<UISprite>();

		m_scroll_material = m_transform.FindChild("BG_Right/ScrollView").GetComponent<UIScrollView>();
		m_trGrid = m_transform.FindChild("BG_Right/ScrollView/grid").transform;
		m_trDarkScroll = m_transform.FindChild("BG_Right/ScrollView/DarkScroll").transform;
		m_trDarkScroll.gameObject.SetActive(false);

		m_ImproveMaterial = m_transform.FindChild("ImproveMaterial").gameObject;
		m_spIcon_1 = m_transform.FindChild("ImproveMaterial/BG_Material_1/sp_icon").GetComponent<UISprite>();
		m_spIcon_2 = m_transform.FindChild("ImproveMaterial/BG_Material_2/sp_icon").GetComponent<UISprite>();
		m_lbMaterialCount_1 = m_transform.FindChild("ImproveMaterial/BG_Material_1/lb_value").GetComponent<UILabel>();
		m_lbMaterialCount_2 = m_transform.FindChild("ImproveMaterial/BG_Material_2/lb_value").GetComponent<UILabel>();

		m_btnImprove = m_transform.FindChild("Btn_Improve").GetComponent<NoblessButton>();
		m_btnImproveChange = m_transform.FindChild("Btn_ImproveChange").GetComponent<NoblessButton>();

		// 개선사항 슬롯 갯수 체크 
		int cullIdx = 0;
		// Counts the groups by incrementing each time an entry's group differs from the previous
		// one. For example, groups 1,1,2,2,2,3 give 3. This only matches the number of distinct
		// groups when entries of one group are adjacent in the dictionary's order. Because
		// prefabIdx starts at 0, a leading group 0 is not counted.
		int prefabIdx = 0;
		foreach(var data in WorldData.Instance.m_tableLoader.CharImproveDic)
		{
			if(data.Value.group != prefabIdx)
			{
				prefabIdx = data.Value.group;
				cullIdx++;
			}
		}
		
		// AddImproveSlot only creates slots beyond those that already exist, so a second UiInit
		// does not duplicate them.
		AddImproveSlot(cullIdx);
	}
	
	/// <summary>
	/// Resets the right side for the current mode on every call. It also serves as the restore step
	/// after a change, a cancel or a successful improve, because it rebinds both buttons.
	/// </summary>
	protected override void Draw()
	{
		base.Draw();
		
		// Close clears the saved present data, so the next opening falls back to normal mode
		// unless it is set again.
		useChoiceImprove = LobbyUIManager.Instance.m_savePresentData != null;
		
		m_improveCheck.SetActive(false);
		m_improveChangeCheck.SetActive(false);
		m_trDarkScroll.gameObject.SetActive(false);

		var title = m_transform.FindChild("BG_Right/lb_title").GetComponent<UILabel>();

		if(useChoiceImprove == false)
		{
			// Normal mode uses a shorter panel (height 370, clip height 355) so the material panel
			// fits below. Choice mode uses 510 and 500 and hides that panel.
			m_spRightBackground.height = 370;
			m_scroll_material.GetComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 460f, 355f);
			m_scroll_material.GetComponent<UIPanel>().clipOffset = Vector2.zero;
			m_scroll_material.transform.localPosition = new Vector3(234f, -184f);

			title.text = LanguageManager.GetText("Lab.sys.03");

			m_btnImprove.SetLabelKey("00025");
			// Buttons call by method name. OnImproveChangeUI rebinds these same buttons to other
			// handlers, so this rebinding is what undoes change mode.
			m_btnImprove.setMethod(gameObject, "ShowImprovePopup");
			m_btnImproveChange.SetLabelKey("Lab.sys.20");
			m_btnImproveChange.setMethod(gameObject, "ShowImproveChangePopup");
	
			m_btnImproveChange.gameObject.SetActive(true);
			SetChangeImproveButton(false);
			
			// The slot count comes from GetEqualGroupIndexCount with the current character's
			// dbIndex and group index. UpdateImproveMaterialUI needs at least as many slots as it
			// finds matching characters.
			int materialSlotCount = WorldData.Instance.m_playerData.GetEqualGroupIndexCount(EventLobbyCharacter.Instance.CharacterData.dbIndex, EventLobbyCharacter.Instance.CharacterData.tableData.groupIndex);
			AddImproveMaterialSlot( materialSlotCount );
			
			m_spIcon_1.spriteName = string.Empty;
			m_spIcon_2.spriteName = string.Empty;
			
			m_lbMaterialCount_1.text = string.Empty;
			m_lbMaterialCount_2.text = string.Empty;
			
			m_ImproveMaterial.SetActive(true);
			// Zero means no material character is chosen. ShowImprovePopup refuses to continue
			// while the value is zero.
			m_ImproveMaterialCharDataIndex = 0;
			
			UpdateImproveUI(EventLobbyCharacter.Instance.CharacterData);
			UpdateImproveMaterialUI();
		}
		else
		{
			m_spRightBackground.height = 510;
			m_scroll_material.GetComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 460f, 500f);
			m_scroll_material.GetComponent<UIPanel>().clipOffset = Vector2.zero;
			m_scroll_material.transform.localPosition = new Vector3(234f, -255f);

			title.text = LanguageManager.GetText("Lab.sys.27");

			m_btnImprove.SetLabelKey("00025");
			m_btnImprove.setMethod(gameObject, "ShowImproveChoicePopup");
			m_btnImproveChange.gameObject.SetActive(false);

			m_ImproveMaterial.SetActive(false);

			// Only slots beyond the existing count are created. The list keeps its larger size
			// from any earlier draw.
			int materialSlotCount = WorldData.Instance.m_playerData.GetImproveAbleCharCount();

			AddImproveMaterialSlot( materialSlotCount );
			
			// Fills the candidate slots and auto-selects the first one, which sets the target and
			// refreshes the left list.
			UpdateImproveChoiceCharacter();
			
		}
		
		// Returns both scroll views to their starting position, so a redraw never keeps an old
		// scroll offset.
		m_scroll_improve.SetDragAmount(0f, 0f, false);
		m_scroll_material.SetDragAmount(0f, 0f, false);
	}
	
	public override void Show()
	{
		base.Show();
	}
	
	/// <summary>
	/// Clears the present data and all selection state, so the next Draw starts in normal mode with
	/// nothing chosen.
	/// </summary>
	public override void Close()
	{
		base.Close();
		LobbyUIManager.Instance.m_savePresentData = null;
		
		Debuger.Log("연구실 UI 닫힌다음에 처리해야하는 것들 처리.");

		isImproveChange = false;
		m_ImproveTableData = null;
		m_ImproveChangeTableData = null;
	}

	/// <summary>
	/// Drops the slot lists when the object is destroyed. The slot GameObjects are children of the
	/// grids and are not destroyed here.
	/// </summary>
	void OnDestroy()
	{
		ImproveChildPrefabs = null;
		SlotChildPrefabs = null;
	}
	
	#region Improve UI Method
	
	/// <summary>
	/// Works in two passes. The first writes every level-1 table entry into consecutive slots as
	/// not learned. The second replaces each slot whose group matches one of the character's
	/// entries with that entry, marked learned. Example: level-1 entries for groups 1, 2 and 3 fill
	/// slots 0 to 2; if the character holds a group 2 entry, slot 1 is overwritten with it. The
	/// number of level-1 entries must not exceed the slot count made in UiInit.
	/// </summary>
	private void UpdateImproveUI(CharData charData)
	{
		if(charData == null)
			return;
		
		int i = 0;
		
		foreach(var data in WorldData.Instance.m_tableLoader.CharImproveDic)
		{
			if (data.Value.level.Equals( 1 ) == false)
				continue;

			ImproveChildPrefabs[i].SetData(data.Value, false);
			i++;
		}
		
		for(int j = 0;j < ImproveChildPrefabs.Count;j++)
		{
			for(int k = 0;k < charData.improveList.Count;k++)
			{
				if(ImproveChildPrefabs[j].CurTableData.group == charData.improveList[k].group)
				{
					ImproveChildPrefabs[j].SetData(charData.improveList[k], true);
				}
			}
		}
	}
	
	/// <summary>
	/// Lists material candidates for normal mode: characters other than the current one, in the
	/// same group, whose tableData.value equals MAX_CHARACTER_GRADE. They fill the slots from index
	/// 0, and every later slot is reset.
	/// </summary>
	private void UpdateImproveMaterialUI()
	{
		CharData evenCharData = EventLobbyCharacter.Instance.CharacterData;
		
		var player =  WorldData.Instance.m_playerData;
		var charList = player.GetCharList();

		int index = 0;
		foreach(var data in charList)
		{
			if(evenCharData.dbIndex == data.Key)
				continue;
			
			if(evenCharData.tableData.groupIndex != data.Value.tableData.groupIndex)
				continue;
			
			if(data.Value.tableData.value != NobDefine.Constant.MAX_CHARACTER_GRADE)
				continue;
			
			SlotChildPrefabs[index].SetCharData(data.Value, false, false, false, false);	
			index++;
		}
		
		for(int i = index;i < SlotChildPrefabs.Count;i++)
		{
			SlotChildPrefabs[i].Reset();
		}
		
		// With fewer than 9 filled slots, drag scrolling on the slots is turned off. At 9 or more
		// it is turned on.
		if (index < 9)
		{
			SetEnableComponent(false);
		}
		else
		{
			SetEnableComponent(true);
		}
	}
	
	/// <summary>
	/// Does nothing outside choice mode. The present's item type selects the filter, and any other
	/// item type lists no one and resets every slot.
	/// </summary>
	private void UpdateImproveChoiceCharacter()

	{
		if(useChoiceImprove == true)
		{
			int index = 0;

			var player =  WorldData.Instance.m_playerData;
			var charList = player.GetCharList();
			
			var data_outPost = LobbyUIManager.Instance.m_savePresentData;
			var data_item = WorldData.Instance.m_tableLoader.GetItemData(data_outPost.tableIndex);

			// Normal improve items accept characters whose originValue is below 5. The special
			// branch below accepts originValue exactly 5. Both also require str equal to
			// MAX_CHAR_ENCHANT, the maximum grade, and an improve level below three times
			// MAX_IMPROVE_COUNT.
			if (data_item.type == NobDefine.ITEM_TYPE.Normal_ImproveItem)
			{
				foreach(var charData in charList)
				{
					if( charData.Value.tableData.originValue >= 5)
						continue;

					if(charData.Value.str != NobDefine.Constant.MAX_CHAR_ENCHANT)
						continue;

					if(charData.Value.tableData.value != NobDefine.Constant.MAX_CHARACTER_GRADE)
						continue;
					
					if (charData.Value.GetImproveLevel() >= NobDefine.Constant.MAX_IMPROVE_COUNT * 3)
						continue;
					
					SlotChildPrefabs[index].SetCharData(charData.Value, false, false, false, false);
					index++;
				}
				
				
				
			}
			
			if (data_item.type == NobDefine.ITEM_TYPE.Special_ImproveItem)
			{
				foreach(var charData in charList)
				{
					if (charData.Value.tableData.originValue != 5)
						continue;
					
					if (charData.Value.str != NobDefine.Constant.MAX_CHAR_ENCHANT)
						continue;
					
					if (charData.Value.tableData.value != NobDefine.Constant.MAX_CHARACTER_GRADE)
						continue;
					
					if (charData.Value.GetImproveLevel() >= NobDefine.Constant.MAX_IMPROVE_COUNT * 3)
						continue;
					
					SlotChildPrefabs[index].SetCharData(charData.Value, false, false, false, false);
					index++;
				}
			}
			
			for(int i = index;i < SlotChildPrefabs.Count;i++)
			{
				SlotChildPrefabs[i].Reset();
			}

			if (index < 9)
			{
				SetEnableComponent(false);
			}
			else
			{
				SetEnableComponent(true);
			}

			// Always selects slot 0. OnClickImproveCharSlot returns early if that slot has no
			// character data, which leaves the target unset.
			if (SlotChildPrefabs.Count > 0)
				OnClickImproveCharSlot(SlotChildPrefabs[0].gameObject);
		}
	}

	/// <summary>
	/// Turns on or off the UIDragScrollView that AddImproveMaterialSlot attached to each character
	/// slot, deciding whether dragging a slot scrolls the list.
	/// </summary>
	private void SetEnableComponent(bool b)
	{
		for(int i = 0;i < SlotChildPrefabs.Count;i++)
		{
			SlotChildPrefabs[i].GetComponent<UIDragScrollView>().enabled = b;
		}
	}
	
	/// <summary>
	/// 개선사항 슬롯 추가
	/// </summary>
	/// <param name="count">생성 갯수.</param>
	private void AddImproveSlot(int count)
	{
		// Creates slots from the current Count up to count. Each is inactive, parented under the
		// left grid and initialized. The grid repositions even when nothing was added.
		Transform tr = m_improveDataSlotPrefab.transform;
		for(int i = ImproveChildPrefabs.Count; i < count; i++)
		{
			Transform cleanInfoData = Instantiate(tr) as Transform;
			ImproveDataSlot improveSlot = cleanInfoData.GetComponent<ImproveDataSlot>() as ImproveDataSlot;
			ImproveChildPrefabs.Add(improveSlot);
			cleanInfoData.parent = m_grid_improve.transform;
			cleanInfoData.localScale = Vector3.one;
			cleanInfoData.localPosition = Vector3.zero;
			cleanInfoData.gameObject.SetActive(false);
			improveSlot.Init();
		}
		
		m_grid_improve.Reposition();
	}
	
	/// <summary>
	/// 슬롯 추가.
	/// </summary>
	/// <param name="count">추가하고자 하는 갯수.</param>
	private void AddImproveMaterialSlot(int count)
	{
		// Lays new slots out in four columns: x = -160 + 110 * (i % 4) and y = -100 - 130 * (i /
		// 4). For example, i = 5 gives x = -50 and y = -230. Each slot starts inactive and sends
		// clicks to OnClickImproveCharSlot.
		Transform tr = m_slotPrefab.transform;
		for(int i = SlotChildPrefabs.Count; i < count; i++)
		{
			Transform cleanInfoData = Instantiate(tr) as Transform;
			SlotData slotData = cleanInfoData.GetComponent<SlotData>() as SlotData;
			SlotChildPrefabs.Add(slotData);
			// This component is the one SetEnableComponent later turns on or off.
			cleanInfoData.gameObject.AddComponent<UIDragScrollView>();
			cleanInfoData.parent = m_trGrid.transform;
			cleanInfoData.localScale = Vector3.one;
			int x = -160 + 110 * (i % 4);
			int y = -100 - 130 * (i / 4);
			cleanInfoData.localPosition = new Vector3(x, y, 0f);
			cleanInfoData.gameObject.SetActive(false);
			slotData.Init( true, this.gameObject, "OnClickImproveCharSlot", false );
		}
	}
	
	/// <summary>
	/// Shows the learn cost: icons of both material items and materialAmount1/2 with comma
	/// grouping. A null entry blanks both.
	/// </summary>
	public void SetMaterialData(NobTableData.CharacterImproveTableData tableData)
	{
		if(tableData == null)
		{
			m_spIcon_1.spriteName = string.Empty;
			m_lbMaterialCount_1.text = string.Empty;
			m_spIcon_2.spriteName = string.Empty;
			m_lbMaterialCount_2.text = string.Empty;
		}
		else
		{
			m_spIcon_1.spriteName = WorldData.Instance.m_tableLoader.GetItemData(tableData.materialIndex1).iconName;
			m_lbMaterialCount_1.text = Util.NumToCommaStr(tableData.materialAmount1);
			m_spIcon_2.spriteName = WorldData.Instance.m_tableLoader.GetItemData(tableData.materialIndex2).iconName;
			m_lbMaterialCount_2.text = Util.NumToCommaStr(tableData.materialAmount2);
		}
	}
	
	/// <summary>
	/// Same as SetMaterialData, except it shows exchangeAmount1/2, the cost that SendImproveChange
	/// checks.
	/// </summary>
	public void SetExchangeMaterialData(NobTableData.CharacterImproveTableData tableData)
	{
		if(tableData == null)
		{
			m_spIcon_1.spriteName = string.Empty;
			m_lbMaterialCount_1.text = string.Empty;
			m_spIcon_2.spriteName = string.Empty;
			m_lbMaterialCount_2.text = string.Empty;
		}
		else
		{
			m_spIcon_1.spriteName = WorldData.Instance.m_tableLoader.GetItemData(tableData.materialIndex1).iconName;
			m_lbMaterialCount_1.text = Util.NumToCommaStr(tableData.exchangeAmount1);
			m_spIcon_2.spriteName = WorldData.Instance.m_tableLoader.GetItemData(tableData.materialIndex2).iconName;
			m_lbMaterialCount_2.text = Util.NumToCommaStr(tableData.exchangeAmount2);
		}
	}
	
	/// <summary>
	/// Ignores slots without character data. In normal mode the click picks the material character;
	/// in choice mode it picks the target and redraws the left list for that character. In both
	/// modes only the clicked character's slot is left checked.
	/// </summary>
	private void OnClickImproveCharSlot(GameObject obj)
	{
		CharData charData = obj.GetComponent<SlotData>().GetCharData();
		if(charData == null)
			return;

		// Leaves change mode. The buttons and overlay keep their change-mode state until the next
		// Draw.
		isImproveChange = false;

		if(useChoiceImprove == false)
		{
			m_ImproveMaterialCharDataIndex = charData.dbIndex;
		}
		else
		{
			m_choiceImproveCharData = charData;
			UpdateImproveUI(charData);
		}


		ClearSlotCheck();
		this.GetCharacterSlot( charData.dbIndex ).SetCheck( true );
	}

	/// <summary>
	/// dbIndex에 해당하는 캐릭터 슬롯을 가져온다.
	/// </summary>
	/// <returns>The character slot.</returns>
	/// <param name="dbIndex">DB index.</param>
	private SlotData GetCharacterSlot(int dbIndex)
	{
		// Returns the first slot whose character has this dbIndex, or null if there is none.
		for(int i = 0;i < SlotChildPrefabs.Count;i++)
		{
			if (SlotChildPrefabs[i].GetCharData().dbIndex == dbIndex)
			{
				return SlotChildPrefabs[i];
            }
		}

		return null;
	}
	
	private void ClearSlotCheck()
	{
		for(int i = 0;i < SlotChildPrefabs.Count;i++)
		{
			SlotChildPrefabs[i].SetCheck( false );
		}
	}
	
	/// <summary>
	/// Runs the checks in a fixed order and stops at the first failure with a toast. The order is:
	/// nothing selected, already at the group's max level, no material chosen, material in a deck,
	/// the character's entry limit reached for a new entry, then each currency. Only after every
	/// check passes is the material character inspected.
	/// </summary>
	private void ShowImprovePopup()
	{
		if(m_ImproveTableData == null)
		{
			CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.12");
			return;
		}
		
		if (isLearnImprove == true && m_ImproveTableData.level == WorldData.Instance.m_tableLoader.GetCharImproveMaxLevel(m_ImproveTableData.group))
		{
			CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.11");
			return;
		}
		
		if (m_ImproveMaterialCharDataIndex == 0)
		{
			CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.13");
			return;
		}

		if ( WorldData.Instance.m_playerData.IsInDeck(m_ImproveMaterialCharDataIndex) == true )
		{
			CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0017");
			return;
		}

		if ( isLearnImprove == false && EventLobbyCharacter.Instance.CharacterData.improveList.Count >=  NobDefine.Constant.MAX_IMPROVE_COUNT)
		{
			CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.10");
			return;
		}

		// 필요 자원 체크
		ITEM_TYPE type1 = (ITEM_TYPE)m_ImproveTableData.materialIndex1;
		
		if (WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(type1) < m_ImproveTableData.materialAmount1)
		{
			if (type1 == ITEM_TYPE.Gold)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency" , "", "", null, "Close");				
			}
			else if (type1 == ITEM_TYPE.Ruby)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency" , "", "", null, "Close");				
			}
			else
			{
				CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.09");
			}
			
			return;
		}

		ITEM_TYPE type2 = (ITEM_TYPE)m_ImproveTableData.materialIndex2;
		
		if (WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(type2) <  m_ImproveTableData.materialAmount2)
		{
			if (type2 == ITEM_TYPE.Gold)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency" , "", "", null, "Close");				
			}
			else if (type2 == ITEM_TYPE.Ruby)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency" , "", "", null, "Close");				
			}
			else
			{
				CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.09");
			}
			
			return;
		}
		
		CharData choicedCharData = WorldData.Instance.m_playerData.GetCharByDataIndex(m_ImproveMaterialCharDataIndex);
		// A material with transLv above 0 or str above 0 needs an extra confirmation, and the
		// transLv warning wins when both apply. Otherwise the flow continues directly.
		if (choicedCharData.transLv > 0)
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON
				,LanguageManager.GetText("Lab.sys.18")
				,26, base.gameObject, "SendCharImprovePopup", null, "CloseWindow", UIWidget.Pivot.Center);
		}
		else
		if (choicedCharData.str > 0)
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON
				,LanguageManager.GetText("Lab.sys.19")
				,26, base.gameObject, "SendCharImprovePopup", null, "CloseWindow", UIWidget.Pivot.Center);

		}
		else
		{
			SendCharImprovePopup();

		}
	}
	
	/// <summary>
	/// Closes any open message box, whether or not one was shown. When learning, the popup compares
	/// the current entry with the entry at tableIndex + 1; for a new entry it shows the same entry
	/// on both sides.
	/// </summary>
	private void SendCharImprovePopup()
	{
		CommonMsgBox.close();

		if (isLearnImprove == true)
		{
			NobTableData.CharacterImproveTableData cacheData = WorldData.Instance.m_tableLoader.GetCharImproveTableData(m_ImproveTableData.tableIndex + 1);
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("Lab.sys.06"), m_ImproveTableData, cacheData, this.gameObject, "SendCharImprove", LanguageManager.GetText("Lab.sys.07"));
		}
		else
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("Lab.sys.06"), m_ImproveTableData, m_ImproveTableData,  this.gameObject, "SendCharImprove", LanguageManager.GetText("Lab.sys.07"));
		}		
	}

	/// <summary>
	/// Builds the improve request. The next level is assumed to sit at tableIndex + 1; if no such
	/// entry exists, a toast is shown and nothing is sent.
	/// </summary>
	private void SendCharImprove()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		int slot_UID_1 = EventLobbyCharacter.Instance.CharacterData.dbIndex;
		int tableIndex = m_ImproveTableData.tableIndex;
		
		if (isLearnImprove == true)
		{
			if (WorldData.Instance.m_tableLoader.GetCharImproveTableData(m_ImproveTableData.tableIndex + 1) != null)
			{
				tableIndex = m_ImproveTableData.tableIndex + 1; 
			}
			else
			{
				CommonMsgBox.ShowToastMessage("Invaild Resources");
				return;
			}

		}
		
		int slot_UID_2 = m_ImproveMaterialCharDataIndex;

		Request req = new Request();
		req.command =Request.Command.HERO_REMODELING;
		req.hero_remodeling = new Request.HeroRemodeling();
		req.hero_remodeling.event_info = new noblesse.Common.EventQuestAction();
		// event_update is true only when the hero-improve event quest list is non-empty, and that
		// list is copied into the request.
		var update_list = EventQuestManager.Instance.GetEventQuestClearList( NobDefine.Quest_ActionType.QUEST_TYPE_HERO_IMPROVE );
		if ( update_list.Count == 0 )
		{
			req.hero_remodeling.event_info.event_update = false;
		}
		else
		{
			req.hero_remodeling.event_info.event_update = true;
			req.hero_remodeling.event_info.update_list.AddRange( update_list );
		}

		req.hero_remodeling.lab_index = tableIndex;
		req.hero_remodeling.slot_uid_1 = slot_UID_1;
		req.hero_remodeling.slot_uid_2 = slot_UID_2;

		// The same handler receives both success and failure.
		NetWork.NetworkManager.Instance.Send(req, ReceiveCharImprove, ReceiveCharImprove, true);
	}

	/// <summary>
	/// On success it removes the consumed character named by the server and subtracts each used
	/// item count from the currencies. It then replaces the character's entry of the same group, or
	/// appends one, and clears the selection before Draw rebuilds both lists. Failures map result
	/// codes to messages.
	/// </summary>
	private void ReceiveCharImprove(noblesse.Response res)
	{
		if(res.result == Response.Result.SUCCESS)
		{
			CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0021");

            WorldData.Instance.m_playerData.RemoveCharData(res.hero_remodeling.use_hero_uid);
			
			for(int i = 0;i < res.hero_remodeling.use_item.Count;i++) 
			{
				WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrency((NobDefine.ITEM_TYPE)res.hero_remodeling.use_item[i].item_id, -(res.hero_remodeling.use_item[i].item_cnt));
			}
			
			bool isSame = false;
			NobTableData.CharacterImproveTableData newImproveData = WorldData.Instance.m_tableLoader.GetCharImproveTableData(res.hero_remodeling.lab_index);
			
			for(int i = 0;i < EventLobbyCharacter.Instance.CharacterData.improveList.Count;i++)
			{
				if(EventLobbyCharacter.Instance.CharacterData.improveList[i].group == newImproveData.group)
				{
					isSame = true;
					EventLobbyCharacter.Instance.CharacterData.improveList[i] = newImproveData;
				}
			}

			if(!isSame)
				EventLobbyCharacter.Instance.CharacterData.improveList.Add(newImproveData);
			
			m_ImproveTableData = null;
			
			isLearnImprove = false;
			
			Draw();
        }
		else
		{
			switch(res.result)
			{
			case Response.Result.DIFFERENT_DATA_EXIST:
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817")+(int)res.result);
				break;
			case Response.Result.MONEY_LACK:
				// This case always reports a Gold shortage, whatever currency was short.
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency" , "", "", null, "Close");
				break;
			case Response.Result.EXIST_TEAM_HERO:
				CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), (LanguageManager.GetText("ItName.1201")))));
				break;
			case Response.Result.LEVEL_ERROR:
				CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.14");
				break;
			case Response.Result.FAILURE:
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817")+(int)res.result);
				break;
			case Response.Result.ATTACH_TEAM_HERO:
				CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0017");
				break;
			case Response.Result.CHARACTER_IN_ITEM:
				CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0018");
				break;
			case Response.Result.INVALID_RESOURCE:
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817")+(int)res.result);
				break;
			case Response.Result.MATERIAL_ERROR:
				CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.10");
				break;
			case Response.Result.CHARACTER_LEGACY_ITEM_ALREADY_USED:
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_280"));
				break;
			default:
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817")+(int)res.result);
				break;
			}
		}
	}

	/// <summary>
	/// Only a selected entry that is already learned can be changed. In any other case the call
	/// returns without a message.
	/// </summary>
	private void ShowImproveChangePopup()
	{
		if(m_ImproveTableData == null)
		{
			return;
		}
		
		if(!isLearnImprove)
		{
			return;
		}
		
		CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("Lab.sys.21")
		                        , 26, base.gameObject, "OnImproveChangeUI", null, "CloseWindow", UIWidget.Pivot.Center);
	}

	/// <summary>
	/// Enters change mode. It marks the selected entry's slot, moves the change marker under that
	/// slot, blanks the cost, covers the material list with the dark overlay, and rebinds the
	/// buttons to confirm or cancel. GetImproveSlot finds the slot by exact tableIndex.
	/// </summary>
	private void OnImproveChangeUI()
	{
		CommonMsgBox.close();

		ImproveDataSlot slot = GetImproveSlot(m_ImproveTableData.tableIndex);

		slot.GetIngImproveChangeLabel().gameObject.SetActive(true);
		m_improveCheck.SetActive(false);

		m_improveChangeCheck.transform.parent = slot.transform;
		m_improveChangeCheck.transform.localPosition = Vector3.zero;
		m_improveChangeCheck.transform.localScale = Vector3.one;
		m_improveChangeCheck.SetActive(true);

		m_spIcon_1.spriteName = string.Empty;
		m_spIcon_2.spriteName = string.Empty;
		
		m_lbMaterialCount_1.text = string.Empty;
		m_lbMaterialCount_2.text = string.Empty;

		m_trDarkScroll.gameObject.SetActive(true);
		
		m_btnImprove.SetLabelKey("Lab.sys.23");
		m_btnImprove.setMethod(gameObject, "OnImproveChangePopup");
		m_btnImproveChange.SetLabelKey("Lab.sys.26");
		m_btnImproveChange.setMethod(gameObject, "OnImproveChangeCancel");
		
		isImproveChange = true;
	}

	/// <summary>
	/// Clears the change state and lets Draw restore the normal bindings and layout.
	/// </summary>
	private void OnImproveChangeCancel()
	{
		isImproveChange = false;
		m_ImproveTableData = null;
		m_ImproveChangeTableData = null;

		Draw();
	}

	private void OnImproveChangePopup()
	{
		if(m_ImproveChangeTableData == null)
			return;

		if(m_ImproveChangeTableData.tableIndex == 0)
			return;

		LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("Lab.sys.24"), m_ImproveTableData, m_ImproveChangeTableData,  this.gameObject, "SendImproveChange", LanguageManager.GetText("Lab.sys.25"));
	}

	/// <summary>
	/// Checks exchangeAmount1/2 only after the confirmation popup, using the same Gold, Ruby and
	/// other handling as the improve flow. The popup is closed only when both checks pass.
	/// </summary>
	private void SendImproveChange()
	{
		// 필요 자원 체크 
		ITEM_TYPE type1 = (ITEM_TYPE)m_ImproveChangeTableData.materialIndex1;
		
		if (WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(type1) < m_ImproveChangeTableData.exchangeAmount1)
		{
			if (type1 == ITEM_TYPE.Gold)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency" , "", "", null, "Close");				
			}
			else if (type1 == ITEM_TYPE.Ruby)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency" , "", "", null, "Close");				
			}
			else
			{
				CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.09");
			}
			
			return;
		}
		
		ITEM_TYPE type2 = (ITEM_TYPE)m_ImproveChangeTableData.materialIndex2;
		
		if (WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(type2) <  m_ImproveChangeTableData.exchangeAmount2)
		{
			if (type2 == ITEM_TYPE.Gold)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency" , "", "", null, "Close");				
			}
			else if (type2 == ITEM_TYPE.Ruby)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency" , "", "", null, "Close");				
			}
			else
			{
				CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.09");
			}
			
			return;
		}
		
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		
		Request req = new Request();
		req.command = Request.Command.REMODELING_CHANGE;
		req.remodeling_change = new Request.RemodelingChange();
		req.remodeling_change.target_hero_uid = EventLobbyCharacter.Instance.CharacterData.dbIndex;
		req.remodeling_change.target_index = m_ImproveTableData.tableIndex;
		req.remodeling_change.change_index = m_ImproveChangeTableData.tableIndex;
		
		NetWork.NetworkManager.Instance.Send(req, ReceiveImproveChange, ReceiveImproveChange, true);
	}
	
	/// <summary>
	/// On success it subtracts only used items not flagged as characters. It replaces the entry
	/// whose tableIndex equals the old one, matching by exact index rather than by group, and then
	/// redraws.
	/// </summary>
	private void ReceiveImproveChange(noblesse.Response res)
	{
		if(res.result == Response.Result.SUCCESS)
		{
			CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0023");
			
			for(int i = 0;i < res.remodeling_change.use_item.Count;i++) 
			{
				if (res.remodeling_change.use_item[i].is_character == false)
				{
					WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrency((NobDefine.ITEM_TYPE)res.remodeling_change.use_item[i].item_id, -(res.remodeling_change.use_item[i].item_cnt));
				}                              
			}
			
			for(int i = 0; i < EventLobbyCharacter.Instance.CharacterData.improveList.Count; i++)
			{
				if(EventLobbyCharacter.Instance.CharacterData.improveList[i].tableIndex == m_ImproveTableData.tableIndex)
				{
					EventLobbyCharacter.Instance.CharacterData.improveList[i] = m_ImproveChangeTableData;
				}
			}
			
			m_ImproveTableData = null;
			m_ImproveChangeTableData = null;
			
			isImproveChange = false;
			
			Draw();
		}
		else if(res.result == Response.Result.FAILURE)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817")+(int)res.result);
		}
		else if((int)res.result == 221)
		{
			CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.10");
		}
		else if(res.result == Response.Result.DIFFERENT_DATA_EXIST)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817")+(int)res.result);
		}
		else
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817")+(int)res.result);
		}
	}

	private void OnHelp()
	{
		Util.CafeLinkHelp(3, 10);
	}

	public void SetChangeImproveButton(bool isChangeImprove)
	{
		// Swaps the button sprite between BTN_023 for true and BTN_024 for false. Draw always
		// passes false.
		m_btnImproveChange.GetComponent<UISprite>().spriteName = isChangeImprove ? "BTN_023" : "BTN_024";
	}

	/// <summary>
	/// Returns the first left slot whose current entry has this tableIndex, or null if there is
	/// none.
	/// </summary>
	public ImproveDataSlot GetImproveSlot(int tableIndex)
	{
		for(int i = 0;i < ImproveChildPrefabs.Count;i++)
		{
			if( ImproveChildPrefabs[i].CurTableData.tableIndex == tableIndex )
				return ImproveChildPrefabs[i];
		}

		return null;
	}
	
	#endregion
	
	#region Improve Choice UI
	
	/// <summary>
	/// Choice-mode counterpart of ShowImprovePopup. It checks for no selection, the max level, and
	/// the entry limit on the chosen character, with no material or currency checks. It expects
	/// m_choiceImproveCharData to be set by a slot click.
	/// </summary>
	private void ShowImproveChoicePopup()
	{
		if(m_ImproveTableData == null)
		{
			CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.12");
			return;
		}
		
		if (isLearnImprove == true && m_ImproveTableData.level == WorldData.Instance.m_tableLoader.GetCharImproveMaxLevel(m_ImproveTableData.group))
		{
			CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.11");
			return;
		}
		
		if ( isLearnImprove == false && m_choiceImproveCharData.improveList.Count >=  NobDefine.Constant.MAX_IMPROVE_COUNT)
		{
			CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.10");
			return;
		}
		
		SendChoiceImprovePopup();
	}

	private void SendChoiceImprovePopup()
	{
		CommonMsgBox.close();
		
		if (isLearnImprove == true)
		{
			NobTableData.CharacterImproveTableData cacheData = WorldData.Instance.m_tableLoader.GetCharImproveTableData(m_ImproveTableData.tableIndex + 1);
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("Lab.sys.06"), m_ImproveTableData, cacheData, this.gameObject, "SendChoiceImprove", LanguageManager.GetText("Lab.sys.07"));
		}
		else
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("Lab.sys.06"), m_ImproveTableData, m_ImproveTableData,  this.gameObject, "SendChoiceImprove", LanguageManager.GetText("Lab.sys.07"));
		}		
	}
	
	/// <summary>
	/// Sends the present's dataIndex as the post to consume, together with the resolved lab index
	/// and the chosen target. The tableIndex + 1 rule and its failure toast match SendCharImprove.
	/// </summary>
	private void SendChoiceImprove()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		
		int tableIndex = m_ImproveTableData.tableIndex;
		
		if (isLearnImprove == true)
		{
			if (WorldData.Instance.m_tableLoader.GetCharImproveTableData(m_ImproveTableData.tableIndex + 1) != null)
			{
				tableIndex = m_ImproveTableData.tableIndex + 1; 
			}
			else
			{
				CommonMsgBox.ShowToastMessage("Invaild Resources");
				return;
			}
			
		}

		Request req = new Request();
		req.command = Request.Command.GET_POST_IMPROVE_ITEM;
		req.get_post_improve_item = new Request.GetPostImproveItem();
		req.get_post_improve_item.post_uid = LobbyUIManager.Instance.m_savePresentData.dataIndex;
		req.get_post_improve_item.lab_index = tableIndex;
		req.get_post_improve_item.target_uid = m_choiceImproveCharData.dbIndex;
		
		NetWork.NetworkManager.Instance.Send(req, ReceiveChoiceImprove, ReceiveChoiceImprove, true);
	}
	
	/// <summary>
	/// On success it updates the chosen character's list by group, just as the normal flow does for
	/// the current character. It then flags the present list for refresh and closes the window
	/// instead of redrawing.
	/// </summary>
	private void ReceiveChoiceImprove(noblesse.Response res)
	{
		if(res.result == Response.Result.SUCCESS)
		{
			CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0021");
			
			bool isSame = false;
			NobTableData.CharacterImproveTableData newImproveData = WorldData.Instance.m_tableLoader.GetCharImproveTableData(res.get_post_improve_item.lab_index);
			
			for(int i = 0;i < m_choiceImproveCharData.improveList.Count;i++)
			{
				if(m_choiceImproveCharData.improveList[i].group == newImproveData.group)
				{
					isSame = true;
					m_choiceImproveCharData.improveList[i] = newImproveData;
				}
			}
			
			if(!isSame)
				m_choiceImproveCharData.improveList.Add(newImproveData);
			
			m_ImproveTableData = null;
			
			isLearnImprove = false;

			EventLobbyPresent.instance.IsRefresh = true;
			
			LobbyUIManager.Instance.CloseWindow();
			
		}
		else
		{
			switch(res.result)
			{
			case Response.Result.DIFFERENT_DATA_EXIST:
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817")+(int)res.result);
				break;
			case Response.Result.MONEY_LACK:
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency" , "", "", null, "Close");
				break;
			case Response.Result.EXIST_TEAM_HERO:
				CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), (LanguageManager.GetText("ItName.1201")))));
				break;
			case Response.Result.LEVEL_ERROR:
				CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.14");
				break;
			case Response.Result.FAILURE:
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817")+(int)res.result);
				break;
			case Response.Result.ATTACH_TEAM_HERO:
				CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0017");
				break;
			case Response.Result.CHARACTER_IN_ITEM:
				CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0018");
				break;
			case Response.Result.INVALID_RESOURCE:
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817")+(int)res.result);
				break;
			case Response.Result.MATERIAL_ERROR:
				CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.10");
				break;
			case Response.Result.CHARACTER_LEGACY_ITEM_ALREADY_USED:
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_280"));
				break;
			default:
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817")+(int)res.result);
				break;
			}
		}
	}
	
	#endregion
}
