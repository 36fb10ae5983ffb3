/*
 * Advances the particle system by hand each frame by the real time elapsed since the previous
 * frame. Because Time.realtimeSinceStartup ignores the time scale, the particles keep animating
 * when game time is slowed or paused.
 */
using UnityEngine; 

public class ParticaleAnimator : MonoBehaviour 
{
    private double lastTime; 
    private ParticleSystem particle; 
     
    void Awake() 
    {
        particle = GetComponent<ParticleSystem>(); 
    }
    
    void Start() 
    { 
        lastTime = Time.realtimeSinceStartup; 
    }
    
    void Update() 
    {
		float elapsed = Time.realtimeSinceStartup - (float)lastTime;
        particle.Simulate( (float)elapsed, true, false );
        lastTime = Time.realtimeSinceStartup;
    }
}
