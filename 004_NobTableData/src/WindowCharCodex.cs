/*
 * Character codex window: season tabs filter the loaded character table into groups, a scrolling
 * list shows one entry per group, and picking an entry fills a dropdown with that group's variants
 * and draws the chosen one. Control flows from OnClickBtnSeason through FindList, which fills
 * charTree, and Draw, which binds the list items and selects the first, into OnClickListItem and
 * DrawInfo. DrawInfo builds m_curCharData, which SetCharDataAsync, DrawStat and the level and
 * enchant stepper handlers all read and update. UiInit must run before any of these, since it
 * looks up every widget and creates the skill slots they use.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

public class WindowCharCodex : WindowBase
{
	/// <summary>
	/// Suppresses the tap sound for the first season-toggle change event; set true on that first
	/// call.
	/// </summary>
	private bool								isToggleSound	= false;
    private GameObject                          highui;
    private List<UIToggleAddOn>                 m_seasons;
    private UISlider                            m_slider_atk;
    private UISlider                            m_slider_def;
    private UISlider                            m_slider_vit;
    private UILabel                             m_lbAtk;
    private UILabel                             m_lbDef;
    private UILabel                             m_lbVit;
    private UISprite[]                          m_spRank;
    /// <summary>
    /// One skill slot per displayed skill type, created in UiInit and filled by SetCharDataAsync.
    /// </summary>
    private Dictionary<NobDefine.SKILL_TYPE, SlotData>      slotDic;
    private CharInfoPopup                       info;
    private NumericStepper                      nsLevel;
    private NumericStepper                      nsEnchant;
    private BetterDropDownMenu                  dropDown;
    private UILabel                             lbCharDesc;
    private UISprite                            spType;
    private NoblessButton                       m_btnEstimate;
    private UIScrollView                        m_scrollView;
    private UIGrid                              m_grid;
    private List<CodexItemRenderer>             m_items;
    /// <summary>
    /// Groups of the selected season keyed by table groupIndex; rebuilt by FindList and bound to
    /// the list by Draw.
    /// </summary>
    private Dictionary<int, CharTreeData>       charTree;
    /// <summary>
    /// Last level and enchant picked on the steppers; each handler writes both into m_curCharData,
    /// so each keeps the other's last value.
    /// </summary>
    private int                                 curLevel = 30;
    private int                                 curEnchant;
    private int                                 firstIdx;
    private CharTreeData                        m_curCharTreeData;
    private CharData                            m_curCharData;

    public override void UiInit()
    {
        // The base call wires the optional close button and marks the window initialized.
        base.UiInit();

        charTree = new Dictionary<int, CharTreeData>();
        highui = transform.FindChild("highui").gameObject;

        m_slider_atk    = highui.transform.FindChild("CharInfoPopup/Base/Slider_ATK").GetComponent<UISlider>();
        m_slider_def    = highui.transform.FindChild("CharInfoPopup/Base/Slider_DEF").GetComponent<UISlider>();
        m_slider_vit    = highui.transform.FindChild("CharInfoPopup/Base/Slider_VIT").GetComponent<UISlider>();
        m_lbAtk         = highui.transform.FindChild("CharInfoPopup/Base/Slider_ATK/value").GetComponent<UILabel>();
        m_lbDef         = highui.transform.FindChild("CharInfoPopup/Base/Slider_DEF/value").GetComponent<UILabel>();
        m_lbVit         = highui.transform.FindChild("CharInfoPopup/Base/Slider_VIT/value").GetComponent<UILabel>();
        slotDic         = new Dictionary<NobDefine.SKILL_TYPE, SlotData>();

        slotDic.Add(NobDefine.SKILL_TYPE.Leader, createSlot(highui.transform.FindChild("CharInfoPopup/lb_leader")));
        slotDic.Add(NobDefine.SKILL_TYPE.Passive1, createSlot(highui.transform.FindChild("CharInfoPopup/lb_passive1")));
        slotDic.Add(NobDefine.SKILL_TYPE.Passive2, createSlot(highui.transform.FindChild("CharInfoPopup/lb_passive2")));
        slotDic.Add(NobDefine.SKILL_TYPE.Active1, createSlot(highui.transform.FindChild("CharInfoPopup/lb_active")));
        slotDic.Add(NobDefine.SKILL_TYPE.Extreme, createSlot(highui.transform.FindChild("CharInfoPopup/lb_exterm")));
        slotDic.Add(NobDefine.SKILL_TYPE.Awaken, createSlot(highui.transform.FindChild("CharInfoPopup/lb_awaken")));

        // One star sprite per possible grade, found as children named Star0, Star1 and so on.
        m_spRank = new UISprite[(int)NobDefine.Constant.MAX_CHARACTER_GRADE];
        for (int i = 0; i < (int)NobDefine.Constant.MAX_CHARACTER_GRADE; i++)
        {
            m_spRank[i] = highui.transform.FindChild(Util.CombineString("CharInfoPopup/Rank/Star", i.ToString())).GetComponent<UISprite>();
        }

        // 드랍다운
        dropDown = highui.transform.FindChild("BetterDropDownMenu").GetComponent<BetterDropDownMenu>();
        dropDown.Init(OnChangeDropDown);

        // 캐릭터 설명
        lbCharDesc  = highui.transform.FindChild("CharDesc/LabelDesc").GetComponent<UILabel>();
        spType      = highui.transform.FindChild("BetterDropDownMenu/SpriteType").GetComponent<UISprite>();
        m_btnEstimate = highui.transform.FindChild("CharDesc/btnEstimate").GetComponent<NoblessButton>();
        m_btnEstimate.setMethod(gameObject, "OnClickEstimate");

        m_scrollView = highui.transform.FindChild("Scroll View").GetComponent<UIScrollView>();
        m_grid       = m_scrollView.transform.FindChild("Grid").GetComponent<UIGrid>();
        // The list starts with the renderers already placed under the grid; AddSlot clones the
        // first of them when more are needed, so at least one must exist.
        m_items      = new List<CodexItemRenderer>(m_grid.GetComponentsInChildren<CodexItemRenderer>());

        m_items.ForEach((item) => {
            item.Init(OnClickListItem);
        });

        m_seasons = new List<UIToggleAddOn>(highui.transform.FindChild("Grid").GetComponentsInChildren<UIToggleAddOn>());

        for (int i = 0; i < m_seasons.Count; i++)
        {
            var add = m_seasons[i];
            // All season tabs share toggle group 20, which OnClickBtnSeason queries for the
            // selected index.
            add.GetComponent<UIToggle>().group = 20;
            add.GetComponent<UIToggle>().onChange.Add(new EventDelegate(this, "OnClickBtnSeason"));

            // Season numbers start at 1: the first child tab becomes season 1, the second season
            // 2.
            add.m_Index = add.transform.GetSiblingIndex() + 1;
            // Depths count down so earlier tabs draw above later ones; with 3 tabs the depths are
            // 3, 2 and 1, and each label sits one depth above its tab.
            add.GetComponent<UISprite>().depth = m_seasons.Count - i;
            add.transform.FindChild("Sprite").GetComponent<UISprite>().depth = add.GetComponent<UISprite>().depth;
            add.GetComponentInChildren<UILabel>().depth = add.GetComponent<UISprite>().depth + 1;
            add.Init();

            add.transform.FindChild("Label").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_897"), add.m_Index);
        }

        // NumericStepper
        nsLevel = highui.transform.FindChild("AddInfo/NumericStepper (1)").GetComponent<NumericStepper>();
        nsLevel.Init(2, 30, 40, "[i]", string.Empty, OnChangeLevel);
        nsLevel.Value = 60;

        nsEnchant = highui.transform.FindChild("AddInfo/NumericStepper (2)").GetComponent<NumericStepper>();
        nsEnchant.Init(1, 0, 5, "[i]+", string.Empty, OnChangeEnchant);

        // Moves the whole highui subtree onto the HighUI layer once all widgets are set up.
        LayerManager.ChangeLayers(highui, "HighUI");
    }

    private SlotData createSlot(Transform tr)
    {
        // Creates a skill slot from the common slot prefab and parents it under the given label.
        GameObject guide = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        guide.transform.parent = tr;

        var pos = tr.FindChild("pos");

        // Without a pos child the slot uses a default placement 44 units below the label at half
        // scale; with one, it copies that marker's local position and scale.
        if (null == pos)
        {
            guide.transform.localPosition = new Vector3(0, -44, 0);
            guide.transform.localScale = Vector3.one * 0.5f;
        }
        else
        {
            guide.transform.localPosition = pos.localPosition;
            guide.transform.localScale = pos.localScale;
        }

        SlotData slot = guide.GetComponent<SlotData>();
        slot.Init(true, null, "OnClickSlot", false);
        return slot;
    }

    private void OnChangeDropDown(BetterDropDownItemRenderer renderer)
    {
        // Draws every variant of the current group whose table index matches the chosen dropdown
        // entry.
        foreach(NobTableData.CharTableData data in m_curCharTreeData.treeData)
        {
            if(data.tableIndex.Equals(renderer.Index))
            {
                DrawInfo(data);
            }
        }
    }

    private void OnClickBtnSeason()
    {
        // The first change event passes silently and only arms the sound; every later one plays
        // the tap.
        if(isToggleSound == true)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0f, 1f);
        }
        else
        {
            isToggleSound = true;
        }

        // Rebuilds charTree from the season selected in toggle group 20 before Draw binds it to
        // the list.
        FindList(UIToggleAddOn.GetSelectIdx(20));

        GameObject go = UIToggleAddOn.GetSelectToggle(21);

        // 캐릭터 리스트 시즌 탭을 누른 다음에는 캐릭터 리스트 종류 탭을 항상 창조 신들로 만들기 위한 것.
        if (go != null)       
        {
            go.GetComponent<UIToggle>().Set(false);
        }

        // Refreshes each tab's label colour so it matches the new selection state.
        for (int i = 0; i < m_seasons.Count; i++)
        {
            m_seasons[i].GetComponent<UIToggleChangeLabelColor>().invalidate();
        }

        Draw();
    }

    private void OnClickListItem(CharTreeData treeData)
    {
        // A null group is ignored and the current display is kept.
        if(treeData == null)
        {
            return;
        }

        m_curCharTreeData = treeData;

        // Refills the dropdown with every non-null variant of the group, keyed by table index so
        // OnChangeDropDown can match the choice back to its row.
        dropDown.Clear();
        for (int i = 0; i < treeData.treeData.Count; i++)
        {
            var data = treeData.treeData[i];
            if (data == null)
                continue;
            dropDown.Add(data.tableIndex, data.name);
        }

        dropDown.Reset();

        // The group's representative row, the first one FindList met for it, is drawn first.
        DrawInfo(treeData.data);
    }

    private void DrawInfo(NobTableData.CharTableData data)
    {
        // A fresh CharData built from the row's table index replaces the previous one that the
        // steppers and DrawStat act on.
        m_curCharData = new CharData(data.tableIndex);

        // The level stepper's upper bound follows the row's maxLv, and the level shown ends up set
        // to that maximum.
        nsLevel.m_max = data.maxLv;

        if (nsLevel.Value > nsLevel.m_max)
            nsLevel.Value = nsLevel.m_max;

        nsLevel.Value = nsLevel.m_max;
        m_curCharData.level = nsLevel.Value;
        // Enchant keeps whatever the enchant stepper currently shows.
        m_curCharData.str = nsEnchant.Value;

        lbCharDesc.text = data.desc;

        // 캐릭터 속성
        spType.spriteName = Util.GetCharacterCapaIconName(data);
        spType.color = Util.GetCharacterCapaBackgroundColor(data);

        // Each list item's selection marker is set to follow its toggle state.
        foreach (var item in m_items)
        {
            item.spSelected.SetActive(item.toggle.value);
        }

        // SetCharDataAsync draws m_curCharData, which this method has just set, with the model
        // placed at this fixed position.
        SetCharData(m_curCharData, new Vector3(0, -525, 0));
    }

    public void SetCharData(CharData data, Vector3 pos, NobTableData.MonsterData monData = null)
	{
		// The GameObject is activated first because Unity cannot start a coroutine on an inactive
		// object.
		gameObject.SetActive(true);
        StartCoroutine(SetCharDataAsync(data, pos, monData));
    }

    private IEnumerator SetCharDataAsync(CharData data, Vector3 pos, NobTableData.MonsterData monData = null)
    {
        // Stars come from the current character's value, maxValue and awaken type.
        SetRankImage(m_curCharData.tableData.value, m_curCharData.tableData.maxValue, m_curCharData.tableData.wakenType);

        // Skill slots and stats are filled only when no monster data is given.
        if (monData == null)
        {
            // Skills are looked up on the group's table row at its max value and awaken type, so
            // the slots show the skills of that highest form.
            NobTableData.CharTableData charTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharMaxValueData(m_curCharData.tableData.groupIndex, m_curCharData.tableData.maxValue, m_curCharData.tableData.wakenType);

            // 스킬정보 세팅
            foreach (KeyValuePair<NobDefine.SKILL_TYPE, SlotData> item in slotDic)
            {
                SkillData skillData = null;
                bool b_skillLock = false;

                // A skill the max form has but the current character lacks is shown locked at
                // enchant 0; one the character has keeps its enchant; a type the max form lacks
                // gets null data. The slot is made active in all three cases.
                if (charTableData.skillDic.ContainsKey(item.Key))
                {
                    if (m_curCharData.skillDic.ContainsKey(item.Key))
                    {
                        skillData = new SkillData(charTableData.skillDic[item.Key], m_curCharData.skillDic[item.Key].enchant);
                        b_skillLock = false;
                    }

                    else
                    {
                        skillData = new SkillData(charTableData.skillDic[item.Key], 0);
                        b_skillLock = true;
                    }
                }

                NGUITools.SetActive(item.Value.gameObject, true);
                item.Value.SetSkillData(skillData, b_skillLock);
            }

            DrawStat();
        }
        
        // Waits for the end of the frame before loading the 3D model.
        yield return new WaitForEndOfFrame();

        // Without a LobbyUIManager instance the model is not loaded; the UI work above still runs.
        if (LobbyUIManager.Instance != null)
        {
            // Loads the model at the given position with scale 2 on each axis, then puts the Base
            // popup subtree back on the HighUI layer.
            LobbyUIManager.Instance.characterObjectManager.LoadCharacter(m_curCharData.tableData, pos, new Vector3(2, 2, 2), 0);
            LayerManager.ChangeLayers(highui.transform.FindChild("CharInfoPopup/Base").gameObject, "HighUI");
            LobbyUIManager.Instance.characterObjectManager.SetActive(true);
        }
    }
    
    private void SetRankImage(int rank, int maxRank, NobDefine.AWAKE_TYPE type = NobDefine.AWAKE_TYPE.Not_Awaken)
    {
        // Example: rank 3 and maxRank 5 give full stars at 0–2, empty stars at 3–4 and hide any
        // higher ones. Full stars use the plain sprite when not awakened, the PVE sprite for
        // PVE_Awaken, and the PVP sprite for any other awaken type.
        for (int i = 0; i < (int)NobDefine.Constant.MAX_CHARACTER_GRADE; i++)
        {
            if (i < rank)
            {
                NGUITools.SetActive(m_spRank[i].gameObject, true);
                if(type == NobDefine.AWAKE_TYPE.Not_Awaken)
                {
                    m_spRank[i].spriteName = "Star_Full";
                }
                else
                {
                    m_spRank[i].spriteName = (type == NobDefine.AWAKE_TYPE.PVE_Awaken) ? "PVE_Star_Full" : "PVP_Star_Full";
                }
            }
            else if (i < maxRank)
            {
                NGUITools.SetActive(m_spRank[i].gameObject, true);
                m_spRank[i].spriteName = "Star_Empty";
            }
            else NGUITools.SetActive(m_spRank[i].gameObject, false);
        }
    }

    private void AddSlot(int count)
    {
        // Clones the first list item until the list holds count items; existing items are never
        // removed. With 4 items and count 7, 3 clones are added; count 2 adds none and only
        // repositions the grid.
        var org = m_items[0];
        var tr = org.transform;

        for (int i = m_items.Count; i < count; i++)
        {
            var add = Instantiate(tr) as Transform;
            var item = add.GetComponent<CodexItemRenderer>();
            m_items.Add(item);
            add.parent = m_grid.transform;
            add.localScale = Vector3.one;
            item.Init(OnClickListItem);
        }

        m_grid.Reposition();
    }

    private void OnChangeLevel(int val)
    {
        // Ignored until DrawInfo has created a character.
        if(m_curCharData == null)
        {
            return;
        }

        // Both values are rewritten so level and enchant stay in step across the two stepper
        // handlers.
        curLevel = val;

        m_curCharData.level = curLevel;
        m_curCharData.str = curEnchant;

        DrawStat();
    }

    private void OnChangeEnchant(int val)
    {
        if(m_curCharData == null)
        {
            return;
        }

        curEnchant = val;

        m_curCharData.level = curLevel;
        m_curCharData.str = curEnchant;

        DrawStat();
    }

    private void DrawStat()
    {
        // Additional stats are computed from the base ones; each part is rounded on its own before
        // summing.
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseDic = m_curCharData.GetBaseStat();
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> addDic = m_curCharData.GetAddStat(baseDic);

        float atk = Mathf.Round(baseDic[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(addDic[NobDefine.CHAR_STAT_TYPE.Attack]);
        float def = Mathf.Round(baseDic[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(addDic[NobDefine.CHAR_STAT_TYPE.Defence]);
        float vit = Mathf.Round(baseDic[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(addDic[NobDefine.CHAR_STAT_TYPE.HealthPoint]);

        // Each slider shows the total as a fraction of the grade's maximum stat. E.g. base 1200.4
        // rounds to 1200 and added 299.6 to 300, total 1500; with a maximum of 3000 the slider
        // reads 0.5.
        float atk_per = (float)((float)atk / (float)Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.Attack, m_curCharData.tableData.value));
        float def_per = (float)((float)def / (float)Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.Defence, m_curCharData.tableData.value));
        float vit_per = (float)((float)vit / (float)Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.HealthPoint, m_curCharData.tableData.value));

        m_slider_atk.value = atk_per;
        m_lbAtk.text = Util.NumToCommaStr(atk);
        m_slider_def.value = def_per;
        m_lbDef.text = Util.NumToCommaStr(def);
        m_slider_vit.value = vit_per;
        m_lbVit.text = Util.NumToCommaStr(vit);
    }

    private void FindList(int seasonIndex)
    {
        // Rebuilds the groups from scratch on every season change.
        charTree.Clear();
        bool first = true;
        firstIdx = 0;
        
        foreach (KeyValuePair<int, NobTableData.CharTableData> item in Singleton<WorldData>.Instance.m_tableLoader.CharDataDic)
        {
            NobTableData.CharTableData data = (NobTableData.CharTableData)item.Value;

            // Rows with groupIndex 99999 or above are never listed.
            if(data.groupIndex >= 99999)
            {
                continue;
            }

            if(data.season.Equals(seasonIndex))
            {
                // The first row met for a group creates its CharTreeData and becomes its
                // representative; every matching row, that one included, is appended to the
                // group's variants.
                if (!charTree.ContainsKey(data.groupIndex))
                {
                    CharTreeData treeData = new CharTreeData();
                    treeData.data = data;
                    charTree.Add(data.groupIndex, treeData);
                    if(first)
                    {
                        // firstIdx records the group index of the first group created.
                        firstIdx = data.groupIndex;
                        first = false;
                    }
                }

                charTree[data.groupIndex].treeData.Add(data);               
            }
        }        
    }

    protected override void Draw()
    {
        // Makes sure there is one list item per group before binding.
        AddSlot(charTree.Count);
        int c = 0;
        
        // Binds groups to items in charTree's enumeration order and clears every toggle.
        foreach (KeyValuePair<int, CharTreeData> item in charTree)
        {
            m_items[c].SetData(item.Value);
            m_items[c].gameObject.SetActive(true);
            m_items[c].toggle.Set(false);
            c++;
        }

        // Items beyond the group count are unselected and hidden but kept for reuse.
        for (int i = charTree.Count; i < m_items.Count; i++)
        {
            m_items[i].toggle.Set(false);
            m_items[i].gameObject.SetActive(false);
        }

        // Selects the first item and draws its group directly, so a season change always shows the
        // first entry.
        m_items[0].toggle.OnClick();
        OnClickListItem(m_items[0].m_TreeData);        
    }

    private void OnClickEstimate()
    {
        // Shows only a toast with a localized text.
        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_898"));
    }

    public override void Close()
    {
        // Clears the loaded 3D character before the window is hidden.
        LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
        base.Close();
    }

    /// <summary>
    /// One character group: data is the row drawn by default, and treeData holds every row of the
    /// group and feeds the dropdown.
    /// </summary>
    public class CharTreeData
    {
        public NobTableData.CharTableData data;
        public List<NobTableData.CharTableData> treeData = new List<NobTableData.CharTableData>();
    }
}
