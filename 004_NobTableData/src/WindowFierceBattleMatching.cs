/*
 * Prepares and starts a fierce battle. The screen shows the player's and the enemy's decks side by
 * side, plus a notice with the starting rank. OnClickStart first checks locally that stamina is
 * above zero and that all three fierce-battle decks are filled. It then sends a start request
 * carrying event-quest clear data and the target step. On success, the handler spends one stamina,
 * records the stage and loads its scene. Both Draw and the start path read the battle info cached
 * in the shared world data, so that info must be set before this window is drawn. PlayVSEffect
 * restarts the VS particles.
 */
using System;
using System.Collections.Generic;
using static noblesse.Common;
using static noblesse.Define;
using NetWork;
using NobDefine;
using NobTableData;
using noblesse;
using UnityEngine;

public class WindowFierceBattleMatching : WindowBase
{
	private Transform m_transform;

	private FierceBattleMatchingDeck m_myDeck;

	private FierceBattleMatchingDeck m_enemyDeck;

	private GameObject m_vsEffect;

	private UILabel m_notice;

	public override void UiInit()
	{
		base.UiInit();
		this.m_transform = base.transform;
		this.m_myDeck = this.m_transform.FindChild("MyInfo").GetComponent<FierceBattleMatchingDeck>();
		this.m_enemyDeck = this.m_transform.FindChild("EnemyInfo").GetComponent<FierceBattleMatchingDeck>();
		this.m_myDeck.Init(this);
		this.m_enemyDeck.Init(this);
		this.m_vsEffect = this.m_transform.FindChild("VS/VS_Sparks").gameObject;
		// The VS effect is hidden here and again on every Draw; only PlayVSEffect turns it on.
		this.m_vsEffect.SetActive(false);
		this.m_notice = this.m_transform.FindChild("Notice").GetComponent<UILabel>();
	}

	protected override void Draw()
	{
		base.Draw();
		this.m_vsEffect.SetActive(false);
		// Each deck panel gets its side and its data source: player data for this side, enemy data
		// for the other.
		this.m_myDeck.ShowSlide(TEAM_TYPE.MYTEAM, Singleton<WorldData>.Instance.m_playerData);
		this.m_enemyDeck.ShowSlide(TEAM_TYPE.ENEMY, Singleton<WorldData>.Instance.m_enemyData);
		// Reads the cached info directly, so it must be non-null when this window draws.
		int battle_start_rank = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.battle_start_rank;
		this.m_notice.text = string.Format(LanguageManager.GetText("UiText_5587"), battle_start_rank.ToString());
	}

	private void OnClickStart()
	{
		// A local pre-check. The server can still reject with ENERGY_LACK, which the response
		// handler turns into the same message.
		if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_Chaos).curCount <= 0)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_814"));
			return;
		}
		// A single empty deck among the three blocks the start. A server-side TEAM_INVALID maps to
		// a separate message.
		if (Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(DECK_NUM.DECK_FIERCEBATTLE_1) || Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(DECK_NUM.DECK_FIERCEBATTLE_2) || Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(DECK_NUM.DECK_FIERCEBATTLE_3))
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_811"));
			return;
		}
		Request request = new Request();
		request.command = Request.Command.STAMINA_BATTLE_START;
		request.stamina_battle_start = new Request.StaminaBattleStart();
		request.stamina_battle_start.event_info = new EventQuestAction();
		List<EventQuestAction.UpdateAction> eventQuestClearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_CHAOS_DUNGEON_IN);
		// event_update tells the server whether update_list carries entries. An empty clear list
		// sends false with nothing added.
		if (eventQuestClearList.Count == 0)
		{
			request.stamina_battle_start.event_info.event_update = false;
		}
		else
		{
			request.stamina_battle_start.event_info.event_update = true;
			request.stamina_battle_start.event_info.update_list.AddRange(eventQuestClearList);
		}
		// Steps are one-based. With 3 log entries, the request targets step 4, which matches the
		// target spot at index 3 on the board.
		request.stamina_battle_start.target_step = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.battle_log.Count + 1;
		Singleton<NetworkManager>.Instance.Send(request, new Action<Response>(this.ResponseFierceBattleStart), new Action<Response>(this.ResponseFierceBattleStart), true);
	}

	private void ResponseFierceBattleStart(Response res)
	{
		if (res.result.Equals(Response.Result.SUCCESS))
		{
			// These local updates run only on success, so a failed request leaves stamina and
			// stage data untouched.
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
			Singleton<WorldData>.Instance.m_playerData.BuffFlag = Buff_Flag.None;
			// The local stamina count drops by one, matching the single start.
			Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(ITEM_TYPE.Stamina_Chaos, -1);
			Singleton<WorldData>.Instance.m_enemyData.SetDeckNum(DECK_NUM.DECK_FIERCEBATTLE_1, false);
			Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle = false;
			int idx_in_list = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.battle_log.Count;
			// The stage id is 8001 plus the log count, so 3 entries give 8003. Both last and
			// recent info are set before the scene name is read back from the current mode's
			// LastInfo.
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetLastInfo(Define.DungeonMode.FIERCE_BATTLE, 8001 + idx_in_list);
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.FIERCE_BATTLE, 8001 + idx_in_list);
			string sceneName = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().LastInfo.sceneName;
			// The indicator is hidden before the scene-loading coroutine starts on this window.
			Singleton<IndicatorManager>.Instance.show(false, false);
			base.StartCoroutine(Singleton<WorldData>.Instance.LoadScene(sceneName, true));
		}
		else if (res.result.Equals(Response.Result.ENERGY_LACK))
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_814"));
		}
		else if (res.result.Equals(Response.Result.TEAM_INVALID))
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_812"));
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	public void PlayVSEffect()
	{
		this.m_vsEffect.SetActive(true);
		// Each particle system is reactivated, rewound to time 0, played with its children, and
		// has emission re-enabled, so repeated calls replay from the start.
		ParticleSystem[] componentsInChildren = this.m_vsEffect.transform.GetComponentsInChildren<ParticleSystem>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			componentsInChildren[i].gameObject.SetActive(true);
			componentsInChildren[i].time = 0f;
			componentsInChildren[i].Play(true);
			ParticleSystem.EmissionModule emission = componentsInChildren[i].emission;
			emission.enabled = true;
		}
	}
}
