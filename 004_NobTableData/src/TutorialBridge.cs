/*
 * Plays a short intro dialogue on the UI camera: Init places this object there and hides the
 * caption sprite, then StartDialogue shows three captions in turn before invoking the caller's
 * callback. Init must run first, because it fills in the transform and sprite that the coroutine
 * uses. With a 1s delay and three 3.3s steps, the whole sequence takes about 10.9s.
 */
using UnityEngine;
using System.Collections;

public class TutorialBridge : MonoBehaviour
{
    Transform m_transform;
    System.Action m_callback;

    UISprite m_textImage;

    public void Init()
    {
        m_transform = transform;
        // Reparented under the current UI camera, then local position and scale are reset so it
        // sits at the camera's origin at unit size.
        m_transform.parent = Singleton<WorldData>.Instance.m_currentUi.UICamera.transform;
        m_transform.localPosition = Vector3.zero;
        m_transform.localScale = Vector3.one;

        // A child named "Text" with a UISprite must exist, or the lookup fails here.
        m_textImage = m_transform.FindChild("Text").GetComponent<UISprite>();
        m_textImage.gameObject.SetActive(false);
    }

    private void SetActive(bool b) {
        m_transform.gameObject.SetActive(b);
    }

    public void StartDialogue(System.Action callback) {
        this.m_callback = callback;
        // Started by name, so it can also be stopped by the name "ProcessDialogue".
        StartCoroutine("ProcessDialogue");
    }

    IEnumerator ProcessDialogue() {

        yield return new WaitForSeconds(1f);

        m_textImage.gameObject.SetActive(true);

        m_textImage.spriteName = "Talk0";
        m_textImage.MakePixelPerfect();
        // Alpha is reset to 0 so each caption fades in from invisible after the sprite swap.
        m_textImage.alpha = 0;
        TweenAlpha.Begin(m_textImage.gameObject, 0.7f, 1);
        yield return new WaitForSeconds(2.5f);
        TweenAlpha.Begin(m_textImage.gameObject, 0.7f, 0);
        // The 0.8s wait outlasts the 0.7s fade-out, so the sprite changes only after the caption
        // is fully hidden.
        yield return new WaitForSeconds(0.8f);

        m_textImage.spriteName = "Talk1";
        m_textImage.MakePixelPerfect();
        m_textImage.alpha = 0;
        TweenAlpha.Begin(m_textImage.gameObject, 0.7f, 1);
        yield return new WaitForSeconds(2.5f);
        TweenAlpha.Begin(m_textImage.gameObject, 0.7f, 0);
        yield return new WaitForSeconds(0.8f);

        m_textImage.spriteName = "Talk2";
        m_textImage.MakePixelPerfect();
        m_textImage.alpha = 0;
        TweenAlpha.Begin(m_textImage.gameObject, 0.7f, 1);
        yield return new WaitForSeconds(2.5f);
        TweenAlpha.Begin(m_textImage.gameObject, 0.7f, 0);
        yield return new WaitForSeconds(0.8f);

        SetActive(false);

        // Runs after the object is hidden; a null callback would throw here.
        m_callback.Invoke();
    }
}
