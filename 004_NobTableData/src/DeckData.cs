using System.Collections.Generic;

/// <summary>
/// 유저의 팀 정보 (덱 번호별 DeckInfo)
/// </summary>
public class DeckData
{
    private Dictionary<NobDefine.DECK_NUM, DeckInfo> deckDic;

    /// <summary>
    /// 덱 캐릭터 정보를 찾을 플레이어 (내 정보 또는 상대 정보)
    /// </summary>
    private PlayerData owner;

    /// <summary>
    /// 결사대전 출전 순서
    /// </summary>
    private NobDefine.DECK_NUM[] fierceBattleOrder;

    public NobDefine.DECK_NUM CurDeckNum;

    /// <summary>
    /// A position whose leader is chosen locally but not yet sent to the server; NONE when none.
    /// </summary>
    public NobDefine.DECK_POS SendDeckPos;

    public bool IsPartyRegister;

    public void Init(PlayerData player)
    {
        owner = player;
        deckDic = new Dictionary<NobDefine.DECK_NUM, DeckInfo>();
        fierceBattleOrder = new NobDefine.DECK_NUM[] { NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1, NobDefine.DECK_NUM.DECK_FIERCEBATTLE_2, NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3 };
        SendDeckPos = NobDefine.DECK_POS.NONE;
        IsPartyRegister = false;
        SetSavedDeckForced();
    }

