/*
 * Runs the skill enhancement panel. Init builds one slot per skill type plus a character slot.
 * SetData fills them from a character and selects the first slot holding a skill. Draw shows the
 * selected skill's current and next level with the gold and scroll costs. The OK button checks the
 * cost and opens a confirmation popup whose confirm calls OnSendSkillUprade. The response handler
 * then updates currency and the stored level, plays an effect and redraws. curData carries the
 * character, skill and costs between these steps.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using noblesse;

public class SkillStrengthenWidget : MonoBehaviour {

	/// <summary>
	/// Holds one slot for each of the five skill types. DrawSkillSlot walks it to fill the slots
	/// and to find the first one holding a skill.
	/// </summary>
	private Dictionary<NobDefine.SKILL_TYPE, SlotData> slotDic = null;
	private SlotData m_charSlot;
	private UILabel m_lbCharName;


    private UILabel m_lbBeforeName = null;
    private UILabel m_lbBeforeDesc = null;
    private UILabel m_lbAfterName = null;
    private UILabel m_lbAfterDesc = null;

    private UILabel m_lbCntScroll = null;
    private UILabel m_lbCntGold = null;

    private NoblessButton m_btnOk;
    private GameObject m_selectImage = null;

	private SlotData m_selectedSlot = null;

    private GameObject m_SkillEnchant_Effect = null;
    private UISprite m_sp;
    /// <summary>
    /// Frame number of the enchant effect sprite, cycled from 1 to 7 by TextureRotation.
    /// </summary>
    private int rotationCount = 1;

    /// <summary>
    /// Shared state. SetData and Draw set it; OnClickBtn, OnSendSkillUprade and the response
    /// handler read it; GetSkillUpgradeData hands it out.
    /// </summary>
    private SkillUpgradeData curData = new SkillUpgradeData();
    public class SkillUpgradeData
    {
        public CharData curChar;
        public SkillData curSkill;
        public int gold;
        public int scroll;
    }

    public void Init()
    {
		slotDic = new Dictionary<NobDefine.SKILL_TYPE, SlotData>();
		// Each skill slot is created at a placeholder's position rather than inside it, because
		// createSlot parents the new slot to the placeholder's parent.
		slotDic.Add(NobDefine.SKILL_TYPE.Passive1, createSlot(transform.FindChild("SlotGroup/pos (2)")));
		slotDic.Add(NobDefine.SKILL_TYPE.Passive2, createSlot(transform.FindChild("SlotGroup/pos (3)")));
		slotDic.Add(NobDefine.SKILL_TYPE.Active1, createSlot(transform.FindChild("SlotGroup/pos (4)")));
		slotDic.Add(NobDefine.SKILL_TYPE.Extreme, createSlot(transform.FindChild("SlotGroup/pos (6)")));
		slotDic.Add(NobDefine.SKILL_TYPE.Awaken, createSlot(transform.FindChild("SlotGroup/pos (7)")));

		m_charSlot = createSlot(transform.FindChild("WidgetSkillDesc/charSlot"));
		m_charSlot.Init(true, null,"empty", false);
		m_lbCharName = transform.FindChild("WidgetSkillDesc/name").GetComponent<UILabel>();

        m_lbBeforeName = transform.FindChild("InfoBefore/LabelName").GetComponent<UILabel>();
        m_lbBeforeDesc = transform.FindChild("InfoBefore/LabelDesc").GetComponent<UILabel>();

        m_lbAfterName = transform.FindChild("InfoAfter/LabelName").GetComponent<UILabel>();
        m_lbAfterDesc = transform.FindChild("InfoAfter/LabelDesc").GetComponent<UILabel>();

        m_lbCntScroll = transform.FindChild("Cost_Scroll/LabelScroll").GetComponent<UILabel>();
        m_lbCntGold = transform.FindChild("Cost_Gold/LabelGold").GetComponent<UILabel>();
        m_btnOk = transform.FindChild("BtnOK").GetComponent<NoblessButton>();
        // The click handler is given by name, so OnClickBtn must keep this exact name even though
        // it is private.
        m_btnOk.setMethod(gameObject, "OnClickBtn",string.Empty, string.Empty);
        m_selectImage = transform.FindChild("SelectImage").gameObject;

        GameObject Obj = ResourcesLoader.Load("UI/Animation/SkillEnchant_Effect") as GameObject;
        // One effect instance is created and kept hidden under this widget. The success handler
        // moves it onto the upgraded slot and plays it.
        m_SkillEnchant_Effect = Instantiate(Obj) as GameObject;
        m_SkillEnchant_Effect.transform.parent = this.transform;
        m_SkillEnchant_Effect.transform.localPosition = Vector3.zero;
        m_SkillEnchant_Effect.transform.localScale = Vector3.one;

        m_SkillEnchant_Effect.gameObject.SetActive(false);
        m_selectImage.SetActive(false);
    }

	/// <summary>
	/// Instantiates the common slot prefab as a sibling of tr, copies tr's local position and
	/// scale, and registers this widget's OnClickSlot by name as the click handler.
	/// </summary>
	private SlotData createSlot(Transform tr)
	{
		Object prefObj = ResourcesLoader.Load("UI/Common/Slot");
		GameObject tmpObj = (GameObject)GameObject.Instantiate(prefObj);
		tmpObj.transform.parent = tr.parent;
		tmpObj.transform.localPosition = tr.localPosition;
		tmpObj.transform.localScale = tr.localScale;
		SlotData tmpSlot = tmpObj.GetComponent<SlotData>();
		tmpSlot.Init(true, this.gameObject, "OnClickSlot", false);
		return tmpSlot;
	}

	/// <summary>
	/// The click path from a slot. A null object clears the selection, and Draw then shows the
	/// empty state.
	/// </summary>
	private void OnClickSlot(GameObject go)
	{
		if (go != null)
			m_selectedSlot = go.GetComponent<SlotData>();
		else
			m_selectedSlot = null;
		Draw();
	}

	public void OnClickSlot(NobDefine.SKILL_TYPE type)
	{
		m_selectedSlot = GetSlot(type);
		Draw();
	}

	/// <summary>
	/// Switches the top menu to skill scrolls, stores the character, fills the slots and selects
	/// the first slot holding a skill. If the character has no skills, the null object makes Draw
	/// show the no-selection toast.
	/// </summary>
	public void SetData(CharData data)
	{
        LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Item_Skill);
        curData.curChar = data;
        OnClickSlot(DrawSkillSlot());
    }

    /// <summary>
    /// Returns null for a type that has no slot, for example a skill type not added in Init.
    /// </summary>
    public SlotData GetSlot(NobDefine.SKILL_TYPE type)
	{
		if(slotDic.ContainsKey(type) == true)
		{
			return slotDic[type];
		}
		return null;
	}

    /// <summary>
    /// Gives each skill slot the character's skill of that type, or null when the character lacks
    /// it. Returns the first slot, in dictionary order, whose skill is not null, or null if there
    /// is none.
    /// </summary>
    private GameObject DrawSkillSlot()
    {
        m_charSlot.SetCharData(curData.curChar);
        m_lbCharName.text = curData.curChar.tableData.name;
        GameObject FirstSkillObj = null;
        foreach (var item in slotDic)
        {
            SkillData data = null;
            if (curData.curChar.skillDic.ContainsKey(item.Key))
                data = curData.curChar.skillDic[item.Key];

            slotDic[item.Key].SetSkillData(data);

            if (FirstSkillObj == null)
                if (data != null) FirstSkillObj = item.Value.gameObject;
        }
        return FirstSkillObj;
    }

    public void Draw()
    {
        // Labels, costs and the highlight are reset first, so a selection without skill data
        // leaves no stale values behind.
        NGUITools.SetActive(m_selectImage.gameObject, false);

        m_lbCntScroll.text = "0";
        m_lbCntGold.text = "0";

        m_lbBeforeName.text = string.Empty;
        m_lbBeforeDesc.text = string.Empty;

        m_lbAfterName.text = string.Empty;
        m_lbAfterDesc.text = string.Empty;

        if (m_selectedSlot != null && m_selectedSlot.GetSkillData() != null)
        {
            SkillData data = m_selectedSlot.GetSkillData();
            curData.curSkill = data;

            // The highlight is reparented under the selected slot so that it sits on it.
            m_selectImage.transform.parent = m_selectedSlot.transform;
            m_selectImage.transform.localPosition = Vector3.zero;
            m_selectImage.transform.localScale = Vector3.one * 1.5f;
            NGUITools.SetActive(m_selectImage, true);
            m_selectImage.GetComponent<TweenScale>().ResetToBeginning();
            m_selectImage.GetComponent<TweenScale>().PlayForward();
            m_selectImage.GetComponent<TweenScale>().PlayReverse();

            m_lbBeforeDesc.text = data.GetSkillDesc();
            m_lbBeforeName.text = Util.CombineString("Lv ", data.enchant.ToString());

            curData.gold = 0;
            curData.scroll = 0;

            // Levels below 5 can still be raised. Level 5 is the top and shows the max-level text
            // instead of costs.
            if (data.enchant < 5)
            {
                // The cost is looked up by the current level. For a level-2 skill the costs come
                // from SkillEnchantDic[2], and the preview shows the copy raised to level 3. The
                // dictionary indexer throws if the table has no entry for that level.
                SkillData nextData = new SkillData(data.tableIndex, data.enchant);
                NobTableData.SkillEnchantData typeData = Singleton<WorldData>.Instance.m_tableLoader.SkillEnchantDic[nextData.enchant];
                curData.gold = typeData.Sk_GoldAmount;
                curData.scroll = typeData.Sk_ScrollAmount;

                ++nextData.enchant;
                m_lbAfterDesc.text = nextData.GetSkillDesc();
                m_lbAfterName.text = Util.CombineString("Lv ", nextData.enchant.ToString());
                m_lbCntScroll.text = Util.NumToCommaStr(curData.scroll);
                m_lbCntGold.text = Util.NumToCommaStr(curData.gold);
            }
            else
            {
                m_lbAfterName.text = Util.CombineString("Lv ", data.enchant.ToString());
                m_lbAfterDesc.text = LanguageManager.GetText("00098");
            }
        }
        else
        {
            // With no skill selected, curSkill is cleared so that OnClickBtn shows its own toast
            // instead of sending.
            curData.curSkill = null;
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_314"));
            NGUITools.SetActive(m_selectImage, false);
        }
        // Re-enables the OK button, which OnSendSkillUprade disables while a request is pending.
        m_btnOk.GetComponent<BoxCollider>().enabled = true;
    }

    public SkillUpgradeData GetSkillUpgradeData()
    {
        return curData;
    }

    /// <summary>
    /// The checks run in order: a skill is selected, it is below level 5, and the player's gold
    /// covers curData.gold. The first check that fails shows its message. Otherwise the confirm
    /// popup calls OnSendSkillUprade by name. A scroll shortage is reported through the server's
    /// SKILL_SCROLL_LACK result.
    /// </summary>
    private void OnClickBtn()
    {
        if (curData.curSkill == null)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_315"));
        }
        else
        {
            if (curData.curSkill.enchant >= 5)
            {
                CommonMsgBox.ShowToastMessageByStringKey("00098");
                return;
            }
            else
            {
                if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < curData.gold)
                {
                    LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
                    LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency");
                    return;
                }
                else
                {
                    LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Skill_Enchant, false, this.gameObject, "OnSendSkillUprade");
                }
            }
        }
    }

    /// <summary>
    /// Closes the popup and disables the OK button until the response arrives. Both the success and
    /// the failure branches of the handler turn it back on.
    /// </summary>
    public void OnSendSkillUprade()
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        m_btnOk.GetComponent<BoxCollider>().enabled = false;
        Request req = new Request();
        req.command = Request.Command.HERO_SKILL_ENCHANT;
        req.hero_skill_enchant = new Request.HeroSkillEnchant();
        req.hero_skill_enchant.event_info = new noblesse.Common.EventQuestAction();
        // Attaches the event quest updates for skill enchanting. event_update tells whether
        // update_list carries any entries.
        List<noblesse.Common.EventQuestAction.UpdateAction> target_list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_SKILL_ENCHANT);
        if (target_list.Count == 0)
            req.hero_skill_enchant.event_info.event_update = false;
        else
        {
            req.hero_skill_enchant.event_info.event_update = true;
            req.hero_skill_enchant.event_info.update_list.AddRange(target_list);
        }

		req.hero_skill_enchant.hero_uid = curData.curChar.dbIndex;
		req.hero_skill_enchant.skill_id = curData.curSkill.tableIndex;
		// The same handler is passed for both callbacks, so it tells success from failure only by
		// res.result.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveSkillUprade, OnReciveSkillUprade);
	}

    /// <summary>
    /// Shows frames Strengthen_1 to Strengthen_7 for 0.1 seconds each by starting itself again for
    /// every frame. After frame 7 it resets the counter and hides the sprite and the effect, about
    /// 0.7 seconds in all.
    /// </summary>
    private IEnumerator TextureRotation()
    {
        NGUITools.SetActive(m_sp.gameObject, true);
        m_sp.spriteName = Util.CombineString("Strengthen_", rotationCount.ToString());
        yield return new WaitForSeconds(0.1f);
        if (rotationCount < 7)
            ++rotationCount;
        else
        {
            rotationCount = 1;
            NGUITools.SetActive(m_sp.gameObject, false);
            m_SkillEnchant_Effect.gameObject.SetActive(false);
            StopCoroutine(TextureRotation());
            yield break;
        }
        yield return StartCoroutine(TextureRotation());
    }

    private void OnReciveSkillUprade(Response res)
    {
        if (res.result == Response.Result.SUCCESS)
        {
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
            rotationCount = 1;
            // The frame sprite is looked up here because TextureRotation draws on it. The effect
            // is moved to the selected slot's position before it is shown.
            m_sp = m_SkillEnchant_Effect.transform.FindChild("tween/Texture").GetComponent<UISprite>();
            m_SkillEnchant_Effect.gameObject.SetActive(false);
            NGUITools.SetActive(m_sp.gameObject, false);
            m_SkillEnchant_Effect.transform.localPosition = m_selectedSlot.transform.localPosition;
            m_SkillEnchant_Effect.gameObject.SetActive(true);
            Singleton<SoundManager>.Instance.PlayUISound("ui_skillenchant");
            StartCoroutine(TextureRotation());

            // Costs are subtracted using the amounts the server reports, not the values stored in
            // curData.
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -res.hero_skill_enchant.use_gold);
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Item_Skill, -res.hero_skill_enchant.use_skill_scroll);

			CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_316"), curData.curSkill.tableData.name));

			// Stores the new level, the current enchant plus one, in the player data for this
			// character and skill type. The panel and the slots are redrawn afterwards.
			Singleton<WorldData>.Instance.m_playerData.SetCharSkillEnchant(curData.curChar.dbIndex, curData.curSkill.tableData.type, curData.curSkill.enchant + 1);

            Draw();
            DrawSkillSlot();
            m_btnOk.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            // Each failure shows its own message. Lack of gold opens the same shortage popup that
            // OnClickBtn uses, and any unlisted result shows the command and result names.
            switch (res.result)
            {
                case Response.Result.MONEY_LACK:
                    LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
                    LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency");
                    break;
                case Response.Result.HERO_SKILL_LEVEL_ERROR:
                    CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_317"))));
                    break;
                case Response.Result.SKILL_SCROLL_LACK:
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_318"));
                    break;
                default:
                    CommonMsgBox.ShowToastMessage(Util.CombineString(Request.Command.HERO_SKILL_ENCHANT.ToString(), "\n", res.result.ToString()));
                    break;
            }
            m_btnOk.GetComponent<BoxCollider>().enabled = true;
        }
	}
}
