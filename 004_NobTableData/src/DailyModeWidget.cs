/*
 * Drives the daily dungeon picker, which has one toggle group for dungeon type and one for
 * difficulty. Init wires the click handlers and the localized texts. Draw enables the type toggles
 * from the day-dungeon flags. If no clears are stored, it requests cleared-stage data from the
 * server; otherwise it reselects the current type. Selecting a type recomputes which difficulties
 * are open and then selects a difficulty, which refreshes the reward and monster widgets in the
 * stage info window. typeIdx and diffIdx hold the current selection and are reread from the toggle
 * groups in OnChange.
 */
using UnityEngine;

public class DailyModeWidget : MonoBehaviour
{
    /// <summary>
    /// These are the group numbers that OnChange passes to GetSelectIdx to read the selected type
    /// and difficulty.
    /// </summary>
    public static int groupIdxTypes = 11;
    public static int groupIdxDifficults = 12;

    UIToggleAddOn[] toggleTypes;
    UIToggleAddOn[] toggleDifficults;


    UILabel m_lbTip;

    /// <summary>
    /// OnClickType and OnClickDifficult set these, and OnChange then overwrites both from the
    /// toggle groups.
    /// </summary>
    public int typeIdx = 0;
    public int diffIdx = 0;

    public void Init()
    {
        toggleTypes = AddClickEvent(transform.FindChild("Type"), "OnClickType", NobDefine.UI_TOGGLE_GROUP.Daily_Type);
        toggleDifficults = AddClickEvent(transform.FindChild("Difficult"), "OnClickDifficult", NobDefine.UI_TOGGLE_GROUP.Daily_Difficult);
        // Type toggles opt out of the alpha change; Draw shows their availability through the
        // label colour instead.
        foreach (var item in toggleTypes)
        {
            item.isChangeAlpha = false;
        }
        for (int i = 0; i < toggleDifficults.Length; i++)
        {
            Transform tr = toggleDifficults[i].transform;
            // Text keys are built from position: toggle i uses the suffix 0 followed by i+1. For
            // example, i = 2 reads DayDungeonLv_03 and DayDungeonLvText_03.
            tr.FindChild("Title").GetComponent<UILabel>().text = LanguageManager.GetText("DayDungeonLv_0" + (i + 1));
            tr.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("DayDungeonLvText_0" + (i + 1));
        }

        m_lbTip = transform.FindChild("Sprite (1)/msg").GetComponent<UILabel>();
        m_lbTip.text = LanguageManager.GetText("challengeTIP.0002");
    }
    /// <summary>
    /// Puts every UIToggle under tr into one radio group and binds the handler named functionName
    /// to each one. It then initializes and returns the UIToggleAddOn components under tr, which
    /// callers use for indices and enabling.
    /// </summary>
    UIToggleAddOn[] AddClickEvent(Transform tr, string functionName, NobDefine.UI_TOGGLE_GROUP groupEnum)
    {
        int groupIdx = (int)groupEnum;
        UIToggle[] toggles = tr.GetComponentsInChildren<UIToggle>(true);
        foreach (var item in toggles)
        {
            item.group = groupIdx;
            EventDelegate onClick = new EventDelegate(this, functionName);
            // The toggle's own GameObject is bound as the handler's argument, so the callback
            // knows which toggle changed.
            onClick.parameters[0].value = item.gameObject;
            EventDelegate.Add(item.onChange, onClick);
        }
        UIToggleAddOn[] stones = tr.GetComponentsInChildren<UIToggleAddOn>(true);
        foreach (UIToggleAddOn item in stones)
        {
            item.Init();
        }
        return stones;
    }

