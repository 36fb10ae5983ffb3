using UnityEngine;

/// <summary>
/// The stone the player's team defends in the wave dungeon. Monsters may target it like a
/// character; the run is lost when it falls. Its colour is drawn at the start, and the player is
/// warned once as its health drops past 50%, 30% and 10%.
/// </summary>
public class WaveStoneBase : CharacterBase
{
    static readonly int[] WARNING_RATES = { 50, 30, 10 };

    WAVE_STONE_TYPE m_stoneType = WAVE_STONE_TYPE.NONE;
    int m_warningIndex = 0;

    public void SetRandomStoneType()
    {
        m_stoneType = (WAVE_STONE_TYPE)Random.Range((int)WAVE_STONE_TYPE.RED, (int)WAVE_STONE_TYPE.YELLOW + 1);
        DungeonManager.Instance.UIManager.SetWaveStoneUI(m_stoneType);
    }

    public float GetRate()
    {
        return (float)Stat.HpRate;
    }

    /// <summary>
    /// Runs after every change of the stone's health.
    /// </summary>
    public override void UpdateBossGauge()
    {
        int rate = (int)(GetRate() * 100f);
        while (m_warningIndex < WARNING_RATES.Length && rate <= WARNING_RATES[m_warningIndex])
        {
            ((DungeonManager_Wave)DungeonManager.Instance).ShowStoneHPWarning(WARNING_RATES[m_warningIndex]);
            ++m_warningIndex;
        }
    }
}
