/*
 * Owns the visual effects of one dungeon character. Init must run before any other method, because
 * it stores the character, creates both dictionaries and the bottom ring, and loads one Effect for
 * each state in EFFECT_STATES that has a prefab. Per-state effects stay parented to the character
 * and are replayed, stopped, sped up or re-layered in place. Projectiles, explosions, hits, vamp
 * and die effects are spawned as new objects with EffectAutoDestroy. Projectile flights run as
 * coroutines on this component and call back into the character's Skill or Hitted on arrival, so
 * the damage lands only when the flight ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NobDefine;

/// <summary>
/// Every effect of one dungeon character: the attack and skill effects of each state, loaded from
/// "Character/{basePath}/{basePath}_{state number}" as LoadSounds finds the state sounds, and the
/// projectiles, hits, conditions, bottom ring, appear, die and dash effects. Projectiles carry the
/// hit: it is applied when they reach the target.
/// </summary>
public class CharacterEffect : MonoBehaviour
{
    /// <summary>
    /// The integer value of each state is the suffix of its resource path. For example, a state
    /// whose value is 5 loads "Character/{basePath}/{basePath}_5". Each state is listed once, so
    /// the Add in Init never meets a duplicate key.
    /// </summary>
    static readonly CHAR_STATE[] EFFECT_STATES = { CHAR_STATE.ATTACK1, CHAR_STATE.ATTACK2, CHAR_STATE.SKILL1, CHAR_STATE.EXSKILL, CHAR_STATE.SKILL2, CHAR_STATE.SKILL3, CHAR_STATE.SKILL4 };

    CharacterBase m_charBase = null;
    /// <summary>
    /// Only states whose prefab loaded have a key, so GetEffect returns null for the rest.
    /// </summary>
    Dictionary<CHAR_STATE, Effect> m_effectList = null;
    /// <summary>
    /// Condition effects are created the first time they are needed and afterwards only toggled
    /// active. They are recreated only after DestroyConditionEffect clears this dictionary.
    /// </summary>
    Dictionary<CHAR_CONDITION_TYPE, GameObject> m_conditionEffectList = null;
    /// <summary>
    /// Created in Init, so SetActiveBottomEffect and SetColorBottomEffect need Init to have run
    /// first.
    /// </summary>
    GameObject m_bottomEffect = null;
    GameObject m_appearEffect = null;
    GameObject m_dashEffect = null;

    public void Init(CharacterBase cb)
    {
        m_charBase = cb;
        m_effectList = new Dictionary<CHAR_STATE, Effect>();
        m_conditionEffectList = new Dictionary<CHAR_CONDITION_TYPE, GameObject>();

        string basePath = cb.CharData.tableData.basePath;
        for (int i = 0; i < EFFECT_STATES.Length; ++i)
        {
            Object res = ResourcesLoader.Load(Util.CombineString("Character/", basePath, "/", basePath, "_", ((int)EFFECT_STATES[i]).ToString()));
            if (null == res)
            {
                // A state without a prefab is skipped without error, and later lookups for it
                // return null.
                continue;
            }

            GameObject obj = Instantiate(res) as GameObject;
            AttachToChar(obj.transform);
            Effect effect = obj.GetComponent<Effect>();
            effect.Init(cb);
            m_effectList.Add(EFFECT_STATES[i], effect);
        }

        // MYTEAM gets the Bottom_MyTeam ring; any other team gets Bottom_Enemy.
        m_bottomEffect = ResourcesLoader.InstantiateAndReAssignShader(cb.TeamType.Equals(TEAM_TYPE.MYTEAM) ? "Effect/DungeonEffect/Bottom_MyTeam" : "Effect/DungeonEffect/Bottom_Enemy");
        AttachToChar(m_bottomEffect.transform);
    }

    void AttachToChar(Transform tr)
    {
        // Parenting with zeroed local position and rotation makes the effect move and turn with
        // the character.
        tr.parent = m_charBase.Transform;
        tr.localPosition = Vector3.zero;
        tr.localRotation = Quaternion.identity;
    }

    GameObject CreateEffect(string path, Vector3 pos)
    {
        GameObject obj = ResourcesLoader.InstantiateAndReAssignShader(path);
        // Every object made here gets EffectAutoDestroy; only PlayAppearEffect keeps a reference
        // to the result.
        obj.AddComponent<EffectAutoDestroy>();
        obj.transform.position = pos;
        return obj;
    }

    public Effect GetEffect(CHAR_STATE state)
    {
        Effect effect = null;
        // TryGetValue leaves effect null for a state that has no loaded prefab.
        m_effectList.TryGetValue(state, out effect);
        return effect;
    }

    public Effect GetCurSkillEffect()
    {
        // Looks up the character's current state, so it finds an effect only while that state is
        // one of EFFECT_STATES.
        return GetEffect(m_charBase.State);
    }

    /// <summary>
    /// Bones the effects attach to, by the names LobbyCharacterEffect uses; the character itself
    /// when the model has no such bone.
    /// </summary>
    public GameObject GetEffectPositionObject(string name)
    {
        // "Body" becomes "Bip001 Spine" and "Head" becomes "Bip001 Head"; any other name is
        // searched exactly as given.
        string boneName = name.Equals("Body") ? "Bip001 Spine" : (name.Equals("Head") ? "Bip001 Head" : name);
        // The array includes the root and inactive children. The first match in the returned order
        // wins, so a duplicated bone name resolves to the earliest one.
        Transform[] trArray = m_charBase.Transform.GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < trArray.Length; ++i)
        {
            if (trArray[i].gameObject.name.Equals(boneName))
            {
                return trArray[i].gameObject;
            }
        }

        return m_charBase.Transform.gameObject;
    }

    /// <summary>
    /// A skill effect with showPosEffect plays where the skill was aimed; the others play on the
    /// character.
    /// </summary>
    public void PlayEffect(CHAR_STATE state, bool showPosEffect, DungeonSkillData skillData = null)
    {
        Effect effect = GetEffect(state);
        if (null == effect)
        {
            return;
        }

        // Resets to the attach point first, so an earlier aimed play does not leave the effect
        // displaced for an unaimed one.
        effect.transform.localPosition = Vector3.zero;
        // UseSkill sets skillBasePos to NO_POS for skills that have no scope, so those skills stay
        // on the character.
        if (showPosEffect && null != skillData && !skillData.skillBasePos.Equals(Constant.NO_POS))
        {
            // The world position is set while the effect is still parented, so it keeps that
            // offset if the character moves.
            effect.transform.position = skillData.skillBasePos;
        }

        effect.Play();
    }

    public void HideNormalEffect()
    {
        // Only the two normal attacks are stopped; skill effects keep playing.
        foreach (KeyValuePair<CHAR_STATE, Effect> item in m_effectList)
        {
            if (item.Key.Equals(CHAR_STATE.ATTACK1) || item.Key.Equals(CHAR_STATE.ATTACK2))
            {
                item.Value.Stop();
            }
        }
    }

    public void HideAllEffect()
    {
        foreach (KeyValuePair<CHAR_STATE, Effect> item in m_effectList)
        {
            item.Value.Stop();
        }

        foreach (KeyValuePair<CHAR_CONDITION_TYPE, GameObject> item in m_conditionEffectList)
        {
            // Condition effects are deactivated here, not destroyed, so ShowConditionEffect can
            // reactivate the same objects.
            item.Value.SetActive(false);
        }

        SetActiveBottomEffect(false);
        // The dash effect is destroyed rather than hidden.
        EndDashEffect();
    }

    public void SetNormalEffectSpeed(float speed)
    {
        foreach (KeyValuePair<CHAR_STATE, Effect> item in m_effectList)
        {
            item.Value.SetSpeed(speed);
        }
    }

    public void SetLayer(int layer)
    {
        foreach (KeyValuePair<CHAR_STATE, Effect> item in m_effectList)
        {
            item.Value.gameObject.layer = layer;
            // Setting gameObject.layer changes only the root object, so NGUITools.SetChildLayer
            // applies the layer to its children too.
            NGUITools.SetChildLayer(item.Value.transform, layer);
        }
    }

    /// <summary>
    /// The projectile flies from the body to the target at speed; the hit is applied on arrival.
    /// A target that died on the way takes no hit.
    /// </summary>
    public void Shoot(CHAR_STATE state, float damageRate, int curAtkCount, int lastAtkCount, float speed, DungeonSkillData skillData = null)
    {
        Effect effect = GetEffect(state);
        // The target is captured here, so changing TargetChar later does not redirect a projectile
        // already in flight.
        CharacterBase target = m_charBase.TargetChar;
        if (null == effect || null == target)
        {
            return;
        }

        GameObject projectile = Instantiate(effect.GetProjectile()) as GameObject;
        projectile.transform.position = GetEffectPositionObject("Body").transform.position;
        projectile.SetActive(true);
        // The coroutine runs on this component, so disabling or destroying it ends the flight
        // without any hit.
        StartCoroutine(MoveProjectile(projectile, target, state, damageRate, curAtkCount, lastAtkCount, speed, skillData));
    }

    IEnumerator MoveProjectile(GameObject projectile, CharacterBase target, CHAR_STATE state, float damageRate, int curAtkCount, int lastAtkCount, float speed, DungeonSkillData skillData)
    {
        Vector3 targetPos = target.Effect.GetEffectPositionObject("Body").transform.position;
        // MoveTowards never overshoots, and the loop ends within 0.1 units of the target. For
        // example, speed 10, deltaTime 0.02 and TimeScale 1 move the projectile 0.2 units per
        // frame. With speed or TimeScale at 0 the projectile waits in place.
        while (Vector3.Distance(projectile.transform.position, targetPos) > 0.1f)
        {
            projectile.transform.position = Vector3.MoveTowards(projectile.transform.position, targetPos, speed * Time.deltaTime * m_charBase.TimeScale);
            yield return null;

            // This check runs after the yield. While the target lives the projectile homes on its
            // body; once the target dies, its last known position stays the destination.
            if (null != target && !target.IsDead(true))
            {
                targetPos = target.Effect.GetEffectPositionObject("Body").transform.position;
            }
        }

        Destroy(projectile);

        // The projectile is removed first. A target that died during the flight, or the end of the
        // game, then cancels the hit.
        if (null == target || target.IsDead(true) || DungeonManager.Instance.IsGameEndState())
        {
            yield break;
        }

        // A skill shot hands off to ProcessSkill, which picks its own targets from the skill's
        // options instead of using this captured target.
        if (null != skillData)
        {
            m_charBase.Skill.ProcessSkill(damageRate, curAtkCount, lastAtkCount);
        }
        else
        {
            DamageInfo damageInfo = target.Hitted(m_charBase, state, damageRate, 0f);
            // Only the last hit of an attack that connects fires the on-attack passives. For
            // example, with three hits this is the third hit, and only if it is not a miss.
            if (curAtkCount.Equals(lastAtkCount) && !damageInfo.isMiss)
            {
                m_charBase.Skill.ProcessArousedPassive();
            }
        }
    }

    public void Explosion(Effect effect, DungeonSkillData skillData = null)
    {
        Vector3 pos = m_charBase.Position;
        if (effect.ExplosionPos.Equals(EXPLOSION_POS_TYPE.TARGET_POS))
        {
            // The explosion position is chosen in this order: the skill's aim point, then the
            // current target, then the caster's own position.
            if (null != skillData && !skillData.skillBasePos.Equals(Constant.NO_POS))
            {
                pos = skillData.skillBasePos;
            }
            else if (null != m_charBase.TargetChar)
            {
                pos = m_charBase.TargetChar.Position;
            }
        }

        GameObject obj = Instantiate(effect.GetExplosionEffect()) as GameObject;
        obj.AddComponent<EffectAutoDestroy>();
        obj.transform.position = pos;
        obj.SetActive(true);
    }

    public void PlayHitEffect(CHAR_STATE state, CharacterBase target)
    {
        Effect effect = GetEffect(state);
        if (null == effect || null == effect.GetHitEffect())
        {
            return;
        }

        GameObject obj = Instantiate(effect.GetHitEffect()) as GameObject;
        obj.AddComponent<EffectAutoDestroy>();
        // Placed at the target's body bone but not parented to it, so the hit effect stays where
        // it spawned if the target moves.
        obj.transform.position = target.Effect.GetEffectPositionObject("Body").transform.position;
        obj.SetActive(true);
    }

    public void ShowVampEffect()
    {
        GameObject obj = CreateEffect("Effect/DungeonEffect/B_Vamp", m_charBase.Position);
        // Unlike the other spawned effects, the vamp effect is parented to the body bone. The zero
        // local position replaces the position passed to CreateEffect.
        obj.transform.parent = GetEffectPositionObject("Body").transform;
        obj.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Shows one effect per condition in the list and hides the effects of conditions that ended.
    /// Passive conditions show none.
    /// </summary>
    public void ShowConditionEffect(List<Buff> buffList)
    {
        // Collects each condition type once, so several buffs of the same type share one effect.
        List<CHAR_CONDITION_TYPE> shown = new List<CHAR_CONDITION_TYPE>();
        for (int i = 0; i < buffList.Count; ++i)
        {
            CHAR_CONDITION_TYPE conditionType = buffList[i].ConditionType;
            if (buffList[i].IsPassive || shown.Contains(conditionType))
            {
                continue;
            }

            shown.Add(conditionType);
            if (!m_conditionEffectList.ContainsKey(conditionType))
            {
                // The prefab path is built from the integer value of the condition type.
                GameObject obj = ResourcesLoader.InstantiateAndReAssignShader(Util.CombineString("Effect/DungeonEffect/Condition_", ((int)conditionType).ToString()));
                obj.transform.parent = GetEffectPositionObject("Body").transform;
                obj.transform.localPosition = Vector3.zero;
                m_conditionEffectList.Add(conditionType, obj);
            }
        }

        foreach (KeyValuePair<CHAR_CONDITION_TYPE, GameObject> item in m_conditionEffectList)
        {
            // A condition missing from the list keeps its cached object but is deactivated, so an
            // empty list hides every condition effect.
            item.Value.SetActive(shown.Contains(item.Key));
        }
    }

    public void DestroyConditionEffect()
    {
        foreach (KeyValuePair<CHAR_CONDITION_TYPE, GameObject> item in m_conditionEffectList)
        {
            Destroy(item.Value);
        }

        // Cleared after destroying the objects, so the next ShowConditionEffect loads the prefabs
        // again.
        m_conditionEffectList.Clear();
    }

    public void SetActiveBottomEffect(bool b)
    {
        m_bottomEffect.SetActive(b);
    }

    public void SetColorBottomEffect(Color color)
    {
        Renderer[] renderers = m_bottomEffect.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; ++i)
        {
            // Reading .material gives each renderer its own material instance, so the colour
            // change does not alter the shared asset.
            renderers[i].material.color = color;
        }
    }

    /// <summary>
    /// layerName is the layer the effect is drawn on, "Highlight" while the scene is darkened.
    /// </summary>
    public void PlayAppearEffect(APPEAR_EFFECT_TYPE type, string layerName)
    {
        // Only one appear effect exists at a time; any earlier one is destroyed first.
        DestroyAppearEffect();

        m_appearEffect = CreateEffect(type.Equals(APPEAR_EFFECT_TYPE.APPEAR) ? "Effect/DungeonEffect/Appear" : "Effect/DungeonEffect/Disappear", m_charBase.Position);
        int layer = LayerMask.NameToLayer(layerName);
        m_appearEffect.layer = layer;
        NGUITools.SetChildLayer(m_appearEffect.transform, layer);
    }

    public void DestroyAppearEffect()
    {
        if (null != m_appearEffect)
        {
            Destroy(m_appearEffect);
            m_appearEffect = null;
        }
    }

    public void PlayDieEffect()
    {
        CreateEffect("Effect/DungeonEffect/Die", m_charBase.Position);
    }

    public void PlayDashEffect(Vector3 dir)
    {
        // Only one dash effect exists at a time.
        EndDashEffect();

        m_dashEffect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Dash");
        AttachToChar(m_dashEffect.transform);
        // The world rotation faces dir; because the effect is parented, it then turns with the
        // character.
        m_dashEffect.transform.rotation = Quaternion.LookRotation(dir);
    }

    public void EndDashEffect()
    {
        if (null != m_dashEffect)
        {
            Destroy(m_dashEffect);
            m_dashEffect = null;
        }
    }
}
