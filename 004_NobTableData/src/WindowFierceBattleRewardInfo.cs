/*
 * Reward info window with two tabs, clear rewards and weekly ranking rewards, showing one panel at
 * a time. Init fills the clear-reward grid with computed rank and reward labels. It fills the
 * ranking grid from the table loader's ranking-reward list for the chaos mode and hides unused
 * items. Both tab toggles call OnClickTabBtn, which sets CurType from the selected toggle and
 * redraws. Draw shows the matching panel and footer text. CurType starts as clearReward and can be
 * set from outside before the window draws.
 */
using System;
using System.Collections.Generic;
using NobTableData;
using NetWork;
using NobDefine;
using noblesse;
using UnityEngine;

public class WindowFierceBattleRewardInfo : WindowBase
{
	public enum OPEN_TYPE
	{
		clearReward,
		weeklyReward
	}

	private Transform m_transform;

	private UIToggle btnTab1;

	private UIToggle btnTab2;

	private Transform m_trClearRewardInfo;

	private Transform m_trClearGrid;

	private Transform m_trRewardInfo;

	private Transform m_trGrid;

	private List<WaveRankRewardItem> rewardItems;

	private UILabel m_lbUnderLabel;

	private NoblessButton m_btnClose;

	/// <summary>
	/// As the first enum member, clearReward is the default when nothing sets CurType.
	/// </summary>
	private WindowFierceBattleRewardInfo.OPEN_TYPE m_curType;

	public WindowFierceBattleRewardInfo.OPEN_TYPE CurType
	{
		get
		{
			return this.m_curType;
		}
		set
		{
			this.m_curType = value;
		}
	}

	public override void UiInit()
	{
		base.UiInit();
		this.Init();
	}

	public void Init()
	{
		this.m_transform = base.transform;
		this.btnTab1 = this.m_transform.FindChild("btnTab (1)").GetComponent<UIToggle>();
		// The delegate binds by method name, so OnClickTabBtn must keep that name.
		this.btnTab1.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
		this.btnTab1.GetComponent<UIToggleAddOn>().Init();
		this.btnTab2 = this.m_transform.FindChild("btnTab (2)").GetComponent<UIToggle>();
		this.btnTab2.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
		this.btnTab2.GetComponent<UIToggleAddOn>().Init();
		this.m_trClearRewardInfo = this.m_transform.FindChild("clearRewardInfo").transform;
		this.m_trClearGrid = this.m_trClearRewardInfo.FindChild("Grid").transform;
		// Items are looked up by the name item_ plus the index, and a missing name is skipped by
		// the null check.
		for (int i = 0; i < this.m_trClearGrid.childCount; i++)
		{
			Transform transform = this.m_trClearGrid.FindChild("item_" + i);
			// Rank is 10 minus i, and reward is 100 plus 45 for each step below item_9. So item_0
			// shows rank 10 with 505, and item_9 shows rank 1 with 100.
			int num = 100 + (9 - i) * 45;
			if (null != transform)
			{
				transform.FindChild("LabelRank").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_386"), 10 - i);
				transform.FindChild("LabelReward").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_5583"), num);
			}
		}
		this.rewardItems = new List<WaveRankRewardItem>();
		this.m_trRewardInfo = this.m_transform.FindChild("rewardInfo").transform;
		this.m_trGrid = this.m_trRewardInfo.FindChild("Grid").transform;
		List<RewardRankingData> rewardRankingList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(DungeonStartIdx.CHAOS_MODE);
		for (int j = 0; j < this.m_trGrid.childCount; j++)
		{
			WaveRankRewardItem component = this.m_trGrid.transform.FindChild("item_" + j).GetComponent<WaveRankRewardItem>();
			if (null != component)
			{
				component.Init();
				// Items beyond the table list are hidden, but they are still kept in rewardItems.
				if (j < rewardRankingList.Count)
				{
					component.SetData(rewardRankingList[j], RankRewardType.None);
				}
				else
				{
					component.gameObject.SetActive(false);
				}
				this.rewardItems.Add(component);
			}
		}
		this.m_lbUnderLabel = this.m_transform.FindChild("Under/Label").GetComponent<UILabel>();
		this.m_lbUnderLabel.text = string.Empty;
		this.btnClose.setMethod(base.gameObject, "OnClickClose", string.Empty, string.Empty);
	}

	private void OnClickTabBtn()
	{
		Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0f, 1f);
		// The currently selected toggle of the group is compared against each tab. Any other
		// result logs an error and leaves CurType unchanged, but Draw still runs.
		GameObject selectToggle = UIToggleAddOn.GetSelectToggle(42);
		if (selectToggle == this.btnTab1.gameObject)
		{
			this.CurType = WindowFierceBattleRewardInfo.OPEN_TYPE.clearReward;
		}
		else if (selectToggle == this.btnTab2.gameObject)
		{
			this.CurType = WindowFierceBattleRewardInfo.OPEN_TYPE.weeklyReward;
		}
		else
		{
			Debuger.LogError("undefined type : " + selectToggle);
		}
		// Both tabs refresh their label colors so the selected and unselected styles follow the
		// new selection.
		this.btnTab1.GetComponent<UIToggleChangeLabelColor>().invalidate();
		this.btnTab2.GetComponent<UIToggleChangeLabelColor>().invalidate();
		this.Draw();
	}

	protected override void Draw()
	{
		base.Draw();
		// The footer text appears only on the clear-reward tab and is emptied otherwise.
		this.m_lbUnderLabel.text = ((this.CurType != WindowFierceBattleRewardInfo.OPEN_TYPE.clearReward) ? string.Empty : LanguageManager.GetText("UiText_5582"));
		// Exactly one of the two panels is active for either CurType value.
		this.m_trClearRewardInfo.gameObject.SetActive(this.CurType == WindowFierceBattleRewardInfo.OPEN_TYPE.clearReward);
		this.m_trRewardInfo.gameObject.SetActive(this.CurType == WindowFierceBattleRewardInfo.OPEN_TYPE.weeklyReward);
	}

	private void OnClickClose()
	{
		LobbyUIManager.Instance.CloseWindow();
	}
}
