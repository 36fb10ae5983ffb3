/*
 * Drives the main power-warfare screen: the player's faction and season score, each faction's
 * occupy count, the time left in the month, and a zone map loaded as a child window. Draw clears
 * any zone selection, caches the player's faction type and sends a POWER_WARFARE_INFO request. The
 * reply stores reports and season score in shared player data, pushes zones into the map and
 * refreshes the labels and tiles. SetAreaScore records a selected zone in player data, and
 * OnClickPowerWarfareEnter reads it back to decide whether the play window opens. The three occupy
 * labels are shared: SetPowerWarfareOccupy fills them with faction counts, and SetAreaScore fills
 * them with the selected zone's scores.
 */
using NetWork;
using NobDefine;
using static noblesse.Define;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WindowPowerWarfareInfo : WindowBase
{
	private Transform m_transform;

	private UILabel m_lbPowerWarfareType;

	private UILabel m_lbPowerWarfarePoint;

	private UILabel m_lbUnionOccupy;

	private UILabel m_lbWerewolfOccupy;

	private UILabel m_lbNoblessOccupy;

	private UILabel m_lbPowerWarfareReaminTime;

	private UILabel m_lbSelectBattleArea;

	private UISprite m_spPowerWarfareTypeIcon;

	private NoblessButton m_btnDetailInfo;

	private NoblessButton m_btnPowerWarfareReward;

	private NoblessButton m_btnPowerWarfareEnter;

	private WindowPowerWarfareMap m_powerWarfareMap;

	/// <summary>
	/// The player's faction, copied in Draw. NONE makes the Enter click do nothing and suppresses
	/// the season message.
	/// </summary>
	private PowerWarfareType curPowerWarfareType;

	/// <summary>
	/// First day of each month in the year UtcNow had when this window object was created. Index i
	/// holds month i+1, so indexing by the current month gives the start of the next month.
	/// </summary>
	private DateTime[] PowerWarfareFinishDate = new DateTime[]
	{
		new DateTime(DateTime.UtcNow.Year, 1, 1),
		new DateTime(DateTime.UtcNow.Year, 2, 1),
		new DateTime(DateTime.UtcNow.Year, 3, 1),
		new DateTime(DateTime.UtcNow.Year, 4, 1),
		new DateTime(DateTime.UtcNow.Year, 5, 1),
		new DateTime(DateTime.UtcNow.Year, 6, 1),
		new DateTime(DateTime.UtcNow.Year, 7, 1),
		new DateTime(DateTime.UtcNow.Year, 8, 1),
		new DateTime(DateTime.UtcNow.Year, 9, 1),
		new DateTime(DateTime.UtcNow.Year, 10, 1),
		new DateTime(DateTime.UtcNow.Year, 11, 1),
		new DateTime(DateTime.UtcNow.Year, 12, 1)
	};

	public override void UiInit()
	{
		base.UiInit();
		this.m_transform = base.transform;
		this.m_lbPowerWarfareType = this.m_transform.FindChild("PowerWarfareInfo/lb_PowerWarfareName").GetComponent<UILabel>();
		// Placeholder "-" until the info reply fills the label.
		this.m_lbPowerWarfareType.text = "-";
		this.m_lbPowerWarfarePoint = this.m_transform.FindChild("PowerWarfareInfo/lb_PowerWarfarePoint").GetComponent<UILabel>();
		this.m_lbPowerWarfarePoint.text = "-";
		this.m_lbUnionOccupy = this.m_transform.FindChild("PowerWarfareInfo/lb_Occupy_1").GetComponent<UILabel>();
		this.m_lbUnionOccupy.text = "-";
		this.m_lbNoblessOccupy = this.m_transform.FindChild("PowerWarfareInfo/lb_Occupy_2").GetComponent<UILabel>();
		this.m_lbNoblessOccupy.text = "-";
		this.m_lbWerewolfOccupy = this.m_transform.FindChild("PowerWarfareInfo/lb_Occupy_3").GetComponent<UILabel>();
		this.m_lbWerewolfOccupy.text = "-";
		this.m_lbPowerWarfareReaminTime = this.m_transform.FindChild("RemainTime/lb_remainValue").GetComponent<UILabel>();
		this.m_lbSelectBattleArea = this.m_transform.FindChild("btnPowerWarfareEnter/Label").GetComponent<UILabel>();
		this.m_spPowerWarfareTypeIcon = this.m_transform.FindChild("PowerWarfareInfo/Icon_CurPowerWarfare").GetComponent<UISprite>();
		this.m_btnDetailInfo = this.m_transform.FindChild("btnDetailInfo").GetComponent<NoblessButton>();
		this.m_btnDetailInfo.setMethod(base.gameObject, "OnClickDetailInfo", string.Empty, string.Empty);
		this.m_btnPowerWarfareReward = this.m_transform.FindChild("btnPowerWarfareReward").GetComponent<NoblessButton>();
		this.m_btnPowerWarfareReward.setMethod(base.gameObject, "OnClickPowerWarfareReward", string.Empty, string.Empty);
		this.m_btnPowerWarfareEnter = this.m_transform.FindChild("btnPowerWarfareEnter").GetComponent<NoblessButton>();
		this.m_btnPowerWarfareEnter.setMethod(base.gameObject, "OnClickPowerWarfareEnter", string.Empty, string.Empty);
		// The map window prefab is instantiated as a child of this window, with local position and
		// scale reset after reparenting. Init(this) gives the map a reference back to this window.
		UnityEngine.Object mapPrefab = ResourcesLoader.Load("UI/PowerWarfare/Window(PowerWarfareMap)");
		GameObject mapObject = UnityEngine.Object.Instantiate(mapPrefab) as GameObject;
		mapObject.transform.parent = this.m_transform;
		mapObject.transform.localPosition = Vector3.zero;
		mapObject.transform.localScale = Vector3.one;
		this.m_powerWarfareMap = mapObject.GetComponent<WindowPowerWarfareMap>();
		this.m_powerWarfareMap.Init(this);
	}

	protected override void Draw()
	{
		base.Draw();
		LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_PowerWarfare);
		// Example: in March, 3 % 12 = 3 selects April 1. In December, 12 % 12 = 0 selects January
		// 1 of this year, which is moved one year ahead below.
		DateTime finishDate = this.PowerWarfareFinishDate[DateTime.Now.Month % 12];
		if (DateTime.Now.Month == 12)
		{
			finishDate = finishDate.AddYears(1);
		}
		// The remaining span is formatted by Util.GetTimeToString into the UiText_326 text.
		TimeSpan timespan = finishDate - DateTime.Now;
		this.m_lbPowerWarfareReaminTime.text = string.Format(LanguageManager.GetText("UiText_326"), Util.GetTimeToString(timespan));
		// Clears any zone picked on an earlier visit, so Enter reports no selection until a new
		// zone is picked.
		Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData = null;
		this.m_powerWarfareMap.SetActiveSelectTile(false);
		this.m_btnPowerWarfareEnter.GetComponent<UISprite>().spriteName = "BTN_004";
		this.m_lbSelectBattleArea.text = LanguageManager.GetText("AreaWarTxt_16");
		// Cached before the request is sent; the response and the Enter handler both use this
		// copy.
		this.curPowerWarfareType = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType;
		this.OnPowerWarfareInfo();
	}

	private void OnPowerWarfareInfo()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.POWER_WARFARE_INFO;
		// The same handler receives both success and failure, and branches on res.result.
		Singleton<NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(this.ResponsePowerWarfareInfo), new Action<noblesse.Response>(this.ResponsePowerWarfareInfo), true);
	}

	private void ResponsePowerWarfareInfo(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
			// Reports are stored before SetPowerWarfareOccupy runs below, because it reads them
			// back from player data.
			playerData.m_powerWarfareData.PowerWarfareInfoList = res.power_warfare_info.power_warfare_data;
			for (int i = 0; i < res.power_warfare_info.power_warfare_zone_data.Count; i++)
			{
				// Each zone is pushed into the map here, and the tiles are drawn once after the
				// labels are updated.
				this.m_powerWarfareMap.SetTileData(res.power_warfare_info.power_warfare_zone_data[i]);
			}
			playerData.m_powerWarfareData.MyPowerWarfareSeasonScore = res.power_warfare_info.user_season_score;
			this.m_lbPowerWarfarePoint.text = string.Format(LanguageManager.GetText("UiText_423"), playerData.m_powerWarfareData.MyPowerWarfareSeasonScore);
			this.SetPowerWarfareOccupy();
			this.m_powerWarfareMap.DrawPowerwarfareTile();
			// Last season seen on this device, or 0 if none has been stored.
			int savedSeason = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixPowerWarfareSeason, 0);
			// Shows the faction message once per season on each device, and only to a player with
			// a faction. The new season is stored first, so later redraws do not show it again.
			if (res.power_warfare_info.power_warfare_season != savedSeason && this.curPowerWarfareType != PowerWarfareType.NONE)
			{
				BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixPowerWarfareSeason, res.power_warfare_info.power_warfare_season);
				CommonMsgBox.ShowMsgBox(string.Format("{0}, 세력에 가입되었습니다.", this.FindPowerWarfareName(this.curPowerWarfareType)), null, "CloseWindow", UIWidget.Pivot.Center);
			}
		}
		else if (res.result == noblesse.Response.Result.SESSION_EXPIRED)
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
		else if (res.result == noblesse.Response.Result.NO_POWER_WARFARE)
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
		else if (res.result == noblesse.Response.Result.CASH_LACK || res.result == noblesse.Response.Result.MONEY_LACK)
		{
			LobbyUIManager.Instance.MoveToUIMessage(res.result);
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	private void OnClickDetailInfo()
	{
		LobbyUIManager.Instance.Open(UI_Type.PowerWarfareRank);
	}

	private void OnClickPowerWarfareReward()
	{
		LobbyUIManager.Instance.Open(UI_Type.PowerWarfareReward);
	}

	private void OnClickPowerWarfareEnter()
	{
		// A player without a faction gets no response and no message from this button.
		if (this.curPowerWarfareType == PowerWarfareType.NONE)
		{
			return;
		}
		PowerWarfareZoneData selectZoneData = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData;
		if (selectZoneData == null)
		{
			CommonMsgBox.ShowToastMessageByStringKey("AreaWarToast_04");
		}
		else if (!this.m_powerWarfareMap.IsBattleAble(selectZoneData.m_zoneNumber))
		{
			CommonMsgBox.ShowToastMessageByStringKey("AreaWarToast_05");
		}
		else
		{
			LobbyUIManager.Instance.Open(UI_Type.PowerWarfarePlay);
		}
	}

	/// <summary>
	/// Records the zone as the current selection and shows its per-faction scores. The zone number
	/// comes from selectNum, not from info.
	/// </summary>
	public void SetAreaScore(noblesse.Response.PowerWarfareZoneInfo info, int selectNum)
	{
		// A new PowerWarfareZoneData replaces any earlier selection in shared player data.
		Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData = new PowerWarfareZoneData(info);
		Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber = selectNum;
		this.m_btnPowerWarfareEnter.GetComponent<UISprite>().spriteName = "BTN_002";
		this.m_lbSelectBattleArea.text = string.Format(LanguageManager.GetText("AreaWarTxt_17"), Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber);
		// Overwrites the occupy labels with this zone's scores through UiText_357.
		// m_powerWarfareScore is indexed by faction type.
		this.m_lbUnionOccupy.text = string.Format(LanguageManager.GetText("UiText_357"), Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_powerWarfareScore[PowerWarfareType.UNION]);
		this.m_lbNoblessOccupy.text = string.Format(LanguageManager.GetText("UiText_357"), Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_powerWarfareScore[PowerWarfareType.NOBLESS]);
		this.m_lbWerewolfOccupy.text = string.Format(LanguageManager.GetText("UiText_357"), Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_powerWarfareScore[PowerWarfareType.WEREWOLF]);
		// Uses the same checks as OnClickPowerWarfareEnter. BTN_004 marks a selection the click
		// would not open, and BTN_002 one that opens the play window.
		if (!this.m_powerWarfareMap.IsBattleAble(Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber) || this.curPowerWarfareType.Equals(PowerWarfareType.NONE))
		{
			this.m_btnPowerWarfareEnter.GetComponent<UISprite>().spriteName = "BTN_004";
		}
		else
		{
			this.m_btnPowerWarfareEnter.GetComponent<UISprite>().spriteName = "BTN_002";
		}
	}

	/// <summary>
	/// Resets the faction icon, name, occupy labels and Enter button to their unselected state,
	/// then fills them from the stored reports.
	/// </summary>
	public void SetPowerWarfareOccupy()
	{
		this.m_spPowerWarfareTypeIcon.spriteName = string.Empty;
		this.m_lbPowerWarfareType.text = "-";
		this.m_lbNoblessOccupy.text = "-";
		this.m_lbWerewolfOccupy.text = "-";
		this.m_lbUnionOccupy.text = "-";
		this.m_btnPowerWarfareEnter.GetComponent<UISprite>().spriteName = "BTN_004";
		this.m_lbSelectBattleArea.text = LanguageManager.GetText("AreaWarTxt_16");
		List<noblesse.Response.PowerWarfareInfo.PowerWarfareReport> PowerWarfareInfoList = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.PowerWarfareInfoList;
		for (int i = 0; i < PowerWarfareInfoList.Count; i++)
		{
			// power_warfare_uid is cast directly to the faction type. Reports with any other value
			// match no branch, so their labels stay "-".
			PowerWarfareType warfareType = (PowerWarfareType)PowerWarfareInfoList[i].power_warfare_uid;
			if (warfareType == PowerWarfareType.NOBLESS)
			{
				// Only the report for the player's own faction sets the icon and name. If none
				// matches, the icon stays empty and the name stays "-".
				if (Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType == warfareType)
				{
					this.m_spPowerWarfareTypeIcon.spriteName = "IC_Nobless";
					this.m_lbPowerWarfareType.text = LanguageManager.GetText("AreaWarTxt_06");
				}
				this.m_lbNoblessOccupy.text = string.Format(LanguageManager.GetText("AreaWarTxt_60"), PowerWarfareInfoList[i].power_warfare_occupy);
			}
			else if (warfareType == PowerWarfareType.WEREWOLF)
			{
				if (Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType == warfareType)
				{
					this.m_spPowerWarfareTypeIcon.spriteName = "IC_Werewolf";
					this.m_lbPowerWarfareType.text = LanguageManager.GetText("AreaWarTxt_07");
				}
				this.m_lbWerewolfOccupy.text = string.Format(LanguageManager.GetText("AreaWarTxt_60"), PowerWarfareInfoList[i].power_warfare_occupy);
			}
			else if (warfareType == PowerWarfareType.UNION)
			{
				if (Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType == warfareType)
				{
					this.m_spPowerWarfareTypeIcon.spriteName = "IC_Union";
					this.m_lbPowerWarfareType.text = LanguageManager.GetText("AreaWarTxt_05");
				}
				this.m_lbUnionOccupy.text = string.Format(LanguageManager.GetText("AreaWarTxt_60"), PowerWarfareInfoList[i].power_warfare_occupy);
			}
		}
	}

	/// <summary>
	/// Returns the localized faction name with the same text keys as SetPowerWarfareOccupy, or an
	/// empty string for NONE or any other value.
	/// </summary>
	private string FindPowerWarfareName(PowerWarfareType type)
	{
		string result = string.Empty;
		switch (type)
		{
		case PowerWarfareType.NOBLESS:
			result = LanguageManager.GetText("AreaWarTxt_06");
			break;
		case PowerWarfareType.WEREWOLF:
			result = LanguageManager.GetText("AreaWarTxt_07");
			break;
		case PowerWarfareType.UNION:
			result = LanguageManager.GetText("AreaWarTxt_05");
			break;
		}
		return result;
	}
}
