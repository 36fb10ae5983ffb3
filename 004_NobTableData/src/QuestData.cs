using System.Collections.Generic;

/// <summary>
/// 퀘스트 진행 정보 (퀘스트 종류별). The server names a quest by its type and action, so one quest
/// is held for each: an achievement chain holds its current step.
/// </summary>
public class QuestData
{
    private Dictionary<NobDefine.Quest_Type, List<QuestInfoData>> questDic;

    /// <summary>
    /// 완료 알림을 기다리는 퀘스트 (네비게이션이 보여주며 뺀다)
    /// </summary>
    public List<QuestInfoData> CompleteQuestList;

    /// <summary>
    /// Every quest table row, first steps only: of rows sharing a type and action the lowest index.
    /// </summary>
    public void Init()
    {
        questDic = new Dictionary<NobDefine.Quest_Type, List<QuestInfoData>>();
        CompleteQuestList = new List<QuestInfoData>();

        foreach (NobTableData.QuestTableData tableData in Singleton<WorldData>.Instance.m_tableLoader.m_questDic.Values)
        {
            QuestInfoData held = GetQuestInfoData(tableData.type, tableData.terms);
            if (held == null || tableData.tableIndex < held.tableIndex)
                Add(new QuestInfoData(tableData.tableIndex));
        }
    }

    /// <summary>
    /// The list held for the type; callers may sort it in place.
    /// </summary>
    public List<QuestInfoData> GetQuestList(NobDefine.Quest_Type type)
    {
        if (!questDic.ContainsKey(type))
            questDic.Add(type, new List<QuestInfoData>());

        return questDic[type];
    }

    /// <summary>
    /// A quest replaces the one held for its type and action, as the next step of an achievement.
    /// </summary>
    public void Add(QuestInfoData data)
    {
        List<QuestInfoData> list = GetQuestList(data.tableData.type);
        int index = list.FindIndex(q => q.tableData.terms == data.tableData.terms);

        if (index < 0)
            list.Add(data);
        else
            list[index] = data;
    }

    public QuestInfoData GetQuestInfoData(NobDefine.Quest_Type type, NobDefine.Quest_ActionType actionType)
    {
        return GetQuestList(type).Find(q => q.tableData.terms == actionType);
    }

    public QuestInfoData GetQuestInfoData(int tableIndex)
    {
        foreach (List<QuestInfoData> list in questDic.Values)
        {
            QuestInfoData data = list.Find(q => q.tableIndex == tableIndex);
            if (data != null)
                return data;
        }

        return null;
    }

    /// <summary>
    /// Counts an action for the quests that show in the navigation (daily, weekly, achievement,
    /// event). Level and wave stage actions report the value reached rather than a step. A quest
    /// that becomes complete waits in CompleteQuestList; isShow shows it at once.
    /// </summary>
    public void UpdateCount(NobDefine.Quest_ActionType actionType, int count, bool isShow = true)
    {
        NobDefine.Quest_Type[] types = { NobDefine.Quest_Type.Quest_Daily, NobDefine.Quest_Type.Quest_Weekly, NobDefine.Quest_Type.Quest_Achievement, NobDefine.Quest_Type.Quest_Event };

        for (int i = 0; i < types.Length; i++)
        {
            QuestInfoData data = GetQuestInfoData(types[i], actionType);
            if (data == null || data.isReward || data.isClear)
                continue;

            if (actionType == NobDefine.Quest_ActionType.QUEST_TYPE_ACCOUNT_LV_UP || actionType == NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_STAGE)
                data.ingCount = System.Math.Max(data.ingCount, count);
            else
                data.ingCount += count;

            if (!data.isComplete && data.ingCount >= data.tableData.termsNumber)
            {
                data.isComplete = true;
                CompleteQuestList.Add(data);
            }
        }

        if (isShow && CompleteQuestList.Count > 0)
            ShowUI();
    }

    /// <summary>
    /// '퀘스트 완료' 알림
    /// </summary>
    public void ShowUI()
    {
        Singleton<NaviManager>.Instance.Show(new List<QuestInfoData>(CompleteQuestList));
    }

    /// <summary>
    /// 받을 수 있는 보상이 있는지 (New 아이콘)
    /// </summary>
    public bool IsReceiveItem(NobDefine.Quest_Type type)
    {
        return GetQuestList(type).Exists(q => q.isComplete && !q.isReward);
    }

    /// <summary>
    /// The step event quest still open for this action, lowest step first; 0 when none.
    /// </summary>
    public int GetRequestStepQuestIndex(NobDefine.Quest_ActionType actionType)
    {
        for (NobDefine.Quest_Type type = NobDefine.Quest_Type.Quest_Step_1; type <= NobDefine.Quest_Type.Quest_Step_7; type++)
        {
            QuestInfoData data = GetQuestInfoData(type, actionType);
            if (data != null && !data.isComplete && !data.isReward)
                return data.tableIndex;
        }

        return 0;
    }

    /// <summary>
    /// 날짜 변경: daily quests start over; the server's list is asked for again right after.
    /// </summary>
    public void ResetQuestData()
    {
        foreach (QuestInfoData data in GetQuestList(NobDefine.Quest_Type.Quest_Daily))
        {
            data.ingCount = 0;
            data.isComplete = false;
            data.isReward = false;
            data.isClear = false;
        }
    }
}
