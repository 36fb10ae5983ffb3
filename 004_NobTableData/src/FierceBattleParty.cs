/*
 * Controls one fierce-battle deck row in party editing: four slots, a leader mark and the leader
 * skill text. Init creates the slots. UpdateSlots then resolves which deck this row shows from its
 * order and fills the slots; it must run before any click, because it sets m_deckNum. Slot, up and
 * down clicks go to the owning window with the deck number or order. The static instance points to
 * the most recently initialized row and is cleared on destroy.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using NetWork;

public class FierceBattleParty : MonoBehaviour
{
    public static FierceBattleParty instance;

    private Transform m_transform;

    private List<SlotData> m_slotList;

    private UILabel m_leaderText;

    private WindowFierceBattleParty m_mainWindow;

    /// <summary>
    /// Row order, passed to GetFierceBattleDeck to find the actual deck.
    /// </summary>
    private int m_deckOrder;

    private NobDefine.DECK_NUM m_deckNum;

    public void Init(int deckOrder, WindowFierceBattleParty window)
    {
        instance = this;

        m_transform = transform;
        m_mainWindow = window;
        m_deckOrder = deckOrder;

        m_slotList = new List<SlotData>();

        UnityEngine.Object ob = ResourcesLoader.Load("UI/Common/Slot");

        // Four slots placed on the default_0 to default_3 placeholders. Each one routes its clicks
        // to OnClickSlot by name.
        for (int i = 0; i < 4; i++)
        {
            Transform tr = m_transform.FindChild(Util.CombineString("default_", i.ToString()));

            GameObject deckSlot = Instantiate(ob) as GameObject;
            deckSlot.transform.parent = m_transform;
            deckSlot.transform.localPosition = tr.localPosition;
            deckSlot.transform.localScale = tr.localScale;

            SlotData slotData = deckSlot.GetComponent<SlotData>();
            slotData.Init(true, m_transform.gameObject, "OnClickSlot", false);

            m_slotList.Add(slotData);
        }

        m_leaderText = m_transform.FindChild("BG_Leader/Text").GetComponent<UILabel>();
        m_leaderText.text = LanguageManager.GetText("UiText_489");
    }

    void OnDestroy()
    {
        instance = null;
    }

    public void UpdateSlots()
    {
        m_deckNum = Singleton<WorldData>.Instance.m_playerData.GetFierceBattleDeck(m_deckOrder);

        DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(m_deckNum);

        CharData leaderData = null;

        for (int i = 0; i < m_slotList.Count; i++)
        {
            NobDefine.DECK_POS deckPos = (NobDefine.DECK_POS)(i + 1);
            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(deckInfo.CharacterList[deckPos]);

            if (charData == null)
            {
                m_slotList[i].SetCharData(null, false, false, false, false);
            }
            else
            {
                m_slotList[i].SetCharData(charData, false, false, false, false);

                // A dbIndex of 0 or less never counts as leader, so an unset leader value marks no
                // slot.
                if (charData.dbIndex > 0 && charData.dbIndex.Equals(deckInfo.DeckLeader))
                {
                    m_slotList[i].GetCharLeaderImage().SetActive(true);
                    leaderData = charData;
                }
            }
        }

        // With no leader, or a leader without a Leader skill, the default text is shown.
        if (leaderData == null || !leaderData.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Leader))
        {
            m_leaderText.text = LanguageManager.GetText("UiText_489");
        }
        else
        {
            m_leaderText.text = leaderData.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
        }
    }

    void OnClickSlot(GameObject gameObject)
    {
        for (int i = 0; i < m_slotList.Count; i++)
        {
            if (gameObject.Equals(m_slotList[i].gameObject))
            {
                // Slot order maps to 1-based deck positions: the third slot is DECK_POS 3.
                NobDefine.DECK_POS pos = (NobDefine.DECK_POS)(i + 1);
                m_mainWindow.OnClickSlot(m_deckNum, pos, m_slotList[i]);
            }
        }
    }

    void OnClickUp()
    {
        // Reordering is ignored while this row's deck is empty.
        if (!Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(m_deckNum))
        {
            m_mainWindow.OnClickUp(m_deckOrder);
        }
    }

    void OnClickDown()
    {
        if (!Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(m_deckNum))
        {
            m_mainWindow.OnClickDown(m_deckOrder);
        }
    }

    public NobDefine.DECK_NUM GetDeckNum()
    {
        return m_deckNum;
    }

    public void UpdateCheckSlots()
    {
        m_mainWindow.UpdateCheckSlots();
    }
}
