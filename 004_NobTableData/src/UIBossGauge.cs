/*
 * Drives the boss status panel. Init caches the child widgets plus five buff and five debuff
 * icons, then hides the panel. ShowBossGauge binds a boss and fills the face, the HP bar and both
 * icon rows. After that, UpdateBossGauge redraws HP, UpdateBuff refreshes the icon rows, and
 * UpdateCoroutine advances the skill bar and icon timers each tick. HP is drawn as four colored
 * bands using two stacked sprites: the main gauge shows the current band partly filled, over a
 * full transition sprite colored one band lower.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;

public class UIBossGauge : MonoBehaviour {

	/// <summary>
	/// Number of HP color bands; GetGaugeColor maps band indices 0 through 3.
	/// </summary>
	const int MAX_GAUGE_STEP = 4;
	/// <summary>
	/// Slot count per icon row. Init looks up children Buff0 through Buff4 under each row, and
	/// UpdateBuff collects at most this many buffs per row.
	/// </summary>
	const int MAX_SHOW_BUFF_COUNT = 5;

	Transform			m_transform;
	CharacterBase		m_bossChar;

	UISprite			m_bossHPTransition;					// 변환되는 HP
	UISprite			m_bossHPGauge;						// 보스 HP
	UISprite			m_bossFace;							// 보스 얼굴
	UILabel				m_bossHPLabel;						// 보스 HP Label
	UISprite			m_bossSkillGauge;					// 보스 스킬 cool

	List<BuffIcon>		m_buffIconList;						// 버프 아이콘
	List<BuffIcon>		m_deBuffIconList;					// 디버프 아이콘

	//========================================================
	public void Init() {
		m_transform				= transform;
		m_bossHPGauge 			= m_transform.FindChild("Gauge").GetComponent<UISprite>();
		m_bossFace 				= m_transform.FindChild("BossIcon").GetComponent<UISprite>();
		m_bossHPTransition 		= m_transform.FindChild("Transition").GetComponent<UISprite>();
		m_bossHPLabel			= m_transform.FindChild("HPLabel").GetComponent<UILabel>();
		m_bossSkillGauge		= m_transform.FindChild("SkillGauge/Gauge").GetComponent<UISprite>();
		
		m_buffIconList = new List<BuffIcon>();
		for(int i = 0; i < MAX_SHOW_BUFF_COUNT; ++i) {
			BuffIcon newIcon = m_transform.FindChild("BuffList/Buff" + i).GetComponent<BuffIcon>();
			newIcon.Init();
			m_buffIconList.Add(newIcon);
		}

		m_deBuffIconList = new List<BuffIcon>();
		for(int i = 0; i < MAX_SHOW_BUFF_COUNT; ++i) {
			BuffIcon newIcon = m_transform.FindChild("DebuffList/Buff" + i).GetComponent<BuffIcon>();
			newIcon.Init();
			m_deBuffIconList.Add(newIcon);
		}

		// The panel starts hidden, which also resets icon scales; ShowBossGauge makes it visible.
		SetActive(false);
	}
	
	//============================================================
	void SetActive(bool b) {
		NGUITools.SetActive(m_transform.gameObject, b);
		// Only hiding resets icon scales, so icons start from their base scale the next time the
		// gauge is shown.
		if(!b) {
			for(int i = 0 ; i < m_buffIconList.Count ; ++i) {
				m_buffIconList[i].ResetScale();
			}
			for(int i = 0 ; i < m_deBuffIconList.Count ; ++i) {
				m_deBuffIconList[i].ResetScale();
			}
		}
	}

	//================================================================
	// 보스 게이지 보여주기
	public void ShowBossGauge(CharacterBase boss) {
		// The boss must be stored before the two updates below, since both read it.
		m_bossChar 						= boss;
		SetActive(true);
		m_bossFace.spriteName 			= boss.CharData.tableData.basePath;
		UpdateBossGauge();
		UpdateBuff();
	}
	// 보스 게이지 숨기기
	public void HideBossGauge() {
		SetActive(false);
	}

	//============================================================
	// 보스 게이지 업데이트
	// * 보스 체력 변한 경우에만 업데이트
	public void UpdateBossGauge() {
		if(null != m_bossChar) {
			// 게이지
			// 파괴시에는 0%여야 하나 보스 체력이 -(오버킬) 될 수 있으므로 이처리 진행
			if(DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.TUTORIAL_DESTROY) && m_bossChar.Stat.Hp <= 0f) {
				// Outside this mode the label keeps showing numbers even when HP is at or below
				// zero.
				m_bossHPLabel.text		= LanguageManager.GetText("UiText_175");
				m_bossHPLabel.color 	= Color.red;

				m_bossHPGauge.fillAmount 		= 0f;
				m_bossHPTransition.fillAmount 	= 0f;
			} else {
				float hpRate = (float)m_bossChar.Stat.HpRate;
				// HP 표시
				m_bossHPLabel.text			= m_bossChar.Stat.Hp.ToString("N0") + " / " + m_bossChar.Stat.MaxHp.ToString("N0");

				// 4단계
				if(hpRate >= 1f) {
					// 현재 : 4단계
					m_bossHPGauge.color			= GetGaugeColor(MAX_GAUGE_STEP - 1);
					// 변환 : 3단계
					m_bossHPTransition.color		= GetGaugeColor(MAX_GAUGE_STEP - 2);

					m_bossHPGauge.fillAmount 		= 1f;
					m_bossHPTransition.fillAmount 	= 1f;
				} 
				// 0단계
				else if(hpRate <= 0f) {
					// At zero or below, both sprites are emptied and their colors are left as they
					// were.
					m_bossHPGauge.fillAmount 		= 0f;
					m_bossHPTransition.fillAmount 	= 0f;
				}  
				// 중간 값 (1단계 : 0.75이상, 2단계 : 0.5이상, 3단계 : 0.25이상)
				else {
					// Example: HpRate 0.6 gives color = (int)(0.6 / 0.25) = 2 and amount = (0.6 -
					// 0.5) * 4 = 0.4. The main gauge takes band 2's color at 40% fill, over a full
					// transition sprite in band 1's color.
					float step 	= 1f / MAX_GAUGE_STEP;
					int color 		= (int)(hpRate / step);
					float amount	= (hpRate - (step * color)) * MAX_GAUGE_STEP;
					if(color.Equals(MAX_GAUGE_STEP - 1)) {
						// 현재 : 4단계
						m_bossHPGauge.color			= GetGaugeColor(color);
						// 변환 : 3단계
						m_bossHPTransition.color		= GetGaugeColor(color - 1);

						m_bossHPGauge.fillAmount 		= amount;
						m_bossHPTransition.fillAmount = 1f;
					} else if(color.Equals(MAX_GAUGE_STEP - 2)) {
						// 현재 : 3단계
						m_bossHPGauge.color				= GetGaugeColor(color);
						// 변환 : 2단계
						m_bossHPTransition.color			= GetGaugeColor(color - 1);

						m_bossHPGauge.fillAmount 			= amount;
						m_bossHPTransition.fillAmount 	= 1f;
					} else if(color.Equals(MAX_GAUGE_STEP - 3)) {
						// 현재 : 2단계
						m_bossHPGauge.color				= GetGaugeColor(color);
						// 변환 : 1단계
						m_bossHPTransition.color			= GetGaugeColor(color - 1);

						m_bossHPGauge.fillAmount 			= amount;
						m_bossHPTransition.fillAmount 	= 1f;
					} else if(color.Equals(MAX_GAUGE_STEP - 4)) {
						// 현재 : 1단계
						m_bossHPTransition.color			= GetGaugeColor(color);

						// In the lowest band the main gauge is emptied and the transition sprite,
						// in band 0's color, carries the remaining fill; HpRate 0.1 gives amount
						// 0.4.
						m_bossHPGauge.fillAmount 			= 0f;
						m_bossHPTransition.fillAmount 	= amount;
					}
				}
			}
		}
	}

	//======================================================
	Color GetGaugeColor(int step) {
		// 3단계 (녹색)
		if(step.Equals(3)) {
			return new Color(70f/255f,208f/255f,70f/255f);
		} 
		// 2단계 (파랑)
		else if(step.Equals(2)) {
			return new Color(27f/255f,65f/255f,214f/255f);
		} 
		// 1단계 (노랑)
		else if(step.Equals(1)) {
			return new Color(1f,200f/255f,17f/255f);
		} 
		// 0단계 (빨강)
		else {
			return new Color(230f/255f,37f/255f,37f/255f);
		}
	}

	//=====================================================================
	// 코루틴 업데이트
	public void UpdateCoroutine(float deltaTime) {
		// 보스 마리가 없는 경우거나 비활성화 시 업데이트 중지
		if(!m_transform.gameObject.activeSelf || null == m_bossChar)	return;

		// 보스 정보가 맵 생성의 문제로 날라 갈 수 있음으로 체크
		if(null != m_bossChar) {
			// 스킬 쿨타임 바 업데이트
			float leftTime 				= 100f;
			// These defaults are passed by ref to GetLeastLeftSkillTime, which may overwrite them
			// with the soonest skill's time and type.
			SKILL_TYPE leftSkillType	= SKILL_TYPE.Active1;
			m_bossChar.Skill.GetLeastLeftSkillTime(ref leftTime, ref leftSkillType);

			float gauge					= 0;
			// The fill counts up as the skill approaches: with leftTime at a quarter of
			// MAX_SKILL_SHOW_TIME the fill is 0.75. A time outside 0 to MAX_SKILL_SHOW_TIME leaves
			// the bar empty.
			if(leftTime >= 0 && leftTime <= Constant.MAX_SKILL_SHOW_TIME) {
				gauge						= (Constant.MAX_SKILL_SHOW_TIME - leftTime) / Constant.MAX_SKILL_SHOW_TIME;
			}
			m_bossSkillGauge.fillAmount	= gauge;
			// Red marks an upcoming Extreme skill; yellow marks any other.
			m_bossSkillGauge.color		= (leftSkillType.Equals(SKILL_TYPE.Extreme)) ? Color.red : Color.yellow;

			// 버프, 디버프 업데이트
			for(int i = 0; i < m_buffIconList.Count; ++i) {
				m_buffIconList[i].UpdateCoroutine(deltaTime);
			}
			for(int i = 0; i < m_deBuffIconList.Count; ++i) {
				m_deBuffIconList[i].UpdateCoroutine(deltaTime);
			}
		}
	}

	//================================================================
	public void UpdateBuff(Buff newBuff = null) {
		// Buffs are split by ConditionType: values below 285 go to the buff row and the rest to
		// the debuff row. Buffs with infinite duration are skipped.
		List<Buff> bossBuffList = m_bossChar.Buff.GetBuffList();
		// 시간 짧게 남은 순서대로 표시
		List<Buff> buffList 	= new List<Buff>();
		List<Buff> deBuffList 	= new List<Buff>();
		// Walks the list from the end, so each row keeps the last five qualifying entries. For
		// example, seven buffs A to G yield buffList G, F, E, D, C.
		for(int i = bossBuffList.Count - 1 ; i >= 0 ; --i) {
			// 무한 시간은 보여주지 않음(잠시 임시적)
			if(bossBuffList[i].DurationType.Equals(SKILL_DURATION_TYPE.BUFF_INFINITE))	continue;

			if((int)bossBuffList[i].ConditionType < 285) {
				if(buffList.Count < MAX_SHOW_BUFF_COUNT) {
					buffList.Add(bossBuffList[i]);
				}
			} else {
				if(deBuffList.Count < MAX_SHOW_BUFF_COUNT) {
					deBuffList.Add(bossBuffList[i]);
				}
			}
		}
		
		// 버프 표시
		for(int i = 0; i < m_buffIconList.Count; i++) {
			if(i >= buffList.Count) {
				// Slots beyond the collected count are cleared with EndShow.
				m_buffIconList[i].EndShow();
			} else {
				// Reading buffList backwards restores the list order on screen: with G, F, E, D,
				// C, slot 0 shows C and slot 4 shows G.
				int index = buffList.Count - i - 1;
				// StartShow receives true only for the slot that shows the buff passed in as
				// newBuff.
				bool isAdd = null != newBuff && (buffList[index]).Equals(newBuff);
				if(index >= 0) {
					m_buffIconList[i].StartShow(buffList[index], isAdd);
				}
			}
		}

		// 디버프 표시
		for(int i = 0; i < m_deBuffIconList.Count; i++) {
			if(i >= deBuffList.Count) {
				m_deBuffIconList[i].EndShow();
			} else {
				// The debuff row is filled the same way as the buff row.
				int index = deBuffList.Count - i - 1;
				bool isAdd = null != newBuff && (deBuffList[index]).Equals(newBuff);
				if(index >= 0) {
					m_deBuffIconList[i].StartShow(deBuffList[index], isAdd);
				}
			}
		}
	}

}
