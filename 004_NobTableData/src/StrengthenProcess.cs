/*
 * Plays the enhancement animation that flies material slots into a target slot. GoAni stores the
 * materials, target and type, blocks escape, and starts one PlayAni coroutine per material, spaced
 * 0.3 seconds apart. Each coroutine moves a trail effect to the target and calls OnUpdateProcess.
 * The last one plays the frame effect and then calls OnEndProcess, which updates quest counts,
 * notifies the lobby for the type and runs the finish callback. Init must run first, because it
 * looks up the effect objects, sprite and collider.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NobTableData;
using noblesse;

public class StrengthenProcess : MonoBehaviour
{
	/// <summary>
	/// Init finds this many start, trail and end effects, named with indexes 0 to 9. PlayAni
	/// indexes these lists by material index, so GoAni's cnt must not exceed this value.
	/// </summary>
	const int MAX_MATERIAL_COUNT = 10;

    private UISprite m_texture;
    int rotationCount = 1;

    private Transform m_transform;
    private NobDefine.INVENTORY_TYPE m_type;
    private int m_resultEnchant;

    private List<Transform> m_upgradeStart;
    private List<Transform> m_upgradeTrail;
    private List<Transform> m_upgradeEnd;

    private BoxCollider m_collider;

    private List<SlotData> list_slot;
    private SlotData m_resultSlot;
    private Transform m_target;
    private System.Action finishAction;
    /// <summary>
    /// Dropping the finish callback on disable means an interrupted run does not call it later.
    /// </summary>
    private void OnDisable()
    {
        finishAction = null;
    }

    private bool m_isPlaying = false;
    public bool IsPlaying
    {
        get { return m_isPlaying; }
        set { m_isPlaying = value; }
    }

	public void Init()
	{
        m_transform = transform;
        list_slot = new List<SlotData>();
        m_upgradeStart = new List<Transform>();
        m_upgradeTrail = new List<Transform>();
        m_upgradeEnd = new List<Transform>();

        for (int i = 0; i < MAX_MATERIAL_COUNT; ++i)
        {
            m_upgradeStart.Add(m_transform.FindChild(Util.CombineString("Upgrade_start (", i.ToString(), ")")));
            m_upgradeTrail.Add(m_transform.FindChild(Util.CombineString("Upgrade_trail (", i.ToString(), ")")));
            m_upgradeEnd.Add(m_transform.FindChild(Util.CombineString("Upgrade_end (", i.ToString(), ")")));

            m_upgradeStart[i].gameObject.SetActive(false);
            m_upgradeTrail[i].gameObject.SetActive(false);
            m_upgradeEnd[i].gameObject.SetActive(false);
        }

        m_texture = m_transform.FindChild("Texture").GetComponent<UISprite>();
        NGUITools.SetActive(m_texture.gameObject, false);
        m_collider = m_transform.FindChild("collider").GetComponent<BoxCollider>();
        // The collider stays disabled until GoAni enables it, and OnEndProcess disables it again.
        m_collider.enabled = false;
    }

    /// <summary>
    /// Number of materials in the current run. OnEndProcess adds it to the quest count and then
    /// resets it to 0.
    /// </summary>
    int m_EnchantCount = 0;
	public void GoAni(List<SlotData> list, Transform target, int cnt, NobDefine.INVENTORY_TYPE type, int resultEnchant, System.Action acFinish)
	{
        IsPlaying = true;
        LobbyUIManager.Instance.b_ableEscape = false;
        finishAction = acFinish;

        m_type = type;
		m_target = target;
        m_resultEnchant = resultEnchant;
        m_collider.enabled = true;
        m_EnchantCount = cnt;

        list_slot = list;
        m_resultSlot = m_target.GetComponent<SlotData>();
        m_texture.transform.position = m_target.position;
        // The frame sprite is placed at the target, then shifted by 51 and 52 local units.
        m_texture.transform.localPosition += new Vector3(51, 52, 0);

        // Only the first material is checked. If it has no data of the given type, the run ends at
        // once through OnEndProcess, which still updates quests and calls the finish callback. Any
        // other type logs and returns before any animation starts, leaving the flags as set above.
        switch (m_type)
        {
            case NobDefine.INVENTORY_TYPE.Character:
                if (list_slot[0].GetCharData() == null)
                {
                    OnEndProcess();
                    return;
                }
                break;

            case NobDefine.INVENTORY_TYPE.Item:
            case NobDefine.INVENTORY_TYPE.SubItem:
                if (list_slot[0].GetItemData() == null)
                {
                    OnEndProcess();
                    return;
                }
                break;
            default:
                Debuger.Log("undefined type : " + m_type);
                return;
        }

        // Material idx starts after idx times 0.3 seconds. For cnt 3 they start at 0, 0.3 and 0.6
        // seconds, and only the last is flagged isLast.
        for (int idx = 0; idx < cnt; ++idx)
        {
            StartCoroutine(PlayAni(idx, idx.Equals(cnt - 1)));
        }
    }

    /// <summary>
    /// Per material: wait index*0.3 s, fly the trail for 1 s (waiting 1.1 s), show the end effect
    /// and apply the result for 1 s. For the last material only, the frame effect then runs and the
    /// process ends a second later. For cnt 3 the run ends about 0.6 + 1.1 + 1 + 1 = 3.7 seconds
    /// after GoAni.
    /// </summary>
    private IEnumerator PlayAni(int index, bool isLast)
    {
        yield return new WaitForSeconds(index * 0.3f);
        Singleton<SoundManager>.Instance.PlayUISound("ui_itemenchant1");
        SlotData tr_From = list_slot[index];
        Transform tr_To = m_target;

        Transform startEffect = m_upgradeStart[index];
        Transform trailEffect = m_upgradeTrail[index];
        Transform endEffect = m_upgradeEnd[index];

        // Sub-item material slots stay in place. Other materials are hidden and slid up by
        // MoveUpSlotPosition.
        if (m_type != NobDefine.INVENTORY_TYPE.SubItem)
        {
            NGUITools.SetActive(tr_From.gameObject, false);
            StartCoroutine(MoveUpSlotPosition(tr_From));
        }

        startEffect.transform.position = tr_From.transform.position;
        NGUITools.SetActive(startEffect.gameObject, true);
        NGUITools.SetActive(trailEffect.gameObject, true);

        // The path has two points: a random point between the source and a little past the target,
        // then the target itself, so each trail curves differently.
        List<Vector3> path = new List<Vector3>();
        float minX = tr_From.transform.position.x;
        float maxX = tr_To.position.x + 0.5f;
        float minY = tr_From.transform.position.y - 0.2f;
        float maxY = tr_To.position.y + 0.2f;
        trailEffect.transform.position = tr_From.transform.position;
        path.Add(new Vector3(Random.Range(minX, maxX), Random.Range(minY, maxY), 0));
        path.Add(tr_To.position);
        Hashtable hash = new Hashtable();
        hash.Add("path", path.ToArray());
        hash.Add("time", 1.0f);
        hash.Add("easetype", iTween.EaseType.easeInCubic);
        iTween.MoveTo(trailEffect.gameObject, hash);

        yield return new WaitForSeconds(1.1f);
        NGUITools.SetActive(startEffect.gameObject, false);
        NGUITools.SetActive(trailEffect.gameObject, false);
        endEffect.position = tr_To.position;
        NGUITools.SetActive(endEffect.gameObject, true);
        OnUpdateProcess(tr_From);
        if (isLast)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_itemenchant2");
        }
        yield return new WaitForSeconds(1.0f);
        NGUITools.SetActive(endEffect.gameObject, false);

        if (isLast)
        {
            OnTextureEffect();
            yield return new WaitForSeconds(1.0f);
            OnEndProcess();
        }
    }

    private void OnUpdateProcess(SlotData materialSlot)
	{
        // Only characters change the target slot for each material. Other types leave it unchanged
        // here.
        if (m_type.Equals(NobDefine.INVENTORY_TYPE.Character))
        {
            CharData materialData = materialSlot.GetCharData();
            CharData resultData = m_resultSlot.GetCharData();

            if (resultData != null)
            {
                // The new level comes from the lobby's strengthen calculation for this material.
                // It is capped at MAX_CHAR_ENCHANT before the target slot is redrawn.
                int addEnchant = EventLobbyCharacter.Instance.ResultCharacterStrengthen(materialData);
                resultData.str = (addEnchant > NobDefine.Constant.MAX_CHAR_ENCHANT) ? NobDefine.Constant.MAX_CHAR_ENCHANT : addEnchant;
                m_target.GetComponent<SlotData>().SetCharData(resultData, false);
            }
        }
    }

    private void OnTextureEffect()
    {
        StartCoroutine(TextureRotation());
    }

    /// <summary>
    /// Ends the run on both paths, the early exit in GoAni and the last PlayAni. It clears the
    /// playing flag, allows escape, adds the materials to the type's quest count and updates the
    /// lobby buttons and results. The finish callback is cleared after it runs, so it fires once
    /// per GoAni.
    /// </summary>
    private void OnEndProcess()
    {
		StopCoroutine("PlayAni");

        m_isPlaying = false;
        LobbyUIManager.Instance.b_ableEscape = true;

        switch (m_type)
        {
            case NobDefine.INVENTORY_TYPE.Character:
                Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_ENCHANT, m_EnchantCount, false);
                EventLobbyCharacter.Instance.SetButtonState(true);
                EventLobbyCharacter.Instance.SetEnchantData(m_resultSlot.GetCharData().dbIndex);
                EventLobbyCharacter.Instance.ResultEnchantData(m_resultSlot.GetCharData().str);
                break;

            case NobDefine.INVENTORY_TYPE.Item:
                Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_ENCHANT, m_EnchantCount, false);
                EventLobbyCharacter.Instance.SetStoneButtonState(true);
                EventLobbyCharacter.Instance.ResultStoneEnchantData();
                break;
            case NobDefine.INVENTORY_TYPE.SubItem:
                Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_ENCHANT, m_EnchantCount, false);
                break;
        }
        if (Singleton<NaviManager>.Instance.IsCompleteQuest())
        {
            Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
        }
        m_collider.enabled = false;
        m_EnchantCount = 0;

        if (finishAction != null)
        {
            finishAction();
            finishAction = null;
        }
	}

    /// <summary>
    /// The same seven-frame cycle at 0.1 s per frame. Each call shows one frame and starts itself
    /// for the next, and after Strengthen_7 it resets to 1 and hides the sprite. OnEndProcess runs
    /// 1 s after the cycle starts, shortly after its roughly 0.7 s finish.
    /// </summary>
    private IEnumerator TextureRotation()
    {
        NGUITools.SetActive(m_texture.gameObject, true);
        m_texture.spriteName = Util.CombineString("Strengthen_", rotationCount.ToString());
        yield return new WaitForSeconds(0.1f);
        if (rotationCount < 7)
            ++rotationCount;
        else
        {
            rotationCount = 1;
            NGUITools.SetActive(m_texture.gameObject, false);
            StopCoroutine(TextureRotation());
            yield break;
        }
        yield return StartCoroutine(TextureRotation());
    }

    /// <summary>
    /// Every 0.01 s the slot is raised by 9 local units while it is below y -80. Once it reaches
    /// -80 or above, it is set back to y -207, keeping the x and z read at the start of that step.
    /// From y -207 this takes 15 raises, since -207 + 15*9 = -72.
    /// </summary>
    IEnumerator MoveUpSlotPosition(SlotData tr)
    {
        Vector3 pos = tr.transform.localPosition;
        yield return new WaitForSeconds(0.01f);
        if (tr.transform.localPosition.y < -80f)
            tr.transform.localPosition += new Vector3(0, 9, 0);
        else
        {
            tr.transform.localPosition = new Vector3(pos.x, -207, pos.z);
            StopCoroutine("MoveUpSlotPosition");
            yield break;
        }
        yield return StartCoroutine(MoveUpSlotPosition(tr));
    }
}
