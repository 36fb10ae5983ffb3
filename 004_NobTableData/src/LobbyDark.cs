/*
 * Full-screen lobby transition overlay with two modes. DarkAniPlay fades a dark sprite in and back
 * out, opening the requested UI halfway through. ScreenLeftRightAniPlay and ShowShutter slide two
 * panels in from the screen sides to meet at the centre, hold, open the UI, and slide them out
 * again. Each chain moves on through Invoke delays and iTween completion callbacks named as
 * strings, and ends in Close, which deactivates the object. m_currentType carries the UI to open
 * across these callbacks. Init must run first so the children are found.
 */
using UnityEngine;
using System.Collections;
using NobDefine;

public class LobbyDark : MonoBehaviour 
{
    private Transform m_transfrom;

    private UI_Type m_currentType = UI_Type.None;

    private UILabel m_textLabel;
    private Transform m_dark_2;
    private Transform m_leftPanel;
    private Transform m_rightPanel;

    string m_text = null;

    public void Init()
    {
        m_transfrom = this.transform;

        // The children imgDark_2, PanelLeft, PanelRight and PanelText/Text must exist, because the
        // code uses them without checks.
        m_dark_2 = m_transfrom.FindChild("imgDark_2");
        m_dark_2.gameObject.SetActive(false);
        
        m_leftPanel = m_transfrom.FindChild("PanelLeft");
        m_rightPanel = m_transfrom.FindChild("PanelRight");

        m_textLabel = m_transfrom.FindChild("PanelText/Text").GetComponent<UILabel>();
        m_textLabel.gameObject.SetActive(false);

        m_text = null;

        NGUITools.SetActive(m_transfrom.gameObject, false);
    }

    public void DarkAniPlay(UI_Type uiType)
    {
        m_currentType = uiType;

        // Raises the panel to depth 250 and moves the object to layer 10 before showing it.
        this.gameObject.GetComponent<UIPanel>().depth = 250;
        LayerManager.ChangeLayers(this.gameObject, 10);

        // The dark mode shows only the dark sprite and hides both side panels.
        SetChildActive(true, false);
        this.gameObject.SetActive(true);

        OnFadeOut();
    }

    void OnFadeOut()
    {
        // Timeline: alpha goes 0 to 1 over 0.2 s; at 0.3 s the UI opens behind the dark sprite and
        // it fades back over 0.2 s; Close runs at 0.6 s.
        m_dark_2.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
        TweenAlpha.Begin(m_dark_2.gameObject, 0.2f, 1.0f);

        Invoke("OnFadeIn", 0.3f);
    }

    void OnFadeIn()
    {
        LobbyUIManager.Instance.OpenWithoutDark(m_currentType);

        TweenAlpha.Begin(m_dark_2.gameObject, 0.2f, 0f);

        Invoke("Close", 0.3f);
    }

    public void ScreenLeftRightAniPlay(UI_Type uiType)
    {
        m_currentType = uiType;

        //초기 이미지 설정
        string spriteName = "ScreenAction" + Random.Range(1, 5);
        UIAtlas atlas_LobbyDark = WorldData.Instance.m_atlasManager.GetAtlas("At_LobbyDark");
        SetImage(spriteName, atlas_LobbyDark, null);
    }

    void SetImage(string in_spriteName, UIAtlas in_atlas, string in_msg)
    {
        // Stops a slide-out still pending from an earlier run, so it cannot fire during this
        // slide-in.
        CancelInvoke("OnLeftRightSlideOut");

        m_text = in_msg;
        // The label is shown only for a non-empty message. ScreenLeftRightAniPlay passes null, so
        // it shows no text.
        m_textLabel.gameObject.SetActive(!string.IsNullOrEmpty(m_text));

        this.gameObject.GetComponent<UIPanel>().depth = 250;
        m_leftPanel.GetComponent<UIPanel>().depth = 250;
        m_rightPanel.GetComponent<UIPanel>().depth = 250;

        LayerManager.ChangeLayers(this.gameObject, 10);
        this.gameObject.SetActive(true);

        SetChildActive(false, true);

        m_leftPanel.FindChild("Sprite").GetComponent<UISprite>().atlas = in_atlas;
        m_leftPanel.FindChild("Sprite").GetComponent<UISprite>().spriteName = in_spriteName;
        m_rightPanel.FindChild("Sprite").GetComponent<UISprite>().atlas = in_atlas;
        m_rightPanel.FindChild("Sprite").GetComponent<UISprite>().spriteName = in_spriteName;

        OnLeftRightSlideIn();
    }

