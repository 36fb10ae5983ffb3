/*
 * Fades a UIPanel in, holds it briefly, then fades it out, timing each phase with RealTime.time.
 * Start makes sure a panel exists, hides it and starts the first fade.
 */
using UnityEngine;
using System.Collections;

public class FadeINOUT : MonoBehaviour
{
    private UIPanel m_Panel;
    private float   m_FadeTime = 0.8f;
    private float   m_WaitTime = 0.01f;
    private bool    on;

	// Use this for initialization
	void Start () 
    {
        m_Panel = GetComponent<UIPanel>();
	    if(null == m_Panel)
        {
            // The panel is added when missing, so the fade always has a panel to drive.
            gameObject.AddComponent<UIPanel>();
            
            m_Panel = gameObject.GetComponent<UIPanel>();
        }

        // Kept disabled until the coroutine enables it, so nothing shows before the fade begins.
        m_Panel.enabled = false;
        m_Panel.depth = 10;

	    StartFade();
	}

    public void StartFade()
    {
        // Started by its string name so that StopFade can stop it by the same name.
        if (!on)
            StartCoroutine("fadeCoroutine");
    }

    public void StopFade()
    {
        StopCoroutine("fadeCoroutine");
    }

    private IEnumerator fadeCoroutine()
    {
        m_Panel.enabled = true;

        float startTime = RealTime.time;
        while(RealTime.time - startTime < m_FadeTime)
        {
            // Alpha rises from 0.1 to 0.95; at 0.4 s of 0.8 s, Lerp(0.1, 0.95, 0.5) gives 0.525.
            m_Panel.alpha = Mathf.Lerp(0.1f, 0.95f, (RealTime.time - startTime) / m_FadeTime);
            yield return null;
        }

        startTime = RealTime.time;
        while(RealTime.time - startTime < m_WaitTime)
        {
            yield return null;
        }

        startTime = RealTime.time;
        while(RealTime.time - startTime < m_FadeTime)
        {
            m_Panel.alpha = Mathf.Lerp(0.95f, 0.0f, (RealTime.time - startTime) / m_FadeTime);
            yield return null;
        }

        // The loop ends before the ratio reaches 1, so alpha is forced to zero; the panel stays
        // enabled.
        m_Panel.alpha = 0.0f;

    }
}
