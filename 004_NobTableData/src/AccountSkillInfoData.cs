/*
 * Shows one tier of up to three account skills as slots and draws the connector lines to the next
 * tier. It also runs the learn and swap flows for a tapped skill. Init builds the three slots and
 * finds their line sprites once; setData needs Init to have run and refills them on each call from
 * table rows and the player's PVP or PVE learned set. A tap goes to onclickPlayerSkillSlot, which
 * opens a swap popup (confirmed in StartChangePlayerSkill) or a learn popup (confirmed in
 * StartAccountSkill, answered in OnAccountSkill). m_accountSkillData and m_skillChangeIndex carry
 * the chosen skill from the tap into these later popup and network callbacks.
 */
using UnityEngine;
using System.Collections.Generic;

public class AccountSkillInfoData : MonoBehaviour
{
	private Transform m_transform;

	/// <summary>
	/// Slot i and line i describe the same position, top to bottom; both lists hold three entries
	/// once Init has run.
	/// </summary>
	private List<SlotData> m_playerSkillSlotList;
	private List<UISprite> m_playerSkillLineList;

	private UILabel m_lbLearnLevel;
	private UISlider m_slider;
	private UISprite m_foreground;

	/// <summary>
	/// Skill built from the last tapped slot; the popup and network callbacks read it, so it must
	/// be set before they fire.
	/// </summary>
	private AccountSkillData m_accountSkillData;
	/// <summary>
	/// tableIndex of the learned skill that a swap replaces; only the two swap branches of
	/// onclickPlayerSkillSlot set it.
	/// </summary>
	private int m_skillChangeIndex;

