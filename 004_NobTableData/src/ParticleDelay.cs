/*
 * Once in Awake, adds DelayTime to the start delay of each ParticleSystem under this object,
 * including inactive ones; a zero or negative DelayTime changes nothing.
 */
using UnityEngine;

public class ParticleDelay : MonoBehaviour {
    public float DelayTime;

    private void Awake() {
        if (DelayTime <= 0)
            return;

        var particleSystems = this.transform.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < particleSystems.Length; ++i) {
            particleSystems[i].startDelay += DelayTime;
        }
    }
}
