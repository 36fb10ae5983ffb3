/*
 * Runs a scripted tutorial battle as a linear state machine on top of the base dungeon manager.
 * Init locks the speed, auto, focus and hold buttons, starts a polling coroutine and steps out of
 * NONE. Entering a state through SetTutorialState does that state's setup. Some states pause time
 * and queue dialogue, some point the indicator at a skill button whose tap advances, and some
 * force a character's first skill and advance later through Invoke. The poll ends the open-ended
 * PLAY states on game conditions, and CheckInput only accepts a ground double-tap while
 * NOTICE_TEAM_MOVE2 is active. At the end, a tutorial-step reply supplies extra rewards and, in
 * story mode, a stage-end request whose reply updates the player and shows the result window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DungeonManager_Tutorial2 : DungeonManager
{
	/// <summary>
	/// Declaration order is the script: SetNextTutorialState adds one to the numeric value, so
	/// inserting or reordering a value changes every transition after it.
	/// </summary>
	private enum DUNGEON_TUTORIAL_STATE
	{
		NONE = 0,
		START = 1,
		PLAY1 = 2,
		WAIT_FEDOR_SKILL = 3,
		TALK1 = 4,
		NOTICE_FEDOR_SKILL = 5,
		WAIT_HANSINWOO_SKILL = 6,
		TALK2 = 7,
		NOTICE_HANSINWOO_SKILL = 8,
		PLAY2 = 9,
		TALK3 = 10,
		PLAY3 = 11,
		WAIT_WOOIKHAN_SKILL = 12,
		TALK4 = 13,
		NOTICE_WOOIKHAN_SKILL = 14,
		PLAY4 = 15,
		WAIT_BOSS_SKILL = 16,
		TALK5 = 17,
		NOTICE_TEAM_MOVE1 = 18,
		NOTICE_TEAM_MOVE2 = 19,
		PLAY5 = 20,
		END = 21
	}

	/// <summary>
	/// Starts at NONE (0), so the first SetNextTutorialState call in Init enters START.
	/// </summary>
	private DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE m_curState;

	private TutorialUI m_tutorialUI;

	/// <summary>
	/// Set in CallbackReward from the tutorial-step reply and merged in OnReciveEnd; the stage-end
	/// request that leads to OnReciveEnd is only sent from CallbackReward, so the list is set
	/// first.
	/// </summary>
	private List<noblesse.Common.ItemInfo> m_tutoRewardList;

	private CharacterBase m_boss;

	public override void Init()
	{
		base.Init();
		// Fetched before the first transition because START and most later states use the tutorial
		// UI.
		this.m_tutorialUI = Singleton<TutorialManager>.Instance.GetTutorialUI();
		Singleton<TutorialManager>.Instance.EndStep(null);
		this.SetAcceleration(ACCEL_TYPE.FIRST);
		this.SetAutoType(AUTO_TYPE.NONE);
		UIManager.SetLockAccelBtn(true);
		UIManager.SetLockAutoBtn(true);
		UIManager.SetLockFocusBtn(true);
		UIManager.SetLockHoldBtn(true);
		// Started before the first transition; its first check runs only after one 0.03 s wait.
		base.StartCoroutine("StartUpdateTutorialState");
		this.SetNextTutorialState();
	}

	private void SetNextTutorialState()
	{
		// Example: NONE (0) + 1 gives START (1); PLAY5 (20) + 1 gives END (21), which returns
		// here, so END is never entered and PLAY5 stays the final state.
		DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE nextState = (DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE)(this.m_curState + 1);
		if (nextState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.END))
		{
			return;
		}
		this.SetTutorialState(nextState);
	}

	private void SetTutorialState(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE tutoState)
	{
		this.m_curState = tutoState;
		// Each branch advances in one of these ways: at once, after an Invoke delay, from the
		// dialogue callback, from an indicator tap, from the UpdateTutorialState poll (PLAY1,
		// PLAY3, PLAY4) or from CheckInput (NOTICE_TEAM_MOVE2).
		if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.START))
		{
			this.m_tutorialUI.SetActiveIndicator(true, null, null, null);
			// Recurses straight into PLAY1, which has no branch here; the poll advances it once
			// the base dungeon state is PLAY.
			this.SetNextTutorialState();
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.WAIT_FEDOR_SKILL))
		{
			// Invoke looks the method up by its name string, so renaming SetNextTutorialState
			// breaks every delayed transition without a compile error.
			base.Invoke("SetNextTutorialState", 0.5f);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.TALK1))
		{
			// Time scale 0 holds the battle while the dialogue plays; DialogueCallback moves on
			// after the last queued line.
			this.SetTimeScaleRate(0f);
			this.m_tutorialUI.SetActiveIndicator(false, null, null, null);
			Queue<NobTableData.DialogueTableData> queue = new Queue<NobTableData.DialogueTableData>();
			NobTableData.DialogueTableData item = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.401"), string.Empty);
			NobTableData.DialogueTableData item2 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.402"), string.Empty);
			NobTableData.DialogueTableData item3 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 2, LanguageManager.GetText("TutoTalk.403"), string.Empty);
			NobTableData.DialogueTableData item4 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.404"), string.Empty);
			NobTableData.DialogueTableData item5 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.406"), string.Empty);
			NobTableData.DialogueTableData item6 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.407"), string.Empty);
			NobTableData.DialogueTableData item7 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.408"), string.Empty);
			NobTableData.DialogueTableData item8 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 2, LanguageManager.GetText("TutoTalk.409"), string.Empty);
			queue.Enqueue(item);
			queue.Enqueue(item2);
			queue.Enqueue(item3);
			queue.Enqueue(item4);
			queue.Enqueue(item5);
			queue.Enqueue(item6);
			queue.Enqueue(item7);
			queue.Enqueue(item8);
			// Lines are shown in enqueue order.
			Singleton<DialogueManager>.Instance.StartDialogue(queue, new Action(this.DialogueCallback), 0.5f, 0.5f, false, true);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.NOTICE_FEDOR_SKILL))
		{
			this.m_tutorialUI.ShowNotice("TutoTalk.410", true);
			// Highlights character 0's Active1 button; the tap only advances, and the cast itself
			// happens on entering WAIT_HANSINWOO_SKILL.
			GameObject gameObject = UIManager.GetSkillButton(this.m_myCharList[0], NobDefine.SKILL_TYPE.Active1).gameObject;
			Camera uICamera = Singleton<WorldData>.Instance.m_currentUi.UICamera;
			this.m_tutorialUI.SetActiveIndicator(true, uICamera, gameObject, new Action(this.SetNextTutorialState));
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.WAIT_HANSINWOO_SKILL))
		{
			this.SetTimeScaleRate(1f);
			this.m_tutorialUI.HideNotice();
			this.m_tutorialUI.SetActiveIndicator(true, null, null, null);
			// Gives the scripted cast a target by falling back to the first enemy; this needs
			// m_enemyList to hold at least one entry.
			if (null == this.m_myCharList[0].TargetChar)
			{
				this.m_myCharList[0].TargetChar = this.m_enemyList[0];
			}
			// The first entry of the skill list is cast as a coroutine run by this manager.
			DungeonSkillData dungeonSkillData = this.m_myCharList[0].Skill.GetSkillList()[0];
			base.StartCoroutine(this.m_myCharList[0].UseSkill(dungeonSkillData, true));
			// Advances to TALK2 after 3 s whether or not the skill has finished.
			base.Invoke("SetNextTutorialState", 3f);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.TALK2))
		{
			this.SetTimeScaleRate(0f);
			this.m_tutorialUI.SetActiveIndicator(false, null, null, null);
			Queue<NobTableData.DialogueTableData> queue2 = new Queue<NobTableData.DialogueTableData>();
			NobTableData.DialogueTableData item9 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.411"), string.Empty);
			NobTableData.DialogueTableData item10 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.412"), string.Empty);
			NobTableData.DialogueTableData item11 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 2, LanguageManager.GetText("TutoTalk.413"), string.Empty);
			queue2.Enqueue(item9);
			queue2.Enqueue(item10);
			queue2.Enqueue(item11);
			Singleton<DialogueManager>.Instance.StartDialogue(queue2, new Action(this.DialogueCallback), 0.5f, 0.5f, false, true);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.NOTICE_HANSINWOO_SKILL))
		{
			this.m_tutorialUI.ShowNotice("TutoTalk.414", true);
			// Same pattern as NOTICE_FEDOR_SKILL, but for character index 2.
			GameObject gameObject2 = UIManager.GetSkillButton(this.m_myCharList[2], NobDefine.SKILL_TYPE.Active1).gameObject;
			Camera uICamera2 = Singleton<WorldData>.Instance.m_currentUi.UICamera;
			this.m_tutorialUI.SetActiveIndicator(true, uICamera2, gameObject2, new Action(this.SetNextTutorialState));
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.PLAY2))
		{
			this.SetTimeScaleRate(1f);
			this.m_tutorialUI.HideNotice();
			this.m_tutorialUI.SetActiveIndicator(true, null, null, null);
			if (null == this.m_myCharList[2].TargetChar)
			{
				this.m_myCharList[2].TargetChar = this.m_enemyList[0];
			}
			DungeonSkillData dungeonSkillData2 = this.m_myCharList[2].Skill.GetSkillList()[0];
			base.StartCoroutine(this.m_myCharList[2].UseSkill(dungeonSkillData2, true));
			// Advances to TALK3 after 4 s.
			base.Invoke("SetNextTutorialState", 4f);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.TALK3))
		{
			this.SetTimeScaleRate(0f);
			this.m_tutorialUI.HideNotice();
			this.m_tutorialUI.SetActiveIndicator(false, null, null, null);
			Queue<NobTableData.DialogueTableData> queue3 = new Queue<NobTableData.DialogueTableData>();
			NobTableData.DialogueTableData item12 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText("TutoTalk.421"), string.Empty);
			NobTableData.DialogueTableData item13 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText("TutoTalk.422"), string.Empty);
			NobTableData.DialogueTableData item14 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText("TutoTalk.423"), string.Empty);
			queue3.Enqueue(item12);
			queue3.Enqueue(item13);
			queue3.Enqueue(item14);
			Singleton<DialogueManager>.Instance.StartDialogue(queue3, new Action(this.DialogueCallback), 0.5f, 0.5f, false, true);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.PLAY3))
		{
			// No timer here; the poll advances once sector 0 reaches phase 4.
			this.SetTimeScaleRate(1f);
			this.m_tutorialUI.SetActiveIndicator(true, null, null, null);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.WAIT_WOOIKHAN_SKILL))
		{
			// Advances to TALK4 after 2 s.
			base.Invoke("SetNextTutorialState", 2f);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.TALK4))
		{
			this.SetTimeScaleRate(0f);
			this.m_tutorialUI.SetActiveIndicator(false, null, null, null);
			Queue<NobTableData.DialogueTableData> queue4 = new Queue<NobTableData.DialogueTableData>();
			NobTableData.DialogueTableData item15 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10671, 1, LanguageManager.GetText("TutoTalk.431"), string.Empty);
			NobTableData.DialogueTableData item16 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10671, 2, LanguageManager.GetText("TutoTalk.432"), string.Empty);
			NobTableData.DialogueTableData item17 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10671, 2, LanguageManager.GetText("TutoTalk.433"), string.Empty);
			queue4.Enqueue(item15);
			queue4.Enqueue(item16);
			queue4.Enqueue(item17);
			Singleton<DialogueManager>.Instance.StartDialogue(queue4, new Action(this.DialogueCallback), 0.5f, 0.5f, false, true);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.NOTICE_WOOIKHAN_SKILL))
		{
			this.m_tutorialUI.ShowNotice("TutoTalk.434", true);
			// Same pattern again, for character index 1.
			GameObject gameObject3 = UIManager.GetSkillButton(this.m_myCharList[1], NobDefine.SKILL_TYPE.Active1).gameObject;
			Camera uICamera3 = Singleton<WorldData>.Instance.m_currentUi.UICamera;
			this.m_tutorialUI.SetActiveIndicator(true, uICamera3, gameObject3, new Action(this.SetNextTutorialState));
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.PLAY4))
		{
			this.SetTimeScaleRate(1f);
			this.m_tutorialUI.HideNotice();
			// PLAY4 ends only when the poll sees the boss casting.
			this.m_tutorialUI.SetActiveIndicator(false, null, null, null);
			if (null == this.m_myCharList[1].TargetChar)
			{
				this.m_myCharList[1].TargetChar = this.m_enemyList[0];
			}
			DungeonSkillData dungeonSkillData3 = this.m_myCharList[1].Skill.GetSkillList()[0];
			base.StartCoroutine(this.m_myCharList[1].UseSkill(dungeonSkillData3, true));
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.WAIT_BOSS_SKILL))
		{
			// Advances to TALK5 0.2 s after the boss starts its skill.
			base.Invoke("SetNextTutorialState", 0.2f);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.TALK5))
		{
			this.SetTimeScaleRate(0f);
			Queue<NobTableData.DialogueTableData> queue5 = new Queue<NobTableData.DialogueTableData>();
			NobTableData.DialogueTableData item18 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText("TutoTalk.441"), string.Empty);
			NobTableData.DialogueTableData item19 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText("TutoTalk.442"), string.Empty);
			queue5.Enqueue(item18);
			queue5.Enqueue(item19);
			Singleton<DialogueManager>.Instance.StartDialogue(queue5, new Action(this.DialogueCallback), 0.5f, 0.5f, false, true);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.NOTICE_TEAM_MOVE1))
		{
			// Passes straight through to NOTICE_TEAM_MOVE2.
			this.SetNextTutorialState();
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.NOTICE_TEAM_MOVE2))
		{
			this.SetTimeScaleRate(0f);
			this.m_tutorialUI.ShowNotice("TutoTalk.443", true);
			// Points 2 units right and 2 units forward of character 2, about 2.83 units diagonally
			// away. The indicator has no callback, so only the double-tap in CheckInput advances.
			Vector3 targetPos = this.m_myCharList[2].Position + this.m_myCharList[2].Transform.right * 2f + this.m_myCharList[2].Transform.forward * 2f;
			this.m_tutorialUI.SetActiveIndicatorWithTargetPosition(true, CamManager.GetCurCamera(), targetPos, null);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.PLAY5))
		{
			this.SetTimeScaleRate(1f);
			this.m_tutorialUI.HideNotice();
			// PLAY5 is the last state entered; CanUseSkill allows all skills from here on.
			this.m_tutorialUI.SetActiveIndicator(false, null, null, null);
		}
	}

	private IEnumerator StartUpdateTutorialState()
	{
		while (true)
		{
			// Polls every 0.03 s for as long as the coroutine runs; the loop never exits.
			yield return new WaitForSeconds(0.03f);
			this.UpdateTutorialState();
		}
	}

	private void UpdateTutorialState()
	{
		// Only PLAY1, PLAY3 and PLAY4 react to the poll; every other state ignores it.
		if (this.m_curState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.PLAY1))
		{
			if (base.State.Equals(DUNGEON_STATE.PLAY))
			{
				this.SetNextTutorialState();
			}
		}
		else if (this.m_curState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.PLAY3))
		{
			// Requires both sector index 0 and that sector's NowPhase at 4.
			if (MapManager.GetCurSectorIndex().Equals(0) && MapManager.GetCurSector().NowPhase.Equals(4))
			{
				this.SetNextTutorialState();
			}
		}
		else if (this.m_curState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.PLAY4) && null != this.Boss && (this.Boss.State.Equals(CHAR_STATE.SKILL1) || this.Boss.State.Equals(CHAR_STATE.EXSKILL)))
		{
			// Boss is checked for null first, so PLAY4 waits until a boss exists and enters SKILL1
			// or EXSKILL.
			this.SetNextTutorialState();
		}
	}

	public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
	{
		// Deaths on the player's own team never reach base.OnDieCharacter; only other teams'
		// deaths do.
		if (cb.TeamType.Equals(TEAM_TYPE.MYTEAM))
		{
			return;
		}
		base.OnDieCharacter(cb, sender);
	}

	protected override void SendEnd()
	{
		// base.SendEnd runs before the tutorial-step calls.
		base.SendEnd();
		Singleton<TutorialManager>.Instance.EndStep(null);
		// Only this second EndStep call passes a callback, so the reward list and stage-end
		// request come through CallbackReward.
		Singleton<TutorialManager>.Instance.EndStep(new Action<noblesse.Response>(this.CallbackReward));
		Singleton<TutorialManager>.Instance.SetNextStep();
	}

	private void CallbackReward(noblesse.Response res)
	{
		// Saved before the mode check, so the rewards are kept even when no stage-end request is
		// sent.
		this.m_tutoRewardList = res.set_tutorial_lv.reward_list;
		if (Mode != noblesse.Define.DungeonMode.STORY)
		{
			Debuger.LogError("is not storymode");
			return;
		}
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.TUTORIAL_STAGE_END;
		request.tutorial_stage_end = new noblesse.Request.TutorialStageEnd();
		request.tutorial_stage_end.star_cnt = (int)StarCount;
		request.tutorial_stage_end.team_index = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
		request.tutorial_stage_end.stage_id = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY).RecentIdx;
		// A reply goes to OnReciveEnd and a failure to OnFailedEnd.
		Singleton<NetWork.NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(this.OnReciveEnd), new Action<noblesse.Response>(this.OnFailedEnd), true);
	}

	protected override void OnReciveEnd(noblesse.Response res)
	{
		base.OnReciveEnd(res);
		Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_MONSTER_KILL, Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY).RecentInfo.monsterAmount, false);
		this.SetFreeze(false, null);
		NobTableData.MapInfoData mapInfo = MapManager.GetMapInfo();
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		playerData.m_StageData.AddClearStory(mapInfo.groupIndex, mapInfo.tableIndex, (int)this.StarCount);
		playerData.m_StageData.SetLastInfo(noblesse.Define.DungeonMode.STORY, mapInfo.tableIndex);
		int actLevel = res.tutorial_stage_end.act_level;
		// Example: level 5 with act_level 6 sets max story stamina from account row 6 and logs the
		// level event. With equal levels this block is skipped, but level and exp are still
		// overwritten below.
		if (playerData.Level < actLevel)
		{
			int maxEnergy = Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(actLevel).maxEnergy;
			playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story).maxCount = maxEnergy;
			Singleton<SDKManager>.Instance.AdbrixLogAppEvent("fb_mobile_level_achieved", actLevel.ToString());
		}
		playerData.Level = res.tutorial_stage_end.act_level;
		playerData.Exp = res.tutorial_stage_end.act_exp;
		base.ProcessResultCharExp(res.tutorial_stage_end.hero_exp_list);
		// Tutorial rewards go in before the last reply entry: [A,B,C] with saved [X,Y] becomes
		// [A,B,X,Y,C]. An empty reply list gives index -1, and InsertRange throws.
		res.tutorial_stage_end.reward_list.InsertRange(res.tutorial_stage_end.reward_list.Count - 1, this.m_tutoRewardList);
		base.ProcessResultReward(res.tutorial_stage_end.reward_list);
		Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.CalculateLeftTime(NobDefine.ITEM_TYPE.Stamina_Story);
		UIManager.ShowResultTutorial((bool)this.m_isWin, (int)this.StarCount, res.tutorial_stage_end);
		this.m_tutorialUI.SetActiveIndicator(true, null, null, null);
		// After 5 s the indicator moves to the go-to-main button.
		base.Invoke("NoticeEndButton", 5f);
	}

	private void NoticeEndButton()
	{
		NoblessButton goToMainButton = UIManager.ResultWindow.GetGoToMainButton();
		// Tapping the button runs CallbackResult, which ends the tutorial step.
		this.m_tutorialUI.SetActiveIndicator(true, Singleton<WorldData>.Instance.m_currentUi.UICamera, goToMainButton.gameObject, new Action(this.CallbackResult));
	}

	private void CallbackResult()
	{
		this.m_tutorialUI.SetActiveIndicator(true, null, null, null);
		Singleton<TutorialManager>.Instance.EndStep(null);
	}

	private void DialogueCallback()
	{
		this.SetNextTutorialState();
	}

	protected override void CheckInput()
	{
		// Multi-touch is ignored so that only single taps count.
		if (Input.touchCount > 1)
		{
			return;
		}
		if (!base.State.Equals(DUNGEON_STATE.PLAY) && !base.State.Equals(DUNGEON_STATE.SWAPCHARACTER) && !base.State.Equals(DUNGEON_STATE.FOCUSATTACK))
		{
			return;
		}
		if (base.IsSkillEvent())
		{
			return;
		}
		// Player map input only works during NOTICE_TEAM_MOVE2; every other state returns here.
		if (!this.m_curState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.NOTICE_TEAM_MOVE2))
		{
			return;
		}
		// Clicks over the GUI are ignored.
		if (Input.GetMouseButtonDown(0) && !UIManager.OverdGUI(Input.mousePosition))
		{
			string[] layerNames = new string[]
			{
				"Player",
				"Monster",
				"Ground"
			};
			RaycastHit raycastHit = base.FindHitObject(layerNames, Input.mousePosition);
			Collider collider = raycastHit.collider;
			if (null == collider)
			{
				return;
			}
			if (collider.CompareTag("Ground"))
			{
				// Double-tap rule: a second ground hit within 0.5 s of real time and 10 units of
				// the first. Example: t=10.0 at (0,0,0), then t=10.3 at (3,0,4), is 5 units apart
				// and counts. Real time is used so the check still works while time is paused.
				if (!this.m_lastMapClickPos.Equals(NobDefine.Constant.NO_POS) && !this.m_lastMapClickTime.Equals(0f) && Time.realtimeSinceStartup - this.m_lastMapClickTime <= 0.5f && Vector3.Distance(this.m_lastMapClickPos, raycastHit.point) <= 10f)
				{
					Vector3 position = new Vector3(raycastHit.point.x, 0f, raycastHit.point.z);
					DungeonSkillData curSkillData = this.Boss.Skill.GetCurSkillData();
					// The flattened target must be farther than scopeParam1 from the boss skill's
					// base position. Inside that range nothing happens, and the stored tap stays
					// set for a further try within the window.
					if (Vector3.Distance(position, curSkillData.skillBasePos) > curSkillData.skillData.tableData.mainOption.scopeParam1)
					{
						this.MoveMyTeamAll(new Vector3(raycastHit.point.x, 0f, raycastHit.point.z));
						// Cleared so the next tap starts a fresh pair.
						this.m_lastMapClickPos = NobDefine.Constant.NO_POS;
						this.m_lastMapClickTime = 0f;
						this.SetNextTutorialState();
					}
				}
				else
				{
					// A first tap, or one outside the window, becomes the new reference.
					this.m_lastMapClickPos = raycastHit.point;
					this.m_lastMapClickTime = Time.realtimeSinceStartup;
				}
			}
		}
	}

	public override bool CanUseSkill(CharacterBase useChar)
	{
		// Skills are allowed only in PLAY4 while no boss exists, or in PLAY5; every other state
		// refuses them.
		return (this.m_curState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.PLAY4) && null == this.Boss) || this.m_curState.Equals(DungeonManager_Tutorial2.DUNGEON_TUTORIAL_STATE.PLAY5);
	}
}
