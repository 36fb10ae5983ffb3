/*
 * Runs a best-of-three team battle against a stored enemy player: each round loads one deck per
 * side, plays an opening camera and appear sequence, and alternates automatic skill use between
 * the two teams. Init, LoadPlayCharacters and CalculateSkillTeamOrder set up round one;
 * OnDieCharacter detects when a team is wiped out, SetEndState either starts OnNextRound or moves
 * to the result, and OnNextRound destroys every character in m_removeCharList before loading the
 * next decks. Win and loss counts, the round number and the round start time are shared across
 * these steps. The result goes to the server through SendEnd, and OnReciveEnd shows it or, after a
 * forfeit, returns to the lobby.
 */
using UnityEngine;
using System.Collections;
using noblesse;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using System;

/// <summary>
/// 강결투장 던전 매니저
/// </summary>
public class DungeonManager_FierceBattle : DungeonManager
{
	/// <summary>
	/// 받아오는 데이터가 없어서 고정값으로 던전 전투를 진행한다.
	/// </summary>
	private const int	MAX_ROUND = 3; // 최대 3판 2승제로 한다.

	/// <summary>
	/// Wins and losses are counted by OnDieCharacter and shown by the round UI; the final result is
	/// read from them only once the third round has ended.
	/// </summary>
	private int			m_winCount;		// 승리한 횟수
	private int			m_loseCount;	// 패배한 횟수
	/// <summary>
	/// Starts at 1 and is raised only by OnNextRound, which picks deck order 1 for round 2 and deck
	/// order 2 for round 3.
	/// </summary>
	private int			m_curRound = 1; // 현재 라운드 -> 전투가 진행되는 회차

	/// <summary>
	/// The team currently marked as holding the skill turn; CanUseSkill reads it and
	/// ChangeSkillTeam flips it between MYTEAM and ENEMY.
	/// </summary>
	private TEAM_TYPE		m_curSkillTeamType; // 현재 사용가능한 팀의 타입
	/// <summary>
	/// The m_playTime value at the last turn change; CanUseSkill blocks skills for the first two
	/// seconds after it.
	/// </summary>
	private float			m_startUsableSkillTime; // 사용가능한 스킬을 시작한 시간

	private UIFierceBattle			m_battleUI;
	/// <summary>
	/// Holds the characters of both teams loaded for the current round, so OnNextRound can destroy
	/// all of them in one pass before loading new decks.
	/// </summary>
	private List<CharacterBase>		m_removeCharList = new List<CharacterBase>();

	/// <summary>
	/// The last sudden-death step applied; CheckTimeOverStep compares the newly computed step
	/// against it so buffs are added only when the step changes.
	/// </summary>
	private ObscuredInt	m_timeOverStep = 0;
	/// <summary>
	/// m_playTime at the end of the previous round, so the sudden-death clock restarts at zero for
	/// each round.
	/// </summary>
	private ObscuredFloat	m_RoundTime = 0f;

	/// <summary>
	/// Set when the player leaves early; it forces zero round wins in SendEnd and sends OnReciveEnd
	/// to the lobby instead of the result screen.
	/// </summary>
	private bool		m_IsForceCancel = false;

	public DungeonManager_FierceBattle()
	{
		
	}

	public override void Init()
	{
		base.Init();

		// 오토 타입 설정
		m_enemySkillManager = gameObject.AddComponent<DungeonSkillManager>(); // 스킬 매니져 추가.
		// The enemy team gets its own skill manager so its automatic skills can be started and
		// stopped separately from the player's in SetActiveSkillManager.
		m_enemySkillManager.Init(this, TEAM_TYPE.ENEMY);
		SetAutoType(AUTO_TYPE.MOVE_SKILL);

		// UI 셋팅
		UIManager.SetActiveModeUI(noblesse.Define.DungeonMode.LevelUp,true);
		UIManager.SetActiveModeUI(noblesse.Define.DungeonMode.Speed,true);

		// 전투 웨이브 로딩 UI
		UIManager.LoadWaveLoadingUI();

		// 강결투 전투 UI 관리
		m_battleUI = UIManager.GetFierceBattleUI();
		// The UI groups are bound to the lists filled by LoadPlayCharacters, so this must run
		// after base.Init has loaded the teams.
		m_battleUI.SetMainGroup(TEAM_TYPE.ENEMY, m_enemyList);		// 적 팀
		m_battleUI.SetMainGroup(TEAM_TYPE.MYTEAM, m_myCharList);	// 내 팀
		m_battleUI.SetRoundGroup( m_winCount , m_loseCount , m_curRound );

		// 던전 이름 & 지역 이름 설정
		UpdateStageLabel();

		// 스킬 턴 정하기
		CalculateSkillTeamOrder();
		// Both teams stay hidden here; StartEffect shows each character one by one during the
		// opening sequence.
		for (int i = 0; i < m_myCharList.Count; ++i)
		{
			m_myCharList[i].SetActive(false);
		}

		for (int i = 0; i < m_enemyList.Count; i++)
		{
			m_enemyList[i].SetActive(false);
		}
	}

