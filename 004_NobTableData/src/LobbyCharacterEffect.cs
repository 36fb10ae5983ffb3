/*
 * Loads two particle prefabs for a lobby character and attaches both under it: the one on the
 * "_13" path becomes the touch effects and the one on the "_12" path becomes the idle effects.
 * Init must run first, because it fills the two particle lists that every other method reads. A
 * list stays null when its prefab fails to load, which turns the matching methods into no-ops.
 * SetEffectPos pins named anchor children of each prefab onto the character's bones. Touch effects
 * play once and hide themselves through a timed Invoke, while idle effects stay on or off until
 * SetActiveIdleEffect is called again.
 */
using UnityEngine;

public class LobbyCharacterEffect : MonoBehaviour
{
    Transform m_transform;

    NobTableData.CharTableData m_charTableData;
    System.Collections.Generic.Dictionary<string, GameObject> m_effPosList;
    /// <summary>
    /// Particle systems from the "_12" prefab; this stays null when that prefab did not load, so
    /// SetActiveIdleEffect then does nothing.
    /// </summary>
    System.Collections.Generic.List<ParticleSystem> m_idleEffects;
    /// <summary>
    /// Particle systems from the "_13" prefab; this stays null when that prefab did not load, which
    /// makes ShowTouchEffect and HideTouchEffect return at once.
    /// </summary>
    System.Collections.Generic.List<ParticleSystem> m_touchEffects;

    public void Init(NobTableData.CharTableData charTableData)
    {
        m_transform = transform;
        m_charTableData = charTableData;

        // 파티클생성
        string m_charcterEffPath = m_charTableData.basePath;
        // The folder is the full basePath and the file prefix is the text before its first
        // underscore: basePath "abc_01" gives the pieces "Character/abc_01/", "abc" and "_13". A
        // basePath with no underscore makes IndexOf return -1, and Substring then throws
        // ArgumentOutOfRangeException.
        string effectPath = Util.CombineString(new string[] { "Character/" + m_charcterEffPath + "/", m_charcterEffPath.Substring(0, m_charcterEffPath.IndexOf("_")), "_13" });
        GameObject temGo = ResourcesLoader.InstantiateAndReAssignShader(effectPath);

        effectPath = Util.CombineString(new string[] { "Character/" + m_charcterEffPath + "/", m_charcterEffPath.Substring(0, m_charcterEffPath.IndexOf("_")), "_12" });
        GameObject temGo1 = ResourcesLoader.InstantiateAndReAssignShader(effectPath);

        // With neither prefab loaded, both lists stay null and all later calls on this component
        // return early.
        if (temGo == null && temGo1 == null) return;

        // 커스텀이펙트 타입별로 초기화
        if (temGo != null)
        {
            m_touchEffects = new System.Collections.Generic.List<ParticleSystem>();
            SetEffectPos(temGo, m_touchEffects);
        }

        if (temGo1 != null)
        {
            m_idleEffects = new System.Collections.Generic.List<ParticleSystem>();
            SetEffectPos(temGo1, m_idleEffects);
        }

        // Everything starts hidden, so nothing plays until ShowTouchEffect or
        // SetActiveIdleEffect(true) is called.
        HideTouchEffect();
        SetActiveIdleEffect(false);
    }

