/*
 * Measures the character's height and body centre once, then runs two timed material effects on
 * the materials collected from every child renderer. SetWhiteColorDuringTime sets the "_Hitted"
 * flag and a coroutine clears it after the given time. The death sequence runs SetDisappear, then
 * after the delay StartDisappear swaps in the dissolve shader and starts the FixedUpdate ramp, and
 * two seconds later DisAppear passes the character to DungeonManager to be destroyed. Init must
 * run before any other call, because every effect works on m_materialList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using StringBuilder = System.Text.StringBuilder;

/// <summary>
/// Drives the hit flash and the death dissolve by editing the per-instance materials of the
/// character's renderers.
/// </summary>
public class CharacterRenderer : MonoBehaviour {
    const float DISAPPEAR_SPEED = -0.3f;
    Transform m_transform;
    CharacterBase m_charBase;
    /// <summary>
    /// Per-instance materials, so changes here reach only this character's renderers.
    /// </summary>
    List<Material> m_materialList;
    /// <summary>
    /// Height in the character's local space; the world getters multiply it by localScale.y.
    /// </summary>
    float m_height;
    float m_centerY;

    /// <summary>
    /// Set by StartDisappear and cleared by DisAppear; while it is set, FixedUpdate advances the
    /// dissolve.
    /// </summary>
    bool m_isDisappear = false;    
    
    Material m_dissolveMaterial;
    float m_curFactor;

    public void Init(CharacterBase cb) {
        m_transform = transform;
        m_charBase = cb;
        // Serves only as the source of the _SliceGuide and _BurnRamp textures copied in
        // SetDieShader.
        m_dissolveMaterial = (ResourcesLoader.Load("Materials/CharacterDissolve") as Material);
        m_materialList = new List<Material>();
        Renderer[] renderers = m_transform.GetComponentsInChildren<Renderer>(true);

        // The local y of the "Height" marker child gives the height, and the marker is destroyed
        // once read. Without it, the world y of the "Bip001" bone is taken as the centre and the
        // height is doubled from it.
        Transform heightTrans = m_transform.FindChild("Height");

        if(null == heightTrans) {
            Debuger.LogError("Can't Find Character Height : " + m_transform.name);
            float centerY = m_transform.FindChild("Bip001").position.y;
            m_height = centerY * 2f;
            m_centerY = centerY; 
        }
        else {
            m_height = heightTrans.localPosition.y;
            m_centerY = m_height * 0.5f;
            DestroyObject(heightTrans.gameObject);
        }

        // Renderer.materials hands back this renderer's own material instances. The Contains check
        // keeps a material that appears twice from being collected twice.
        for (int i = 0; i < renderers.Length; i++) {
            if (renderers[i].materials != null) {
                for (int j = 0; j < renderers[i].materials.Length; j++) {
                    if (!m_materialList.Contains(renderers[i].materials[j])) {
                        m_materialList.Add(renderers[i].materials[j]);
                    }
                }
            }
        }
    }

    // 그림자, 색상 등 그래픽 옵션 설정 시 변경
    public void SetQuality(OptionManager.GraphicQuality quality) {
        // low 그래픽은 SetWhiteColor 리턴
        // CharacterShadow, EffectComponet 참조
    }
    
    // 전방 최고 지점 월드 좌표
    public float GetWorldHeight() {
        // For example, a height of 2 at localScale.y 1.5 gives 3.
        return m_height * m_transform.localScale.y;
    }

    public float GetLocalHeight() {
        return m_height;
    }

    public Vector3 GetRenderWorldCenter() {
        return new Vector3(m_transform.position.x, m_transform.position.y + m_centerY * m_transform.localScale.y, m_transform.position.z);
    }

    public Vector3 GetRenderLocalCenter() {
        return new Vector3(0f, m_centerY * m_transform.localScale.y, 0f);
    }
	
    public void SetWhiteColor() {
        OptionManager.GraphicQuality quality = Singleton<OptionManager>.Instance.GetValue<OptionManager.GraphicQuality>(OptionManager.Group.GraphicQuality);

        // At low quality both the flash and ResetShader return early, so the flag is never set and
        // never needs clearing.
        if (quality == OptionManager.GraphicQuality.low) {                                   
            return;
        }

        for (int i = 0; i < m_materialList.Count; i++) {
            m_materialList[i].SetInt("_Hitted", 1);
        }        
    }

    public void SetWhiteColorDuringTime(float duringTime) {
        if (m_charBase.Transform.gameObject.activeSelf) {
            SetWhiteColor();
            // Stopping the pending reset first means overlapping hits keep the model white until
            // the latest hit's duration has elapsed. The active check matters because a coroutine
            // cannot be started on an inactive object.
            StopCoroutine("ResetShaderWithDelay");
            StartCoroutine("ResetShaderWithDelay", duringTime);
        }       
    }

    IEnumerator ResetShaderWithDelay(float delay) {
        yield return new WaitForSeconds(delay);

        if (m_charBase.Transform.gameObject.activeSelf) {
            ResetShader();
        }
    }

    public void ResetShader() {
        OptionManager.GraphicQuality quality = Singleton<OptionManager>.Instance.GetValue<OptionManager.GraphicQuality>(OptionManager.Group.GraphicQuality);

        if (quality == OptionManager.GraphicQuality.low) {            
            return;
        }

        for (int i = 0; i < m_materialList.Count; i++) {
            m_materialList[i].SetInt("_Hitted", 0);
        }
    }

    /// <summary>
    /// Switches every material to the dissolve shader, keeps its own main texture, and copies the
    /// slice and burn textures from the dissolve material.
    /// </summary>
    void SetDieShader(float startFactor) {
        m_curFactor = startFactor;
        if (m_materialList != null) {
            for (int i = 0; i < m_materialList.Count; i++) {
                m_materialList[i].shader = Shader.Find("Noblesse/Dissolve");
                m_materialList[i].SetFloat("_SliceAmount", m_curFactor);
                m_materialList[i].SetFloat("_BurnSize", 0.08f);
                m_materialList[i].SetTexture("_MainTex", m_materialList[i].GetTexture("_MainTex"));
                m_materialList[i].SetTexture("_SliceGuide", m_dissolveMaterial.GetTexture("_SliceGuide"));
                m_materialList[i].SetTexture("_BurnRamp", m_dissolveMaterial.GetTexture("_BurnRamp"));                
            }
        }
    }

    void ChangeShader(string shaderName) {
        for (int i = 0; i < m_materialList.Count; i++) {
            m_materialList[i].shader = Shader.Find(shaderName);
        }
    }

    void OnDestroy() {
        // The dissolve shader is swapped back and the material instances are released before
        // this object goes away.
        ChangeShader("Noblesse/Character");
        for (int i = 0; i < m_materialList.Count; i++) {
            Destroy(m_materialList[i]);
            m_materialList[i] = null;
        }
        m_materialList.Clear();

        m_materialList = null;
    }


    public void SetDisappear(float delay) {
        Invoke("StartDisappear", delay);
    }

    void StartDisappear() {
        // The flag stops a repeated call from restarting the dissolve and the die effect, but each
        // call still schedules DisAppear.
        if (!m_isDisappear) {
            m_isDisappear = true;

            SetDieShader(0f);
            m_charBase.Effect.PlayDieEffect();
        }

        Invoke("DisAppear", 2f);
    }

    public void DisAppear() {
        m_isDisappear = false;
        DungeonManager.Instance.DestroyCharacter(m_charBase);
    }

    void FixedUpdate() {        
        if (m_isDisappear) {            
            // The ramp rises 0.5 per second and reaches 1 after 2 seconds, matching the 2-second
            // delay before DisAppear.
            m_curFactor = Mathf.Clamp01(m_curFactor + Time.deltaTime * 0.5f);
            for (int i = 0; i < m_materialList.Count; i++) {
                m_materialList[i].SetFloat("_SliceAmount", m_curFactor);
            }
        }
    }
}
