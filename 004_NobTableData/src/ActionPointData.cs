using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 행동력(스테미나)과 던전 입장권 정보
/// </summary>
public class ActionPointData
{
    private Dictionary<NobDefine.ITEM_TYPE, ActionPointInfo> actionPointDic;

    /// <summary>
    /// 행동력이 바뀔 때 바뀐 종류로 불린다. The dungeon scene clears it by assignment.
    /// </summary>
    public System.Action<NobDefine.ITEM_TYPE> OnChange;

    public void Init()
    {
        actionPointDic = new Dictionary<NobDefine.ITEM_TYPE, ActionPointInfo>();
    }

    /// <summary>
    /// A type the server never sent reads as an empty record, which callers may then fill.
    /// </summary>
    public ActionPointInfo GetActionPointData(NobDefine.ITEM_TYPE type)
    {
        if (!actionPointDic.ContainsKey(type))
            actionPointDic.Add(type, new ActionPointInfo());

        return actionPointDic[type];
    }

    public void SetActionPointData(NobDefine.ITEM_TYPE type, ActionPointInfo info)
    {
        actionPointDic[type] = info;
        CalculateLeftTime(type);
    }

    /// <summary>
    /// The server's count and seconds to the next charge; the cap and the charge interval stay.
    /// </summary>
    public void SetActionPointData(NobDefine.ITEM_TYPE type, int count, int remainTime)
    {
        ActionPointInfo info = GetActionPointData(type);

        info.curCount = count;
        info.nextChargeTime = (int)Time.realtimeSinceStartup + remainTime;
        CalculateLeftTime(type);
    }

    /// <summary>
    /// Adds a signed amount. The charge timer runs on as it was, unless this drops a full count
    /// below the cap: then a fresh interval starts.
    /// </summary>
    public void UpdateActionPointData(NobDefine.ITEM_TYPE type, int value)
    {
        ActionPointInfo info = GetActionPointData(type);
        bool wasFull = info.curCount >= info.maxCount;

        info.curCount += value;
        if (wasFull && info.curCount < info.maxCount)
            info.nextChargeTime = (int)Time.realtimeSinceStartup + info.chargeDelayTime;

        CalculateLeftTime(type);
    }

    /// <summary>
    /// Types with a charge interval gain one point each time nextChargeTime passes while below the
    /// cap; leftTime is then the seconds to the next charge, or 0 when full or not timed.
    /// </summary>
    public void CalculateLeftTime(NobDefine.ITEM_TYPE type)
    {
        ActionPointInfo info = GetActionPointData(type);
        int now = (int)Time.realtimeSinceStartup;

        while (info.chargeDelayTime > 0 && info.nextChargeTime <= now && info.curCount < info.maxCount)
        {
            info.curCount++;
            info.nextChargeTime += info.chargeDelayTime;
        }

        info.leftTime = (info.chargeDelayTime > 0 && info.curCount < info.maxCount) ? info.nextChargeTime - now : 0;

        if (OnChange != null)
            OnChange(type);
    }

    public void CalculateAllLeftTime()
    {
        List<NobDefine.ITEM_TYPE> types = new List<NobDefine.ITEM_TYPE>(actionPointDic.Keys);

        for (int i = 0; i < types.Count; i++)
        {
            CalculateLeftTime(types[i]);
        }
    }
}