    void SetEffectPos(GameObject effect, System.Collections.Generic.List<ParticleSystem> list)
    {
        // 위치 초기화
        effect.transform.parent = m_transform;
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localRotation = Quaternion.Euler(Vector3.zero);
        // The prefab and all its children take the character's layer, so they are drawn together
        // with the character.
        effect.layer = gameObject.layer;
        NGUITools.SetChildLayer(effect.transform, gameObject.layer);
        // Particles are collected while the prefab is still one hierarchy, so particles under
        // anchors that move to bones below stay in the list.
        list.AddRange(effect.GetComponentsInChildren<ParticleSystem>());

        // 이펙트 위치 구하기
        Transform effHeadPos = effect.transform.FindChild("Head");
        Transform effBodyPos = effect.transform.FindChild("Body");
        Transform effWeaponLeft = effect.transform.FindChild("Weapon_L");
        Transform effWeaponRight = effect.transform.FindChild("Weapon_R");
        Transform effLeftHand = effect.transform.FindChild("Left_Hand");
        Transform effRightHand = effect.transform.FindChild("Right_Hand");

        // 본 위치에 세팅
        Transform[] transArray = GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < transArray.Length; i++)
        {
            string boneName = transArray[i].gameObject.name;
            if (boneName.Equals("Bip001 Head") && null != effHeadPos)
            {
                effHeadPos.parent = transArray[i];
                effHeadPos.localPosition = Vector3.zero;
                effHeadPos.localRotation = Quaternion.Euler(Vector3.zero);
            }
            else if (boneName.Equals("Bip001 Spine") && null != effBodyPos)
            {
                effBodyPos.parent = transArray[i];
                effBodyPos.localPosition = Vector3.zero;
                effBodyPos.localRotation = Quaternion.Euler(Vector3.zero);
            }
            else if (boneName.Equals("Weapon_L") && null != effWeaponLeft)
            {
                effWeaponLeft.parent = transArray[i];
                effWeaponLeft.localPosition = Vector3.zero;
                effWeaponLeft.localRotation = Quaternion.Euler(Vector3.zero);
            }
            else if (boneName.Equals("Weapon_R") && null != effWeaponRight)
            {
                effWeaponRight.parent = transArray[i];
                effWeaponRight.localPosition = Vector3.zero;
                effWeaponRight.localRotation = Quaternion.Euler(Vector3.zero);
            }
            else if (boneName.Equals("Bip001 L Hand") && null != effLeftHand)
            {
                effLeftHand.parent = transArray[i];
                effLeftHand.localPosition = Vector3.zero;
                effLeftHand.localRotation = Quaternion.Euler(Vector3.zero);
            }
            else if (boneName.Equals("Bip001 R Hand") && null != effRightHand)
            {
                effRightHand.parent = transArray[i];
                effRightHand.localPosition = Vector3.zero;
                effRightHand.localRotation = Quaternion.Euler(Vector3.zero);
            }
        }
    }

    public void ShowTouchEffect()
    {
        if (null == m_touchEffects)
            return;


        // Dropping a pending hide lets a repeated tap replay in full instead of being cut off by
        // the earlier timer.
        CancelInvoke("HideTouchEffect");
        float waitTime = 0;
        // 활성화시킨다
        for (int i = 0; i < m_touchEffects.Count; i++)
        {
            if (null == m_touchEffects[i] || null == m_touchEffects[i].gameObject)
                continue;

            m_touchEffects[i].gameObject.SetActive(true);
            m_touchEffects[i].time = 0;
            m_touchEffects[i].Play(true);

            var emit = m_touchEffects[i].emission;
            emit.enabled = true;
            // The hide delay is the longest duration plus start delay: systems with 1.5 s + 0.5 s
            // and 1.0 s + 0 s give a wait of 2.0 s. With no usable entries the wait stays 0.
            float time = m_touchEffects[i].duration + m_touchEffects[i].startDelay;
            if (time > waitTime)
                waitTime = time;
        }
        Invoke("HideTouchEffect", waitTime);
    }

    void HideTouchEffect()
    {
        if (null == m_touchEffects)
            return;

        for (int i = 0; i < m_touchEffects.Count; i++)
        {
            if (null == m_touchEffects[i] || null == m_touchEffects[i].gameObject)
                continue;

            m_touchEffects[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Turning on rewinds each idle system to time 0, replays it with its children and re-enables
    /// emission; turning off only deactivates the GameObjects.
    /// </summary>
    public void SetActiveIdleEffect(bool b)
    {
        if (null == m_idleEffects)
            return;

        for (int i = 0; i < m_idleEffects.Count; i++)
        {
            m_idleEffects[i].gameObject.SetActive(b);
            if (b)
            {
                m_idleEffects[i].time = 0;
                m_idleEffects[i].Play(true);
                var emit = m_idleEffects[i].emission;
                emit.enabled = true;
            }
        }

    }

    /// <summary>
    /// Deactivating the character also hides any touch effects that are still showing.
    /// </summary>
    void OnDisable()
    {
        HideTouchEffect();
    }
}
