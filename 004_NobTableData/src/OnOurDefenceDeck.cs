/*
 * Builds and fills a popup that shows one guild battle member's defence deck: guild mark, leader
 * icon, name, enemy area buff, hero slots in two deck groups and remaining lives. Init must run
 * first, because it caches the child widgets, wires the close button, collects the life markers
 * and creates one slot from the loaded prefab under each anchor of DefenseDeck_1 and
 * DefenseDeck_2. It then hides the panel. SetData clears and refills those slots in list order,
 * shows the lives and activates the panel. OnClose only hides it again.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;
using NobTableData;

public class OnOurDefenceDeck : MonoBehaviour
{
    Transform m_transform;
    SlotData m_slotDataPrefab;

    UISprite m_spMarkBackground;
    UISprite m_spMarkSymbol;
    UISprite m_spLeaderIcon;
    UILabel m_lbName;
    UILabel m_lbBuffValue;

    NoblessButton m_btnClose;

    /// <summary>
    /// Life markers in order remainLife/1 to remainLife/MAX_GARMUNBATTLE_LIFE, so index 0 is the
    /// first marker.
    /// </summary>
    List<GameObject> m_LifeList;
    /// <summary>
    /// Filled by Init with every DefenseDeck_1 slot first and then every DefenseDeck_2 slot, so
    /// SetData can address both decks with one flat index.
    /// </summary>
    List<SlotData> m_slotList;

    public void Init()
    {
        m_transform = this.transform;
        m_spMarkBackground = m_transform.FindChild("sp_markBack").GetComponent<UISprite>();
        m_spMarkSymbol = m_transform.FindChild("sp_markSymbol").GetComponent<UISprite>();
        m_spLeaderIcon = m_transform.FindChild("sp_back/sp_icon").GetComponent<UISprite>();
        m_lbName = m_transform.FindChild("lb_name").GetComponent<UILabel>();
        m_lbBuffValue = m_transform.FindChild("lb_buffValue").GetComponent<UILabel>();
        m_btnClose = m_transform.FindChild("btnClose").GetComponent<NoblessButton>();

        m_btnClose.setMethod(gameObject, "OnClose", string.Empty, string.Empty);

        m_LifeList = new List<GameObject>();
        for (int i = 0; i < Constant.MAX_GARMUNBATTLE_LIFE; ++i)
        {
            string path = Util.CombineString("remainLife/", (i + 1).ToString());
            m_LifeList.Add(m_transform.FindChild(path).gameObject);
        }

        m_slotList = new List<SlotData>();

        GameObject SlotPrefab = ResourcesLoader.Load("UI/Common/Slot") as GameObject;

        if (SlotPrefab != null)
        {
            m_slotDataPrefab = SlotPrefab.GetComponent<SlotData>();
        }

        // For example, if MY_DECK_COUNT were 5, list index 7 would be DefenseDeck_2/slot2.
        for (int i = 0; i < Constant.MY_DECK_COUNT; i++)
        {
            Transform targetTransform = m_transform.FindChild("DefenseDeck_1/slot" + i).transform;
            CreateSlot(targetTransform);
        }

        for (int i = 0; i < Constant.MY_DECK_COUNT; i++)
        {
            Transform targetTransform = m_transform.FindChild("DefenseDeck_2/slot" + i).transform;
            CreateSlot(targetTransform);
        }

        // The panel starts hidden and is only shown by SetData.
        transform.gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
        m_LifeList = null;
        m_slotList = null;
    }

    public void OnClose()
    {
        transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Parents a new slot instance under the anchor and zeroes its local position at unit scale so
    /// it sits on the anchor. It then hides it, initialises it as an empty slot and appends it to
    /// m_slotList in creation order.
    /// </summary>
    void CreateSlot(Transform tr)
    {
        Transform obj = Instantiate(m_slotDataPrefab.transform) as Transform;
        SlotData data = obj.GetComponent<SlotData>();
        m_slotList.Add(data);

        obj.parent = tr;
        obj.localPosition = Vector3.zero;
        obj.localScale = Vector3.one;
        obj.gameObject.SetActive(false);

        data.Init(true, null, "empty", false);
    }

    public void SetData(noblesse.Response.GuildBattleMemberCombatInfo TeamInfo, GarmunBattleMemberInfo MemberInfo)
    {
        // The mark sprites come from the local player's guild data, not from MemberInfo.
        GarmunData garmunData = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData();


        m_spMarkBackground.spriteName = Util.CombineString("Background_", garmunData.markBackground.ToString());
        m_spMarkSymbol.spriteName = Util.CombineString("Symbol_", garmunData.markSymbol.ToString());
        m_spLeaderIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(MemberInfo.leaderInfo.item_id).basePath;
        m_lbName.text = MemberInfo.name.ToString();

        m_lbBuffValue.text = string.Empty;
        List<GuildWarBuffData> BuffData = Singleton<WorldData>.Instance.m_tableLoader.GuildWarBuffList;

        // Each buff entry for the enemy team in the member's area writes the label, so a later
        // match overwrites an earlier one.
        for(int i=0; i< BuffData.Count; i++)
        {
            if(BuffData[i].team == TEAM_TYPE.ENEMY && BuffData[i].area == MemberInfo.AreaPosition)
            {
                // Takes the value of the first group entry whose type is not None, or 0 when there
                // is none.
                float MaxValueValue = 0f;
                for (int j=0; j<BuffData[i].dataGroup.Count; j++)
                {
                    if(BuffData[i].dataGroup[j].type != CHAR_STAT_TYPE.None)
                    {
                        MaxValueValue = BuffData[i].dataGroup[j].value;
                        break;
                    }
                }

                // The value is scaled by 100 before formatting, so 0.15 is passed as 15.
                m_lbBuffValue.text = string.Format(LanguageManager.GetText("UiText_570"), MaxValueValue * 100f);
            }
        }

        // Clears every slot first, so slots beyond the hero data stay empty.
        for (int i = 0; i < m_slotList.Count; i++)
        {
            m_slotList[i].Reset();
        }

        // A single counter runs across all hero groups: the first group fills indices 0 onward and
        // the next group continues where it stopped.
        int SlotIndex = 0;
        for (int i=0; i< TeamInfo.target_team_list.guild_battle_hero_list.Count; i++)
        {
            for (int j=0; j< TeamInfo.target_team_list.guild_battle_hero_list[i].hero_info.Count; j++ )
            {

                // A hero entry with item_id 0 is treated as an empty position and its slot is
                // cleared.
                if (TeamInfo.target_team_list.guild_battle_hero_list[i].hero_info[j].item_id.Equals(0))
                {
                    m_slotList[SlotIndex].Reset();
                }
                else
                {
                    CharData charData = new CharData(TeamInfo.target_team_list.guild_battle_hero_list[i].hero_info[j]);
                    // A hero is shown as leader when its item_uid equals its group's reader_uid.
                    bool isLeader = TeamInfo.target_team_list.guild_battle_hero_list[i].reader_uid == TeamInfo.target_team_list.guild_battle_hero_list[i].hero_info[j].item_uid;
                    m_slotList[SlotIndex].SetCharData(charData, isLeader, false, false, false);
                }

                SlotIndex += 1;
            }
        }

        // Hides all markers, then shows the first userHP of them, so a userHP of 2 shows
        // remainLife/1 and remainLife/2.
        for (int i = 0; i < m_LifeList.Count; i++)
        {
            m_LifeList[i].SetActive(false);
        }

        for (int i = 0; i < MemberInfo.userHP; i++)
        {
            m_LifeList[i].SetActive(true);
        }

        transform.gameObject.SetActive(true);
    }
}
