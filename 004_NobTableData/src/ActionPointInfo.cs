/*
 * Holds per-ticket action point counts and charge timing, and per-dungeon-mode recent and last map
 * indices that resolve to map table rows on every read.
 */
using UnityEngine;
using static noblesse.Common;

public class ActionPointInfo
{
    public int curCount = 0;
    public int maxCount = 0;
    public int leftTime = 0;
    public int nextChargeTime = 0;
    public int chargeDelayTime = 0;
}

public class DungeonModeInfo
{
    public int RecentIdx;
    public int LastIdx;

    public NobTableData.MapInfoData RecentInfo { get { return Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(RecentIdx); } }  
    public NobTableData.MapInfoData LastInfo { get { return Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(LastIdx); } }
}