	// myTeam
	private void LoadMyChar(NobDefine.DECK_NUM deckNum)
	{
		// The list is cleared first because each round replaces the whole team; the previous
		// objects were destroyed by OnNextRound through m_removeCharList.
		m_myCharList.Clear();

		// Switching the player's current deck makes GetCurDeck return the deck picked for this
		// round.
		Singleton<WorldData>.Instance.m_playerData.SetDeckNum(deckNum); // 팀을 설정한다.
		DeckInfo curDeck = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();

		foreach(KeyValuePair<NobDefine.DECK_POS, int> pair in curDeck.CharacterList)
		{
			CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(pair.Value);
			// Empty or unknown deck slots are skipped, so a team may have fewer characters than
			// deck positions.
			if(charData == null) continue;

			GameObject obj = LoadChar(charData);
			if(obj == null)
			{
				Debug.LogError("obj Not found : " + charData.tableData.modelPath);
				continue;
			}
			
			obj.tag = "Player";
			var charClass = obj.gameObject.AddComponent<CharacterBase>();			

			// Every character is placed from the first waypoint and start direction, offset by its
			// deck position, so the formation follows DECK_POS.
			Vector3 wayPos = MapManager.GetWayPosition(0, 0);
			Vector3 forword = MapManager.GetStartDirection();

			charClass.Init(charData, TEAM_TYPE.MYTEAM, this);
			charClass.DeckPos = pair.Key;
			charClass.Position = GetDeckPosition(wayPos, forword, charClass.DeckPos);
			charClass.Transform.forward = forword;
			m_myCharList.Add(charClass);
			
			m_removeCharList.Add(charClass);
		}
	}

	// enemyTeam
	private void LoadEnemyChar(NobDefine.DECK_NUM deckNum)
	{
		m_enemyList.Clear();

		// Same flow as LoadMyChar, but with the enemy's data, waypoints and start direction.
		Singleton<WorldData>.Instance.m_enemyData.SetDeckNum(deckNum); // 팀을 설정한다.
		DeckInfo curDeck = Singleton<WorldData>.Instance.m_enemyData.GetCurDeck();
		foreach(KeyValuePair<NobDefine.DECK_POS, int> pair in curDeck.CharacterList)
		{
			CharData charData = Singleton<WorldData>.Instance.m_enemyData.GetCharByDataIndex(pair.Value);
			if(charData == null)
			{
				Debuger.Log("charData is null!" + pair.Value);
				continue;
			}
			

			GameObject obj = LoadChar(charData);
			if(obj == null)
			{
				Debug.LogError("obj Not found : " + charData.tableData.modelPath);
				continue;
			}

			obj.tag = "Player";
			var charClass = obj.gameObject.AddComponent<CharacterBase>();
			
			Vector3 wayPos = MapManager.GetEnemyWayPosition(0, 0);
			Vector3 forword = MapManager.GetEnemyStartDirection();
			
			charClass.Init(charData, TEAM_TYPE.ENEMY, this);
			charClass.DeckPos = pair.Key;
			charClass.Position = GetDeckPosition(wayPos, forword, charClass.DeckPos);
			charClass.Transform.forward = forword;
			m_enemyList.Add(charClass);
			m_removeCharList.Add(charClass);
		}
	}

	protected override void LoadPlayCharacters()
	{
		// Round one always uses deck order 0 for both sides; later rounds load orders 1 and 2 in
		// OnNextRound.
		LoadTeam(TEAM_TYPE.MYTEAM, 0); // 덱 초기값으로 적용.
		LoadTeam(TEAM_TYPE.ENEMY, 0); // 덱 초기값으로 적용.
		ProcessConditionPassiveSkill( null );
	}

