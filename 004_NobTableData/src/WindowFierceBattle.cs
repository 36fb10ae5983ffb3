/*
 * Shows a ten-spot progression board for the fierce battle. The player's battle log fills the
 * leading spots, the current target takes the next spot, and any spots after that are blank. Draw
 * reuses the battle info cached in the shared world data; when that cache is null, it requests the
 * info from the server, and the response stores it there, hands it to the enemy data and redraws.
 * Clicking a spot opens a details popup for a logged opponent or opens the matching window for the
 * target spot. When the server reports the battle as not open, a two-button box offers team setup.
 */
using System;
using System.Collections.Generic;
using static noblesse.Common;
using static noblesse.Define;
using NetWork;
using NobDefine;
using noblesse;
using UnityEngine;

public class WindowFierceBattle : WindowBase
{
	private const int MAX_SPOT_COUNT = 10;

	private Transform m_transform;

	private GameObject m_targetInfoPopup;

	private List<FierceBattleSpot> m_spotList;

	private UILabel m_remainTimeLabel;

	/// <summary>
	/// Set to true by a successful info response and to false when the battle is not open.
	/// OnClickSpot checks it before reading the cached info, and it starts as false, so clicks made
	/// before a successful response show the team notice.
	/// </summary>
	private bool m_validTeam;

	public override void UiInit()
	{
		base.UiInit();
		this.Init();
	}

	private void Init()
	{
		this.m_transform = base.transform;
		this.m_spotList = new List<FierceBattleSpot>();
		// Clearing the cache here means the first Draw after setup sends a fresh info request.
		Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info = null;
		for (int i = 0; i < 10; i++)
		{
			// Children must be named Spot0 through Spot9. Each spot gets its own index and a
			// back-reference to this window.
			FierceBattleSpot component = this.m_transform.FindChild("Spot" + i.ToString()).GetComponent<FierceBattleSpot>();
			component.Init(this, i);
			// Each spot is blanked until battle info arrives.
			component.SetData(0, 0, string.Empty);
			this.m_spotList.Add(component);
		}
		this.m_targetInfoPopup = this.m_transform.FindChild("TargetInfoPopup").gameObject;
		this.m_targetInfoPopup.SetActive(false);
		this.m_remainTimeLabel = this.m_transform.FindChild("RemainTime").GetComponent<UILabel>();
	}

	protected override void Draw()
	{
		base.Draw();
		// The popup is hidden on every redraw so details of an earlier opponent do not linger.
		this.CloseTargetInfoPopup();
		if (Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info == null)
		{
			this.RequestFierceBattleInfo();
		}
		else
		{
			this.UpdateUI();
		}
	}

