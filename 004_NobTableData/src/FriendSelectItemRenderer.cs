/*
 * Fills one row of a friend-picker list, showing either a real friend's leader portrait, level and
 * up to four hero slots, or a single stage-provided dummy character whose title and name are split
 * apart. Init must run before SetData. It builds the slots once and points every slot click back
 * here under the message name OnClickSlot, which forwards the clicked SlotData to the callback the
 * owning list supplied. SetData then switches between the friend and dummy layouts, toggles the
 * lock overlay and sets the uid the list reads back when a slot is picked. GetAutoSelectSlot
 * offers the first hero slot for automatic selection.
 */
using System.Collections.Generic;
using UnityEngine;

public class FriendSelectItemRenderer : MonoBehaviour
{
    Transform m_trDummyChar;
    Transform m_trFriendChar;

    UILabel m_lbName;
    UILabel m_lbLevel;
	
	List<SlotData> m_slots;
    GameObject m_goLock;

	/// <summary>
	/// Receives the clicked slot; set in Init and cleared in OnDestroy so the row no longer holds
	/// the owner's delegate.
	/// </summary>
	System.Action<SlotData> m_OnClickSlot;

    FriendInfo m_friendInfo;

    UISprite m_spLeaderIcon;
    UISprite m_spLeaderRank;
    UISprite m_spBackground;

    /// <summary>
    /// Copied from friend_uid at the end of SetData; the owning widget reads it through a clicked
    /// slot's parent to record which friend was chosen, and a dummy entry carries -1 here.
    /// </summary>
    public int uid;

    UILabel m_lbDummyCharHO;
    UILabel m_lbDummyCharName;
    SlotData m_slotDummy;

    public void Init(System.Action<SlotData> action)
    {
        m_trDummyChar = transform.FindChild("dummyChar").transform;
        m_trFriendChar = transform.FindChild("friendChar").transform;

        m_lbLevel = transform.FindChild("LabelLevel").GetComponent<UILabel>();

        m_OnClickSlot = action;

        // Slot creation is guarded, so calling Init again only re-reads the transforms and level
        // label and replaces the callback, without duplicating slots.
        if (m_slots == null)
        {
            m_lbName = m_trFriendChar.FindChild("LabelName").GetComponent<UILabel>();

            m_spLeaderIcon = m_trFriendChar.FindChild("LeaderIcon/sp_icon").GetComponent<UISprite>();
            m_spLeaderRank = m_trFriendChar.FindChild("LeaderIcon/sp_rank").GetComponent<UISprite>();
            m_spBackground = m_trFriendChar.FindChild("LeaderIcon/sp_back").GetComponent<UISprite>();

            m_goLock = transform.FindChild("Lock").gameObject;
			
			// Slots already under the row, inactive ones included, are reused; only when none
			// exist are four built from the common slot prefab.
			m_slots = new List<SlotData>(transform.GetComponentsInChildren<SlotData>(true));
			if (m_slots.Count.Equals(0))
			{
				for (int i = 1; i <= 4; i++)
				{ 
					var prefab = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
					var slotGo = Instantiate(prefab) as GameObject;
					// Parenting each new slot directly to the row is what lets the owning widget
					// find this renderer through slot.transform.parent.
					slotGo.transform.parent = transform;
					slotGo.AddComponent<UIDragScrollView>();

					// Markers are looked up as "friendChar/pos (1)" through "friendChar/pos (4)",
					// so the row must contain all four or trPos is null and the next line throws.
					string strs = Util.CombineString("friendChar/pos (", i.ToString(), ")");
					Transform trPos = transform.FindChild(strs);
					slotGo.transform.localPosition = trPos.localPosition;
					slotGo.transform.localScale = trPos.localScale;

					var slot = slotGo.transform.GetComponent<SlotData>();
					m_slots.Add(slot);
				}
			}
			
			m_slots.ForEach(item =>
			{
				// Each slot is aimed at this GameObject with the method name OnClickSlot, which is
				// how clicks reach OnClickSlot below.
				item.Init(true, gameObject, "OnClickSlot", false);
			});
        }
        
        if (m_slotDummy == null)
        {
            m_lbDummyCharHO = m_trDummyChar.FindChild("LabelHo").GetComponent<UILabel>();
            m_lbDummyCharName = m_trDummyChar.FindChild("LabelName").GetComponent<UILabel>();

            var prefab = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
            var slotGo = (GameObject)Instantiate(prefab);
            slotGo.name = "dummySlot";
            slotGo.transform.parent = transform;
            slotGo.AddComponent<UIDragScrollView>();

            Transform trPos = m_trDummyChar.FindChild("dummyPos").transform;
            slotGo.transform.localPosition = trPos.localPosition;
            slotGo.transform.localScale = trPos.localScale;

            var slot = slotGo.transform.GetComponent<SlotData>();
            slot.Init(true, gameObject, "OnClickSlot", false);
            m_slotDummy = slot;
        }
    }


