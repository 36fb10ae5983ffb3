using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Tower floor picker. Floors (map indexes 4001 to 4100) are shown five at a time by the
/// TowerStageButtons "Stage1" to "Stage5", with the cleared steps of the group drawn by m_lineList.
/// A floor that is open is picked as the recent tower stage, and Enter goes on to the deck window.
/// </summary>
public class WindowTowerDungeon : WindowBase
{
	const int FIRST_FLOOR = 4001;
	const int LAST_FLOOR = 4100;
	const int FLOOR_PER_GROUP = 5;

	public static WindowTowerDungeon Instance;

	public List<UISprite> m_lineList;

	List<TowerStageButton> m_buttons;
	UILabel m_lbRewardTitle;
	int m_groupFirstFloor;
	int m_selectedFloor;

	public override void UiInit()
	{
		base.UiInit();
		Instance = this;

		m_buttons = new List<TowerStageButton>();
		for (int i = 0; i < FLOOR_PER_GROUP; i++)
		{
			TowerStageButton button = transform.FindChild(Util.CombineString("Stage", (i + 1).ToString())).GetComponent<TowerStageButton>();
			button.Init();
			button.GetComponent<NoblessButton>().setMethod(gameObject, "OnClickStage");
			m_buttons.Add(button);
		}

		m_lineList = new List<UISprite>();
		for (int i = 0; i < FLOOR_PER_GROUP - 1; i++)
		{
			m_lineList.Add(transform.FindChild(Util.CombineString("Line", (i + 1).ToString())).GetComponent<UISprite>());
		}

		m_lbRewardTitle = transform.FindChild("RewardTitle").GetComponent<UILabel>();
		transform.FindChild("btnPrev").GetComponent<NoblessButton>().setMethod(gameObject, "OnClickPrev");
		transform.FindChild("btnNext").GetComponent<NoblessButton>().setMethod(gameObject, "OnClickNext");
		transform.FindChild("btnEnter").GetComponent<NoblessButton>().setMethod(gameObject, "OnClickEnter");
	}

	/// <summary>
	/// Opens on the group of the first floor not cleared yet, with that floor picked.
	/// </summary>
	protected override void Draw()
	{
		base.Draw();

		int lastIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.TOWER).LastIdx;
		m_selectedFloor = Mathf.Min(lastIdx == 0 ? FIRST_FLOOR : lastIdx + 1, LAST_FLOOR);
		DrawGroup(FIRST_FLOOR + (m_selectedFloor - FIRST_FLOOR) / FLOOR_PER_GROUP * FLOOR_PER_GROUP);
	}

	public void SetRewardTitle(int floor)
	{
		m_lbRewardTitle.text = string.Format(LanguageManager.GetText("UiText_386"), floor);
	}

	void DrawGroup(int firstFloor)
	{
		m_groupFirstFloor = firstFloor;
		for (int i = 0; i < m_lineList.Count; i++)
			m_lineList[i].gameObject.SetActive(false);

		// Each button draws the steps cleared so far and names the floor in the reward title, so
		// the group's top floor is named last.
		for (int i = 0; i < m_buttons.Count; i++)
		{
			m_buttons[i].SetData(firstFloor + i);
			m_buttons[i].SetSelected(firstFloor + i == m_selectedFloor);
		}
	}

	void OnClickStage(GameObject obj)
	{
		TowerStageButton button = obj.GetComponent<TowerStageButton>();
		if (button.IsLocked())
			return;

		m_selectedFloor = button.GetMapIndex();
		for (int i = 0; i < m_buttons.Count; i++)
			m_buttons[i].SetSelected(m_buttons[i] == button);
	}

	void OnClickPrev()
	{
		if (m_groupFirstFloor > FIRST_FLOOR)
			DrawGroup(m_groupFirstFloor - FLOOR_PER_GROUP);
	}

	void OnClickNext()
	{
		if (m_groupFirstFloor + FLOOR_PER_GROUP <= LAST_FLOOR)
			DrawGroup(m_groupFirstFloor + FLOOR_PER_GROUP);
	}

	void OnClickEnter()
	{
		StageData stageData = Singleton<WorldData>.Instance.m_playerData.m_StageData;
		stageData.CurMode = noblesse.Define.DungeonMode.TOWER;
		stageData.SetRecentInfo(noblesse.Define.DungeonMode.TOWER, m_selectedFloor);
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.DeckAndFriend);
	}
}
