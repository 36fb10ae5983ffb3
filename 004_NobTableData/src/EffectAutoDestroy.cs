using UnityEngine;

/// <summary>
/// Removes a one-shot effect once its longest particle system has played: the duration plus the
/// start delay, as LobbyCharacterEffect times its touch effect.
/// </summary>
public class EffectAutoDestroy : MonoBehaviour
{
    void Start()
    {
        float lifeTime = 0f;
        ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < particles.Length; ++i)
        {
            lifeTime = Mathf.Max(lifeTime, particles[i].duration + particles[i].startDelay);
        }

        Destroy(gameObject, lifeTime);
    }
}
