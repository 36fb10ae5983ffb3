using UnityEngine;
using System.Collections.Generic;
using NobDefine;

/// <summary>
/// One sector of the map, on the sector's object of the map's position prefab: "Way" and
/// "EnemyWay" hold the teams' way points, "Monster/{key}" the spawn point of each monList key and
/// "Area" the sector's ground (centre and scale). Phases are the sector's waves in key order; each
/// phase's monsters are loaded when first needed and appear when the phase starts. A KillCount or
/// Timer wave calls the next one in early. Traps come every trapDelay seconds after frontDelay.
/// </summary>
public class DungeonSector : MonoBehaviour
{
    DungeonManager m_dunManager;
    NobTableData.MapSectorData m_data;
    List<int> m_waveKeys;
    Dictionary<int, List<MonsterBase>> m_monsterList;
    List<Vector3> m_wayPositions;
    List<Vector3> m_enemyWayPositions;
    Transform m_area;

    int m_nowPhase = -1;
    float m_phaseStartTime;
    int m_phaseMonsterCount;
    int m_monsterCount;
    bool m_isWaveEnd;
    float m_trapTime;

    public int NowPhase { get { return m_nowPhase; } }
    public float PhaseStartTime { get { return m_phaseStartTime; } }

    public void Init(DungeonManager dunManager, NobTableData.MapSectorData data)
    {
        m_dunManager = dunManager;
        m_data = data;
        m_waveKeys = new List<int>(data.waveDic.Keys);
        m_waveKeys.Sort();
        m_monsterList = new Dictionary<int, List<MonsterBase>>();
        m_wayPositions = GetChildPositions("Way");
        m_enemyWayPositions = GetChildPositions("EnemyWay");
        m_area = transform.FindChild("Area");
        m_trapTime = data.frontDelay;
    }

    List<Vector3> GetChildPositions(string name)
    {
        List<Vector3> list = new List<Vector3>();
        Transform root = transform.FindChild(name);
        for (int i = 0; i < root.childCount; ++i)
        {
            list.Add(root.GetChild(i).position);
        }

        if (list.Count <= 0)
        {
            list.Add(root.position);
        }

        return list;
    }

    #region Position

    public List<Vector3> GetWayPositions()
    {
        return m_wayPositions;
    }

    public List<Vector3> GetEnemyWayPositions()
    {
        return m_enemyWayPositions;
    }

    public Vector3 GetStartPosition()
    {
        return m_wayPositions[0];
    }

    /// <summary>
    /// From the first way point to the second; the sector's own facing when it has only one.
    /// </summary>
    public Vector3 GetSectorDirection()
    {
        return GetDirection(m_wayPositions, transform.forward);
    }

    public Vector3 GetEnemyDirection()
    {
        return GetDirection(m_enemyWayPositions, -GetSectorDirection());
    }

    Vector3 GetDirection(List<Vector3> list, Vector3 defaultDir)
    {
        if (list.Count < 2)
        {
            return defaultDir;
        }

        Vector3 dir = list[1] - list[0];
        return new Vector3(dir.x, 0f, dir.z).normalized;
    }

    public bool IsInSector(Vector3 pos)
    {
        Vector3 half = m_area.localScale * 0.5f;
        return Mathf.Abs(pos.x - m_area.position.x) <= half.x && Mathf.Abs(pos.z - m_area.position.z) <= half.z;
    }

    public Vector3 GetRandomPosition()
    {
        Vector3 half = m_area.localScale * 0.5f;
        return m_area.position + new Vector3(Random.Range(-half.x, half.x), 0f, Random.Range(-half.z, half.z));
    }

    #endregion


    #region Monster

    public void LoadMonster(int phase)
    {
        if (phase < 0 || phase >= m_waveKeys.Count || m_monsterList.ContainsKey(phase))
        {
            return;
        }

        NobTableData.MapWaveData wave = m_data.waveDic[m_waveKeys[phase]];
        List<MonsterBase> list = new List<MonsterBase>();
        foreach (KeyValuePair<int, int> item in wave.monList)
        {
            // Index 0 marks an empty spawn point.
            NobTableData.MonsterData monsterData = item.Value.Equals(0) ? null : Singleton<WorldData>.Instance.m_tableLoader.GetMonsterData(item.Value);
            if (null == monsterData)
            {
                continue;
            }

            GameObject obj = m_dunManager.LoadChar(Singleton<WorldData>.Instance.m_tableLoader.GetCharData(monsterData.charIndex));
            if (null == obj)
            {
                continue;
            }

            MonsterBase monster = obj.AddComponent<MonsterBase>();
            monster.Init(monsterData, wave.monLevel, m_dunManager);
            monster.Position = transform.FindChild(Util.CombineString("Monster/", item.Key.ToString())).position;
            monster.Transform.forward = -GetSectorDirection();
            monster.SetActive(false, false);
            list.Add(monster);
        }

        m_monsterList.Add(phase, list);
    }

