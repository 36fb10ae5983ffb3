using System;
using System.Collections.Generic;

/// <summary>
/// Ranking lists kept between openings of their windows: hall of fame by type, wave and PvP
/// rankings by list type with the time they were fetched, and the adventures by table index.
/// </summary>
public class RankData
{
	public class RankInfo
	{
		public noblesse.Common.ItemInfo leader_info;
		public int level;
		public string nick_name;
		public int season_rank;
		public long season_score;
		public int steak;
		public hallOfFameType.TYPE type;
		public int user_id;
		public int guild_id;
		public int guildLevel;
		public string guildName;
		public int markBackground;
		public int markSymbol;
	}

	Dictionary<hallOfFameType.TYPE, List<RankInfo>> m_hofDic;
	Dictionary<WaveListType, List<WaveRankInfo>> m_waveDic;
	Dictionary<WaveListType, DateTime> m_waveRefreshTime;
	Dictionary<noblesse.Define.PvpListType, List<noblesse.Common.PVPListInfo>> m_pvpDic;
	Dictionary<noblesse.Define.PvpListType, DateTime> m_pvpRefreshTime;
	Dictionary<int, AdventureInfo> m_adventureDic;

	/// <summary>
	/// Table index of the adventure the deck window is set up for.
	/// </summary>
	public int m_CurAdventureIndex;

	public void Init()
	{
		m_hofDic = new Dictionary<hallOfFameType.TYPE, List<RankInfo>>();
		m_waveDic = new Dictionary<WaveListType, List<WaveRankInfo>>();
		m_waveRefreshTime = new Dictionary<WaveListType, DateTime>();
		m_pvpDic = new Dictionary<noblesse.Define.PvpListType, List<noblesse.Common.PVPListInfo>>();
		m_pvpRefreshTime = new Dictionary<noblesse.Define.PvpListType, DateTime>();
		m_adventureDic = new Dictionary<int, AdventureInfo>();
	}

	#region Hall of fame
	/// <summary>
	/// Null until the type's list is made, which tells the window to ask the server.
	/// </summary>
	public List<RankInfo> GetHOFList(hallOfFameType.TYPE type)
	{
		List<RankInfo> list;
		m_hofDic.TryGetValue(type, out list);
		return list;
	}

	public void MakeHOFList(hallOfFameType.TYPE type)
	{
		if (!m_hofDic.ContainsKey(type))
		{
			m_hofDic.Add(type, new List<RankInfo>());
		}
	}

	public void AddHOFInfo(RankInfo info)
	{
		MakeHOFList(info.type);
		m_hofDic[info.type].Add(info);
	}

	public void RemoveAllHOFList()
	{
		m_hofDic.Clear();
	}
	#endregion

	#region Wave ranking
	public List<WaveRankInfo> GetWaveRankList(WaveListType type)
	{
		List<WaveRankInfo> list;
		if (!m_waveDic.TryGetValue(type, out list))
		{
			list = new List<WaveRankInfo>();
			m_waveDic.Add(type, list);
		}

		return list;
	}

	/// <summary>
	/// DateTime.MinValue when the list was never fetched.
	/// </summary>
	public DateTime GetWaveLastRefreshTime(WaveListType type)
	{
		DateTime time;
		m_waveRefreshTime.TryGetValue(type, out time);
		return time;
	}

	public void UpdateWaveRankInfo(WaveListType type, List<noblesse.Response.WaveRankingList.WaveRank> rankList)
	{
		List<WaveRankInfo> list = GetWaveRankList(type);
		list.Clear();
		for (int i = 0; i < rankList.Count; ++i)
		{
			list.Add(WaveRankInfo.Convert(rankList[i]));
		}

		m_waveRefreshTime[type] = DateTime.Now;
	}
	#endregion

	#region PvP ranking
	public List<noblesse.Common.PVPListInfo> GetPvpRankList(noblesse.Define.PvpListType type)
	{
		List<noblesse.Common.PVPListInfo> list;
		if (!m_pvpDic.TryGetValue(type, out list))
		{
			list = new List<noblesse.Common.PVPListInfo>();
			m_pvpDic.Add(type, list);
		}

		return list;
	}

	/// <summary>
	/// DateTime.MinValue when the list was never fetched.
	/// </summary>
	public DateTime GetPvpLastRefreshTime(noblesse.Define.PvpListType type)
	{
		DateTime time;
		m_pvpRefreshTime.TryGetValue(type, out time);
		return time;
	}

	public void UpdatePvpRankInfo(noblesse.Define.PvpListType type, List<noblesse.Common.PVPListInfo> infoList)
	{
		m_pvpDic[type] = new List<noblesse.Common.PVPListInfo>(infoList);
		m_pvpRefreshTime[type] = DateTime.Now;
	}
	#endregion

	#region Adventure
	public void ClearAdventure()
	{
		m_adventureDic.Clear();
	}

	/// <summary>
	/// Keyed by the adventure's table index; a second report of the same adventure replaces the
	/// first.
	/// </summary>
	public void AddAdventure(AdventureInfo info)
	{
		m_adventureDic[info.adventure_index] = info;
	}

	public Dictionary<int, AdventureInfo> GetAdventureList()
	{
		return m_adventureDic;
	}
	#endregion
}
