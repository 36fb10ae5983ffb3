using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The first tutorial stage, played by the StartDungeon1 to DungeonResult1 steps with the first
/// heroes. As in DungeonManager_Tutorial2: the start step ends on entry, the battle cannot be lost,
/// and at the end the play and end steps are closed, the stage end is sent with the step's
/// rewards, and the result's go-to-main button closes the result step.
/// </summary>
public class DungeonManager_Tutorial1 : DungeonManager
{
	private TutorialUI m_tutorialUI;

	private List<noblesse.Common.ItemInfo> m_tutoRewardList;

	public override void Init()
	{
		base.Init();
		this.m_tutorialUI = Singleton<TutorialManager>.Instance.GetTutorialUI();
		Singleton<TutorialManager>.Instance.EndStep(null);
		this.SetAcceleration(ACCEL_TYPE.FIRST);
		UIManager.SetLockAccelBtn(true);
		// StartDungeon1 blacked the screen out for the load.
		this.m_tutorialUI.SetActiveBlack(false);
		this.m_tutorialUI.SetActiveIndicator(false, null, null, null);
	}

	public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
	{
		if (cb.TeamType.Equals(TEAM_TYPE.MYTEAM))
		{
			return;
		}
		base.OnDieCharacter(cb, sender);
	}

	protected override void SendEnd()
	{
		base.SendEnd();
		Singleton<TutorialManager>.Instance.EndStep(null);
		Singleton<TutorialManager>.Instance.EndStep(new Action<noblesse.Response>(this.CallbackReward));
		Singleton<TutorialManager>.Instance.SetNextStep();
	}

	private void CallbackReward(noblesse.Response res)
	{
		this.m_tutoRewardList = res.set_tutorial_lv.reward_list;
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.TUTORIAL_STAGE_END;
		request.tutorial_stage_end = new noblesse.Request.TutorialStageEnd();
		request.tutorial_stage_end.star_cnt = (int)StarCount;
		request.tutorial_stage_end.team_index = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
		request.tutorial_stage_end.stage_id = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY).RecentIdx;
		Singleton<NetWork.NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(this.OnReciveEnd), new Action<noblesse.Response>(this.OnFailedEnd), true);
	}

	protected override void OnReciveEnd(noblesse.Response res)
	{
		base.OnReciveEnd(res);
		this.SetFreeze(false, null);

		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		NobTableData.MapInfoData mapInfo = MapManager.GetMapInfo();
		playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_MONSTER_KILL, mapInfo.monsterAmount, false);
		playerData.m_StageData.AddClearStory(mapInfo.groupIndex, mapInfo.tableIndex, (int)this.StarCount);
		playerData.m_StageData.SetLastInfo(noblesse.Define.DungeonMode.STORY, mapInfo.tableIndex);
		playerData.Level = res.tutorial_stage_end.act_level;
		playerData.Exp = res.tutorial_stage_end.act_exp;
		base.ProcessResultCharExp(res.tutorial_stage_end.hero_exp_list);

		// The step's rewards go before the last server reward, as in DungeonManager_Tutorial2.
		res.tutorial_stage_end.reward_list.InsertRange(Mathf.Max(0, res.tutorial_stage_end.reward_list.Count - 1), this.m_tutoRewardList);
		base.ProcessResultReward(res.tutorial_stage_end.reward_list);

		UIManager.ShowResultTutorial((bool)this.m_isWin, (int)this.StarCount, res.tutorial_stage_end);
		this.m_tutorialUI.SetActiveIndicator(true, null, null, null);
		base.Invoke("NoticeEndButton", 5f);
	}

	private void NoticeEndButton()
	{
		NoblessButton goToMainButton = UIManager.ResultWindow.GetGoToMainButton();
		this.m_tutorialUI.SetActiveIndicator(true, Singleton<WorldData>.Instance.m_currentUi.UICamera, goToMainButton.gameObject, new Action(this.CallbackResult));
	}

	private void CallbackResult()
	{
		this.m_tutorialUI.SetActiveIndicator(true, null, null, null);
		Singleton<TutorialManager>.Instance.EndStep(null);
	}
}
