/*
 * Shows a skill cut-in built from NGUI widgets. Init attaches the panel, finds its labels, effects
 * and textures, loads textures when the zoom widget has none, and hides the object. StartCutScene,
 * run as a coroutine, fills the names, replays the Animation, turns on effects after 1 s and
 * starts Zoom after another 0.1 s. Zoom blurs the dungeon UI and scales two widgets with iTween.
 * When the last tween finishes, OnAniFinish removes the blur, restores the scales and hides the
 * cut-in. Init must run before StartCutScene, because the fields it fills are used there.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class UICutScene : MonoBehaviour
{
    UILabel m_lbName;
    UILabel m_lbSkillName;

    RenderQueue[] m_effects;

    private Animation ani;

    GameObject m_textureGroup;
    UITexture m_zoom;

    /// <summary>
    /// Attaches to parentPanel at the origin with unit scale when one is given. It then locates
    /// child widgets by fixed path names.
    /// </summary>
    public void Init(Transform parentPanel)
    {
        if (parentPanel != null)
        {
            transform.parent = parentPanel;
            transform.localPosition = Vector3.zero;
            transform.localScale = Vector3.one;
        }

        m_lbName = transform.FindChild("LabelName").GetComponent<UILabel>();
        m_lbSkillName = transform.FindChild("LabelSkillName").GetComponent<UILabel>();
        ani = GetComponent<Animation>();
        // The true argument includes inactive children, so effects hidden earlier are still found.
        m_effects = transform.GetComponentsInChildren<RenderQueue>(true);
        for (int i = 0; i < m_effects.Length; ++i)
        {
            m_effects[i].gameObject.SetActive(false);
        }
        m_textureGroup = transform.FindChild("TextureGroup").gameObject;
        m_zoom = transform.FindChild("Zoom").GetComponent<UITexture>(); 

        // Textures are loaded only when Zoom has no texture yet. Prefabs that already have one
        // keep their assigned textures.
        if (m_zoom.mainTexture == null)
        {
             // The object name is split on '_' and the second part picks the character's cut-in
             // image; a name with no underscore throws here.
             string name = this.name.Split('_')[1];
            transform.FindChild("Zoom").GetComponent<UITexture>().mainTexture = ResourcesLoader.Load(Util.CombineString("UITexture/CutScene/", "zoom")) as Texture2D;
            // UpdateAnchors runs on Zoom and its children right after the new texture is set.
            var uiRects = transform.FindChild("Zoom").gameObject.GetComponentsInChildren<UIRect>();
            foreach (var rect in uiRects)
            {
                rect.UpdateAnchors();
            }
            transform.FindChild("TextureGroup/Texture/TextureShadow").GetComponent<UITexture>().mainTexture = ResourcesLoader.Load(Util.CombineString("UITexture/CutScene/", name, "_CutScene")) as Texture2D;
            transform.FindChild("TextureGroup/Texture/Texture").GetComponent<UITexture>().mainTexture = ResourcesLoader.Load(Util.CombineString("UITexture/CutScene/", name, "_CutScene")) as Texture2D;
            transform.FindChild("Back").GetComponent<UITexture>().mainTexture = ResourcesLoader.Load("UITexture/CutScene/CutSceneBG") as Texture2D;
            // The shadow uses the same background texture as Back.
            transform.FindChild("Back/BackShadow").GetComponent<UITexture>().mainTexture = transform.FindChild("Back").GetComponent<UITexture>().mainTexture;
        }
        // The cut-in stays hidden until StartCutScene activates it.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Timeline: effects appear at 1 s and the zoom starts at 1.1 s. The final 2 s wait lets a
    /// caller yielding on this coroutine resume just after the zoom tween's 1 s delay and 1 s
    /// scale.
    /// </summary>
    public IEnumerator StartCutScene(DungeonSkillData skillData, CharacterBase skillOwner)
    {
        // These are the start scales that OnAniFinish restores: picture group at full size, zoom
        // overlay collapsed to zero.
        m_textureGroup.transform.localScale = Vector3.one;
        m_zoom.transform.localScale = Vector3.zero;
        
        
        if (null != skillOwner)
        {
            // The displayed name is the part of modelPath after the first underscore.
            m_lbName.text = skillOwner.CharData.tableData.modelPath.Split('_')[1];
        }
        
        if (skillData != null)
        {
            m_lbSkillName.text = skillData.skillData.tableData.name;
        }
      
        for (int i = 0; i < m_effects.Length; ++i)
        {
            m_effects[i].gameObject.SetActive(false);
        }
        
        gameObject.SetActive(true);
        
        // Rewind before Play restarts the clip from its beginning even if it played before.
        this.ani.Rewind();
        this.ani.Play();

        yield return new WaitForSeconds(1f);

        // Effects are shown only now, one second in, having been hidden just before activation.
        OnAniPosition();

        yield return new WaitForSeconds(.1f);

        Zoom();

        yield return new WaitForSeconds(2f);

    }

    public void OnAniPosition()
    {
        for (int i = 0; i < m_effects.Length; ++i)
        {
            m_effects[i].gameObject.SetActive(true);
        }
    }

    public void Zoom() 
    {
        // Any running tweens on both objects are stopped, and the Animation is halted, so none of
        // them fight the new scale tweens.
        iTween.Stop(m_textureGroup);
        iTween.Stop(m_zoom.gameObject);
        ani.Stop();
        // Blur strength 0.9 stays on until OnAniFinish calls EndBlur.
        DungeonManager.Instance.UIManager.StartBlur(0.9f);
        Hashtable ht = new Hashtable();
        // The picture group grows to 3× over 1.2 s with an ease-in quart curve.
        ht.Add("scale", new Vector3(3f, 3f, 1f));
        ht.Add("islocal", true);
        ht.Add("time", 1.2f);
        ht.Add("easetype", iTween.EaseType.easeInQuart);
        iTween.ScaleTo(m_textureGroup, ht);

        Hashtable ht2 = new Hashtable();
        // After a 1 s delay the zoom overlay scales from 0 to 20× over 1 s. iTween then calls
        // OnAniFinish by name on this object.
        ht2.Add("scale", new Vector3(20f, 20f, 1f));
        ht2.Add("islocal", true);
        ht2.Add("delay", 1f);
        ht2.Add("time", 1f);
        ht2.Add("easetype", iTween.EaseType.linear);
        ht2.Add("oncompletetarget", this.gameObject);
        ht2.Add("oncomplete", "OnAniFinish");
        iTween.ScaleTo(m_zoom.gameObject, ht2);
    }

    /// <summary>
    /// Undoes the zoom: removes the blur, resets both scales to their StartCutScene values and
    /// hides the cut-in.
    /// </summary>
    public void OnAniFinish()
    {
        DungeonManager.Instance.UIManager.EndBlur();
        m_textureGroup.transform.localScale = Vector3.one;
        m_zoom.transform.localScale = Vector3.zero;
        gameObject.SetActive(false);
    }
}
