/*
 * Builds the level-up popup. Init parents it under the dungeon result UI and hides it. Show looks
 * up the account table rows for the old and new level, fills one always-shown stamina slot and
 * three optional grid labels, then repositions the grid. Each Check method reads m_curData, and
 * the max stamina check also reads m_prevData, so Show must load both first. OnClickClose hides
 * the popup again.
 */
using UnityEngine;

public class UILevelupWindow : MonoBehaviour {

	Transform			m_transform;
	UILabel				m_label;
	GameObject			m_closeBtn;
	UIGrid				m_grid;
	GameObject			m_slotAddStamina;		// 스테미너 증가 슬롯
	UILabel				m_lbMaxStamina;			// 최대 스테미너 증가 슬롯
	UILabel				m_lbPlaySkill;			// 특수기 해금 슬롯
	UILabel				m_lbContentOpen;		// 컨텐츠 해금 슬롯

	NobTableData.AccountTableData		m_prevData;
	NobTableData.AccountTableData		m_curData;

	//================================================================
	public void Init(UIDungeonResult resultUI) {
		m_transform			= transform;
		
		// Zero position and unit scale after reparenting place the popup exactly at the result
		// UI's origin.
		m_transform.parent			= resultUI.transform;
		m_transform.localScale		= Vector3.one;
		m_transform.localPosition	= Vector3.zero;
		m_label				= m_transform.FindChild("Level/LevelUp").GetComponent<UILabel>();
		m_closeBtn			= m_transform.FindChild("BtnClose").gameObject;
		m_grid				= m_transform.FindChild("Grid").GetComponent<UIGrid>();
		m_slotAddStamina	= m_transform.FindChild("Slot0").gameObject;
		m_lbMaxStamina		= m_grid.transform.FindChild("Label1").GetComponent<UILabel>();
		m_lbPlaySkill		= m_grid.transform.FindChild("Label2").GetComponent<UILabel>();
		m_lbContentOpen		= m_grid.transform.FindChild("Label3").GetComponent<UILabel>();

		NGUITools.SetActive(m_transform.gameObject, false);
	}

	//================================================================
	public void Show(int oldLevel, int newLevel) {
		// 레벨업 사운드 재생
		Singleton<SoundManager>.Instance.PlayUISound("ui_acclvup", 0f, 1f);
		
		// 테이블 데이터 얻기
		m_prevData			= Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(oldLevel);
		// Both rows are kept for the Check methods; only the max stamina check compares old
		// against new.
		m_curData			= Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(newLevel);

		m_label.text		= newLevel.ToString();
		NGUITools.SetActive(m_transform.gameObject, true);

		// 스테미너 증가 슬롯 체크
		CheckAddStaminaSlot();
		// 최대 스테미너 슬롯 체크
		CheckMaxStaminaSlot();
		// 특수기 해금 슬롯 체크
		CheckPlaySkillSlot();
		// 컨텐츠 해금 체크
		CheckContentOpenSlot();

		// 그리드 변경시 리포지션 시켜 줘야 함
		m_grid.Reposition();
	}

	//=========================================================
	void CheckAddStaminaSlot() {
		UILabel newLabel	= m_slotAddStamina.transform.FindChild("Label").GetComponent<UILabel>();
		// This slot is always filled, with the new level's maxEnergy placed into the localized
		// text.
		newLabel.text		= string.Format(LanguageManager.GetText("UiText_176"), m_curData.maxEnergy); // 스태미나{0}이 최대치가 되었다!
	}
	//=========================================================
	void CheckMaxStaminaSlot() {
		// Example: maxEnergy 60 at the old level and 65 at the new gives differ 5 and shows the
		// label; zero or a drop hides it.
		int differ			= m_curData.maxEnergy - m_prevData.maxEnergy;
		if(differ > 0) {
			m_lbMaxStamina.gameObject.SetActive(true);
			m_lbMaxStamina.text		= string.Format(LanguageManager.GetText("UiText_177"), differ); // 보유 가능한 스태미나가 {0} 증가!
		} else {
			m_lbMaxStamina.gameObject.SetActive(false);
		}
	}
	//=========================================================
	void CheckPlaySkillSlot() {
		// The new row's tableIndex decides whether the skill-unlock label is shown.
		if(Singleton<WorldData>.Instance.m_tableLoader.IsOpenedNewPlayerSkill(m_curData.tableIndex)) {
			m_lbPlaySkill.gameObject.SetActive(true);
			m_lbPlaySkill.text		= LanguageManager.GetText("UiText_178"); // 특수기 해금!
		} else {
			m_lbPlaySkill.gameObject.SetActive(false);
		}
	}
	//=========================================================
	void CheckContentOpenSlot() {
		string textId 		= string.Empty;			// 참조 테이블 인덱스
		// tableIndex is matched against the CONTENT_LEVEL values; with no match textId stays empty
		// and the label is hidden.
		if(m_curData.tableIndex.Equals(NobDefine.CONTENT_LEVEL.DUNGEON_DAILY)) {
			textId			= "UiText_179"; // 일일 던전
		} else if(m_curData.tableIndex.Equals(NobDefine.CONTENT_LEVEL.DUNGEON_TOWER)) {
			textId 			= "UiText_180"; // 컨티뉴 던전
		} else if(m_curData.tableIndex.Equals(NobDefine.CONTENT_LEVEL.DUNGEON_SECRET)) {
			textId			= "UiText_181"; // 비밀 던전
		} else if(m_curData.tableIndex.Equals(NobDefine.CONTENT_LEVEL.DUNGEON_CHAOS)) {
			textId			= "UiText_182"; // 난이도 전설 던전
		}

		if(!string.IsNullOrEmpty(textId)) {
			m_lbContentOpen.gameObject.SetActive(true);
			string contentText	= LanguageManager.GetText(textId);
			// The content name is localized first, then placed into the outer unlock text.
			m_lbContentOpen.text	= string.Format(LanguageManager.GetText("UiText_183"), contentText); // {0}해금!
		} else {
			m_lbContentOpen.gameObject.SetActive(false);
		}
	}

	//================================================================
	// 닫기 버튼 클릭
	public void OnClickClose() {		// NGUI 이벤트
		NGUITools.SetActive(m_transform.gameObject, false);
	}

	//=====================================================
	public GameObject GetCloseButton() {
		// Returns the button cached in Init; the field is null until Init runs.
		return m_closeBtn;
	}

}