    public List<MonsterBase> GetAllMonsterList()
    {
        List<MonsterBase> list = new List<MonsterBase>();
        for (int i = 0; i < m_waveKeys.Count; ++i)
        {
            LoadMonster(i);
            list.AddRange(m_monsterList[i]);
        }

        return list;
    }

    /// <summary>
    /// Removes what is left of the phases up to this one, so their assets can be unloaded.
    /// </summary>
    public void ClearMonster(int phase)
    {
        List<int> keys = new List<int>(m_monsterList.Keys);
        for (int i = 0; i < keys.Count; ++i)
        {
            if (keys[i] > phase)
            {
                continue;
            }

            List<MonsterBase> list = m_monsterList[keys[i]];
            for (int j = 0; j < list.Count; ++j)
            {
                if (null != list[j])
                {
                    m_dunManager.DestroyCharacter(list[j]);
                }
            }

            m_monsterList.Remove(keys[i]);
        }
    }

    /// <summary>
    /// Starts the next phase: its monsters appear and join the enemy team, and a boss among them is
    /// announced. False when the sector has no phase left.
    /// </summary>
    public bool SetNextPhase(bool resetTimer)
    {
        int next = m_nowPhase + 1;
        if (next >= m_waveKeys.Count)
        {
            return false;
        }

        m_nowPhase = next;
        if (resetTimer)
        {
            m_phaseStartTime = m_dunManager.GetPlayTime();
        }

        LoadMonster(next);
        List<MonsterBase> list = m_monsterList[next];
        for (int i = 0; i < list.Count; ++i)
        {
            list[i].SetActive(true, false);
            m_dunManager.AddEnemy(list[i]);
            if (list[i].MonsterData.type.Equals(MONSTER_TYPE.BOSS))
            {
                m_dunManager.OnRegenBoss(list[i]);
            }
        }

        m_phaseMonsterCount = list.Count;
        m_monsterCount = list.Count;
        m_isWaveEnd = false;
        return true;
    }

    public bool IsLastWave()
    {
        return m_nowPhase >= m_waveKeys.Count - 1;
    }

    public void SetMonsterCount(int count)
    {
        m_monsterCount = count;
    }

    public void ShowWaveDangerEffect(int phase)
    {
        if (phase < 0 || phase >= m_waveKeys.Count)
        {
            return;
        }

        foreach (KeyValuePair<int, int> item in m_data.waveDic[m_waveKeys[phase]].monList)
        {
            GameObject obj = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Danger");
            obj.AddComponent<EffectAutoDestroy>();
            obj.transform.position = transform.FindChild(Util.CombineString("Monster/", item.Key.ToString())).position;
        }
    }

    #endregion


    #region Update

    public void UpdateCoroutine(float deltaTime)
    {
        if (!m_dunManager.State.Equals(DUNGEON_STATE.PLAY) || m_dunManager.IsSkillEvent())
        {
            return;
        }

        UpdateWave();
        UpdateTrap(deltaTime);
    }

    void UpdateWave()
    {
        if (m_isWaveEnd || m_nowPhase < 0 || IsLastWave())
        {
            return;
        }

        NobTableData.MapWaveData wave = m_data.waveDic[m_waveKeys[m_nowPhase]];
        if ((wave.type.Equals(WAVE_TYPE.KillCount) && m_phaseMonsterCount - m_monsterCount >= wave.typeValue)
            || (wave.type.Equals(WAVE_TYPE.Timer) && m_dunManager.GetPlayTime() - m_phaseStartTime >= wave.typeValue))
        {
            m_isWaveEnd = true;
            m_dunManager.EndCurWave();
        }
    }

    /// <summary>
    /// Sets trapRegenAmount traps of kinds not already on the field, at random points of the sector.
    /// </summary>
    void UpdateTrap(float deltaTime)
    {
        if (null == m_data.trapList || m_data.trapList.Count <= 0)
        {
            return;
        }

        m_trapTime -= deltaTime;
        if (m_trapTime > 0f)
        {
            return;
        }

        m_trapTime = m_data.trapDelay;
        List<int> usableList = m_dunManager.GetUsableTrapList(m_data.trapList);
        for (int i = 0; i < m_data.trapRegenAmount && usableList.Count > 0; ++i)
        {
            int trapIndex = usableList[Random.Range(0, usableList.Count)];
            usableList.Remove(trapIndex);

            NobTableData.TrapTableData trapData = Singleton<WorldData>.Instance.m_tableLoader.GetTrapData(trapIndex);
            GameObject obj = ResourcesLoader.InstantiateAndReAssignShader(Util.CombineString("Effect/Trap/Trap_", ((int)trapData.type).ToString()));
            obj.AddComponent<TrapBase>().Init(trapData, GetRandomPosition(), m_data.warningTime);
        }
    }

    #endregion
}
