/*
 * Draws one tower floor button. SetData looks up the floor's map row and boss face, locks the
 * floor if it lies past the player's next playable floor, marks it cleared, and updates shared
 * lines and the reward title on the WindowTowerDungeon instance. Init must run first to cache the
 * sprites.
 */
using System;
using UnityEngine;

public class TowerStageButton : MonoBehaviour
{
	Transform m_transform;
	bool m_isLock;
	NobTableData.MapInfoData m_mapData;
	UISprite m_selectedSpr;
	UISprite m_faceSpr;
	UISprite m_lockSpr;
	UISprite m_clearSpr;
	UILabel m_stageLabel;

	public void Init()
	{
		m_transform = transform;
		
		m_selectedSpr = m_transform.FindChild("Active").GetComponent<UISprite>();
		m_faceSpr = m_transform.FindChild("Face").GetComponent<UISprite>();
		
		m_lockSpr = m_transform.FindChild("Lock").GetComponent<UISprite>();
		m_clearSpr = m_transform.FindChild("Clear").GetComponent<UISprite>();
		m_stageLabel = m_transform.FindChild("Index").GetComponent<UILabel>();
		
		SetSelected(false);
		SetLocked(false);
	}
	
	public void SetData(int mapIndex)
	{
		m_mapData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(mapIndex);
		NobTableData.MonsterData monsterName = Singleton<WorldData>.Instance.m_tableLoader.GetMonsterData(m_mapData.BossIndex);
		string faceSprite = monsterName == null ? string.Empty : Singleton<WorldData>.Instance.m_tableLoader.GetCharData(monsterName.charIndex).basePath;


		// The next playable floor is 4001 when no tower floor is recorded, otherwise the last
		// cleared floor plus one, capped at 4100; e.g. a last floor of 4012 gives 4013.
		int lastStageIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.TOWER).LastIdx == 0 ? 4001 : Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.TOWER).LastIdx + 1;
		
		if (lastStageIdx > 4100)
		{
			lastStageIdx = 4100;
		}
		
		// Floors above the next playable one are locked and their face is drawn black; e.g. with
		// 4013 next, 4014 is locked and 4013 is not.
		SetLocked(lastStageIdx < m_mapData.tableIndex);
		
		m_selectedSpr.color = new Color(0.674f,0.674f,0.674f);
		SetSelected(false);
		m_faceSpr.spriteName = faceSprite;
		m_faceSpr.color = lastStageIdx < m_mapData.tableIndex ? Color.black : Color.white;
		m_stageLabel.text = string.Format(LanguageManager.GetText("UiText_386"), (m_mapData.tableIndex - 4000) );

		// Every call overwrites the window's reward title, so the last button set decides it.
		WindowTowerDungeon.Instance.SetRewardTitle(m_mapData.tableIndex - 4000);

		if( Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.TOWER).LastIdx != 0 )
		{
			lastStageIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.TOWER).LastIdx;
			m_clearSpr.gameObject.SetActive( lastStageIdx >= m_mapData.tableIndex ? true : false);
			
			int mapClearData = lastStageIdx < m_mapData.tableIndex ? 0 :
				m_mapData.tableIndex;

			// A cleared floor's number modulo 5 sets how many lines are switched on, e.g. cleared
			// 4013 gives 13 % 5 = 3 lines; an uncleared floor gives 0. Lines are only switched on
			// here, never off.
			int steps = (mapClearData % 4000) % 5;
			
			for (int i = 0; i < steps; i++)
			{
				WindowTowerDungeon.Instance.m_lineList[i].gameObject.SetActive(true);
			}
		}
		else
		{
			m_clearSpr.gameObject.SetActive(false);
		}
	}
	
	public void SetSelected(bool isSelected)
	{
		m_selectedSpr.color = isSelected ? new Color(1.0f,0.737f,0.005f) : new Color(0.674f,0.674f,0.674f);
	}
	
	public void SetLocked(bool isLock)
	{
		m_isLock = isLock;
		NGUITools.SetActive(m_lockSpr.gameObject, isLock);
	}
	
	public int GetMapIndex()
	{
		return m_mapData.tableIndex;
	}
	
	public bool IsLocked()
	{
		return m_isLock;
	}
}
