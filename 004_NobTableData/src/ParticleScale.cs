/*
 * Records each child particle system's start size once, the first time Init runs. Set then
 * multiplies those recorded sizes by particleScale, and Reset restores them. Set and Reset match
 * systems to recorded sizes by index and need Init first, so the set and order of child systems
 * must not change after Init. With particleScale 2, a recorded size of 0.5 becomes 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class ParticleScale : MonoBehaviour
{
    private List<float> orialScale;
    private bool m_isInit = true;

    public float particleScale = 1.0f;
    public void Init() {
        if (m_isInit) {
            orialScale = new List<float>();
            var particleSystems = this.transform.GetComponentsInChildren<ParticleSystem>(true);
            for (int i = 0; i < particleSystems.Length; ++i) {
                orialScale.Add(particleSystems[i].startSize);
            }
            m_isInit = false;
        }
    }
    public void Set() {
        var particleSystems = this.transform.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < particleSystems.Length; ++i) {
            particleSystems[i].startSize = orialScale[i];
            particleSystems[i].startSize = orialScale[i] * particleScale;
            
        }
    }
    public void Reset() {
        var particleSystems = this.transform.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < particleSystems.Length; ++i) {
            particleSystems[i].startSize = orialScale[i];
        }
    }
}
