/*
 * Plays the startup logo sequence and then loads the Patch scene. Awake keeps the screen from
 * sleeping, collects the two logo textures, hides them and starts StartLogo, which fades each logo
 * in and out in turn.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering;
using NobTableData;

public class IntroManager : MonoBehaviour
{
    const float LOGO_FADE_TIME = 0.5f;
    const float LOGO_SHOW_TIME = 1.5f;

    Transform m_tranform;

    System.Collections.Generic.List<UITexture> m_logoList;
    void Awake()
    {
        m_tranform = transform;

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        m_logoList = new System.Collections.Generic.List<UITexture>();
        m_logoList.Add(m_tranform.FindChild("Camera/Logo1").GetComponent<UITexture>());
        m_logoList.Add(m_tranform.FindChild("Camera/Logo2").GetComponent<UITexture>());

        for (int i = 0; i < m_logoList.Count; ++i)
        {
            m_logoList[i].alpha = 0;
        }
        
        StartCoroutine(StartLogo());
    }

    IEnumerator StartLogo()
    {
        // UpdateResolution returns true only when it requested a new size, and in that case three
        // extra frames pass before the fades start.
        if(OptionManager.UpdateResolution())
        {
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
        }

        yield return new WaitForEndOfFrame();

        for (int i = 0; i < m_logoList.Count; ++i)
        {
            TweenAlpha.Begin(m_logoList[i].gameObject, LOGO_FADE_TIME, 1);
            // Each logo stays 2.0 seconds after its fade begins (1.5 shown plus 0.5 fading in) and
            // then takes 0.5 more to fade out, so two logos take 5 seconds in all.
            yield return new WaitForSeconds(LOGO_SHOW_TIME + LOGO_FADE_TIME);

            Singleton<SDKManager>.Instance.AdbrixFTE ("adbrix_Intro", null);
            TweenAlpha.Begin(m_logoList[i].gameObject, LOGO_FADE_TIME, 0);
            yield return new WaitForSeconds(LOGO_FADE_TIME);
        }
        SceneManager.LoadScene("Patch");
    }
}
