/*
 * Builds and redraws a deck panel: toggles that choose the player's current deck, four
 * own-character slots, four friend slots, leader-skill and trap texts, and summed team stats. Init
 * must run first; it finds the child objects, creates the slots from a shared prefab and wires
 * toggles and buttons to methods by name. A toggle change stores the chosen deck in player data
 * and redraws the character slots and then the stats, while friend-slot and dark-panel clicks go
 * to the callbacks given to Init.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using static noblesse.Define;
using NobTableData;


public class SecretDeckWidget : MonoBehaviour
{
	/// <summary>
	/// Deck toggle buttons in Button_Deck1, Button_Deck2… order; each carries the deck number it
	/// selects.
	/// </summary>
	List<DeckNumData> m_deckToggles;

	/// <summary>
	/// Stays false until the first OnClickDeckBtn call, so that call plays no tap sound.
	/// </summary>
	bool isToggleSound = false;

	#region Common

	/// <summary>
	/// actionSlot receives friend-slot clicks and actonPanel the register panel click; both are
	/// kept until OnDestroy.
	/// </summary>
	public void Init(Action<GameObject> actionSlot, Action actonPanel)
	{
		onclickSlot = actionSlot;
		onclickDarkPanel = actonPanel;

		m_deckToggles = new List<DeckNumData>();
		
		for(int i = 0; i < NobDefine.Constant.USE_DECK_KIND; i++)
		{
			DeckNumData obj = transform.FindChild("Button_Deck" + (i + 1)).GetComponent<DeckNumData>();
			// Label keys are Deck.0 plus the one-based number, e.g. Deck.01 for the first button.
			obj.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("Deck.0" + (i + 1));
			
			// Changing this toggle calls OnClickDeckBtn with the button's GameObject.
			uiToggleOnChange(obj.GetComponent<NoblessToggle>(), obj.gameObject, "OnClickDeckBtn");
			m_deckToggles.Add(obj);
		}
		
		CharacterSlot = new List<SlotData>();
		FriendSlot = new List<SlotData>();	
		
		UnityEngine.Object slot = ResourcesLoader.Load("UI/Common/Slot");
		
		// Own slots get deck positions 1 to 4 and report clicks through OnClickSlot.
		for(int i = 0; i < 4; i++)
		{
			GameObject go = GameObject.Instantiate(slot) as GameObject;
		
			string spotPath = Util.CombineString("CharacterSlot/", (i + 1).ToString());
			go.transform.parent = transform.FindChild(spotPath);
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = transform.FindChild(spotPath).transform.localScale;
			
			SetDeckPosition dp = go.AddComponent<SetDeckPosition>();
			dp.m_deckPosition = (NobDefine.DECK_POS)(i + 1);
			
			SlotData sd = go.GetComponent<SlotData>();
			sd.Init(true, gameObject, "OnClickSlot");

			sd.Reset();
			
			CharacterSlot.Add(sd);
		}
		


		// Friend slots take deck positions 5 to 8, sit on the HighUI layer and report clicks
		// through OnClickFriendSlot.
		for(int i = 0; i < 4; i++)
		{
			GameObject go = GameObject.Instantiate(slot) as GameObject;
			LayerManager.ChangeLayers(go, "HighUI");
			string spotPath = Util.CombineString("FriendSlot/", (i + 1).ToString());
			go.transform.parent = transform.FindChild(spotPath);
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = transform.FindChild(spotPath).transform.localScale;
			
			SetDeckPosition dp = go.AddComponent<SetDeckPosition>();
			dp.m_deckPosition = (NobDefine.DECK_POS)(i + 5);
			
			SlotData sd = go.GetComponent<SlotData>();
			sd.Init(true, gameObject, "OnClickFriendSlot");
			
			sd.Reset();
			
			FriendSlot.Add(sd);
		}
		
		m_lbLeader = transform.FindChild("BG_Leader/Text").GetComponent<UILabel>();
		m_lbTrap = transform.FindChild("BG_Trap/Text").GetComponent<UILabel>();

		m_lbAtk = transform.FindChild("TeamStatus/Attack/value").GetComponent<UILabel>();
		m_lbDef = transform.FindChild("TeamStatus/Defense/value").GetComponent<UILabel>();
		m_lbHp = transform.FindChild("TeamStatus/Vital/value").GetComponent<UILabel>();

		m_RegisterDark = transform.FindChild("RegisterDark");
		m_RegisterDark.GetComponent<NoblessButton>().setMethod(gameObject, "OnClickRegisterPanel", string.Empty, string.Empty);
		// The register panel starts hidden; SetActiveRegisterPanel shows it, and its click goes to
		// onclickDarkPanel.
		m_RegisterDark.gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		// Drops the callbacks so this widget no longer holds the owner's delegates.
		onclickSlot = null;
		onclickDarkPanel = null;
	}

	void uiToggleOnChange(NoblessToggle toggle, GameObject obj, string functionName)
	{
		EventDelegate.Parameter param = new EventDelegate.Parameter();
		param.obj = obj;
		EventDelegate function = new EventDelegate(this, functionName);
		// The first parameter is fixed to obj, so the named method receives that GameObject.
		function.parameters[0] = param;
		
		EventDelegate.Add(toggle.onChange, function);
	}

	void OnClickDeckBtn(GameObject obj)
	{
		if(isToggleSound)
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
		}
		isToggleSound = true;
		
		// Only the clicked button stays on, and each label color is refreshed to match its new
		// state.
		for(int i = 0; i < m_deckToggles.Count; i++)
		{
			m_deckToggles[i].GetComponent<NoblessToggle>().Set(m_deckToggles[i].gameObject == obj);
			m_deckToggles[i].GetComponent<UIToggleChangeLabelColor>().invalidate();
		}
		
		DeckNumData sd = obj.GetComponent<DeckNumData>();
		
		// An object without DeckNumData leaves the stored deck unchanged but still triggers a
		// redraw.
		if(null != sd)
		{
			Singleton<WorldData>.Instance.m_playerData.SetDeckNum(sd.m_deckNum);
		}

		DrawCharSlot();
	}

	#endregion

	#region Draw

	public void Draw()
	{
		for(int i = 0; i < FriendSlot.Count; i++)
		{
			FriendSlot[i].Reset();
		}
		
		DrawCharSlot();
		DrawTrapinfo();
	}

	void DrawCharSlot()
	{
		NobDefine.DECK_NUM deck = Singleton<WorldData>.Instance.m_playerData.CurDeckNum();

		// Toggles are synced from player data, so the selection matches the stored deck even
		// without a click.
		foreach(DeckNumData toggle in m_deckToggles)
		{
			toggle.GetComponent<NoblessToggle>().Set(deck.Equals(toggle.m_deckNum));
			toggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
		}

		DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();

		// With no current deck the slots and leader text stay as they were, but stats are still
		// recomputed.
		if(deckInfo != null)
		{
			// Default leader text, replaced when the deck leader has a Leader skill.
			string desc = LanguageManager.GetText("UiText_340");

			foreach(var data in deckInfo.CharacterList)
			{
				// Keys are one-based deck positions: position 1 fills CharacterSlot[0], keys above
				// MY_DECK_COUNT are skipped, a missing character empties its slot, and slots with
				// no key keep their previous contents.
				if((int)data.Key <= NobDefine.Constant.MY_DECK_COUNT)
				{
					CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(data.Value);

					if(charData == null)
						CharacterSlot[(int)data.Key - 1].SetCharData(null, false, false, false, false);
					else
					{
						CharacterSlot[(int)data.Key - 1].SetCharData(charData, true, false, false, false);
						
						//////////////////////////////////////////////////////////////////////////////////////////////////////////
						// 리더 스킬 텍스트 하지만 일단 팀리더 설명을 다 그리자
						//////////////////////////////////////////////////////////////////////////////////////////////////////////
						
						if(charData.dbIndex.Equals(deckInfo.DeckLeader) && m_lbLeader != null && charData.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Leader))
						{
							desc = charData.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
						}
					}
				}
			}
			
			m_lbLeader.text = desc;
		}


		DrawStat();
	}

	public void DrawStat ()
	{
		// Totals cover both own and friend slots; each part is rounded before summing, e.g. base
		// 10.4 and bonus 2.6 give 10 + 3 = 13.
		float atk = 0f;
		float def = 0f;
		float hp = 0f;

		for(int i = 0; i < CharacterSlot.Count; i++)
		{
			var cs = CharacterSlot[i];
			var cd = cs.GetCharData();
			
			if(cd == null)
				continue;
			
			var baseStat = cd.GetBaseStat();
			var addStat = cd.GetAddStat(baseStat);

			atk += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Attack]);
			def += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Defence]);
			hp += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]);
		}

		for(int i = 0; i < FriendSlot.Count; i++)
		{
			var cs = FriendSlot[i];
			var cd = cs.GetCharData();
			
			if(cd == null)
				continue;
			
			var baseStat = cd.GetBaseStat();
			var addStat = cd.GetAddStat(baseStat);
			
			atk += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Attack]);
			def += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Defence]);
			hp += Mathf.Round(baseStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]);
		}

		m_lbAtk.text = Util.NumToCommaStr((int)atk);
		m_lbDef.text = Util.NumToCommaStr((int)def);
		m_lbHp.text = Util.NumToCommaStr((int)hp);
	}
	
	void DrawTrapinfo()
	{
		// Text comes from the RecentInfo of the current mode; when that is null the label keeps
		// its old text.
		MapInfoData mapTableData = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;
			
		if(mapTableData == null)
		{
			Debuger.Log("map info not found");
			return;
		}
		// Literal backslash-n sequences in the story text become real line breaks.
		m_lbTrap.text = mapTableData.stageStory.Replace("\\n","\n");
	}

	public void SetActiveRegisterPanel(bool active)
	{
		m_RegisterDark.gameObject.SetActive(active);
	}

	void OnClickRegisterPanel()
	{
		onclickDarkPanel();
	}

	void OnClickFriendSlot(GameObject go)
	{
		// Forwards the clicked friend slot's GameObject to the slot callback given to Init.
		onclickSlot(go);
	}

	#endregion

	System.Action<GameObject> onclickSlot;
	System.Action onclickDarkPanel;
	List<SlotData> CharacterSlot;
	List<SlotData> FriendSlot;

	UILabel m_lbLeader;
	UILabel m_lbTrap;

	UILabel m_lbAtk;
	UILabel m_lbDef;
	UILabel m_lbHp;

	Transform m_RegisterDark;
}
