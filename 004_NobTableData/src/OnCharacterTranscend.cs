/*
 * Runs the hero transcend panel: Init builds two slot views and wires the buttons, and Show/Draw
 * fill the panel for a target hero. The flow depends on how the hero's transLv compares with
 * NobDefine.Constant.NORMAL_TRANSCEND_STEP. Below that step, a second hero must be picked as
 * material through SetTranscendPartner. At or above it, the cost is gold plus a soul fragment
 * currency computed here. RequestTranscendPopup checks the cost and opens a confirm popup that
 * calls StartTranscend or StartLimitTranscend by name; their response handlers update currency,
 * hero data and quest counts. MainTranIndex and SubTranIndex carry the chosen heroes between these
 * steps.
 */
using System.Collections.Generic;
using UnityEngine;

public class OnCharacterTranscend : MonoBehaviour
{
	/// <summary>
	/// Cached by Init; every child lookup and the stat views depend on it, so Init must run before
	/// Show or any handler.
	/// </summary>
	private Transform m_transform;
	/// <summary>
	/// Slot prefab loaded once in Init and instantiated twice, once for each hero panel.
	/// </summary>
	private Object objectPath;
	/// <summary>
	/// Reused for both instantiations, so after Init it refers to the material slot's object.
	/// </summary>
	private GameObject slotObj;

	//== Target Hero - 돌파 대상 영웅.
	private Transform	m_targetInfo;
	private SlotData	m_targetSlot;
	private OnDefaultStat m_targetStat;
	private UILabel		m_lbTargetName;

	//== Material Hero - 돌파 재료 영웅.
	private Transform	m_materialInfo;
	private SlotData	m_materialSlot;
	private OnDefaultStat m_materialStat;
	private UILabel		m_lbMaterialName;

	//== 돌파에 필요한 재화 정보.
	private NoblessButton	m_btnTranscend;
	private NoblessButton	m_btnClose;
	private UILabel			m_lbTitle;
	private UILabel			m_lbTipMsg;
	private UISprite		m_spTranUI;
	private GameObject		m_objNeedSoulFragment;
	private UISprite		m_spSoulStone;
	private UILabel 		m_lbNeedSoulFragment; 

	//돌파에 필요한 재화 정보 - 골드.
	private UILabel			m_lbNeedGold;	

	//== 돌파 성공 메시지.
	private UILabel			m_lbTranMsg;

	//== 돌파를 진행할 영웅, 재료 영웅.
	private int				m_mainTranIndex;
	/// <summary>
	/// dbIndex of the hero being transcended; Draw sets it, and the requests and response handlers
	/// use it to fetch the hero again.
	/// </summary>
	public int 				MainTranIndex { get { return m_mainTranIndex; } set { m_mainTranIndex = value; } }
	/// <summary>
	/// Candidate material kept between SetTranscendPartner and its confirm callback
	/// RegisterSubTranscendData.
	/// </summary>
	private CharData		m_subData;
	private int				m_subTranIndex;
	/// <summary>
	/// dbIndex of the chosen material hero; 0 means none is chosen, which RequestTranscendPopup
	/// rejects in the normal flow.
	/// </summary>
	public int 				SubTranIndex { get { return m_subTranIndex; } set { m_subTranIndex = value; } }
	private NoblessButton	m_btnHelp;