	/// <summary>
	/// Looked up again on every access; its isChangePVP flag picks the PVP or PVE learned set.
	/// </summary>
	private WindowAccountSkill m_windowAccountSkill { get { return (WindowAccountSkill)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.AccountSkill); } }

    public AccountSkillData AccountSkillData { get { return this.m_accountSkillData; } }

	#region init
	/// <summary>
	/// Stacks three slots at y = 60 - 90*i, which gives 60, -30 and -120, each at 0.7 scale. A tap
	/// sends onclickPlayerSkillSlot to this object, and a press of 0.5 s calls skillslotClick.
	/// </summary>
	public void Init()
	{
		m_transform = this.transform;

		m_playerSkillSlotList = new List<SlotData>();
		m_playerSkillLineList = new List<UISprite>();

		for(int i=0;i<3 ; i++)
		{
			GameObject go = (GameObject)Instantiate(ResourcesLoader.Load("UI/Common/Slot"));
			go.transform.parent = m_transform;
			go.transform.localPosition = new Vector3(0, 60-(90*i), 0);
			go.transform.localScale = Vector3.one * 0.7f;
			go.GetComponent<SlotData>().Init(true, gameObject, "onclickPlayerSkillSlot", false);
			
			// Lets a drag that starts on a slot still scroll the enclosing NGUI scroll view.
			go.AddComponent<UIDragScrollView>();
			NoblessButton button = go.GetComponent<NoblessButton>();
			button.pressFunctionName = "skillslotClick";
			button.pressEventTime = 0.5f;

			m_playerSkillSlotList.Add(go.GetComponent<SlotData>());

			// Requires children named playerSkill_Line0, playerSkill_Line1 and playerSkill_Line2;
			// if one is missing, FindChild returns null and GetComponent throws.
			m_playerSkillLineList.Add(m_transform.FindChild("playerSkill_Line"+i).GetComponent<UISprite>());
		}

		m_lbLearnLevel = m_transform.FindChild("Level").GetComponent<UILabel>();
		
		// The panel stays hidden until setData shows it.
		NGUITools.SetActive(m_transform.gameObject, false);
	}
	#endregion

	#region display
	/// <summary>
	/// Clears every slot and hides every line first. More than three rows returns after that reset
	/// and leaves the panel as it was. An empty list throws on data[data.Count - 1], because the
	/// last row sets the level label and locates the next tier.
	/// </summary>
	public void setData(List<NobTableData.PlayerSkillTableData> data, bool isPlayerSkill_PVP)
	{
		for (int i = 0; i < m_playerSkillSlotList.Count; i++)
		{
			m_playerSkillSlotList[i].Reset();
		}

		for (int i = 0; i < m_playerSkillLineList.Count; i++)
		{
			m_playerSkillLineList[i].gameObject.SetActive(false);
		}

		if (data.Count > 3)
		{
			return;
		}

		Dictionary<int, SkillData> learnSkill;
		if (isPlayerSkill_PVP)
		{
			learnSkill = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetList();
		}
		else
		{
			learnSkill = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.GetList();
		}

		//learn 스킬들의 레벨에 해당하는 lv텍스트를 넣어준다.
		m_lbLearnLevel.text = "Lv." + data[data.Count - 1].NeedLevel.ToString();

		//현재 정보로 다음 레벨에 해당하는 스킬정보리스트를 가져옴
		NobTableData.PlayerSkillTableData upperPlayerSkillData = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillData(data[data.Count - 1].tableIndex + 1);
		// upperCount is the size of this tier, meaning the rows sharing the last row's Type and
		// NeedLevel. The row at tableIndex + 1 is taken as the start of the next tier, and
		// nextCount is that tier's size, or 0 when no such row exists.
		int upperCount = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillCount(data[data.Count - 1].Type, data[data.Count - 1].NeedLevel).Count;
		List<NobTableData.PlayerSkillTableData> nextLevelSkilllist = upperPlayerSkillData == null ? null : Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillCount(upperPlayerSkillData.Type, upperPlayerSkillData.NeedLevel);
		int nextCount = upperPlayerSkillData == null ? 0 : nextLevelSkilllist.Count;
		// Position of a learned skill within the next tier. The last match wins, and -1 means none
		// of them is learned.
		int nextLevelLearnSkillIndex = -1;
		if (nextLevelSkilllist != null)
		{
			for (int i = 0; i < nextLevelSkilllist.Count; i++)
			{
				if (learnSkill.ContainsKey(nextLevelSkilllist[i].tableIndex))
				{
					nextLevelLearnSkillIndex = i;
				}
			}
		}

		//다음 레벨에 스킬 정보의 갯수에 따라 선을 그린다.
		if (upperCount == 1)
		{
			// One-to-one: only the middle line is used. The loop rewrites that same line on every
			// pass, so the last row decides whether it is yellow at depth 6 or gray at depth 5.
			if (nextCount == 1)//첫번째 자리에만 선을 그림
			{
				for (int i = 0; i < data.Count; i++)
				{
					if (nextLevelLearnSkillIndex == -1)
					{
						m_playerSkillLineList[1].color = new Color(0.313f, 0.313f, 0.313f); 
						m_playerSkillLineList[1].depth = 5;
					}
					else
					{
						m_playerSkillLineList[1].color = learnSkill.ContainsKey(data[i].tableIndex) ? Color.yellow : new Color(0.313f, 0.313f, 0.313f);
						m_playerSkillLineList[1].depth = learnSkill.ContainsKey(data[i].tableIndex) ? 6 : 5;
					}
				}
				m_playerSkillLineList[1].spriteName = "playerSkill_Line02";
				m_playerSkillLineList[1].gameObject.SetActive(true);
			}
			else if(nextCount == 3)//좌-우->중앙으로 선을 그림
			{
				// One-to-three: the lines fan out from the middle. The two outer lines share the
				// Line01 sprite, and the right one is flipped. Each line lights up only if its
				// next-tier skill is learned; for example, index 2 makes just the right line
				// yellow.
				m_playerSkillLineList[0].spriteName = "playerSkill_Line01";
				m_playerSkillLineList[0].color = (nextLevelLearnSkillIndex == 0) ? Color.yellow : new Color(0.313f, 0.313f, 0.313f);
				m_playerSkillLineList[0].depth = (nextLevelLearnSkillIndex == 0) ? 6 : 5;
				m_playerSkillLineList[0].flip = UIBasicSprite.Flip.Nothing;
				m_playerSkillLineList[0].gameObject.SetActive(true);

				m_playerSkillLineList[1].spriteName = "playerSkill_Line02";
				m_playerSkillLineList[1].color = (nextLevelLearnSkillIndex == 1) ? Color.yellow : new Color(0.313f, 0.313f, 0.313f);
				m_playerSkillLineList[1].depth = (nextLevelLearnSkillIndex == 1) ? 6 : 5;
				m_playerSkillLineList[1].flip = UIBasicSprite.Flip.Nothing;
				m_playerSkillLineList[1].gameObject.SetActive(true);

				m_playerSkillLineList[2].spriteName = "playerSkill_Line01";
				m_playerSkillLineList[2].color = (nextLevelLearnSkillIndex == 2) ? Color.yellow : new Color(0.313f, 0.313f, 0.313f);
				m_playerSkillLineList[2].depth = (nextLevelLearnSkillIndex == 2) ? 6 : 5;
				m_playerSkillLineList[2].flip = UIBasicSprite.Flip.Horizontally;
				m_playerSkillLineList[2].gameObject.SetActive(true);
			}
		}
		else if (upperCount == 3)
		{
			// Three-row tier: line i follows whether data[i] is learned, but only while some
			// next-tier skill is learned; otherwise every line is gray. For a nextCount other than
			// 1, the lines get these colors yet stay hidden from the reset.
			for (int i = 0; i < data.Count; i++)
			{
				if (nextLevelLearnSkillIndex == -1)
				{
					m_playerSkillLineList[i].color = new Color(0.313f, 0.313f, 0.313f);
					m_playerSkillLineList[i].depth = 5;
				}
				else
				{
					m_playerSkillLineList[i].color = learnSkill.ContainsKey(data[i].tableIndex) ? Color.yellow : new Color(0.313f, 0.313f, 0.313f);
					m_playerSkillLineList[i].depth = learnSkill.ContainsKey(data[i].tableIndex) ? 6 : 5;
				}
			}

			// Three-into-one is the mirror of the fan-out, so here the left line is the flipped
			// one.
			if (nextCount == 1)
			{
				m_playerSkillLineList[0].spriteName = "playerSkill_Line01";
				m_playerSkillLineList[0].flip = UIBasicSprite.Flip.Horizontally;
				m_playerSkillLineList[0].gameObject.SetActive(true);
				m_playerSkillLineList[1].spriteName = "playerSkill_Line02";
				m_playerSkillLineList[1].flip = UIBasicSprite.Flip.Nothing;
				m_playerSkillLineList[1].gameObject.SetActive(true);

				m_playerSkillLineList[2].spriteName = "playerSkill_Line01";
				m_playerSkillLineList[2].flip = UIBasicSprite.Flip.Nothing;
				m_playerSkillLineList[2].gameObject.SetActive(true);
			}
		}

		//insert skill slot
		//해당 레벨의 스킬아이콘을 만듬. 3레벨까지 표시
		bool isPlayerLevelLimit = false;
		bool isLearn = false;
		// Each slot shows the skill at level 0. It is locked when the player's level is below
		// NeedLevel, unless the skill is already learned.
		for (int i = 0; i < data.Count; i++)
		{
			SkillData tempSkillData = new SkillData(data[i].tableIndex, 0);

			isPlayerLevelLimit = Singleton<WorldData>.Instance.m_playerData.Level < data[i].NeedLevel ? true : false;
			isLearn = learnSkill.ContainsKey(data[i].tableIndex);//스킬을 배웠는지 아닌지 판단

			// A one-row tier goes into slot 1, the middle slot, because data.Count is 1; this
			// lines it up with the middle connector line.
			if (data.Count == 1)
			{
				m_playerSkillSlotList[data.Count].SetSkillData(tempSkillData, isLearn ? false : isPlayerLevelLimit, true, isLearn);
			}
			else
			{
				m_playerSkillSlotList[i].SetSkillData(tempSkillData, isLearn ? false : isPlayerLevelLimit, true, isLearn);
			}
		}

		// After the loop, isLearn holds only the last row's result; when it is true, the lock icon
		// is hidden on every filled slot.
		if (isLearn)
		{
			for (int i = 0; i < data.Count; i++)
			{
				if (data.Count == 1)
				{
					m_playerSkillSlotList[data.Count].SetSkillLockIconActive(!isLearn);
				}
				else
				{
					m_playerSkillSlotList[i].SetSkillLockIconActive(!isLearn);
				}
			}
		}

		// Shows the panel again, which Init hid.
		NGUITools.SetActive(m_transform.gameObject, true);
	}
	#endregion

	#region onclick
	/// <summary>
	/// Ignores empty slots. The prerequisite counts as met if any of PreSkill1 to PreSkill3 is
	/// learned or PreSkill1 is 0. An already learned skill just forwards the tap to the slot;
	/// otherwise the code chooses between swapping with a learned sibling and learning after a
	/// level check.
	/// </summary>
	public void onclickPlayerSkillSlot(GameObject obj)
	{
		if (obj.GetComponent<SlotData>().GetSkillData() == null)
		{
			return;
		}

        this.m_accountSkillData = new AccountSkillData(obj.GetComponent<SlotData>().GetSkillData().tableIndex);

		Dictionary<int, SkillData> learnSkill;
		if (m_windowAccountSkill.isChangePVP)
		{
			learnSkill = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetList();
		}
		else
		{
			learnSkill = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.GetList();
		}

		//여기서 스킬변경팝업 띄움
		//현재 클리되던 본래의 스킬을 이전으로 바꾸개, 현재는 이전의 스킬로 바꿔준다.
		if (learnSkill.ContainsKey(m_accountSkillData.tableData.PreSkill1) || learnSkill.ContainsKey(m_accountSkillData.tableData.PreSkill2) || learnSkill.ContainsKey(m_accountSkillData.tableData.PreSkill3) || m_accountSkillData.tableData.PreSkill1 == 0)
		{
			// The skill is already owned, so there is nothing to learn or swap.
			if (learnSkill.ContainsKey(m_accountSkillData.tableIndex))
			{
				obj.GetComponent<SlotData>().skillslotClick(obj);
				return;
			}

			CommonMsgBox.close();
			string message = string.Format(LanguageManager.GetText("UiText_581"), LanguageManager.GetText("00019"));

			// ChangeSkill1 is checked before ChangeSkill2, so if both are learned, ChangeSkill1 is
			// the one replaced.
			if (learnSkill.ContainsKey(m_accountSkillData.tableData.ChangeSkill1))
			{
				m_skillChangeIndex = m_accountSkillData.tableData.ChangeSkill1;
				LobbyUIManager.Instance.m_lobbyPopupBox.OpenPlayerSkillChange(LanguageManager.GetText("UiText_5588"),
					new AccountSkillData(m_skillChangeIndex), m_accountSkillData, gameObject, "StartChangePlayerSkill");
			}
			else if (learnSkill.ContainsKey(m_accountSkillData.tableData.ChangeSkill2))
			{
				m_skillChangeIndex = m_accountSkillData.tableData.ChangeSkill2;
				LobbyUIManager.Instance.m_lobbyPopupBox.OpenPlayerSkillChange(LanguageManager.GetText("UiText_5588"),
					new AccountSkillData(m_skillChangeIndex), m_accountSkillData, gameObject, "StartChangePlayerSkill");
			}
			else
			{
				// Below the required level, the code shows a toast and opens no popup.
				if (Singleton<WorldData>.Instance.m_playerData.Level < m_accountSkillData.tableData.NeedLevel)
				{
					obj.GetComponent<SlotData>().skillslotClick(obj);
					CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_582"))));
					return;
				}

				// Opens the learn popup; its confirm button calls StartAccountSkill.
				OnPlayerSkillPVP();
			}
		}
		else
		{
			//토스트메세지 출력후 슬랏터치 이벤트를 종료한다.
			obj.GetComponent<SlotData>().skillslotClick(obj);
			// Prerequisite not met: the slot's own click runs, then a toast is shown.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_583"));
			return;
		}
	}

    /// <summary>
    /// In PVE mode the swap is local only: it edits the PVE set and stores the new tableIndex in
    /// BetterPlayerPrefs under a type prefix plus group number, for the attack and defence types.
    /// In PVP mode it sends CHANGE_PLAYER_SKILL, and the local set changes only in
    /// OnChangePlayerSkill.
    /// </summary>
    void StartChangePlayerSkill()
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        if (!m_windowAccountSkill.isChangePVP)
        {
            Dictionary<int, SkillData> learnSkill = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.GetList();

            if (learnSkill.ContainsKey(m_skillChangeIndex))
            {
                // Removing the old skill before adding the new one keeps the tier at one learned
                // skill.
                learnSkill.Remove(m_skillChangeIndex);
                learnSkill.Add(m_accountSkillData.tableIndex, new SkillData(m_accountSkillData.tableIndex, 0));

                if (m_accountSkillData.tableData.Type == NobDefine.PlayerSkillType.PlayerSkillAttack)
                {
                    int groupNumber = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillGroupNumber(m_accountSkillData.tableData.Type, m_accountSkillData.tableData.NeedLevel);
                    BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixAttackSkill + groupNumber, m_accountSkillData.tableData.tableIndex);
                }
                else if (m_accountSkillData.tableData.Type == NobDefine.PlayerSkillType.PlayerSkillDefence)
                {
                    int groupNumber = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillGroupNumber(m_accountSkillData.tableData.Type, m_accountSkillData.tableData.NeedLevel);
                    BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixDefenceSkill + groupNumber, m_accountSkillData.tableData.tableIndex);
                }
            }

            m_windowAccountSkill.UpdateUI();
            return;
        }

		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.CHANGE_PLAYER_SKILL;
		req.change_player_skill = new noblesse.Request.ChangePlayerSkill();
		req.change_player_skill.skill_type = (int)m_accountSkillData.tableData.Type;
		req.change_player_skill.skill_id = m_skillChangeIndex;
		req.change_player_skill.change_skill_id = m_accountSkillData.tableIndex;

		// The same handler is passed for both callbacks, so it has to check res.result itself.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnChangePlayerSkill, OnChangePlayerSkill, true);
	}

	/// <summary>
	/// On SUCCESS it makes the same swap in the local PVP set and refreshes the window; any other
	/// result shows its enum name as a toast.
	/// </summary>
	void OnChangePlayerSkill(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			//learn중에 이전 스킬은 빼주고 현재 스킬을 더해줌.
			Dictionary<int, SkillData> learnSkill = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetList();
			if (learnSkill.ContainsKey(m_skillChangeIndex))
			{
				learnSkill.Remove(m_skillChangeIndex);
				learnSkill.Add(m_accountSkillData.tableIndex, new SkillData(m_accountSkillData.tableIndex, 0));
			}

			m_windowAccountSkill.UpdateUI();
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	void OnPlayerSkillPVP()
	{
		// Hands the chosen skill to the window before the learn popup opens.
		m_windowAccountSkill.AccountSkillData = m_accountSkillData;
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Skill_Learn,
			false, this.gameObject, "StartAccountSkill", string.Empty, string.Empty, null, "Close");
	}
	
	/// <summary>
	/// Checks skill scrolls first and gold second. Too few scrolls shows a toast. Too little gold
	/// opens the lack-goods popup, whose button calls RequestEmptyCurrency on the popup box.
	/// </summary>
	void StartAccountSkill()
	{
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

		#region 재화 부족
		if (playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Skill) < m_accountSkillData.tableData.ScrollAmount)
		{
			CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_317"))));
            return;
		}

		if (playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < m_accountSkillData.tableData.GoldAmount)
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false,
				LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
			return;
		}
		#endregion


		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.ADD_PLAYER_SKILL;
		req.add_player_skill = new noblesse.Request.AddPlayerSkill();
		req.add_player_skill.skill_id = m_accountSkillData.tableData.tableIndex;
		req.add_player_skill.skill_type = (int)m_accountSkillData.tableData.Type;

		NetWork.NetworkManager nm = Singleton<NetWork.NetworkManager>.Instance;
		// No failure callback is passed, so the shown code reacts only through OnAccountSkill.
		nm.Send(req, OnAccountSkill, null, true);
	}

	/// <summary>
	/// Subtracts each spent goods value from local currency, and goods_id 1 is also logged through
	/// SDKManager. It then stores the pick per type and group, including the util type, and adds
	/// the skill to both the PVP and the PVE set.
	/// </summary>
	void OnAccountSkill(noblesse.Response res)
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		for (int i = 0; i < res.add_player_skill.use_list.Count; i++)
		{
			if (res.add_player_skill.use_list[i].goods_id == 1)
			{
				Singleton<SDKManager>.Instance.LogSpendCredits("Character", "AccountSkill", res.add_player_skill.use_list[i].goods_value);
			}

			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency((NobDefine.ITEM_TYPE)res.add_player_skill.use_list[i].goods_id, -res.add_player_skill.use_list[i].goods_value);
		}

		int groupNumber = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillGroupNumber(m_accountSkillData.tableData.Type, m_accountSkillData.tableData.NeedLevel);

		if (m_accountSkillData.tableData.Type == NobDefine.PlayerSkillType.PlayerSkillAttack)
		{
			BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixAttackSkill + groupNumber, m_accountSkillData.tableData.tableIndex);
		}
		else if (m_accountSkillData.tableData.Type == NobDefine.PlayerSkillType.PlayerSkillDefence)
		{
			BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixDefenceSkill + groupNumber, m_accountSkillData.tableData.tableIndex);
		}
		else if (m_accountSkillData.tableData.Type == NobDefine.PlayerSkillType.PlayerSkillUtil)
		{
			BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixUtilSkill + groupNumber, m_accountSkillData.tableData.tableIndex);
		}

		Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.Add(m_accountSkillData.skillData);

		Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.Add(m_accountSkillData.skillData);

		m_windowAccountSkill.UpdateUI();
	}

	void OnPlayerSkillPVE()
	{
		// If IsPlayerSkillFree is false, the code shows a toast and falls back to the learn flow
		// of OnPlayerSkillPVP.
		if (!IsPlayerSkillFree(m_accountSkillData))
		{
			CommonMsgBox.ShowToastMessage("PVP스킬 PVE스킬 동시 배움.");
			OnPlayerSkillPVP();
			return;
		}

		m_windowAccountSkill.AccountSkillData = m_accountSkillData;
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Skill_Learn,
			false, this.gameObject, "AddPlayerSkillPVE", string.Empty, string.Empty, null, "Close");
	}

	/// <summary>
	/// Sends no request and spends no currency. It only stores the attack or defence pick and adds
	/// the skill to the PVE set.
	/// </summary>
	void AddPlayerSkillPVE()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		int groupNumber = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillGroupNumber(m_accountSkillData.tableData.Type, m_accountSkillData.tableData.NeedLevel);

		if (m_accountSkillData.tableData.Type == NobDefine.PlayerSkillType.PlayerSkillAttack)
		{
			BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixAttackSkill + groupNumber, m_accountSkillData.tableData.tableIndex);
		}
		else if (m_accountSkillData.tableData.Type == NobDefine.PlayerSkillType.PlayerSkillDefence)
		{
			BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixDefenceSkill + groupNumber, m_accountSkillData.tableData.tableIndex);
		}

		Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.Add(m_accountSkillData.skillData);

		m_windowAccountSkill.UpdateUI();
	}

	/// <summary>
	/// Returns true when some skill in the PVP set has the same Type and NeedLevel as data, meaning
	/// that tier is already filled in PVP. It looks up every learned key in the table.
	/// </summary>
	bool IsPlayerSkillFree(AccountSkillData data)
	{
		Dictionary<int, SkillData>.Enumerator list = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetList().GetEnumerator();

		while (list.MoveNext())
		{
			NobTableData.PlayerSkillTableData temp = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillData(list.Current.Key);

			if (temp.Type == data.tableData.Type && temp.NeedLevel == data.tableData.NeedLevel)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Target of the 0.5 s press set in Init; it forwards to the slot's own handler and ignores
	/// null.
	/// </summary>
	void skillslotClick(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}

		obj.GetComponent<SlotData>().skillslotClick(obj);
	}
	#endregion
}