    /// <summary>
    /// 저장된 덱 번호로 되돌린다
    /// </summary>
    public void SetSavedDeckForced()
    {
        CurDeckNum = (NobDefine.DECK_NUM)BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefNameCurDeck, (int)NobDefine.DECK_NUM.DECK_MAIN);
    }

    public DeckInfo GetDeck(NobDefine.DECK_NUM num)
    {
        if (!deckDic.ContainsKey(num))
            deckDic.Add(num, new DeckInfo());

        return deckDic[num];
    }

    public DeckInfo GetCurDeck()
    {
        return GetDeck(CurDeckNum);
    }

    public int GetDeckCharacter(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum)
    {
        int dataIndex;
        return GetDeck(deckNum).CharacterList.TryGetValue(posNum, out dataIndex) ? dataIndex : 0;
    }

    /// <summary>
    /// A hero put into a deck with no leader becomes its leader when checkLeader is set, and that
    /// choice waits in SendDeckPos until it is sent.
    /// </summary>
    public void SetDeckData(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, int dataIndex, bool leader, bool checkLeader)
    {
        DeckInfo deck = GetDeck(deckNum);
        deck.CharacterList[posNum] = dataIndex;

        if (leader)
        {
            deck.DeckLeader = dataIndex;
        }
        else if (checkLeader && dataIndex > 0 && deck.DeckLeader == 0)
        {
            deck.DeckLeader = dataIndex;
            SendDeckPos = posNum;
        }
    }

    public void SetCurDeckData(NobDefine.DECK_POS posNum, int dataIndex)
    {
        SetDeckData(CurDeckNum, posNum, dataIndex, false, true);
    }

    /// <summary>
    /// Empties a position. Removing the leader passes leadership to the first hero left (pending
    /// in SendDeckPos), unless isChange says the caller has already given it to a replacement.
    /// </summary>
    public void SetDeckEmpty(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, bool isChange)
    {
        DeckInfo deck = GetDeck(deckNum);
        int dataIndex = GetDeckCharacter(deckNum, posNum);
        deck.CharacterList[posNum] = 0;

        if (isChange || dataIndex == 0 || deck.DeckLeader != dataIndex)
            return;

        deck.DeckLeader = 0;
        SendDeckPos = NobDefine.DECK_POS.NONE;
        foreach (KeyValuePair<NobDefine.DECK_POS, int> pair in deck.CharacterList)
        {
            if (pair.Value > 0)
            {
                deck.DeckLeader = pair.Value;
                SendDeckPos = pair.Key;
                break;
            }
        }
    }

    /// <summary>
    /// Takes the hero out of every deck; the server has already moved any leadership it held.
    /// </summary>
    public void SetDeckAllEmpty(int dataIndex)
    {
        foreach (DeckInfo deck in deckDic.Values)
        {
            List<NobDefine.DECK_POS> posList = new List<NobDefine.DECK_POS>(deck.CharacterList.Keys);
            for (int i = 0; i < posList.Count; i++)
            {
                if (deck.CharacterList[posList[i]] == dataIndex)
                    deck.CharacterList[posList[i]] = 0;
            }

            if (deck.DeckLeader == dataIndex)
                deck.DeckLeader = 0;
        }
    }

    public void SwitchDeckPos(NobDefine.DECK_NUM deckNum, int oldPos, int newPos)
    {
        DeckInfo deck = GetDeck(deckNum);
        int oldIndex = GetDeckCharacter(deckNum, (NobDefine.DECK_POS)oldPos);

        deck.CharacterList[(NobDefine.DECK_POS)oldPos] = GetDeckCharacter(deckNum, (NobDefine.DECK_POS)newPos);
        deck.CharacterList[(NobDefine.DECK_POS)newPos] = oldIndex;
    }

    public void ClearDeck(NobDefine.DECK_NUM deckNum)
    {
        deckDic[deckNum] = new DeckInfo();
    }

    public bool GetDeckEmpty(NobDefine.DECK_NUM deckNum)
    {
        foreach (int dataIndex in GetDeck(deckNum).CharacterList.Values)
        {
            if (dataIndex > 0)
                return false;
        }

        return true;
    }

    public bool GetCurDeckEmpty()
    {
        return GetDeckEmpty(CurDeckNum);
    }

    public NobDefine.DECK_POS IsInDeckPos(NobDefine.DECK_NUM deckNum, int dataIndex)
    {
        if (dataIndex > 0)
        {
            foreach (KeyValuePair<NobDefine.DECK_POS, int> pair in GetDeck(deckNum).CharacterList)
            {
                if (pair.Value == dataIndex)
                    return pair.Key;
            }
        }

        return NobDefine.DECK_POS.NONE;
    }

    public NobDefine.DECK_POS IsInCurDeckPos(int dataIndex)
    {
        return IsInDeckPos(CurDeckNum, dataIndex);
    }

    public bool IsInSelectDeck(NobDefine.DECK_NUM deckNum, int dataIndex)
    {
        return IsInDeckPos(deckNum, dataIndex) != NobDefine.DECK_POS.NONE;
    }

    public bool IsInCurDeck(int dataIndex)
    {
        return IsInSelectDeck(CurDeckNum, dataIndex);
    }

    public List<NobDefine.DECK_NUM> IsInDeckNum(int dataIndex)
    {
        List<NobDefine.DECK_NUM> list = new List<NobDefine.DECK_NUM>();

        foreach (NobDefine.DECK_NUM deckNum in deckDic.Keys)
        {
            if (IsInSelectDeck(deckNum, dataIndex))
                list.Add(deckNum);
        }

        return list;
    }

    public bool IsInDeck(int dataIndex)
    {
        return IsInDeckNum(dataIndex).Count > 0;
    }

    public bool IsInDeckLeader(NobDefine.DECK_NUM deckNum, int dataIndex)
    {
        return dataIndex > 0 && GetDeck(deckNum).DeckLeader == dataIndex;
    }

    public bool IsInCurDeckLeader(int dataIndex)
    {
        return IsInDeckLeader(CurDeckNum, dataIndex);
    }

    /// <summary>
    /// 현재 덱에 같은 그룹의 캐릭터가 있는지
    /// </summary>
    public bool IsInEqualGroup(int groupIndex)
    {
        foreach (int dataIndex in GetCurDeck().CharacterList.Values)
        {
            CharData charData = owner.GetCharByDataIndex(dataIndex);
            if (charData != null && charData.tableData.groupIndex == groupIndex)
                return true;
        }

        return false;
    }

    public void SetDeckLeader(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum)
    {
        GetDeck(deckNum).DeckLeader = GetDeckCharacter(deckNum, posNum);
    }

    public void SetCurDeckLeader(NobDefine.DECK_POS posNum)
    {
        SetDeckLeader(CurDeckNum, posNum);
    }

    /// <summary>
    /// The server has taken the leader, so nothing is pending any more.
    /// </summary>
    public void ResetLeaderInfo()
    {
        SendDeckPos = NobDefine.DECK_POS.NONE;
    }

    public int GetLeader(NobDefine.DECK_NUM deckNum)
    {
        return GetDeck(deckNum).DeckLeader;
    }

    public int GetMainLeader()
    {
        return GetLeader(NobDefine.DECK_NUM.DECK_MAIN);
    }

    /// <summary>
    /// The leader still stands in the deck.
    /// </summary>
    public bool IsValidDeckLeder(NobDefine.DECK_NUM deckNum)
    {
        return IsInSelectDeck(deckNum, GetLeader(deckNum));
    }

    public SkillData GetCurDeckLeaderSkill()
    {
        CharData charData = owner.GetCharByDataIndex(GetCurDeck().DeckLeader);
        SkillData skillData = null;

        if (charData != null)
            charData.skillDic.TryGetValue(NobDefine.SKILL_TYPE.Leader, out skillData);

        return skillData;
    }

    public NobDefine.DECK_NUM GetFierceBattleDeck(int idx)
    {
        return fierceBattleOrder[idx];
    }

    public void SwapFierceBattleDeck(int order1, int order2)
    {
        NobDefine.DECK_NUM temp = fierceBattleOrder[order1];
        fierceBattleOrder[order1] = fierceBattleOrder[order2];
        fierceBattleOrder[order2] = temp;
    }
}
