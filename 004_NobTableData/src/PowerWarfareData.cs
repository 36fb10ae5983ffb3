using System.Collections.Generic;

/// <summary>
/// 세력전 정보: 내 세력, 세력별 현황, 선택한 지역과 덱 버프
/// </summary>
public class PowerWarfareData
{
    public noblesse.Define.PowerWarfareType m_powerWarfareType;

    public PowerWarfareZoneData m_selectZoneData;

    public int MyPowerWarfareSeasonScore;

    public List<noblesse.Response.PowerWarfareInfo.PowerWarfareReport> PowerWarfareInfoList;

    /// <summary>
    /// 덱의 버프 캐릭터로 오르는 능력치 (전투에서 적용)
    /// </summary>
    public Dictionary<NobDefine.CHAR_STAT_TYPE, float> IncreaseStatus;

    public void Init()
    {
        m_powerWarfareType = noblesse.Define.PowerWarfareType.NONE;
        m_selectZoneData = null;
        PowerWarfareInfoList = new List<noblesse.Response.PowerWarfareInfo.PowerWarfareReport>();
        IncreaseStatus = new Dictionary<NobDefine.CHAR_STAT_TYPE, float>();
    }

    /// <summary>
    /// 세력 현황 (없으면 null)
    /// </summary>
    public noblesse.Response.PowerWarfareInfo.PowerWarfareReport GetPowerWarfareInfo(noblesse.Define.PowerWarfareType type)
    {
        return PowerWarfareInfoList.Find(r => r.power_warfare_uid == (int)type);
    }

    public int GetPowerwarfareBuffRate(noblesse.Define.PowerWarfareType type)
    {
        noblesse.Response.PowerWarfareInfo.PowerWarfareReport report = GetPowerWarfareInfo(type);
        return report == null ? 0 : report.power_warfare_buff_rate;
    }
}
