/*
 * Queues short navigation banners for quest completions, level-ups, newly opened modes, account
 * skills and events, and shows them one at a time through two NaviQuestRender instances loaded
 * from one prefab. Each Show overload builds a NaviData, removes earlier matching entries, appends
 * the new one and starts ShowCoroutine unless it is already running. The coroutine shows the last
 * entry for five seconds and repeats until the list is empty. The shown entry is removed from
 * m_naviDataList inside NaviQuestRender.SetData, so the list and the renderer must stay in step.
 * EventShow uses its own list, flag and coroutine for the red event banner.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// One queued banner: naviType decides where a click leads in NaviQuestRender, and naviQuest is
/// null for every entry that is not a quest.
/// </summary>
public class NaviData
{
	public NobDefine.NavigationType naviType;
	public string naviMsg;
	public QuestInfoData naviQuest;
}

public class NaviManager : Singleton<NaviManager> 
{
	/// <summary>
	/// Public because NaviQuestRender.SetData removes the entry it shows. ShowCoroutine always
	/// takes the last element, so the newest entry is shown first.
	/// </summary>
	public List<NaviData> m_naviDataList;
	NaviQuestRender m_naviRender;

	List<NaviData> m_naviEventDataList;
	NaviQuestRender m_eventNaviRender;

	/// <summary>
	/// True while EventShowCoroutine is cycling, which keeps EventShow from starting a second copy.
	/// </summary>
	bool Evnet_Running =  false;
	/// <summary>
	/// True while ShowCoroutine is cycling. Show calls made meanwhile only append, and the running
	/// loop picks their entries up on its next pass.
	/// </summary>
	bool CR_Running =  false;

	public void Init()
	{
		m_naviDataList = new List<NaviData>();
		m_naviEventDataList = new List<NaviData>();
		LoadNaviRender();
		// Each render already deactivates itself in its own Init; this only repeats that for the
		// quest render.
		if (null != m_naviRender) NGUITools.SetActive(m_naviRender.gameObject, false);
	}

	void LoadNaviRender()
	{
		GameObject navi = Instantiate(ResourcesLoader.Load("UI/Common/NavigationUI")) as GameObject;
		// Retries the load once if the first instantiate yields null.
		if (navi == null) navi = Instantiate(ResourcesLoader.Load("UI/Common/NavigationUI")) as GameObject;
		m_naviRender = navi.transform.FindChild("NaviCamera/Navi_Quest").GetComponent<NaviQuestRender>();
		m_naviRender.Init();
		
		m_eventNaviRender = navi.transform.FindChild("NaviCamera/Event_Quest").GetComponent<NaviQuestRender>();
		m_eventNaviRender.Init();
	}

	/// <summary>
	/// True while the player's completed quest list has any entry. ShowCoroutine clears that list
	/// once the queue empties.
	/// </summary>
	public bool IsCompleteQuest()
	{
		if (Singleton<WorldData>.Instance.m_playerData.m_questData.CompleteQuestList.Count > 0) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Both lobby new icons are cleared first and then set again only for the types present. For
	/// example, a single daily quest turns the quest icon on and leaves the special event icon off.
	/// </summary>
	public void Show(List<QuestInfoData> dataList) 
	{
		// New Icon 갱신
		if (null != LobbyUIManager.Instance) {
			LobbyUIManager.Instance.topMenu.SetQuestNewIcon(false);
			LobbyUIManager.Instance.underMenu.SetSpecialEventNewIcon(false);
		}

		for (int i=0; i<dataList.Count; i++) {
			NaviData addData = new NaviData();

			addData.naviQuest = dataList[i];
			// Stays empty for a quest type not matched below; naviType then keeps its default
			// value.
			string	str_quest_type = string.Empty;

			if( dataList[i].tableData.type == NobDefine.Quest_Type.Quest_Daily ) {
				str_quest_type = LanguageManager.GetText("UiText_738");
				addData.naviType = NobDefine.NavigationType.Quest_Complete;

				if (null != LobbyUIManager.Instance) {
					LobbyUIManager.Instance.topMenu.SetQuestNewIcon(true);
				}
			}
			else if( dataList[i].tableData.type == NobDefine.Quest_Type.Quest_Weekly ) {
				str_quest_type = LanguageManager.GetText("UiText_739");
				addData.naviType = NobDefine.NavigationType.Quest_Complete;

				if (null != LobbyUIManager.Instance) {
					LobbyUIManager.Instance.topMenu.SetQuestNewIcon(true);
				}
			}
			else if( dataList[i].tableData.type == NobDefine.Quest_Type.Quest_Achievement ) {
				str_quest_type = LanguageManager.GetText("UiText_740");
				addData.naviType = NobDefine.NavigationType.Quest_Complete;

				if (null != LobbyUIManager.Instance) {
					LobbyUIManager.Instance.topMenu.SetQuestNewIcon(true);
				}
			}
			else if( dataList[i].tableData.type == NobDefine.Quest_Type.Quest_Event ) {
				str_quest_type = LanguageManager.GetText("UiText_741");
				addData.naviType = NobDefine.NavigationType.Special_Event_Quest;

				if (null != LobbyUIManager.Instance) {
					LobbyUIManager.Instance.underMenu.SetSpecialEventNewIcon(true);
				}
			}

			// A null quest text leaves naviMsg null.
			if (dataList[i].tableData.text != null) 
			{
				// If the quest text has a {0} placeholder, it is first filled with termsNumber and
				// then placed, with the type label, into the NavigationText.02 template.
				int jongsung = dataList[i].tableData.text.IndexOf("{0}");

				if (jongsung == -1)
				{
					addData.naviMsg = JosaTranslator.Instance().Translate(
						string.Format(LanguageManager.GetText("NavigationText.02"), str_quest_type, dataList[i].tableData.text)
						);
				}
				else
				{
					addData.naviMsg = JosaTranslator.Instance().Translate(
						string.Format(
						LanguageManager.GetText("NavigationText.02"), str_quest_type, string.Format(dataList[i].tableData.text, dataList[i].tableData.termsNumber))
						);
				}
			}

			// Drops queued entries for the same quest table index, so a quest completed again is
			// shown once. j advances only when nothing was removed, and entries with a null
			// naviQuest are kept.
			for (int j=0; j<m_naviDataList.Count;) {
				if (m_naviDataList[j].naviQuest != null && 
				    m_naviDataList[j].naviQuest.tableIndex.Equals(addData.naviQuest.tableIndex)) {
					m_naviDataList.RemoveAt(j);
				} else {
					j++;
				}
			}
			m_naviDataList.Add(addData);
		}

		if (CR_Running == false)
		{
			StartCoroutine(ShowCoroutine());
		}
	}

	/// <summary>
	/// Keeps one Account_Level_Up entry by removing any earlier one. It reads the table row for
	/// level - 1, so the level must have a predecessor row.
	/// </summary>
	public void Show(int level)
	{
		NaviData addData = new NaviData();
		addData.naviType = NobDefine.NavigationType.Account_Level_Up;
		addData.naviQuest = null; /// null -> look at NaviQuestRender.OnClickNavigation or NaviQuestRender.SetData

		int curMaxEnergy 	= Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(level).maxEnergy;
		int preMaxEnergy 	= Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(level - 1).maxEnergy;
		// Example: maxEnergy 60 at level 10 and 55 at level 9 gives increase 5, and the key is
		// formatted with 10, 5 and 60. With no increase, only the level and max energy are passed.
		int increase 		= curMaxEnergy - preMaxEnergy;
		NobTableData.AccountTableData t_data = Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(level);
		if( 0 < increase ) addData.naviMsg = JosaTranslator.Instance().Translate(
			string.Format(t_data.SmartLocalKey, level, increase, t_data.maxEnergy)
		);
		else 			   addData.naviMsg = JosaTranslator.Instance().Translate(
			string.Format(t_data.SmartLocalKey, level, t_data.maxEnergy)
		);

		for (int i=0; i<m_naviDataList.Count;)
		{
			if (m_naviDataList[i].naviType.Equals(addData.naviType))
			{
				m_naviDataList.RemoveAt(i);
			}
			else
			{
				i++;
			}
		}
		m_naviDataList.Add(addData);

		if (CR_Running == false)
		{
			StartCoroutine(ShowCoroutine());
		}
	}

	/// <summary>
	/// Announces a newly opened extra mode, replacing any Meet_Challenge_Mode entry still waiting
	/// in the queue.
	/// </summary>
	public void Show(NobDefine.EXTRA_STAGE_TYPE type)
	{
		NaviData addData = new NaviData();
		addData.naviType = NobDefine.NavigationType.Meet_Challenge_Mode;
		addData.naviQuest = null;

		string modeName = string.Empty;
		switch(type) 
		{
		case NobDefine.EXTRA_STAGE_TYPE.Daily:
			modeName = LanguageManager.GetText("UiText_742");
			break;
		case NobDefine.EXTRA_STAGE_TYPE.PVP:
			modeName = LanguageManager.GetText("UiText_743");
			break;
		case NobDefine.EXTRA_STAGE_TYPE.SecretDungeon:
			modeName = LanguageManager.GetText("UiText_744");
			break;
		case NobDefine.EXTRA_STAGE_TYPE.cleanDungeon:
			modeName = LanguageManager.GetText("UiText_745");
			break;
		case NobDefine.EXTRA_STAGE_TYPE.WaveDungon:
			modeName = LanguageManager.GetText("UiText_746");
			break;
		// A type not listed leaves modeName empty in the message.
		default:
			break;
		}
		
		string msg = string.Format(LanguageManager.GetText("NavigationText.03"), modeName);
		addData.naviMsg = JosaTranslator.Instance().Translate(msg);

		for (int i=0; i<m_naviDataList.Count;)
		{
			if (m_naviDataList[i].naviType.Equals(addData.naviType))
			{
				m_naviDataList.RemoveAt(i);
			}
			else
			{
				i++;
			}
		}
		m_naviDataList.Add(addData);

		if (CR_Running == false)
		{
			StartCoroutine(ShowCoroutine());
		}
	}

	/// <summary>
	/// The message uses the player's Level + 1 and, unlike the other overloads, is not passed
	/// through JosaTranslator.
	/// </summary>
	public void Show()
	{
		NaviData addData = new NaviData();
		addData.naviType = NobDefine.NavigationType.Meet_Account_Skill;

		addData.naviQuest = null;
		addData.naviMsg = string.Format(
			LanguageManager.GetText("NavigationText.04"), 
			Singleton<WorldData>.Instance.m_playerData.Level + 1
		);

		for (int i=0; i<m_naviDataList.Count;)
		{
			if (m_naviDataList[i].naviType.Equals(addData.naviType))
			{
				m_naviDataList.RemoveAt(i);
			}
			else
			{
				i++;
			}
		}
		m_naviDataList.Add(addData);

		if (CR_Running == false)
		{
			StartCoroutine(ShowCoroutine());
		}
	}

	/// <summary>
	/// Shows the newest entry for five seconds, closes it, then waits on a nested run of itself, so
	/// entries added meanwhile are shown in turn. When the list is empty, it clears CR_Running and
	/// the player's completed quest list.
	/// </summary>
	IEnumerator ShowCoroutine()
	{
		if (null == m_naviRender) LoadNaviRender();

		if (0 < m_naviDataList.Count)
		{
			if ( null != m_naviRender)
			{
                CR_Running = true;
		        // SetData removes this entry from m_naviDataList; without that, every pass would
		        // show the same entry again.
		        m_naviRender.SetData(m_naviDataList[m_naviDataList.Count - 1]);
				yield return new WaitForSeconds(5.0f);
		        if ( null != m_naviRender) m_naviRender.Close();

				yield return StartCoroutine(ShowCoroutine());
			}
		}
		else
		{
			CR_Running = false;
			Singleton<WorldData>.Instance.m_playerData.m_questData.CompleteQuestList.Clear();
		}
	}

	/// <summary>
	/// Counts the level-up quest action and queues a level-up banner. It adds a mode banner when
	/// the level equals a content unlock level, and a skill banner when IsLearnSkill(level) is
	/// true. The first Show call starts the coroutine and later ones only queue.
	/// </summary>
	public void CheckContentsLevel(int level)
	{
		// 퀘스트 레벨업 카운트
		Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_ACCOUNT_LV_UP, level, false);

		// 레벨업 네비게이션
		Singleton<NaviManager>.Instance.Show(level);

		// 네비게이션으로 안내
		if (level == NobDefine.CONTENT_LEVEL.DUNGEON_DAILY)
		{
			Singleton<NaviManager>.Instance.Show(NobDefine.EXTRA_STAGE_TYPE.Daily);
		}
		
		if (level == NobDefine.CONTENT_LEVEL.DUNGEON_SECRET)
		{
			Singleton<NaviManager>.Instance.Show(NobDefine.EXTRA_STAGE_TYPE.SecretDungeon);
		}

		if (level == NobDefine.CONTENT_LEVEL.DUNGEON_TOWER)
		{
			Singleton<NaviManager>.Instance.Show(NobDefine.EXTRA_STAGE_TYPE.cleanDungeon);
		}
		if (Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.IsLearnSkill(level) )
		{
			Singleton<NaviManager>.Instance.Show();
		}
	}

	/// <summary>
	/// Same as above, keyed on the cleared map index, for the wave dungeon and PVP unlocks.
	/// </summary>
	public void CheckContentsByStage(int clearedMapIndex)
	{
		if (clearedMapIndex.Equals(NobDefine.CONTENT_LEVEL.DUNGEON_WAVE))
		{
			Singleton<NaviManager>.Instance.Show(NobDefine.EXTRA_STAGE_TYPE.WaveDungon);
		}

		if (clearedMapIndex.Equals(NobDefine.CONTENT_LEVEL.DUNGEON_PVP))
		{
			Singleton<NaviManager>.Instance.Show(NobDefine.EXTRA_STAGE_TYPE.PVP);
		}
	}

	/// <summary>
	/// Quest_Type 1 or 2 picks the label; any other value leaves it empty in the message.
	/// </summary>
	public void EventShow(NobTableData.AchieveEventTableData tableData)
	{
		NaviData addData = new NaviData();
		addData.naviType = NobDefine.NavigationType.Nobless_Event;
		addData.naviQuest = null;

		string	strEventType = string.Empty;
		if( tableData.Quest_Type == 1 ) {
			strEventType = LanguageManager.GetText("UiText_747");
		}
		else if( tableData.Quest_Type == 2 ) {
			strEventType = LanguageManager.GetText("UiText_748");
		}

		addData.naviMsg = JosaTranslator.Instance().Translate(
			string.Format(LanguageManager.GetText("NavigationText.02")
			, strEventType, tableData.TextMsg));

		if (m_naviEventDataList.Contains(addData) == false)
		{
			m_naviEventDataList.Add(addData);
		}

		if (Evnet_Running == false)
		{
			StartCoroutine(EventShowCoroutine());
		}
		// Runs after the coroutine's first pass has already set this message, so it recolours the
		// banner red and restarts its fade.
		m_eventNaviRender.EventSetData(addData);        
	}

	/// <summary>
	/// Unlike ShowCoroutine, this removes the shown entry itself, because SetData only removes from
	/// the manager's other list.
	/// </summary>
	IEnumerator EventShowCoroutine()
	{
		if (null == m_eventNaviRender) LoadNaviRender();

		if (0 < m_naviEventDataList.Count)
		{
			if (null != m_eventNaviRender)
			{
				Evnet_Running = true;
				m_eventNaviRender.SetData(m_naviEventDataList[m_naviEventDataList.Count - 1]);
				m_naviEventDataList.Remove(m_naviEventDataList[m_naviEventDataList.Count - 1]);
				yield return new WaitForSeconds(5.0f);

				if (null != m_eventNaviRender)
					m_eventNaviRender.Close();
				yield return StartCoroutine(EventShowCoroutine());
			}
		}
		else
		{
			Evnet_Running = false;
		}
	}
}
