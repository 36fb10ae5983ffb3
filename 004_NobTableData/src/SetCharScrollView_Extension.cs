/*
 * Adds the guild raid character views and the two sorting routines to the same component.
 * GarmunRaidCharacter shows the player's own characters with ban handling, through UpdateSlotData.
 * GarmunRaidFriendCharacter fills reusable mercenary rows from the guild's member data, after
 * GarmunRaidFriendFilter has sorted that shared list. OnCharInvenFilter is the sort behind the
 * character grid: it pulls out deck members or banned characters, orders the rest by the chosen
 * key with tie-breakers, applies reversal, then puts the pulled characters back at the front or
 * end.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public partial class SetCharScrollView : MonoBehaviour
{
    public void GarmunRaidCharacter()
    {
        isGarmunMemberInven = true;
        List<CharData> dataList = new List<CharData>();

        var charList = Singleton<WorldData>.Instance.m_playerData.GetCharList();
        foreach (var keyValue in charList)
        {
            dataList.Add(keyValue.Value);
        }

        // Filter index 0 is replaced with 1 in raid views, matching CharacterInvenFilter's refusal
        // of entry 0 there.
        if (m_FilterNum == 0)
            m_FilterNum = 1;

        // Practice raids ignore the ban list; real raids apply it.
        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice)
            isBenChar = false;
        else
            isBenChar = true;

        UpdateSlotData(dataList, 4, GarmunRaidReady.instance.m_raidTeamSetting.gameObject, "OnClickSlot", "OnPressCharSlot", false, true);
    }

    public void GarmunRaidFriendCharacter()
    {
        // The first call only sorts: GarmunRaidFriendFilter calls back into this method, which
        // then takes the drawing branch.
        if (!isUpdateRaidFriendChar)
        {
            isUpdateRaidFriendChar = true;
            GarmunRaidFriendFilter(isMercenaryReverse);
        }
        else
        {
            isGarmunMemberInven = true;
            m_scrollView.gameObject.SetActive(false);

            if (m_FilterNum == 0)
                m_FilterNum = 1;

            if (Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice)
                isBenChar = false;
            else
                isBenChar = true;
            // Makes sure there is a row for every guild member entry before any are filled.
            AddMercenarySlot(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Count);

            if (isBenChar)
            {
                List<int> benCharacterList = new List<int>(Singleton<WorldData>.Instance.m_playerData.m_guildData.BenCharacterList);
                List<GarmunMemberRaidData> benCharacterInList = new List<GarmunMemberRaidData>();

                // Group indexes 1 and 690 are banned together. If either is listed, the other is
                // added to a copy of the guild's ban list, so the guild's list is left as it is.
                if (benCharacterList.Contains(1))
                {
                    benCharacterList.Add(690);
                }
                else if (benCharacterList.Contains(690))
                {
                    benCharacterList.Add(1);
                }

                for (int i = 0; i < Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Count; ++i)
                {
                    if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData[i].raidFriendData.tableData != null &&
                        benCharacterList.Contains(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData[i].raidFriendData.tableData.groupIndex))
                    {
                        benCharacterInList.Add(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData[i]);
                    }
                }

                // Banned members are removed and re-appended, so they move to the end of the
                // shared guild list in their original relative order.
                for (int i = 0; i < benCharacterInList.Count; ++i)
                {
                    Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Remove(benCharacterInList[i]);
                }

                Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData.AddRange(benCharacterInList);
            }

            // The player's own entry and entries with no character (tableIndex 0) are skipped, so
            // rows are filled densely from index 0. Rows past raidCharCount are hidden.
            int raidCharCount = 0;
            for (int i = 0; i < Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Count; ++i)
            {
                GarmunMemberRaidData data = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData[i];
                if (data.nickName != Singleton<WorldData>.Instance.m_playerData.NickName)
                {
                    if (data.raidFriendData.tableIndex != 0)
                    {
                        m_raidMecrenaryChilds[raidCharCount].SetData(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData[i], isBenChar);
                        raidCharCount++;
                    }
                }
            }

            for (int i = raidCharCount; i < m_raidMecrenaryChilds.Count; ++i)
            {
                m_raidMecrenaryChilds[i].gameObject.SetActive(false);
            }

            m_btnFilter.gameObject.SetActive(false);
            m_btnReverse.gameObject.SetActive(false);
            m_btnMercenaryFilter.gameObject.SetActive(true);
            m_scrollMercenary.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Clones the template row until there are count rows; new rows start hidden and are
    /// initialised after being parented to the grid.
    /// </summary>
    void AddMercenarySlot(int count)
    {
        Transform prefab = m_raidMecrenaryChildPrefab.transform;
        for (int i = m_raidMecrenaryChilds.Count; i < count; ++i)
        {
            Transform tr = Instantiate(prefab) as Transform;
            RaidMecrenaryChildRender childRander = tr.GetComponent<RaidMecrenaryChildRender>();
            m_raidMecrenaryChilds.Add(childRander);
            tr.parent = m_gridMercenary.transform;
            tr.localScale = Vector3.one;
            tr.localPosition = Vector3.zero;
            tr.gameObject.SetActive(false);
            childRander.Init();
        }
        // Repositions the grid so newly added rows are laid out.
        m_gridMercenary.Reposition();
    }

    void OnMercenaryReverse()
    {
        isMercenaryReverse = !isMercenaryReverse;

        string str_reverse = isMercenaryReverse ? "UiText_5486" : "UiText_5485";
        m_btnMercenaryFilter.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText(str_reverse);

        GarmunRaidFriendFilter(isMercenaryReverse);
    }

    /// <summary>
    /// Keeps only entries with a character (dbIndex not 0) and sorts them by awaken type, strength,
    /// then number of improvements, all descending, then table index and DB index ascending.
    /// Reverse flips the whole order. The result replaces the guild's list before redrawing.
    /// </summary>
    void GarmunRaidFriendFilter(bool reverse)
    {
        List<GarmunMemberRaidData> raidDataList = new List<GarmunMemberRaidData>();
        List<GarmunMemberRaidData> memberData = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData;

        for (int i = 0; i < memberData.Count; ++i)
        {
            if (memberData[i].raidFriendData.dbIndex != 0)
                raidDataList.Add(memberData[i]);
        }

        raidDataList = raidDataList.OrderByDescending(x => x.raidFriendData.tableData.wakenType).ThenByDescending(x => x.raidFriendData.str).ThenByDescending(x => x.raidFriendData.improveList.Count).ThenBy(x => x.raidFriendData.tableIndex).ThenBy(x => x.raidFriendData.dbIndex).ToList();
        if (reverse)
            raidDataList.Reverse();

        Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData = raidDataList;

        GarmunRaidFriendCharacter();
    }

    /// <summary>
    /// Reorders CharDataList in place of the old list and redraws through UpdateSlotUI; reversal
    /// applies only to the sorted middle part, not to the pulled-out characters.
    /// </summary>
    private void OnCharInvenFilter(CharInvenFilter FilterType, bool isReverse)
    {
        m_sortingList.Clear();
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

        if (FilterType == CharInvenFilter.Party)
        {
            // Walks every deck kind except the last, position by position, collecting characters
            // that are shown in this grid and in a deck, once each in deck order.
            for (int i = 0; i < NobDefine.Constant.MAX_DECK_KIND - 1; ++i)
            {
                for (int j = 0; j < NobDefine.Constant.MY_DECK_COUNT; ++j)
                {
                    CharData TempCharData = playerData.GetCharByDataIndex(playerData.GetDeck((NobDefine.DECK_NUM)i + 1).CharacterList[(NobDefine.DECK_POS)j + 1]);

                    if (CharDataList.Contains(TempCharData) && !m_sortingList.Contains(TempCharData) && TempCharData != null && Singleton<WorldData>.Instance.m_playerData.IsInDeck(TempCharData.dbIndex))
                    {
                        m_sortingList.Add(TempCharData);
                    }
                }
            }

            for (int i = 0;i < m_sortingList.Count;++i)
            {
                if (CharDataList.Contains(m_sortingList[i]))
                    CharDataList.Remove(m_sortingList[i]);
            }
        }

        if (isBenChar)
        {
            List<int> benCharacterList = new List<int>(Singleton<WorldData>.Instance.m_playerData.m_guildData.BenCharacterList);
            // Group indexes 1 and 690 are banned together, as in the mercenary list, using a copy
            // of the guild's list.
            if (benCharacterList.Contains(1))
            {
                benCharacterList.Add(690);
            }
            else if (benCharacterList.Contains(690))
            {
                benCharacterList.Add(1);
            }

            for (int i = 0; i < CharDataList.Count; ++i)
            {
                if (benCharacterList.Contains(CharDataList[i].tableData.groupIndex))
                {
                    m_sortingList.Add(CharDataList[i]);
                }
            }

            for (int i = 0; i < m_sortingList.Count; ++i)
            {
                if (CharDataList.Contains(m_sortingList[i]))
                    CharDataList.Remove(m_sortingList[i]);
            }
        }

        // Each filter puts its own key first and falls back to table index then DB index
        // ascending, so equal characters keep a fixed order.
        switch (FilterType)
        {
            case CharInvenFilter.Party:
                CharDataList = CharDataList.OrderByDescending(x => x.tableData.wakenType).ThenByDescending(x => x.transLv).
                     ThenByDescending(x => x.GetImproveLevel()).ThenByDescending(x => x.tableData.value).ThenByDescending(x => x.str).
                     ThenByDescending(x => x.level).ThenBy(x => x.tableIndex).ThenBy(y => y.dbIndex).ToList();
                break;
            case CharInvenFilter.Grade:
                CharDataList = CharDataList.OrderByDescending(x => x.tableData.wakenType).ThenByDescending(x => x.tableData.value).
                    ThenByDescending(x => x.transLv).ThenByDescending(x => x.GetImproveLevel()).ThenByDescending(x => x.str).
                    ThenByDescending(x => x.level).ThenBy(x => x.tableIndex).ThenBy(y => y.dbIndex).ToList();
                break;
            case CharInvenFilter.Improve:
                CharDataList = CharDataList.OrderByDescending(x => x.GetImproveLevel()).ThenByDescending(x => x.tableData.wakenType).
                    ThenByDescending(x => x.tableData.value).ThenByDescending(x => x.transLv).ThenByDescending(x => x.str).
                    ThenByDescending(x => x.level).ThenBy(x => x.tableIndex).ThenBy(y => y.dbIndex).ToList();
                break;
            case CharInvenFilter.Transcend:
                CharDataList = CharDataList.OrderByDescending(x => x.transLv).ThenByDescending(x => x.tableData.wakenType).
                    ThenByDescending(x => x.GetImproveLevel()).ThenByDescending(x => x.tableData.value).ThenByDescending(x => x.str).
                    ThenByDescending(x => x.level).ThenBy(x => x.tableIndex).ThenBy(y => y.dbIndex).ToList();
                break;
            case CharInvenFilter.Level:
                CharDataList = CharDataList.OrderByDescending(x => x.level).ThenByDescending(x => x.transLv).ThenByDescending(x => x.tableData.wakenType).
                    ThenByDescending(x => x.GetImproveLevel()).ThenByDescending(x => x.tableData.value).ThenByDescending(x => x.str).
                    ThenBy(x => x.tableIndex).ThenBy(y => y.dbIndex).ToList();
                break;
        }

        if (isReverse)
            CharDataList.Reverse();

        // 파티
        if (FilterType == CharInvenFilter.Party)
        {
            // Deck members go back to the front in the order they were collected.
            for (int i = 0; i < m_sortingList.Count; ++i)
            {
                CharDataList.Insert(i, m_sortingList[i]);
            }
        }

        if (isBenChar)
        {
            for (int i = 0; i < m_sortingList.Count; ++i)
            {
                // Inserting at Count - i puts the pulled characters at the end in reverse order:
                // with [A, B] pulled from [x, y], the result is [x, y, B, A].
                CharDataList.Insert(CharDataList.Count - i, m_sortingList[i]);
            }
        }

        UpdateSlotUI();
    }
}
