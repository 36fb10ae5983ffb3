/*
 * Popup that hosts every gacha and character result viewer. Each public entry point stores the
 * retry action where it has one and starts setView. setView clears the lobby character, records
 * m_curMode and gets the viewer for that mode, either cached or loaded from the "UI/Gacha/" prefab
 * named after the mode. It then passes the viewer the first non-null data argument and shows it
 * alone. Close clears the retry action and restores the top menu. For some modes it then reopens
 * the character screen on the affected character, and finally it resets the mode. The static
 * instance is what the viewers' OK and Retry buttons call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PopupGacha : WindowBase
{
	/// <summary>
	/// Set in UiInit and cleared in OnDestroy.
	/// </summary>
	public static PopupGacha instance;
	/// <summary>
	/// Holds one viewer per mode, created on first use and reused afterwards.
	/// </summary>
	Dictionary<curMode, GachaViewer> m_viewerDic;

	//연출 변수

	public TweenAlpha m_white;

	//방금 출력된 모드
	public enum curMode
	{
		none,
		itemGet,
		item1,
		item10,
		charGet,
		char1,
		char10,
		charMix,
		charEvol,
		charArousal,
		charTranscend,
		charLimitTranscend,
		CharConvert,
		charArousalChange,
	}
	/// <summary>
	/// Close reads this to choose the follow-up action, then resets it to none.
	/// </summary>
	curMode m_curMode = curMode.none;

	//팝업내 버튼 델리게이트
	public System.Action m_delegateRetry = null;

	Transform m_listObject;

	//팝업배경에 보이는것들 체크
	public Dictionary<string, UISprite> m_UIparticleRefSprite;

	public override void UiInit()
	{
		base.UiInit();
		instance = this;
		m_viewerDic = new Dictionary<curMode, GachaViewer>();

		//배경에 있는 파티클이 백그라운드에 같이 깔리도록 리스트에 넣음
		m_listObject = transform.FindChild("List");
		// Includes inactive sprites. Dictionary.Add throws if two sprites under BG share a name.
		UISprite[] sprs = transform.FindChild("BG").GetComponentsInChildren<UISprite>(true);
		m_UIparticleRefSprite = new Dictionary<string, UISprite>();
		for (int i = 0; i < sprs.Length; i++)
		{
			UISprite spr = sprs[i];
			m_UIparticleRefSprite.Add(spr.name, spr);
		}

		m_white = transform.FindChild("Panel(white)").GetComponent<TweenAlpha>();
		m_white.gameObject.SetActive(false);

		// The popup starts closed once its references are set up.
		Close();
	}

	void OnDestroy()
	{
		m_white = null;
		m_viewerDic = null;
		m_delegateRetry = null;
		m_UIparticleRefSprite = null;
		instance = null;
	}

	#region view세팅

	/// <summary>
	/// ItemGet and CharGet leave m_delegateRetry unchanged.
	/// </summary>
	public void ItemGet(ItemData data)
	{
		GachaViewer viewer = getViewer(curMode.itemGet);
		StartCoroutine(setView(curMode.itemGet, null, data, null, null, null));
	}

	public void ItemGacha(System.Action action, ItemData data)
	{
		m_delegateRetry = action;
		StartCoroutine(setView(curMode.item1, null, data, null, null, null));
	}

	/// <summary>
	/// Only logs and hides the viewers; nothing is shown for this mode.
	/// </summary>
	public void ItemGacha10(System.Action action, List<ItemData> datas)
	{
		Debuger.Log("is develop");
		AllCloseViewer();
	}

	public void CharGet(NobTableData.CharTableData data)
	{
		GachaViewer viewer = getViewer(curMode.charGet);
		StartCoroutine(setView(curMode.charGet, data, null, null, null, null));
	}
		
	public void CharGacha(System.Action action, NobTableData.CharTableData data)
	{
		m_delegateRetry = action;
		StartCoroutine(setView(curMode.char1, data, null, null, null, null));
	}

	public void CharGacha10(System.Action action, List<NobTableData.CharTableData> datas)
	{
		m_delegateRetry = action;
		StartCoroutine(setView(curMode.char10, null, null, datas, null, null)); 
	}

	public void CharMix(System.Action action, NobTableData.CharTableData d1, NobTableData.CharTableData d2, NobTableData.CharTableData resultData)
	{
		m_delegateRetry = action;
		StartCoroutine(setView(curMode.charMix, resultData, null, null, null, null));
	}

	public void CharEvol(System.Action action, NobTableData.CharTableData afterData)
	{
		m_delegateRetry = action;
		StartCoroutine(setView(curMode.charEvol, afterData, null, null, null, null));
	}

	public void CharArousal(System.Action action, NobTableData.CharTableData afterData)
	{
		m_delegateRetry = action;
		StartCoroutine(setView(curMode.charArousal, afterData, null, null, null, null));
	}

	public void CharArousalChange(System.Action action, NobTableData.CharTableData afterData, CharData charData)
	{
		m_delegateRetry = action;
		StartCoroutine(setView(curMode.charArousalChange, afterData, null, null, null, charData));
	}

	public void CharTranscend(System.Action action, NobTableData.CharTableData data, CharData charData)
	{
		m_delegateRetry = action;
		StartCoroutine(setView(curMode.charTranscend, data, null, null, null, charData));
	}

	public void CharLimitTranscend(System.Action action, NobTableData.CharTableData data, CharData charData)
	{
		m_delegateRetry = action;
		StartCoroutine(setView(curMode.charLimitTranscend, data, null, null, null, charData));
	}

	public void CharConvert(System.Action action, NobTableData.CharTableData data)
	{
		m_delegateRetry = action;
		StartCoroutine(setView(curMode.CharConvert, data, null, null, null, null));
	}

	/// <summary>
	/// The coroutine ends with yield break and contains no wait, so all its work runs during the
	/// StartCoroutine call. Data is picked in this order: single character, single item, character
	/// list, item list. When every argument is null, the error is logged but the viewer is still
	/// shown.
	/// </summary>
	IEnumerator setView(curMode curmode, NobTableData.CharTableData charTableData, ItemData itemdata, List<NobTableData.CharTableData> chardatas, List<ItemData> itemdatas, CharData charData)
	{
		// The lobby character is cleared first; the character viewers' SetCharData loads the new
		// one.
		if(LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.characterObjectManager.SetActive (false);
			LobbyUIManager.Instance.characterObjectManager.ClearCharacter ();
		}

		m_curMode = curmode;
		GachaViewer viewer = getViewer(curmode);

		if(charTableData != null)
			viewer.SetCharData(charTableData, charData);
		else if(itemdata != null)
			viewer.SetItemData(itemdata);
		else if(chardatas != null)
			viewer.SetCharList(chardatas);
		else if(itemdatas != null)
			viewer.SetItemList(itemdatas);
		else
			Debuger.LogError("not found data : " + curmode);

		// This hides every cached viewer, including the one just filled, and viewer.Show then
		// reactivates it.
		AllCloseViewer();
		viewer.Show();

		yield break;
	}

	/// <summary>
	/// Hides all viewers, then returns the cached viewer for the mode or loads one. When the prefab
	/// fails to load, it returns null and caches nothing, so the next call tries again.
	/// </summary>
	GachaViewer getViewer(curMode mode)
	{
		AllCloseViewer();

		GachaViewer viewer = null;
		if(m_viewerDic.ContainsKey(mode))
		{
			viewer = m_viewerDic[mode];
		}
		else
		{
			GameObject obj = ResourcesLoader.InstantiateAndReAssignShader(Util.CombineString("UI/Gacha/", mode.ToString()));
			if(obj != null)
			{
				// Assigning transform.parent keeps the world transform, so the local scale is set
				// back to one afterwards.
				obj.transform.parent = m_listObject;
				obj.transform.localScale = Vector3.one;
				viewer = obj.GetComponent<GachaViewer>();
				// The viewer is initialised, hidden and cached before its GachaRendererInitalizer
				// children are initialised, including inactive ones.
				viewer.Init();
				viewer.gameObject.SetActive(false);
				m_viewerDic.Add(mode, viewer);

                //오브젝트 이펙트 Order레이어 순서 정하기
				GachaRendererInitalizer [] refRenderer = viewer.GetComponentsInChildren<GachaRendererInitalizer>(true);
				for(int i=0;i<refRenderer.Length ; i++)
				{
					refRenderer[i].Init();
				}
			}
			else
				Debuger.Log("viewer not found : " + mode);
		}

		return viewer;
	}

	void AllCloseViewer()
	{
		foreach(var pair in m_viewerDic)
			pair.Value.gameObject.SetActive(false);
	}
	#endregion

	#region 팝업기본제어영역

	/// <summary>
	/// Hides any viewer left from an earlier visit until setView picks one.
	/// </summary>
	public override void Show()
	{
		AllCloseViewer();
		base.Show();
		if(LobbyUIManager.Instance)
			LobbyUIManager.Instance.topMenu.gameObject.SetActive(false);
	}
	
	public override void Close()
	{
		base.Close();

		m_delegateRetry = null;

		if(LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.topMenu.gameObject.SetActive(true);
			LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
		}

		// The character modes set EventLobbyCharacter's current character and open Character_Info:
		// charMix clears it, while the others look it up through the evolution, awaken, awaken
		// change or transcend state. itemGet acts only when the inventory type is
		// BloodStone_Evolution. Any other mode needs nothing more.
		switch(m_curMode)
		{
		case PopupGacha.curMode.charMix :
			EventLobbyCharacter.Instance.CharacterData = null;
			EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Info);
		break;

		case PopupGacha.curMode.charEvol :
			EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterEvolution.EvolutionIndex);
			EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Info);
		break;

		case PopupGacha.curMode.charArousal :
			EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterAwaken.AwakenIndex);
			EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Info);
		break;

		case PopupGacha.curMode.charArousalChange :
			EventLobbyCharacter.Instance.CharacterData = EventLobbyCharacter.Instance.m_onCharacterAwakenChange.TargetCharData;
			EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Info);
		break;

		case PopupGacha.curMode.charTranscend :
			EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterTranscend.MainTranIndex);
			EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Info);
		break;

		case PopupGacha.curMode.charLimitTranscend :
			EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterTranscend.MainTranIndex);
			EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Info);
		break;
		case PopupGacha.curMode.itemGet :
			if (EventLobbyCharacter.Instance.GetInvenType() == NobDefine.CharInven_Type.BloodStone_Evolution )
			{
				EventLobbyCharacter.Instance.SetBloodStoneInvenLayerChange("HighUI");
				OnBloodStoneEvolution.m_isBloodStoneInven = true;
				EventLobbyCharacter.Instance.Type_ItemAction = NobDefine.ItemActionType.INVEN;
				EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(true);
				LobbyUIManager.Instance.CloseWindow();
				
			}
			break;
		}

		// Resetting the mode keeps a later Close from repeating the follow-up action.
		m_curMode = curMode.none;
	}
	#endregion

	#region 수정 에디터 보고 작성하기

	/// <summary>
	/// Sets the tween's range, duration and delay, then resets it to the start and plays it, so
	/// each call restarts the fade. For example, (0, 1, 1, 0.5f) fades from 0 to 1 over one second
	/// after half a second.
	/// </summary>
	public void SetWhiteAlpha(float start, float finish, float time, float delay = 0f, EventDelegate onfinish = null)
	{
		m_white.from = start;
		m_white.to = finish;
		m_white.duration = time;
		m_white.delay = delay;
		m_white.SetOnFinished(onfinish);
		m_white.ResetToBeginning();
		m_white.PlayForward();
	}

	public void showWhite(bool b)
	{
		m_white.gameObject.SetActive(b);
	}

	#endregion

	/// <summary>
	/// Closing also runs the follow-up for m_curMode.
	/// </summary>
	public void OnClickBtnOk()
	{
		Close();
	}

	/// <summary>
	/// Runs the stored action without closing the popup; when no action is stored, it only logs.
	/// </summary>
	public void OnClickBtnRetry()
	{
		if(m_delegateRetry != null)
			m_delegateRetry();
		else
			Debuger.Log("m_delegateRetry not found");
	}
}
