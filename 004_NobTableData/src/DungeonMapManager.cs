/*
 * Init must run before LoadMap, because it takes the stage row from the current mode's RecentInfo
 * and resets the sector list that LoadMap fills. One index, m_curSectorIndex, picks the sector
 * that GetCurSector, IsInCurMap, IsLastWave and UpdateCoroutine work on. SetNextSector only moves
 * that index forward and stops at the last sector. The start-direction getters always read sector
 * 0.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The map of the current stage: its MapInfoData row, the map object of the scene (mapPath) and
/// one DungeonSector per sectorDic entry, built on "Sector{key}" of the position prefab
/// (mapPosPath). The team plays the sectors in key order.
/// </summary>
public class DungeonMapManager : MonoBehaviour
{
    DungeonManager m_dunManager;
    NobTableData.MapInfoData m_mapInfo;
    GameObject m_mapObj;
    List<DungeonSector> m_sectorList;
    int m_curSectorIndex;

    public void Init(DungeonManager dunManager)
    {
        m_dunManager = dunManager;
        m_mapInfo = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;
        m_sectorList = new List<DungeonSector>();
        m_curSectorIndex = 0;
    }

    public void LoadMap()
    {
        m_mapObj = GameObject.Find(m_mapInfo.mapPath);

        Transform posRoot = ResourcesLoader.InstantiateAndReAssignShader(m_mapInfo.mapPosPath).transform;
        // Sorting makes list position follow key order, so keys 3, 1, 2 give sectors 1, 2, 3 at
        // indexes 0, 1, 2, and m_curSectorIndex counts list positions, not keys.
        List<int> keys = new List<int>(m_mapInfo.sectorDic.Keys);
        keys.Sort();
        for (int i = 0; i < keys.Count; ++i)
        {
            DungeonSector sector = posRoot.FindChild(Util.CombineString("Sector", keys[i].ToString())).gameObject.AddComponent<DungeonSector>();
            sector.Init(m_dunManager, m_mapInfo.sectorDic[keys[i]]);
            m_sectorList.Add(sector);
        }

        // The map's effects follow the saved graphic option from the first load.
        SetMapQuality(Singleton<OptionManager>.Instance.GetValue<OptionManager.GraphicQuality>(OptionManager.Group.GraphicQuality));
    }

    public NobTableData.MapInfoData GetMapInfo()
    {
        return m_mapInfo;
    }

    public DungeonSector GetCurSector()
    {
        return m_sectorList[m_curSectorIndex];
    }

    public int GetCurSectorIndex()
    {
        return m_curSectorIndex;
    }

    /// <summary>
    /// Returning false leaves the index on the last sector, so the caller learns that the map has
    /// no sector left.
    /// </summary>
    public bool SetNextSector()
    {
        if (IsLastSector())
        {
            return false;
        }

        ++m_curSectorIndex;
        return true;
    }

    public bool IsLastSector()
    {
        // With an empty list, Count - 1 is -1, so index 0 already counts as the last sector.
        return m_curSectorIndex >= m_sectorList.Count - 1;
    }

    public bool IsLastWave()
    {
        return GetCurSector().IsLastWave();
    }

    /// <summary>
    /// An index out of range throws. A way list is never empty, because DungeonSector falls back to
    /// the root's own position when the list has no children.
    /// </summary>
    public Vector3 GetWayPosition(int sectorIndex = 0, int wayIndex = 0)
    {
        return m_sectorList[sectorIndex].GetWayPositions()[wayIndex];
    }

    public Vector3 GetEnemyWayPosition(int sectorIndex = 0, int wayIndex = 0)
    {
        return m_sectorList[sectorIndex].GetEnemyWayPositions()[wayIndex];
    }

    public Vector3 GetStartDirection()
    {
        return m_sectorList[0].GetSectorDirection();
    }

    public Vector3 GetEnemyStartDirection()
    {
        return m_sectorList[0].GetEnemyDirection();
    }

    public bool IsInCurMap(Vector3 pos)
    {
        return GetCurSector().IsInSector(pos);
    }

    public List<MonsterBase> GetAllMapMonsterList()
    {
        // GetAllMonsterList on each sector loads any phase not loaded yet, so this call creates
        // those monsters as it gathers them.
        List<MonsterBase> list = new List<MonsterBase>();
        for (int i = 0; i < m_sectorList.Count; ++i)
        {
            list.AddRange(m_sectorList[i].GetAllMonsterList());
        }

        return list;
    }

    /// <summary>
    /// Hidden while a skill darkens the scene.
    /// </summary>
    public void SetActiveMap(bool b)
    {
        if (null != m_mapObj)
        {
            m_mapObj.SetActive(b);
        }
    }

    /// <summary>
    /// The map's own effects ("Effect") are left out at low quality.
    /// </summary>
    public void SetMapQuality(OptionManager.GraphicQuality quality)
    {
        if (null == m_mapObj)
        {
            return;
        }

        Transform effect = m_mapObj.transform.FindChild("Effect");
        if (null != effect)
        {
            effect.gameObject.SetActive(!quality.Equals(OptionManager.GraphicQuality.low));
        }
    }

    public void UpdateCoroutine(float deltaTime)
    {
        GetCurSector().UpdateCoroutine(deltaTime);
    }
}