	/// <summary>
	/// Averages each team's buffed attack speed and sets m_curSkillTeamType to the team that must
	/// NOT act first, because the ChangeSkillTeam call four seconds later flips it. Example: mine
	/// 1.2, enemy 1.0 gives MYTEAM here, and the flip hands the first turn to the enemy. With an
	/// empty team the average is 0/0, which is NaN in float, so the comparison is false and the
	/// first turn goes to MYTEAM.
	/// </summary>
	private void CalculateSkillTeamOrder()
	{
		// 턴 정하기 - 공격 속도 평균 값이 적은 쪽이 먼저 시작한다.
		float myAvg = 0.0f;
		float enemyAvg = 0.0f;

		for (int i = 0; i < m_myCharList.Count; ++i)
		{
			m_myCharList[i].SetAutoType(AUTO_TYPE.MOVE_SKILL);
			myAvg += m_myCharList[i].Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.AttackSpeed);
		}
		myAvg /= m_myCharList.Count;

		for (int i = 0; i < m_enemyList.Count; i++)
		{
			m_enemyList[i].SetAutoType(AUTO_TYPE.MOVE_SKILL);
			enemyAvg += m_enemyList[i].Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.AttackSpeed);
		}
		enemyAvg /= m_enemyList.Count;
		
		// Both skill managers are stopped until the first ChangeSkillTeam call turns one of them
		// on.
		SetActiveSkillManager(TEAM_TYPE.ENEMY, false);
		SetActiveSkillManager(TEAM_TYPE.MYTEAM, false);
		if (enemyAvg < myAvg)
		{
			m_curSkillTeamType = TEAM_TYPE.MYTEAM;
		}
		else
		{
			m_curSkillTeamType = TEAM_TYPE.ENEMY;
		}
	}

	/// <summary>
	/// 자동 스킬 활성 여부 설정.
	/// </summary>
	/// <param name="teamType"></param>
	/// <param name="b"></param>
	private void SetActiveSkillManager(TEAM_TYPE teamType, bool b)
	{
		// Picks the manager by team; if it is missing the call does nothing.
		DungeonSkillManager skillMan = (teamType.Equals(TEAM_TYPE.ENEMY)) ? EnemySkillManager : SkillManager;
		if (skillMan == null) return;

		if (b)
		{
			skillMan.StartAutoSkillCheck();
		}
		else
		{
			skillMan.StopAutoSkillCheck();
		}
	}

	/// <summary>
	/// 스킬 사용 가능 여부
	/// </summary>
	/// <param name="useChar"></param>
	/// <returns></returns>
	public override bool CanUseSkill(CharacterBase useChar)
	{
		// A skill is allowed only for the team holding the turn and only more than two seconds
		// after the turn began; for example with the turn starting at 10.0 s, a request at 11.5 s
		// is refused and one at 12.1 s is allowed.
		return useChar.TeamType.Equals(m_curSkillTeamType) && (m_playTime - m_startUsableSkillTime) > 2.0F;
	}

	/// <summary>
	/// 스킬 사용 턴 변경
	/// </summary>
	private void ChangeSkillTeam()
	{
		// Cancels a pending delayed call so that a turn changed by EndSkillEvent is not flipped
		// again when the four-second timer fires.
		CancelInvoke("ChangeSkillTeam");

		if (m_curSkillTeamType.Equals(TEAM_TYPE.MYTEAM))
		{
			SetActiveSkillManager(TEAM_TYPE.ENEMY, true);
			SetActiveSkillManager(TEAM_TYPE.MYTEAM, false);
			m_curSkillTeamType = TEAM_TYPE.ENEMY;

			// Recording the time here starts the two-second delay checked by CanUseSkill for the
			// team that just got the turn.
			m_startUsableSkillTime = m_playTime;
		}
		else
		{			
			SetActiveSkillManager(TEAM_TYPE.ENEMY, false);
			SetActiveSkillManager(TEAM_TYPE.MYTEAM, true); //mTeam
			m_curSkillTeamType = TEAM_TYPE.MYTEAM;

			m_startUsableSkillTime = m_playTime;
		}
	}

	private void LoadTeam(TEAM_TYPE team, int deckOrder)
	{
		// Passive effects of the outgoing team are removed before its characters are replaced.
		RemoveTeamPassive(team);

		if(team == TEAM_TYPE.MYTEAM)
		{
			LoadMyChar(Singleton<WorldData>.Instance.m_playerData.GetFierceBattleDeck(deckOrder));
		}
		else
		{
			// Enemy decks sit nine DECK_NUM values above the deck order, so orders 0, 1 and 2 load
			// enemy decks 9, 10 and 11.
			LoadEnemyChar((NobDefine.DECK_NUM)(deckOrder + 9));
		}
	}
	
	/// <summary>
	/// Returns true only if the deck exists and at least one slot holds a non-zero character index;
	/// a null deck or an all-zero deck gives false.
	/// </summary>
	private bool isLoadable(TEAM_TYPE team, NobDefine.DECK_NUM decknum)
	{
		DeckInfo deckInfo = null;

		if(team == TEAM_TYPE.MYTEAM)
		{
			deckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(decknum);

		}
		else
		{
			deckInfo = Singleton<WorldData>.Instance.m_enemyData.GetDeck(decknum);
		}

		if(deckInfo != null)
		{
			foreach(var d in deckInfo.CharacterList)
			{
				if(d.Value != 0)
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Left empty so the base class does not move the teams along the map; both sides fight where
	/// they were placed.
	/// </summary>
	protected override void CheckTeamMove()
	{
	}

	public override void UpdateTimer(float deltaTime)
	{
		base.UpdateTimer(deltaTime);
		CheckTimeOverStep();
	}

	private void CheckTimeOverStep()
	{	
		int oldStep = m_timeOverStep;
		int maxStep = 0;
		float buffRate = 0;
		// Time is measured from the start of the current round, not of the whole battle, because
		// SetEndState stores m_playTime in m_RoundTime.
		float gameTime = (float)m_playTime - m_RoundTime;
		Util.GetPvpAttackRateByTime(gameTime, ref maxStep, ref buffRate);

		// Buffs are reapplied only on a step change, so each step adds its attack buff once rather
		// than every frame.
		if(maxStep != oldStep)
		{
			UpdateTimeOverStep(maxStep, buffRate);
		}
	}

	private void UpdateTimeOverStep(int curStep, float buffRate)
	{
		Debuger.Log("suddendeath : " + curStep);

		m_timeOverStep = curStep;

		// The last step, step 6, keeps its buff for 9999 seconds, so it lasts the rest of the
		// round; earlier steps last 15 seconds.
		float	durationSec		= (curStep.Equals(6))?	9999f:	15f;

		DamageInfo damageInfo;
		damageInfo			= new DamageInfo( );

		for (int i=0; i<m_myCharList.Count; ++i)
		{
			// Dead characters are skipped so they do not get the sudden-death buff.
			if ( m_myCharList[i].IsDead(false))
				continue;

			m_myCharList[i].Buff.AddBuff( 
				m_myCharList[i].Position, 
				NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk, 
				NobDefine.SKILL_DURATION_TYPE.BUFF_TIME, 
				durationSec, 
				m_myCharList[i].transform.gameObject, buffRate, damageInfo, 1.0f, false, true );
		}

		for (int i=0; i<m_enemyList.Count; ++i)
		{
			if ( m_enemyList[i].IsDead(false))
				continue;

			m_enemyList[i].Buff.AddBuff ( 
				m_enemyList[i].Position, 
				NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk, 
				NobDefine.SKILL_DURATION_TYPE.BUFF_TIME, 
				durationSec, 
				m_enemyList[i].transform.gameObject, buffRate, damageInfo, 1.0f, false, true );
		}

		// The toast shows the rate as a whole percentage: a rate of 0.25 becomes "25". A zero rate
		// shows nothing.
		if(buffRate != 0f)
		{
			string text = string.Format(LanguageManager.GetText("ToastMsg.0101"), ((buffRate * 100f).ToString("N0")));
			CommonMsgBox.ShowToastMessage(text);
		}
	}

	protected override void SetMapStartState()
	{
		StartCoroutine(StartEffect());
	}

	private IEnumerator StartEffect()
	{
		SetAcceleration(Singleton<WorldData>.Instance.m_playerData.DungeonAccelType);

		// 카메라 WaitState.		
		CamManager.UpdateFollowGap();
		// The follow gaps are saved, moved for the close opening shot and restored one second
		// later before the follow camera takes over.
		float oldY	= CamManager.m_followGapY;
		float oldX	= CamManager.m_followGapX;
		CamManager.m_followGapY	= 3;
		CamManager.m_followGapX	-= 20;
		
		CamManager.GetCurCamera().fieldOfView = 10f;
		CamManager.SetFollowStateForced();
		yield return new WaitForSeconds(1.0f);
		
		CamManager.SetState(DUNGEON_CAM_STATE.APPEAR);
		CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
		CamManager.m_followGapY	= oldY;
		CamManager.m_followGapX	= oldX;
		yield return new WaitForSeconds(1.0f);

		// 팀 점프 (Effect 띄우기.)
		for (int i=0; i<m_myCharList.Count; ++i)
		{
			// Each character appears, becomes active and after 0.1 s plays its win pose; the enemy
			// team follows one second after the player's team.
			m_myCharList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");
			m_myCharList[i].SetActive(true);
			yield return new WaitForSeconds(0.1f);
			m_myCharList[i].SetState(CHAR_STATE.WIN, true);
		}

		yield return new WaitForSeconds(1.0f);

		for (int i=0; i<m_enemyList.Count; ++i)
		{
			m_enemyList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");
			m_enemyList[i].SetActive(true);
			yield return new WaitForSeconds(0.1f);
			m_enemyList[i].SetState(CHAR_STATE.WIN, true);
		}

		yield return new WaitForSeconds(1.0f);

		// 다음 스테이트.
		SetState(DUNGEON_STATE.APPEAR);
	}

	protected override void SetAppearState()
	{
		base.SetAppearState();
		StartCoroutine(AppearEffect());
	}
	
	private IEnumerator AppearEffect()
	{
		yield return new WaitForSeconds(2f);

		//////////////////
		/// 라운드 아이콘 & 라운드 시작 메시지 UI.
		//////////////////
		m_battleUI.ShowRound(m_curRound);
		yield return new WaitForSeconds(3f);

		// Play starts five seconds after the appear state begins: two seconds before the round
		// banner and three after it.
		SetState(DUNGEON_STATE.PLAY);
	}
	
	protected override IEnumerator ShowPassiveState()
	{
		for(int i = 0; i < m_myCharList.Count; i++)
		{
			m_myCharList[i].CharUI.SetActive(true);
			m_myCharList[i].Effect.SetActiveBottomEffect(true);
		}

		List<CharacterBase> playerList = new List<CharacterBase>();
		playerList.AddRange(this.m_myCharList);
		playerList.AddRange(this.m_enemyList);
		// The count comes from both teams so the loop runs as many times as the largest passive
		// list, though labels are shown only for the player's characters.
		int maxPassiveCount = 0; // UI 한 화면에 표기 되는 패시브 스킬 아이콘 수
		for (int i = 0; i < playerList.Count; i++)
		{
			var curCount = playerList[i].Stat.GetPassiveCount();
			if (maxPassiveCount < curCount)
			{
				maxPassiveCount = curCount;
			}
		}

		for (int i = 0; i < maxPassiveCount; i++)
		{
			// 아군만
			for (int j = 0; j < this.m_myCharList.Count; j++)
			{
				m_myCharList[j].ShowPassiveLabel(i, 0.3f, 0.5f);
			}

			// No wait follows the last label, so the coroutine ends right after it.
			if(i < maxPassiveCount - 1)
				yield return new WaitForSeconds(0.8f);
		}
	}
	
	protected override void SetWaitState()
	{
		//Alliance UI
		CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
		UIManager.SetActiveUiCamera(true);
		UIManager.EndOutLineEffect();

		for(int i = 0; i < m_myCharList.Count; i++)
		{
			m_myCharList[i].CharUI.SetActive(true);
		}

		for(int i = 0; i < m_enemyList.Count; i++)
		{
			m_enemyList[i].CharUI.SetActive(true);
		}

		StartCoroutine(ShowPassiveState());
		// The first turn change happens four seconds after the wait state begins;
		// CalculateSkillTeamOrder has already chosen which team it hands the turn to.
		Invoke("ChangeSkillTeam", 4.0f);
	}

	protected override void CheckInput()
	{
		//SimpleCommand Key
		if(Input.GetKeyUp(KeyCode.Escape))
		{

			// Pressing Escape while a message box is open counts as a forfeit: the battle is
			// marked lost and cancelled, and the end request is sent at once.
			if(CommonMsgBox.instance.GetIsShow())
			{
				m_isWin = false;
				m_IsForceCancel = true;
				SendEnd();
				return;
			}


			// 던전 나가기. -> 모달로.
			UIManager.OnClickEscape(  Mode );

		}
	}

	/// <summary>
	/// Manual skill use is not offered in this mode; clicking a skill only shows a toast message.
	/// </summary>
	public override void OnClickSkill(DungeonSkillData skillData)
	{
		string text = LanguageManager.GetText("ToastMsg.0002");
		text = String.Format(text, LanguageManager.GetText("00204"));
		CommonMsgBox.ShowToastMessage(text);
	}

	public override IEnumerator StartSkillEvent(DungeonSkillData skillData, bool showCutScene = true, bool showCamEffect = true)
	{
		// The enemy's automatic checks stop while a skill event runs; EndSkillEvent then calls
		// ChangeSkillTeam, which turns the right manager back on.
		this.EnemySkillManager.StopAutoSkillCheck();
		return base.StartSkillEvent(skillData, showCutScene, showCamEffect);
	}

	public override void EndSkillEvent()
	{
		// Runs only while a skill is active, so the extra calls from SetEndState and
		// OnDieCharacter do nothing when no skill is running.
		if(m_curSkillData != null)
		{
			EndFreeze();

			CamManager.SetFollowStateForced();
			
			// 스킬턴 변경
			ChangeSkillTeam();

			UIManager.EndOutLineEffect();

			m_curSkillData = null;
		}
	}
	
	public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
	{
		if ( null != sender )
		{
			cb.Transform.LookAt( sender.Transform );
		}

		if ( !cb.IsMonster )
		{
			// A player character that dies in a skill state would leave the skill event open, so
			// it is closed here before handling the death.
			if ( cb.State.Equals( CHAR_STATE.SKILL1 ) ||
			     cb.State.Equals( CHAR_STATE.EXSKILL )||
			     cb.State.Equals( CHAR_STATE.SKILL2 )||
			     cb.State.Equals( CHAR_STATE.SKILL3 )||
			     cb.State.Equals( CHAR_STATE.SKILL4 ) )
			{
				EndSkillEvent(); // eff 가 유지된 채로 종료될 경우.				
			}
		}



		//부활패시브, 패시브 소생
		if( TryRevive(cb))
		{
			return;
		}

		// Team 사망 처리
		if(cb.TeamType.Equals(TEAM_TYPE.ENEMY))
		{
			int enemyDeathCount = 0;
			CharacterBase deathChar = null;

			// This counts the characters not yet marked dead; the dying character still counts
			// here. If it is the only one left, the whole enemy team is down and the round is a
			// win.
			for (int i = 0; i < m_enemyList.Count; i++)
			{
				if (!m_enemyList[i].IsDead(false))
				{
					enemyDeathCount++;
					deathChar = m_enemyList[i];
				}
			}

			if(enemyDeathCount.Equals(1) && deathChar.Equals(cb))
			{
				// 한 라운드 종료
				m_winCount++;
				m_battleUI.ShowRoundEnd(true);
				SetState(DUNGEON_STATE.END);
			}

			cb.SetState(CHAR_STATE.DIE, true);
		}
		else
		{

			int deathCount = 0;
			CharacterBase deathChar = null;

			for (int i = 0; i < m_myCharList.Count; i++)
			{
				if (!m_myCharList[i].IsDead(false))
				{
					deathCount++;
					deathChar = m_myCharList[i];
				}
			}
			
			// The same check for the player's team: if the dying character was the last one
			// standing, the round is a loss.
			if(deathCount.Equals(1) && deathChar.Equals(cb))
			{
				// 한 라운드 종료
				m_loseCount++;
				m_battleUI.ShowRoundEnd(false);
				SetState(DUNGEON_STATE.END);
			}
		}

		cb.SetState(CHAR_STATE.DIE, true);

		UpdateSkillBubbleUI();
	}
	
	protected override void SetEndState()
	{
		m_isTimer = false;
		EndSkillEvent();		

		UIManager.HideSkillBubbleEffect();
		ReleaseSelectCharacter();

		// 누군가의 승리
		bool skipLastRound = true;

		// The match always goes on to the third round; the result is decided only when the third
		// round ends, by whichever count has reached two.
		if( m_curRound >= MAX_ROUND )
		{
			if( m_winCount >= 2 )
			{
				m_isWin = true;
				skipLastRound = false;
			}
			else if( m_loseCount >= 2 )
			{
				m_isWin = false;
				skipLastRound = false;
			}
		}
		else
		{
			StartCoroutine( OnNextRound() );
		}

		// Restarting the round clock here resets the sudden-death steps for the next round.
		m_RoundTime = m_playTime;

		if(!skipLastRound)
		{
			if((bool)m_isWin)
			{
				// 적 전멸
				for (int i = 0; i < m_enemyList.Count; i++)
				{
					// When the match is decided, any character left on the losing side is killed
					// at once so the result scene shows a wiped-out team.
					if (!m_enemyList[i].IsDead(true))
					{
						m_enemyList[i].SetDieForced();
					}
				}
			}
			else
			{
				// 우리 전멸
				for (int i = 0; i < m_myCharList.Count; i++)
				{
					if (!m_myCharList[i].IsDead(true))
					{
						m_myCharList[i].SetDieForced();
					}
				}
			}
			SetFreeze(false);

			StartCoroutine(SetStateWithDelay(DUNGEON_STATE.RESULT, 3f));
		}
		else
		{
			// For a round that is not the last, the timer keeps running while OnNextRound loads
			// the next decks.
			m_isTimer = true;
		}
	}

	private IEnumerator OnNextRound()
	{
		// The four-second wait lets the round-end UI and death animations play before the loading
		// screen hides the field.
		yield return new WaitForSeconds( 4.0f );

		string		loadingID	= string.Empty;
		UIManager.StartLoadingUI( loadingID, "ScreenAction_GuildBattle" );

		yield return new WaitForSeconds( 0.5f );

		m_curRound++;
		UIManager.UpdateStageLabel(GetStageMainStr(), GetStageSubStr(), GetSectorLabel());

		//////////////////
		/// 현재 케릭터 삭제 처리.
		//////////////////
		for ( int i=0; i<m_removeCharList.Count; ++i )
		{
			// Both teams are destroyed from this one list, which is why it is cleared before
			// LoadTeam fills it again with the new characters.
			DeatroyCharacterForced( m_removeCharList[i] );
		}

		m_myCharList.Clear();
		m_enemyList.Clear();
		m_removeCharList.Clear();

		UIDrawCall.ReleaseInactive();

		// Waiting for the unload to finish before loading the next decks frees the assets of the
		// removed characters first.
		AsyncOperation ao = Resources.UnloadUnusedAssets();
		while ( !ao.isDone )
		{
			yield return null;
		}

		System.GC.Collect();
		ResourcesLoader.ReleaseBundleMemory(true);

		// 패시브 제거
		RemoveAllPassive();

		//////////////////
		/// 덱 로딩 및 UI 재설정.
		//////////////////
		if ( m_curRound.Equals( 2 ) )
		{
			LoadTeam(TEAM_TYPE.MYTEAM, 1);
			LoadTeam(TEAM_TYPE.ENEMY, 1);
		}
		else if ( m_curRound.Equals( 3 ) )
		{
			LoadTeam(TEAM_TYPE.MYTEAM, 2);
			LoadTeam(TEAM_TYPE.ENEMY, 2);
		}

		UIManager.ClearSkillSlot();
		UIManager.LoadSkillUI();

		SkillManager.RemoveAllReservationSkill();
		EnemySkillManager.RemoveAllReservationSkill();
		

		//////////////////
		/// 케릭터 대기 위치로 이동.
		//////////////////
		for (int i = 0; i < m_myCharList.Count; ++i)
		{
			CharacterBase cb = m_myCharList[i];
			
			Vector3 startPos = MapManager.GetWayPosition(0, 0);
			Vector3 forward = MapManager.GetStartDirection();
			
			cb.Position = GetDeckPosition(startPos, forward, cb.DeckPos);
			cb.Transform.forward = forward;
			cb.TargetChar = null;
			cb.TargetPos.Clear();
			
			// Timed buffs, including any sudden-death buffs, are cleared so a new round starts
			// without the previous round's effects.
			cb.Buff.RemoveAllTimeBuff();
		}
		
		for (int i = 0; i < m_enemyList.Count; ++i)
		{
			CharacterBase cb = m_enemyList[i];
			
			Vector3 startPos = MapManager.GetEnemyWayPosition(0, 0);
			Vector3 forward = MapManager.GetEnemyStartDirection();
			
			cb.Position = GetDeckPosition(startPos, forward, cb.DeckPos);
			cb.Transform.forward = forward;
			cb.TargetChar = null;
			cb.TargetPos.Clear();
			
			cb.Buff.RemoveAllTimeBuff();
		}

		//////////////////
		/// UI 재설정
		//////////////////
		m_battleUI.SetMainGroup( TEAM_TYPE.MYTEAM, m_myCharList );
		m_battleUI.SetMainGroup( TEAM_TYPE.ENEMY , m_enemyList );
		m_battleUI.SetRoundGroup( m_winCount , m_loseCount , m_curRound );

		//////////////////
		/// 전투 후 패시브 적용 .
		//////////////////
		ProcessConditionPassiveSkill(m_myCharList);
		ProcessConditionPassiveSkill(m_enemyList);

		//////////////////
		/// 턴 다시 정하기.
		//////////////////
		CalculateSkillTeamOrder();
		// As in SetWaitState, the turn order is worked out again and handed over four seconds
		// later.
		Invoke("ChangeSkillTeam", 4.0f);

		//////////////////
		/// 카메라 세팅.
		//////////////////
		CamManager.SetTargetList(m_myCharList, m_enemyList);
		
		//////////////////
		/// 나타나기(AppearEffect) 시작.
		//////////////////
		StartCoroutine( AppearEffect() );
	}

	protected override void ProcessResult()
	{
		// In test mode no request is sent; the result is shown locally with zero honor, rank and
		// battle points, and the battle closes after three seconds.
		if ( WorldData.isDungeonTest )
		{
			Invoke("OnFinish", 3.0f);
			UIManager.ShowResultFierceBattle ((bool)m_isWin, m_winCount, m_loseCount, 0, 0, 0);
		}
		else
		{
			SendEnd ();
		}

		m_processedEnd = true;
	}

	protected override void SendEnd()
	{
		Request req = new Request();
		req.command = Request.Command.STAMINA_BATTLE_END;
		req.stamina_battle_end = new Request.StaminaBattleEnd();

		// A forfeit reports zero round wins, whatever was won before leaving.
		req.stamina_battle_end.round_win = (m_IsForceCancel) ? 0 : m_winCount;

		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd, true);
	}

	protected override void OnReciveEnd(Response res)
	{
		base.OnReciveEnd(res);
		
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		// Adds the honor point value from the response to the PVP point currency, on both the
		// normal and the forfeit path.
		playerData.m_CurrencyData.UpdateCurrency( NobDefine.ITEM_TYPE.Point_PVP, res.stamina_battle_end.honor_point );
		
		if (!m_IsForceCancel)
		{
			int honorRuby = res.stamina_battle_end.honor_point;
			int curRank = res.stamina_battle_end.cur_rank;
			int battlePoint = res.stamina_battle_end.battle_point;
			
			UIManager.ShowResultFierceBattle((bool)m_isWin, m_winCount, m_loseCount, honorRuby, curRank, battlePoint);
		}
		else
		{			
			// After a forfeit, the lobby target stored by GoToMain is used and time scale is set
			// to zero.
			base.GoToMain(Singleton<WorldData>.Instance.m_currentUi.reservationType);	
			SetTimeScaleRate( 0f );
		}
	}

	public override void GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE type)
	{
		// Leaving before the result is processed counts as a forfeit; the lobby target is stored
		// and used when the server reply arrives in OnReciveEnd.
		if ( !m_processedEnd )
		{
			Singleton<WorldData>.Instance.m_currentUi.reservationType = type;
			m_isWin = false;
			m_IsForceCancel = true;
			SendEnd();
		}
		else
		{
			base.GoToMain(type);
		}
	}
		
	protected override string GetStageMainStr()
	{
		return LanguageManager.GetText("00204");
	}

	protected override string GetStageSubStr()
	{
		return Singleton<WorldData>.Instance.m_enemyData.NickName;
	}
	protected override string GetSectorLabel()
	{
		List<Response.StaminaBattleInfo.BattleLog> logList = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.battle_log;
		
		// The label shows the next battle's number as the stored log count plus one; a null or
		// empty log gives "1", and four logs give "5".
		if (logList == null || logList.Count.Equals(0) == true)
			return string.Format(LanguageManager.GetText("UiText_386"), "1");
		else
			return string.Format(LanguageManager.GetText("UiText_386"), (logList.Count + 1).ToString());
	}
}
