using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Settings and playback of one state's effect prefab (an attack or a skill). The fields are set
/// on the prefab: the projectile that carries the hit, the explosion and when it plays, the summoned
/// object a skill shows, the sound delay and the camera shake.
/// </summary>
public class Effect : MonoBehaviour
{
    public GameObject m_projectile;
    public float ProjectileSpeed = 10f;
    public PROJECTILE_TYPE ProjectileType = PROJECTILE_TYPE.NORMAL;

    public GameObject m_explosionEffect;
    public EXPLOSION_TIMING_TYPE ExplosionTiming = EXPLOSION_TIMING_TYPE.FIRST_ATTACK;
    public EXPLOSION_POS_TYPE ExplosionPos = EXPLOSION_POS_TYPE.TARGET_POS;

    public GameObject m_hitEffect;

    public GameObject SummonObject;
    public float SummonStartTiming;
    public float SummonEndTiming = 1f;

    public float SoundDelay;

    public float VibrateTime;
    public float VibratePower = 0.3f;

    CharacterBase m_owner;
    ParticleSystem[] m_particles;

    public void Init(CharacterBase owner)
    {
        m_owner = owner;
        m_particles = GetComponentsInChildren<ParticleSystem>(true);

        if (null != SummonObject)
        {
            SummonObject.SetActive(false);
        }

        Stop();
    }

    public GameObject GetProjectile()
    {
        return m_projectile;
    }

    public GameObject GetExplosionEffect()
    {
        return m_explosionEffect;
    }

    public GameObject GetHitEffect()
    {
        return m_hitEffect;
    }

    public bool IsActive()
    {
        return gameObject.activeSelf;
    }

    public void Play()
    {
        gameObject.SetActive(true);
        for (int i = 0; i < m_particles.Length; ++i)
        {
            m_particles[i].time = 0;
            m_particles[i].Play(true);
        }
    }

    public void Stop()
    {
        if (null != SummonObject)
        {
            SummonObject.SetActive(false);
        }

        gameObject.SetActive(false);
    }

    public void SetSpeed(float speed)
    {
        for (int i = 0; i < m_particles.Length; ++i)
        {
            m_particles[i].playbackSpeed = speed;
        }
    }

    /// <summary>
    /// A chaining skill jumps from its owner through every target of the main option; each target
    /// gets the hit effect.
    /// </summary>
    public void ShowChainLightning(DungeonSkillData skillData)
    {
        if (null == m_hitEffect)
        {
            return;
        }

        List<CharacterBase> targetList = m_owner.Skill.GetTargetList(skillData.skillData.tableData.mainOption);
        for (int i = 0; i < targetList.Count; ++i)
        {
            GameObject obj = Instantiate(m_hitEffect) as GameObject;
            obj.AddComponent<EffectAutoDestroy>();
            obj.transform.position = targetList[i].Effect.GetEffectPositionObject("Body").transform.position;
        }
    }
}
