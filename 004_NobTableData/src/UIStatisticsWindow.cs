/*
 * Collects attack, hit and heal amounts per character during a dungeon and shows them as ranked
 * slots. AddStatisticData merges each report into one CharStatisticsInfo per character and creates
 * a slot for every new character, reusing Slot0 first and cloning it afterwards. SetData then sums
 * the columns and ranks by attack. The sort buttons re-rank the list and replay the slot
 * animations, and Show places the window by dungeon mode and activates the slots. Init must run
 * first, since it builds the button map and the sums dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class UIStatisticsWindow : MonoBehaviour
{
    // statistics
    public enum SORT_TYPE
    {
        ATK = 0,
        HIT = 1,
        HEAL = 2,
    }

    private Transform m_transform;
    private UIScrollView m_scroll;
    private UIGrid m_grid;

    private Dictionary<SORT_TYPE, NoblessButton> m_sortBtnList;

    private List<CharStatisticsInfo> m_infoList;
    private List<StatisticsCharSlot> m_slotList;
    private StatisticsCharSlot m_mainSlot;

    private NoblessButton m_closeButton;
    private Transform m_trDark;


    /// <summary>
    /// Per-column totals over all characters, filled by Sum and read by GetSumValue.
    /// </summary>
    private Dictionary<SORT_TYPE, int> dic_SumValue;
    /// <summary>
    /// Reparents the window under the result window at its origin with unit scale, and starts it
    /// hidden.
    /// </summary>
    public void Init(UIDungeonResult resultWindow)
    {
        m_transform = transform;
        m_transform.parent = resultWindow.transform;
        m_transform.localPosition = Vector3.zero;
        m_transform.localScale = Vector3.one;

        m_scroll = m_transform.FindChild("Scroll View").GetComponent<UIScrollView>();
        m_grid = m_scroll.transform.FindChild("Grid").GetComponent<UIGrid>();

        m_sortBtnList = new Dictionary<SORT_TYPE, NoblessButton>();
        m_sortBtnList.Add(SORT_TYPE.ATK, m_transform.FindChild("Btn0").GetComponent<NoblessButton>());
        m_sortBtnList.Add(SORT_TYPE.HIT, m_transform.FindChild("Btn1").GetComponent<NoblessButton>());
        m_sortBtnList.Add(SORT_TYPE.HEAL, m_transform.FindChild("Btn2").GetComponent<NoblessButton>());

        m_closeButton = m_transform.FindChild("BtnClose").GetComponent<NoblessButton>();
        m_closeButton.setMethod(this.gameObject, "OnClickClose", string.Empty, string.Empty);
        m_trDark = m_transform.FindChild("Dark").transform;

        dic_SumValue =  new Dictionary<SORT_TYPE, int>();
        SetActive(false);
    }

    public void AddStatisticData(CharData data, TEAM_TYPE teamType, SORT_TYPE type, float value)
    {
        // The lists and the main slot are created on the first report, even when data is null.
        if (null == m_slotList)
        {
            m_slotList = new List<StatisticsCharSlot>();
        }

        if(null == m_infoList)
        {
            m_infoList = new List<CharStatisticsInfo>();
        }

        if (null == m_mainSlot)
        {
            m_mainSlot = m_grid.transform.FindChild("Slot0").GetComponent<StatisticsCharSlot>();
            m_mainSlot.Init(this);
        }

        if (data == null)
            return;

        // Characters are matched with CharData.Equals, and a repeat report adds to the existing
        // column: hits of 120 and 80 give value[1] = 200.
        bool exist = false;
        for (int i = 0; i < m_infoList.Count; ++i)
        {
            if (m_infoList[i].charData.Equals(data))
            {
                m_infoList[i].value[(int)type] += value;
                exist = true;
                break;
            }
        }

        if (!exist)
        {
            AddStatisticChar(data, teamType, type, value);
        }
    }
    /// <summary>
    /// Expects the lists and m_mainSlot that AddStatisticData creates. A character already listed
    /// is ignored.
    /// </summary>
    public void AddStatisticChar(CharData charData, TEAM_TYPE teamType, SORT_TYPE type, float value)
    {
        for (int i = 0; i < m_infoList.Count; ++i)
        {
            if (m_infoList[i].charData.Equals(charData))
            {
                return;
            }
        }

        CharStatisticsInfo info;
        info = new CharStatisticsInfo();
        info.charData = charData;
        info.teamType = teamType;

        info.value = new float[3];
        info.value[0] = type.Equals(SORT_TYPE.ATK) ? value : 0f;
        info.value[1] = type.Equals(SORT_TYPE.HIT) ? value : 0f;
        info.value[2] = type.Equals(SORT_TYPE.HEAL) ? value : 0f;

        m_infoList.Add(info);

        // Slots are added only for indices past the current slot count, which keeps one slot per
        // record. Index 0 reuses the scene's Slot0, and later indices are clones of it placed
        // under the grid.
        for (int i = 0; i < m_infoList.Count; ++i)
        {
            if (i >= m_slotList.Count)
            {
                if (i.Equals(0))
                {
                    m_slotList.Add(m_mainSlot);
                }
                else
                {
                    GameObject newObject = GameObject.Instantiate(m_mainSlot.gameObject) as GameObject;
                    StatisticsCharSlot slot = newObject.GetComponent<StatisticsCharSlot>();
                    slot.transform.parent = m_grid.transform;
                    slot.Init(this);
                    m_slotList.Add(slot);
                }
            }
        }

        ResetScroll();
    }

    private void ResetScroll()
    {
        m_grid.Reposition();
        m_scroll.ResetPosition();
    }

    /// <summary>
    /// Call once, after all reports, because Sum adds onto the totals already stored.
    /// </summary>
    public void SetData()
    {
        Sum();
        Sort(SORT_TYPE.ATK);
    }

    public void Sort(SORT_TYPE type)
    {
        // IsColorChange is cleared on every button before its sprite and label colour are set, so
        // only the chosen column is marked.
        foreach (var pair in m_sortBtnList)
        {
            if (pair.Key.Equals(type))
            {
                pair.Value.IsColorChange = false;
                pair.Value.transform.GetComponent<UISprite>().spriteName = "BTN_042";
                pair.Value.transform.FindChild("Label").GetComponent<UILabel>().color = Color.yellow;
            }
            else
            {
                pair.Value.IsColorChange = false;
                pair.Value.transform.GetComponent<UISprite>().spriteName = "BTN_044";
                pair.Value.transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
            }
        }

        if (type.Equals(SORT_TYPE.HIT))
        {
            m_infoList.Sort(CompareHit);
        }
        else if (type.Equals(SORT_TYPE.HEAL))
        {
            m_infoList.Sort(CompareHeal);
        }
        else
        {
            m_infoList.Sort(CompareAtk);
        }

        // Slots receive rank i + 1 and a last argument that grows by 0.1 per rank: 0.1, 0.2 and
        // 0.3 for the first three.
        for (int i = 0; i < m_infoList.Count; ++i)
        {
            m_slotList[i].SetCharData(i + 1, m_infoList[i], type, 0.1f * (i+1));
        }

        ResetScroll();
    }

    /// <summary>
    /// Orders by attack, highest first: 10 against 20 returns 1, so 20 comes first. Equal values
    /// return 0, and List.Sort does not keep the order of equal items; CompareHit and CompareHeal
    /// apply the same rule.
    /// </summary>
    public static int CompareAtk(CharStatisticsInfo info1, CharStatisticsInfo info2)
    {
        float s1 = info1.value[0];
        float s2 = info2.value[0];
        if (s1 < s2) return 1;
        if (s1 > s2) return -1;
        else return 0;
    }

    public static int CompareHit(CharStatisticsInfo info1, CharStatisticsInfo info2)
    {
        float s1 = info1.value[1];
        float s2 = info2.value[1];
        if (s1 < s2) return 1;
        if (s1 > s2) return -1;
        else return 0;
    }

    public static int CompareHeal(CharStatisticsInfo info1, CharStatisticsInfo info2)
    {
        float s1 = info1.value[2];
        float s2 = info2.value[2];
        if (s1 < s2) return 1;
        if (s1 > s2) return -1;
        else return 0;
    }

    public void Show()
    {
        // Solo play centres the window and shows the dark backdrop and the close button.
        // Multiplayer hides both and offsets the window to (0, -50) for friend battles and to
        // (-197, -74) otherwise.
        noblesse.Define.DungeonMode dungeonMode = DungeonManager.Instance.Mode;

        bool bSolo = dungeonMode.Equals(noblesse.Define.DungeonMode.SINGLE);

        if (bSolo)
        {
            m_transform.localPosition = Vector3.zero;
        }
        else if (dungeonMode.Equals(noblesse.Define.DungeonMode.MULTY)
            && Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)	// 멀티 친구 미션 조건 체크
        {
            m_transform.localPosition = new Vector3(0f, -50, 0f);
        }
        else
        {
            m_transform.localPosition = new Vector3(-197, -74, 0f);
        }

        m_trDark.gameObject.SetActive(bSolo);
        m_closeButton.gameObject.SetActive(bSolo);

        SetActive(true);

        // Needs an earlier AddStatisticData call, which creates m_slotList. Every slot is reset
        // and activated on each Show.
        for (int i = 0; i < m_slotList.Count; ++i)
        {
            m_slotList[i].reset();
            m_slotList[i].SetActive(true);
        }
    }


    private void SetActive(bool b)
    {
        NGUITools.SetActive(m_transform.gameObject, b);
    }


    private void OnClickAtk()
    {
        Sort(SORT_TYPE.ATK);
        tt();
    }

    private void OnClickHit()
    {
        Sort(SORT_TYPE.HIT);
        tt();
    }
    private void OnClickHeal()
    {
        Sort(SORT_TYPE.HEAL);
        tt();
    }

    /// <summary>
    /// Restarts the slider animation on active slots only. The coroutines run on this window, so
    /// they stop when OnClickClose deactivates it.
    /// </summary>
    private void tt()
    {

        for (int i = 0; i < m_slotList.Count; i++)
        {
            if (m_slotList[i].gameObject.activeSelf)
            {
                m_slotList[i].reset();
                StartCoroutine(m_slotList[i].GameOverSliderView());
            }
        }
    }

    public void OnClickClose()
    {
        SetActive(false);
    }
    /// <summary>
    /// Each value is cut to an int before it is added, so attacks of 2.7 and 3.6 give a total of 5,
    /// not 6.
    /// </summary>
    private void Sum()
    {
        for (int i = 0; i < m_infoList.Count; i++)
        {         
            int attack = (int)m_infoList[i].value[0];
            int hit = (int)m_infoList[i].value[1];
            int heal = (int)m_infoList[i].value[2];

            if (dic_SumValue.ContainsKey(SORT_TYPE.ATK))
            {
                dic_SumValue[SORT_TYPE.ATK] = dic_SumValue[SORT_TYPE.ATK] + attack;
            }
            else
            {
                dic_SumValue.Add(SORT_TYPE.ATK, attack);
            }

            if (dic_SumValue.ContainsKey(SORT_TYPE.HIT))
            {
                dic_SumValue[SORT_TYPE.HIT] = dic_SumValue[SORT_TYPE.HIT] + hit;
            }
            else
            {
                dic_SumValue.Add(SORT_TYPE.HIT, hit);
            }

            if (dic_SumValue.ContainsKey(SORT_TYPE.HEAL))
            {
                dic_SumValue[SORT_TYPE.HEAL] = dic_SumValue[SORT_TYPE.HEAL] + heal;
            }
            else
            {
                dic_SumValue.Add(SORT_TYPE.HEAL, heal);
            }
        }
    }

    /// <summary>
    /// Returns 1 for a column with no entry, which is the case before Sum runs or when m_infoList
    /// is empty.
    /// </summary>
    public int GetSumValue(SORT_TYPE type)
    {
        if (dic_SumValue.ContainsKey(type))
        {
            return dic_SumValue[type];
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Returns the live list, so its order follows the last Sort.
    /// </summary>
    public List<CharStatisticsInfo> GetInfoList()
    {
        return m_infoList;
    }
}