	public void Init()
	{
		// The prefab must be loaded before the two slots below clone it; each clone is parented to
		// its panel, placed 68 units up at unit scale.
		objectPath = ResourcesLoader.Load("UI/Common/Slot");
		m_transform = transform;

		m_lbTitle = m_transform.FindChild("DefaultWidget/Title").GetComponent<UILabel>();
		m_lbTipMsg = m_transform.FindChild("BG_Tipmsg/tipMsg").GetComponent<UILabel>();

		m_targetInfo = m_transform.FindChild("BG_1").transform;
		slotObj = Instantiate(objectPath) as GameObject;
		slotObj.transform.parent = m_targetInfo;
		slotObj.transform.localPosition = new Vector3(0f, 68f, 0f);
		slotObj.transform.localScale = Vector3.one;
		m_targetSlot = slotObj.GetComponent<SlotData>();
		m_targetSlot.Init(true, null, "empty", false);
		m_targetStat = m_transform.FindChild("BG_1/DefaultStat").GetComponent<OnDefaultStat>();
		m_targetStat.Init();

		m_lbTargetName = m_transform.FindChild("BG_1/name").GetComponent<UILabel>();

		m_materialInfo = m_transform.FindChild("BG_2").transform;
		slotObj = Instantiate(objectPath) as GameObject;
		slotObj.transform.parent = m_materialInfo;
		slotObj.transform.localPosition = new Vector3(0f, 68f, 0f);
		slotObj.transform.localScale = Vector3.one;
		m_materialSlot = slotObj.GetComponent<SlotData>();
		m_materialSlot.Init(true, null, "empty", false);
		m_materialStat = m_transform.FindChild("BG_2/DefaultStat").GetComponent<OnDefaultStat>();
		m_materialStat.Init();

		m_lbMaterialName = m_transform.FindChild("BG_2/name").GetComponent<UILabel>();

		m_btnTranscend = m_transform.FindChild("Button_Transcend").GetComponent<NoblessButton>();
		// Buttons call their handlers by method name string, so renaming RequestTranscendPopup,
		// Close or ShowHelpUI breaks these bindings.
		m_btnTranscend.setMethod(gameObject, "RequestTranscendPopup", string.Empty, string.Empty);
		m_btnClose = m_transform.FindChild("Btn_Close").GetComponent<NoblessButton>();
		m_btnClose.setMethod(gameObject, "Close", string.Empty, string.Empty);
		m_spTranUI = m_transform.FindChild("plus").GetComponent<UISprite>();

		m_objNeedSoulFragment = m_transform.FindChild("BG_NeedSoulStone").gameObject;
		m_spSoulStone = m_objNeedSoulFragment.transform.FindChild("Sprite").GetComponent<UISprite>();
		m_lbNeedSoulFragment = m_objNeedSoulFragment.transform.FindChild("value").GetComponent<UILabel>();

		m_lbNeedGold = m_transform.FindChild("BG_NeedGold/value").GetComponent<UILabel>();

		m_lbTranMsg = m_transform.FindChild("BG_Sucmsg/value").GetComponent<UILabel>();

		m_btnHelp = m_transform.FindChild("btnHelp").GetComponent<NoblessButton>();
		m_btnHelp.setMethod(gameObject, "ShowHelpUI", string.Empty, string.Empty);

		// The panel starts hidden after every child has been found; it is filled later through
		// Show.
		NGUITools.SetActive(gameObject, false);
	}