    public void SetData(FriendInfo info)
    {
        m_friendInfo = info;

        // The lock overlay and its text appear exactly when summon_flag is false.
        m_goLock.SetActive(!m_friendInfo.summon_flag);
        if (!m_friendInfo.summon_flag)
        {
            m_goLock.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_348");
        }

        if (m_friendInfo.is_dummyChar)
        {
            var charName = WorldData.Instance.m_tableLoader.GetCharData(m_friendInfo.hero_info[0].item_id).name;

            // The title is everything before the last space and the name is the rest: "A B C"
            // gives "A B" and "C", while a name without a space gets an empty title.
            int cutIdx = charName.LastIndexOf(" ");

            if (cutIdx < 0)
            {
                m_lbDummyCharHO.text = string.Empty;
                m_lbDummyCharName.text = charName;
            }
            else
            {
                m_lbDummyCharHO.text = charName.Substring(0, cutIdx);
                var chara_name = charName.Substring(cutIdx + 1, charName.Length - (cutIdx + 1));

                m_lbDummyCharName.text = chara_name;
            }

            // The dummy layout uses only m_slotDummy, filled from hero_info[0], so the regular
            // slots are hidden.
            var count = m_slots.Count;

            for (int i = 0; i < count; ++i)
            {
                m_slots[i].SetActive(false);
            }

            m_lbLevel.text = LanguageManager.GetText("UiText_349");

            m_slotDummy.SetCharData(new CharData(m_friendInfo.hero_info[0]), false, false, false, false);
            m_slotDummy.SetActive(true);
            NGUITools.SetActive(m_trDummyChar.gameObject, true);
            NGUITools.SetActive(m_trFriendChar.gameObject, false);
        }
        else
        {
            m_lbLevel.text = Util.CombineString("Lv.", m_friendInfo.lv.ToString());
            m_lbName.text = m_friendInfo.nick_name;

            var charData = WorldData.Instance.m_tableLoader.GetCharData(m_friendInfo.leader_info.item_id);
            m_spLeaderIcon.spriteName = charData.basePath;
            m_spLeaderRank.spriteName = Util.CombineString("Rank0", charData.value.ToString());
            m_spLeaderRank.MakePixelPerfect();
            m_spLeaderRank.transform.localScale = Vector3.one * 0.7f;

            // The background tint follows the leader's grade in charData.value: grade 6 splits
            // further by awaken type, 5 and 4 have their own colours, and any other grade is grey;
            // a grade-6 leader matching none of the three types keeps its previous colour.
            if (charData.value.Equals(6))
            {
                if (charData.wakenType == NobDefine.AWAKE_TYPE.Not_Awaken)
                    m_spBackground.color = new Color(1f, 0.117f, 0.117f);
                else if (charData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken)
                    m_spBackground.color = new Color(0f, 1f, 0.955f);
                else if (charData.wakenType == NobDefine.AWAKE_TYPE.PVP_Awaken)
                    m_spBackground.color = new Color(0.769f, 0f, 1f);
            }
            else if (charData.value.Equals(5))
            {
                m_spBackground.color = new Color(0.349f, 0.592f, 0.925f);
            }
            else if (charData.value.Equals(4))
            {
                m_spBackground.color = new Color(0.352f, 0.784f, 0.352f);
            }
            else
            {
                m_spBackground.color = new Color(0.701f, 0.701f, 0.701f);
            }

            if (m_friendInfo.hero_info != null)
            {
                // Entries with item_id 0 are skipped, so the remaining heroes are packed into the
                // first slots in their original order: ids [12, 0, 7] fill slots 0 and 1 and hide
                // slots 2 and 3.
                List<noblesse.Common.ItemInfo> listheroes = new List<noblesse.Common.ItemInfo>();
                foreach (var item in m_friendInfo.hero_info)
                {
                    if (!item.item_id.Equals(0))
                    {
                        listheroes.Add(item);
                    }
                }
                for (int i = 0; i < listheroes.Count; i++)
                {
                    //스탯에 관한 정보는 Secret던전에서 갱신한다. 그러므로 없음은 당연함.
                    CharData chaData = new CharData(listheroes[i]);

                    m_slots[i].SetCharData(chaData, false, false, false, false);
                    m_slots[i].SetActive(true);
                }
                for (int i = listheroes.Count; i < m_slots.Count;++ i)
                {
                    m_slots[i].SetActive(false);
                }
            }
            else
            {
                // With no hero_info, only a log line is written and the slots keep whatever they
                // showed before.
                Debuger.Log("leader not fiund !! : " + m_friendInfo.friend_uid);
            }

            m_slotDummy.SetActive(false);
            NGUITools.SetActive(m_trDummyChar.gameObject, false);
            NGUITools.SetActive(m_trFriendChar.gameObject, true);
        }

        uid = m_friendInfo.friend_uid;
    }

	void OnClickSlot(GameObject go)
	{
		// Takes the clicked slot's GameObject and forwards its SlotData; with no callback set, the
		// click is ignored.
		if (m_OnClickSlot != null)
			m_OnClickSlot(go.GetComponent<SlotData>());
    }


    void OnDestroy()
	{
        m_OnClickSlot = null;
    }

    public SlotData GetAutoSelectSlot()
    {
        // Only a real friend with summon_flag true offers a slot, and it is always slot 0, which
        // SetData fills with the first non-empty hero.
        if (m_friendInfo == null || m_friendInfo.is_dummyChar || m_friendInfo.summon_flag == false)
            return null;
        else
            return m_slots[0];
    }
}