    public void ShowShutter(string msg, string textureName)
    {
        // Does not set m_currentType, so the slide-out opens whatever type an earlier call left
        // there, unless it is None.
        SetImage(textureName, WorldData.Instance.m_atlasManager.GetAtlas("At_ScreenAction_Wave"), msg);
    }

    void OnLeftRightSlideIn()
    {
        SoundManager.Instance.PlayUISound("ui_cutoff");

        // Each panel starts 1280 units off-screen and moves to the centre in 0.4 s. Only the right
        // panel's completion continues the chain, since both share the same timing.
        m_leftPanel.transform.localPosition = new Vector3(-1280, 0, 0);
        Hashtable leftPanelCover = new Hashtable();
        leftPanelCover.Add("position", Vector3.zero);
        leftPanelCover.Add("islocal", true);
        leftPanelCover.Add("time", 0.4f);
        leftPanelCover.Add("easetype", iTween.EaseType.easeOutExpo);
        iTween.MoveTo(m_leftPanel.gameObject, leftPanelCover);

        m_rightPanel.transform.localPosition = new Vector3(1280, 0, 0);
        Hashtable rightPanelCover = new Hashtable();
        rightPanelCover.Add("position", Vector3.zero);
        rightPanelCover.Add("islocal", true);
        rightPanelCover.Add("time", 0.4f);
        rightPanelCover.Add("easetype", iTween.EaseType.easeOutExpo);
        rightPanelCover.Add("oncompletetarget", this.gameObject);
        rightPanelCover.Add("oncomplete", "OnLeftRightWait");
        iTween.MoveTo(m_rightPanel.gameObject, rightPanelCover);
    }

    void OnLeftRightWait()
    {
        // The panels hold closed for 0.5 s before sliding out.
        Invoke("OnLeftRightSlideOut", 0.5f);
    }

    void OnLeftRightSlideOut()
    {
        // None skips opening, so the shutter can play without changing which UI is shown.
        if (!m_currentType.Equals(UI_Type.None))
            LobbyUIManager.Instance.OpenWithoutDark(m_currentType);

        SoundManager.Instance.PlayUISound("ui_cutoff");

        Hashtable leftPanelSlide = new Hashtable();
        leftPanelSlide.Add("position", new Vector3(-1280, 0, 0));
        leftPanelSlide.Add("islocal", true);
        leftPanelSlide.Add("time", 0.4f);
        leftPanelSlide.Add("easetype", iTween.EaseType.easeInExpo);
        iTween.MoveTo(m_leftPanel.gameObject, leftPanelSlide);

        Hashtable rightPanelSlide = new Hashtable();
        rightPanelSlide.Add("position", new Vector3(1280, 0, 0));
        rightPanelSlide.Add("islocal", true);
        rightPanelSlide.Add("time", 0.4f);
        rightPanelSlide.Add("easetype", iTween.EaseType.easeInExpo);
        rightPanelSlide.Add("oncompletetarget", this.gameObject);
        // Close runs when the right panel finishes its 0.4 s slide back off-screen.
        rightPanelSlide.Add("oncomplete", "Close");
        iTween.MoveTo(m_rightPanel.gameObject, rightPanelSlide);
    }

    /// <summary>
    /// The first flag controls the dark sprite; the second controls both side panels together.
    /// </summary>
    void SetChildActive(bool b2, bool b3)
    {
        NGUITools.SetActive(m_dark_2.gameObject, b2);
        NGUITools.SetActive(m_leftPanel.gameObject, b3);
        NGUITools.SetActive(m_rightPanel.gameObject, b3);
    }

    public bool isActive()
    {
        return this.gameObject.activeSelf;
    }

    public void Close()
    {
        NGUITools.SetActive(m_transfrom.gameObject, false);
    }
}