    public void Draw()
    {
        foreach (var item in toggleTypes)
        {
            // m_Index values 1, 2 and 3 map to ATK, DEF and SUP. Each is enabled with a yellow
            // label if its flag is set and a gray one if not. Any other index is left untouched.
            int idx = item.m_Index;
            if (idx == 3)
            {
                item.SetEnabled(Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.SUP));
                item.transform.FindChild("Sprite_Daily/Label").GetComponent<UILabel>().color = (Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.SUP) ? Color.yellow : Color.gray);
            }
            //방어력 2
            if (idx == 2)
            {
                item.SetEnabled(Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.DEF));
                item.transform.FindChild("Sprite_Daily/Label").GetComponent<UILabel>().color = (Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.DEF) ? Color.yellow : Color.gray);
            }
            //공격력 1
            if (idx == 1)
            {
                item.SetEnabled(Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.ATK));
                item.transform.FindChild("Sprite_Daily/Label").GetComponent<UILabel>().color = (Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.ATK) ? Color.yellow : Color.gray);
            }
        }
        /// 던전 정보를 한번도 가져오지 않았다면,서버에게 요청해놓고 아래 분기문들은 서버 응답시 처리되게함.
        if( Singleton<WorldData>.Instance.m_playerData.m_StageData.DailyClearCnt() == 0)
        {

            GetDailyInfo();
            return ;
        }

        // 던전 정보를 이미 받아놨다면 바로 처리. 
        OnClickType(UIToggleAddOn.GetSelectToggle(NobDefine.UI_TOGGLE_GROUP.Daily_Type));
    }



	
	/// <summary>
	/// Asks the server for the cleared stages of the day-dungeon mode. A reply goes to
	/// OnReciveDailyInfo, and a failure shows a toast with the result code.
	/// </summary>
	void GetDailyInfo()
    {
        noblesse.Request request = new noblesse.Request();
        request.command = noblesse.Request.Command.CLEAR_STAGE_LIST;
        request.clear_stage_list = new noblesse.Request.ClearStageList();
        request.clear_stage_list.stage_type = (int)noblesse.Define.DungeonMode.DAY_DUNGEON;
        Singleton<NetWork.NetworkManager>.Instance.Send(request, OnReciveDailyInfo, OnFailedDailyInfo);
    }
    private void OnReciveDailyInfo(noblesse.Response res)
    {        
        StageData sd = Singleton<WorldData>.Instance.m_playerData.m_StageData;
        foreach (var item in res.clear_stage_list.stage_list)
        {
            // Each returned stage is stored under its group_id, cast to a DAY_DUNGEON_FLAG. Draw
            // then runs again with the stored data.
            sd.AddClearDailyIdx((NobDefine.DAY_DUNGEON_FLAG)item.group_id, item.stage_id);
        }
        Draw();
    }

    private void OnFailedDailyInfo(noblesse.Response res)
    {
        CommonMsgBox.ShowToastMessage("error : " + res.result);
    }

    //입장 가능한 난이도인지 체크. 최고 클리어 난이도+1 이하까지만 입장가능.
    public void DrawDifficult()
    {
        int dailyMapIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetClearDailyIdx((NobDefine.DAY_DUNGEON_FLAG)typeIdx);
		NobTableData.MapInfoData mapInfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(  dailyMapIdx);
		// stageIndex becomes the highest cleared map's stageIndex plus one, or 1 when no map is
		// found. For example, a highest clear at stageIndex 2 gives 3, which enables the
		// difficulty toggles with m_Index 1 to 3.
		int stageIndex = 0;
		if(mapInfo != null)
		{
			stageIndex = mapInfo.stageIndex;
		}
		stageIndex++;

        foreach (var item in toggleDifficults)
        {
            item.SetEnabled(item.m_Index <= stageIndex);
        }

        // Re-fires the difficulty handler on the current selection, so the stage window follows
        // the new type.
        OnClickDifficult(UIToggleAddOn.GetSelectToggle(NobDefine.UI_TOGGLE_GROUP.Daily_Difficult));
    }

    public void OnClickType(GameObject obj)
    {
        UIToggle toggle = obj.GetComponent<UIToggle>();
        UIToggleAddOn addOn = toggle.GetComponent<UIToggleAddOn>();
        typeIdx = addOn.m_Index;
        for (int i = 0; i < toggleTypes.Length; i++)
        {
            UIToggle t = toggleTypes[i].GetComponent<UIToggle>();
            // Only the clicked toggle is set true; all the others in the group are cleared.
            t.Set(t.Equals(toggle));
        }
        DrawDifficult();
    }

    public void OnClickDifficult(GameObject obj)
    {
        UIToggle toggle = obj.GetComponent<UIToggle>();
        UIToggleAddOn addOn = toggle.GetComponent<UIToggleAddOn>();
        for (int i = 0; i < toggleDifficults.Length; i++)
        {
            UIToggle t = toggleDifficults[i].GetComponent<UIToggle>();
            t.Set(t.Equals(toggle));
        }

        diffIdx = addOn.m_Index;
        OnChange();

    }


    void OnChange()
    {
        // The indices are reread from the groups rather than kept from the handlers.
        typeIdx = UIToggleAddOn.GetSelectIdx(groupIdxTypes);
        diffIdx = UIToggleAddOn.GetSelectIdx(groupIdxDifficults);
		// The refresh happens only when a stage info window exists and the table has a map for
		// this type and difficulty.
		if(WindowStageInfo.instace)
		{
			NobTableData.MapInfoData mapData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(noblesse.Define.DungeonMode.DAY_DUNGEON, typeIdx, diffIdx);
			if(mapData != null)
			{
				WindowStageInfo.instace.SetRewardWidget(mapData);
				WindowStageInfo.instace.SetMonsterWidget(mapData);
			}
		}
    }
}