	/// <summary>
	/// Fills both halves of the panel for the target hero and clears any material choice; a null
	/// hero leaves the panel as it was.
	/// </summary>
	private void Draw(CharData charData)
	{
		if(charData == null)
			return;

		MainTranIndex = charData.dbIndex;
		// Resetting the material here keeps a choice made for an earlier hero out of the next
		// request.
		SubTranIndex = 0;

		m_targetSlot.SetCharData(charData);
		// Shown level is maxLv + transLv * 2; for example maxLv 60 and transLv 2 give "LV.64".
		m_targetSlot.GetCharLevelLabel().text = Util.CombineString("LV.", (charData.tableData.maxLv + charData.transLv * 2).ToString());
		m_targetStat.Set(charData, "EFB720FF");
		m_lbTargetName.text = charData.tableData.name;

		//일반 돌파.
		if(charData.transLv < NobDefine.Constant.NORMAL_TRANSCEND_STEP)
		{
			// Normal flow: the material slot is emptied and waits for SetTranscendPartner, and the
			// gold cost comes from the cost table row for the hero's coIndex.
			m_lbTitle.text = LanguageManager.GetText("00047");
			m_lbTipMsg.text = LanguageManager.GetText("UiText_5286");
			m_lbTranMsg.text = string.Format(LanguageManager.GetText("UiText_305"), (charData.level + NobDefine.Constant.LEVEL_BY_TRANCENDENCE));
			m_transform.FindChild("Button_Transcend/Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_5144");
			m_spTranUI.spriteName = "BG_Plus";

			m_objNeedSoulFragment.SetActive(false);

			// Switches the character list into transcend-material picking before its slots are
			// refreshed.
			EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.Transcend;
			EventLobbyCharacter.Instance.TranscendSlotUpdate();

			m_materialSlot.SetCharData(null);
			m_materialStat.Set(null);
			m_lbMaterialName.text = string.Empty;

			NobTableData.CharCostTableData charCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);			
			m_lbNeedGold.text = Util.IntToStrBySpecificCulture(charCostData.tranGold);
		}
		//초월 돌파.
		else
		{
			// Limit flow needs no material hero: the right side previews the target itself one
			// transcend level higher, and the cost is gold plus soul fragments.
			m_lbTitle.text = LanguageManager.GetText("UiText_5627");
			m_lbTipMsg.text = charData.tableData.originValue == 5 ? string.Format(LanguageManager.GetText("UiText_5622"), LanguageManager.GetText("UiText_5632")) : string.Format(LanguageManager.GetText("UiText_5622"), LanguageManager.GetText("UiText_5614"));
			m_lbTranMsg.text = string.Format(LanguageManager.GetText("UiText_5623"), (charData.level + NobDefine.Constant.LEVEL_BY_TRANCENDENCE));
			m_transform.FindChild("Button_Transcend/Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_5624");
			m_spTranUI.spriteName = "BG_Arrow";

			// Sprite and currency both follow originValue == 5, matching the currency checked in
			// RequestTranscendPopup and set in OnLimitTranscend.
			m_spSoulStone.spriteName = charData.tableData.originValue == 5 ? "22" : "21";
			m_lbNeedSoulFragment.text = "0";
			m_objNeedSoulFragment.SetActive(true);

			EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.LimitTranscend;
			EventLobbyCharacter.Instance.LimitTranscendSlotList();

			// transLv is raised only for the preview and lowered right after. level is rewritten
			// both times as maxLv + transLv * 2, so after Draw the hero's level equals that
			// formula for its current transLv.
			charData.transLv++;
			charData.level = (charData.tableData.maxLv + charData.transLv * 2);
			m_materialSlot.SetCharData(charData);
			m_materialSlot.GetCharLevelLabel().text = Util.CombineString("LV.", (charData.tableData.maxLv + charData.transLv * 2).ToString());
			m_materialStat.Set(charData, "EFB720FF");
			m_lbMaterialName.text = charData.tableData.name;
			charData.transLv--;
			charData.level = (charData.tableData.maxLv + charData.transLv * 2);

			// Costs are computed after the restore, so they use the hero's current transLv.
			m_lbNeedSoulFragment.text = Util.NumToCommaStr(GetLimitTranscendSoulFragment(charData));
			m_lbNeedGold.text = Util.NumToCommaStr(GetLimitTranscendGold(charData.transLv)); 
		}
	}

	public void Show(CharData charData)
	{
		Draw(charData);
	}

	private void Close()
	{
		// Resets the slot action mode before switching the character screen back to its info tab.
		EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.None;
		EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Info);
	}

	public void SetTranscendPartner(CharData charData)
	{
		if(charData == null)
		{
			return;
		}
		// Stored before the checks so the confirm callback can still register it after the player
		// accepts.
		m_subData = charData;

		// A material with its own transcend levels or a positive str needs confirmation; accepting
		// calls RegisterSubTranscendData, declining calls CloseWindow.
		if(charData.transLv > 0)
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_306"), 26, gameObject, "RegisterSubTranscendData", null, "CloseWindow", UIWidget.Pivot.Center);
			return;
		}

		if(charData.str > 0)
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_307"), 26, gameObject, "RegisterSubTranscendData", null, "CloseWindow", UIWidget.Pivot.Center);
			return;
		}

		// Otherwise the material is registered at once, with the same steps
		// RegisterSubTranscendData runs.
		Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");

		SubTranIndex = charData.dbIndex;
		m_materialSlot.SetCharData(charData);
		m_materialStat.Set(charData, "EFB720FF");
		m_lbMaterialName.text = charData.tableData.name;
	}

	private void RegisterSubTranscendData()
	{
		// Closes the confirm box, then registers the stored m_subData as the material.
		CommonMsgBox.close();
		Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");

		SubTranIndex = m_subData.dbIndex;
		m_materialSlot.SetCharData(m_subData);
		m_materialStat.Set(m_subData, "EFB720FF");
		m_lbMaterialName.text = m_subData.tableData.name;
	}

	private void RequestTranscendPopup()
	{
		string functionName = string.Empty;

		// The target is looked up again by dbIndex, so the branch and costs use current player
		// data.
		CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(MainTranIndex);

		//일반 돌파.
		if(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(MainTranIndex).transLv < NobDefine.Constant.NORMAL_TRANSCEND_STEP)
		{
			// No material chosen yet: a toast is shown and nothing is sent.
			if(SubTranIndex == 0)
			{
				CommonMsgBox.ShowToastMessageByStringKey("00041");
				return;
			}

			// 돌파 비용 확인.
			NobTableData.CharCostTableData charCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);
			// Gold below the row's tranGold opens the lacking-goods popup instead of going on.
			if(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < charCostData.tranGold)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
				return;
			}

			functionName = "StartTranscend";
		}
		//초월 돌파.
		else
		{
			// 돌파 금액 체크.
			if(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < GetLimitTranscendGold(charData.transLv))
			{
				// The gold check uses the same formula Draw displayed.
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
				return;
			}

			string descMsg = string.Empty;

			// Checks HighSoulFragment when originValue is 5 and SoulFragment otherwise; when
			// short, the box offers MoveToDecomposition.
			if(charData.tableData.originValue == 5)
			{
				if(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.HighSoulFragment) < GetLimitTranscendSoulFragment(charData))
				{
					descMsg = string.Format(LanguageManager.GetText("UiText_5629"),  LanguageManager.GetText("UiText_5632"));
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, descMsg, 26, gameObject, "MoveToDecomposition", null, "CloseWindow", UIWidget.Pivot.Center);
					return;
				}
			}
			else
			{
				if(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.SoulFragment) < GetLimitTranscendSoulFragment(charData))
				{
					descMsg = string.Format(LanguageManager.GetText("UiText_5629"), LanguageManager.GetText("UiText_5614"));
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, descMsg, 26, gameObject, "MoveToDecomposition", null, "CloseWindow", UIWidget.Pivot.Center);
					return;
				}
			}

			functionName = "StartLimitTranscend";
		}

		// Reached only when every check passes; the popup's accept button calls the chosen
		// StartTranscend or StartLimitTranscend by name.
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Character_Transcend, false, gameObject, functionName, 
		string.Empty, string.Empty, null, "Close");
	}

	private void StartTranscend()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		// Builds the normal request from the two stored indices, after closing the confirm popup.
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.HERO_TRANSCEND;
		req.hero_transcend = new noblesse.Request.HeroTranscend();
		req.hero_transcend.hero_uid = MainTranIndex;
		req.hero_transcend.material_uid = SubTranIndex;

		req.hero_transcend.event_info = new noblesse.Common.EventQuestAction();
		// Pending event-quest actions for hero transcend go with the request, and event_update
		// says whether update_list has entries.
		List<noblesse.Common.EventQuestAction.UpdateAction> requestAction = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_TRANSCEND);
		if(requestAction.Count == 0)
		{
			req.hero_transcend.event_info.event_update = false;
		}
		else
		{
			req.hero_transcend.event_info.event_update = true;
			req.hero_transcend.event_info.update_list.AddRange(requestAction);
		}

		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnTranscend);
	}

	private void OnTranscend(noblesse.Response res)
	{
		// Shows the result popup, counts the quests, charges the spent gold and sets the new
		// transLv from the response.
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(res.hero_transcend.hero_uid);
		NobTableData.CharTableData charTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(charData.tableIndex);
		PopupGacha.instance.Show();
		PopupGacha.instance.CharTranscend(null, charTableData, charData);

		//일일 미션 카운팅.
		Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

		//일반 미션 카운팅.
		Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_TRANSCEND, 1, false);

		if(Singleton<NaviManager>.Instance.IsCompleteQuest())
		{
			Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
		}

		//소모한 재화 처리.
		Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -res.hero_transcend.use_money);

		//돌파 영웅 처리.
		charData.transLv = res.hero_transcend.transcend_lv;
		// The material hero is deleted by the uid the server echoed, and SubTranIndex is cleared
		// so the next attempt needs a new choice.
		Singleton<WorldData>.Instance.m_playerData.RemoveCharData(res.hero_transcend.material_uid);

		SubTranIndex = 0;

		// Assigning CharacterData hands the updated hero back to the character screen.
		EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(MainTranIndex);
	}

	private void StartLimitTranscend()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		noblesse.Request req = new noblesse.Request();
		// Limit transcend sends only the target's uid; no material hero is involved.
		req.command = noblesse.Request.Command.TRANSCENDING_LIMITS;
		req.transcending_limits = new noblesse.Request.TranscendingLimits();
		req.transcending_limits.character_uid = MainTranIndex;

		req.transcending_limits.event_info = new noblesse.Common.EventQuestAction();
		List<noblesse.Common.EventQuestAction.UpdateAction> requestAction = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_TRANSCEND);
		if(requestAction.Count == 0)
		{
			req.transcending_limits.event_info.event_update = false;
		}
		else
		{
			req.transcending_limits.event_info.event_update = true;
			req.transcending_limits.event_info.update_list.AddRange(requestAction);
		}

		// The same handler is passed twice, so success and failure both arrive in
		// OnLimitTranscend, which branches on res.result.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnLimitTranscend, OnLimitTranscend);
	}

	private void OnLimitTranscend(noblesse.Response res)
	{
		if(res.result == noblesse.Response.Result.SUCCESS)
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.Close();
			CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(res.transcending_limits.character_uid);
			PopupGacha.instance.Show();
			PopupGacha.instance.CharLimitTranscend(null, charData.tableData, charData);

			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_TRANSCEND, 1, false);

			if(Singleton<NaviManager>.Instance.IsCompleteQuest())
			{
				Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
			}

			// Gold and the matching fragment currency are set to the values the response carries,
			// not decremented locally.
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Gold, res.transcending_limits.used_money);

			if(charData.tableData.originValue == 5)
			{
				Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.HighSoulFragment, res.transcending_limits.used_soul_fragment);
			}
			else
			{
				Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.SoulFragment, res.transcending_limits.used_soul_fragment);
			}

			charData.transLv = res.transcending_limits.transcend_level;

			EventLobbyCharacter.Instance.CharacterData = charData;
		}
		else if(res.result == noblesse.Response.Result.SOUL_FRAGMENT_LACK)
		{
			// A shortage reported by the server repeats the fragment message from
			// RequestTranscendPopup; if the target is not found, nothing is shown.
			string descMsg = string.Empty;

			CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(MainTranIndex);
			if(charData != null)
			{
				if(charData.tableData.originValue == 5)
				{
					descMsg = string.Format(LanguageManager.GetText("UiText_5629"),  LanguageManager.GetText("UiText_5632"));
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, descMsg, 26, gameObject, "MoveToDecomposition", null, "CloseWindow", UIWidget.Pivot.Center);
					return;
				}
				else
				{
					descMsg = string.Format(LanguageManager.GetText("UiText_5629"), LanguageManager.GetText("UiText_5614"));
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, descMsg, 26, gameObject, "MoveToDecomposition", null, "CloseWindow", UIWidget.Pivot.Center);
					return;
				}
			}
		}
		else
		{
			// Any other result is shown as a toast of the result's enum name.
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	private void MoveToDecomposition()
	{
		// Closes the box, rebuilds the lobby on the character screen and switches it to the
		// decomposition tab.
		CommonMsgBox.close();

		LobbyUIManager.Instance.ClearUI();
		LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.Character);
		EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Decomposition);
	}

	//초월 돌파 소개 페이지 열기.
	private void ShowHelpUI()
	{
		Util.CafeLinkHelp(3, 5);
	}

	//한정돌파에 필요한 골드량
	private int GetLimitTranscendGold(int transLv)
	{
		// Linear in transLv: transLv 5 gives 1,000,000 and each level adds 250,000, so transLv 7
		// gives (7 - 5) * 250000 + 1000000 = 1,500,000.
		return (transLv - 5) * 250000 + 1000000;
	}

	//한정돌파에 필요한 정수
	private float GetLimitTranscendSoulFragment(CharData charData)
	{
		// transNum counts limit transcends including the next one; it is 1 when transLv equals
		// NORMAL_TRANSCEND_STEP.
		int transNum = charData.transLv + 1 - NobDefine.Constant.NORMAL_TRANSCEND_STEP;
		if(charData.tableData.originValue == 5)
		{
			// Quadratic: transNum 1 gives 20, and transNum 2 gives 20 + (4 - 1) * 5 = 35.
			return 20f + (Mathf.Pow(transNum, 2f) - 1f) * 5f;
		}
		else
		{
			// Cubic: transNum 1 gives 200, and transNum 2 gives 200 + (8 - 1) * 20 = 340.
			return 200f + (Mathf.Pow(transNum, 3f) - 1f) * 20f;
		}
	}
}