	private void UpdateUI()
	{
		LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_Chaos);
		Response.StaminaBattleInfo info = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info;
		// The index rule here also drives OnClickSpot. With 3 log entries, spots 0 to 2 show
		// logged opponents, spot 3 shows the target, and spots 4 to 9 are blank. Every spot is
		// also passed the count.
		int count = info.battle_log.Count;
		for (int i = 0; i < this.m_spotList.Count; i++)
		{
			if (i < count)
			{
				this.m_spotList[i].SetData(count, info.battle_log[i].level, info.battle_log[i].nick_name);
			}
			else if (i.Equals(count))
			{
				this.m_spotList[i].SetData(count, info.target_level, info.target_nick_name);
			}
			else
			{
				this.m_spotList[i].SetData(count, 0, string.Empty);
			}
		}
		// Time left until the configured examine day at its hour with zero minutes and seconds,
		// formatted into the localized text and wrapped in parentheses.
		TimeSpan leftTimeUntilTargetTime = Util.GetLeftTimeUntilTargetTime(Constant.Examine_Day, Constant.Examine_Time.Hour, 0, 0);
		this.m_remainTimeLabel.text = Util.CombineString(new string[]
		{
			"(",
			string.Format(LanguageManager.GetText("00197"), Util.GetTimeToString(leftTimeUntilTargetTime)),
			")"
		});
	}

	private void RequestFierceBattleInfo()
	{
		Request request = new Request();
		request.command = Request.Command.STAMINA_BATTLE_INFO;
		// Success and failure both go to the same handler, which branches on res.result.
		Singleton<NetworkManager>.Instance.Send(request, new Action<Response>(this.ResponseFierceBattleInfo), new Action<Response>(this.ResponseFierceBattleInfo), true);
	}

	private void ResponseFierceBattleInfo(Response res)
	{
		if (res.result.Equals(Response.Result.SUCCESS))
		{
			this.m_validTeam = true;
			// The cache must be stored before UpdateUI, because UpdateUI reads it from there.
			Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info = res.stamina_battle_info;
			Singleton<WorldData>.Instance.m_enemyData.SetPlayerFierceBattleData(res.stamina_battle_info, false);
			this.UpdateUI();
		}
		else if (res.result.Equals(Response.Result.FAIL_STAMINA_BATTLE_FINISHED))
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_5577");
		}
		else if (res.result.Equals(Response.Result.FAIL_STAMINA_BATTLE_NOT_OPEN))
		{
			// ProcessTeamSettingNotice also clears the cache, so the next Draw requests the info
			// again.
			this.m_validTeam = false;
			this.ProcessTeamSettingNotice();
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	public void OnClickPartyView()
	{
		LobbyUIManager.Instance.OpenWithoutDark(UI_Type.FierceBattleParty);
	}

	public void OnClickRankingInfo()
	{
		LobbyUIManager.Instance.Open(UI_Type.FierceBattleRank);
	}

	public void OnClickRewardInfo()
	{
		LobbyUIManager.Instance.Open(UI_Type.FierceBattleReward);
	}

	public void ProcessTeamSettingNotice()
	{
		Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info = null;
		// The box calls back by method name on this game object, so OnClickTeamSetting and
		// OnClickTeamSettingCancel must keep these names.
		CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5578"), 26, base.gameObject, "OnClickTeamSetting", base.gameObject, "OnClickTeamSettingCancel", UIWidget.Pivot.Center);
	}

	private void OnClickTeamSetting()
	{
		CommonMsgBox.close();
		LobbyUIManager.Instance.OpenWithoutDark(UI_Type.FierceBattleParty);
	}

	private void OnClickTeamSettingCancel()
	{
		CommonMsgBox.close();
	}

	public void OnClickSpot(int spotIndex)
	{
		// This guard runs before the cached info is dereferenced below.
		if (!this.m_validTeam)
		{
			this.ProcessTeamSettingNotice();
			return;
		}
		int count = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.battle_log.Count;
		// Same split as UpdateUI: an index below the log count is a logged opponent, an index
		// equal to it is the current target, and a higher index is not yet reachable.
		if (spotIndex < count)
		{
			this.OpenTargetInfoPopup(Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.battle_log[spotIndex]);
		}
		else if (spotIndex.Equals(count))
		{
			LobbyUIManager.Instance.Open(UI_Type.FierceBattleMatching);
		}
		else
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_997");
		}
	}

	private void OpenTargetInfoPopup(Response.StaminaBattleInfo.BattleLog info)
	{
		this.m_targetInfoPopup.SetActive(true);
		UILabel component = this.m_targetInfoPopup.transform.FindChild("Name").GetComponent<UILabel>();
		UILabel component2 = this.m_targetInfoPopup.transform.FindChild("Score").GetComponent<UILabel>();
		UILabel component3 = this.m_targetInfoPopup.transform.FindChild("WinLose").GetComponent<UILabel>();
		// NGUI color tags render the level in yellow and the nickname in white.
		component.text = Util.CombineString(new string[]
		{
			"[FFFF00]Lv.",
			info.level.ToString(),
			" [FFFFFF]",
			info.nick_name
		});
		component2.text = string.Format(LanguageManager.GetText("UiText_357"), info.battle_point.ToString());
		// Losses are shown as 3 minus win_cnt; for example, win_cnt 2 displays 2 and 1.
		component3.text = string.Format(LanguageManager.GetText("UiText_5574"), info.win_cnt.ToString(), (3 - info.win_cnt).ToString());
	}

	private void CloseTargetInfoPopup()
	{
		this.m_targetInfoPopup.SetActive(false);
	}

	private void OnClickTargetInfoClose()
	{
		this.CloseTargetInfoPopup();
	}

	/// <summary>
	/// Returns true when the window is inactive or the popup is hidden. Otherwise it closes the
	/// popup and returns false, so this escape only dismisses the popup.
	/// </summary>
	public bool CheckEscape()
	{
		if (!this.m_transform.gameObject.activeSelf)
		{
			return true;
		}
		if (!this.m_targetInfoPopup.activeSelf)
		{
			return true;
		}
		this.CloseTargetInfoPopup();
		return false;
	}
}
