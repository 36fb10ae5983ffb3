using static noblesse.Define;
using System;
using UnityEngine;

/// <summary>
/// Top-menu widget for one action-point type: it shows that type's icon, count and refill timer. A
/// dropdown of TopMenuBtnItemActionPoint entries lets the player pick a type, and picking one also
/// moves the lobby to that content's screens.
/// </summary>
public class TopMenuActionPoint : MonoBehaviour
{
    Transform m_tDropDown;
    TopMenuBtnItemActionPoint[] m_btns;
    UISprite m_spIcon;
    UILabel m_lbAmount;
    UILabel m_lbTime;
    NoblessButton m_btn;
    NoblessButton m_btnPlus;
    /// <summary>
    /// Public, so each instance can set its starting type. It decides the icon, the label format,
    /// whether the plus button shows, and which branch OnClickItem takes.
    /// </summary>
    public NobDefine.ITEM_TYPE m_CurType = NobDefine.ITEM_TYPE.Stamina_Story;

    NoblessButton m_Dark;
    /// <summary>
    /// Overwritten on every Draw call with the ActionPointInfo for m_CurType.
    /// </summary>
    ActionPointInfo m_curData = null;
    /// <summary>
    /// Must run before any other member. It finds children by the fixed names "Sprite", "Text",
    /// "LabelTime", "btnPlus", "Object" and "spDark"; if one is renamed, FindChild returns null and
    /// the chained GetComponent throws.
    /// </summary>
    public void Init()
    {
        m_spIcon = transform.FindChild("Sprite").GetComponent<UISprite>();
        m_lbAmount = transform.FindChild("Text").GetComponent<UILabel>();
        m_lbTime = transform.FindChild("LabelTime").GetComponent<UILabel>();
        m_btn = transform.GetComponent<NoblessButton>();
        // NoblessButton takes a target object and a method name as a string. Renaming OnClickMenu,
        // OnClickPlusBtn, Close or OnClickItem breaks these bindings with no compile error.
        m_btn.setMethod(this.gameObject , "OnClickMenu");

        m_btnPlus = transform.FindChild("btnPlus").GetComponent<NoblessButton>();
        m_btnPlus.setMethod(this.gameObject, "OnClickPlusBtn");
        m_btnPlus.IsScaleChange = false;

        m_tDropDown = transform.FindChild("Object");

        m_Dark = m_tDropDown.FindChild("spDark").GetComponent<NoblessButton>();
        m_Dark.setMethod(this.gameObject, "Close");

        // Passing true also collects entries that are inactive, so entries under hidden parts of
        // the dropdown still get init.
        m_btns = m_tDropDown.GetComponentsInChildren<TopMenuBtnItemActionPoint>(true);

        foreach (TopMenuBtnItemActionPoint bt in m_btns)
        {
            bt.init(this.gameObject , "OnClickItem");
        }

        // The dropdown is hidden only after its entries have been initialised, so it starts
        // closed.
        m_tDropDown.gameObject.SetActive(false);
        // The handler redraws the top display whatever type changed. OnDestroy removes it.
        WorldData.Instance.m_playerData.m_ActionPointData.OnChange += OnChange;

        Draw();
    }

    void OnDestroy()
    {
        // Unsubscribes only while WorldData reports itself initialised; otherwise
        // WorldData.Instance is not touched during teardown.
        if(WorldData.isInit == true)
            WorldData.Instance.m_playerData.m_ActionPointData.OnChange -= OnChange;
    }

    /// <summary>
    /// The type argument is ignored, because Draw always reads m_CurType.
    /// </summary>
    public void OnChange(NobDefine.ITEM_TYPE type)
    {
        Draw();
    }

    /// <summary>
    /// Every entry's count is redrawn before the dropdown's visibility flips, so an opening list
    /// shows current values.
    /// </summary>
    void OnClickMenu()
    {
        foreach (TopMenuBtnItemActionPoint bt in m_btns)
        {
            bt.DrawImage();
        }

        m_tDropDown.gameObject.SetActive(!m_tDropDown.gameObject.activeSelf);
    }

    /// <summary>
    /// Closes the dropdown first, then picks the type and opens the matching content.
    /// </summary>
    void OnClickItem(GameObject obj)
    {
        m_tDropDown.gameObject.SetActive(false);

        TopMenuBtnItemActionPoint temp = obj.GetComponent<TopMenuBtnItemActionPoint>();
        // Kept so a refused selection can put m_CurType back. In the gated branches below, a
        // failed check restores it and shows a toast.
        NobDefine.ITEM_TYPE prevType = m_CurType;
        // If obj has no entry component, m_CurType is unchanged and the switch runs the navigation
        // for the current type again.
        if (temp != null)
        {
            m_CurType = temp.m_type;
        }

        switch (m_CurType)
        {
            case NobDefine.ITEM_TYPE.Stamina_Daily:
                // Daily is gated with >=, but Tower uses >. A player whose level equals the
                // constant passes the Daily check but fails the Tower one.
                if (WorldData.Instance.m_playerData.Level >= NobDefine.CONTENT_LEVEL.DUNGEON_DAILY)
                {
                    // Each opening branch calls ClearUI first, then sets StageData.CurMode, then
                    // opens a selection screen without a backdrop and an info screen after it.
                    LobbyUIManager.Instance.ClearUI();

                    WorldData.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.Daily;
                    LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
                }
                else
                {
                    //  속성 복구
                    m_CurType = prevType;

                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_604"));
                }
                break;

            case NobDefine.ITEM_TYPE.Stamina_PVP:
                // PVP unlocks by clearing the stage identified by CONTENT_LEVEL.DUNGEON_PVP, not
                // by player level.
                if (WorldData.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.CONTENT_LEVEL.DUNGEON_PVP) == true)
                {
                    LobbyUIManager.Instance.ClearUI();

                    WorldData.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.Pvp;

                    LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.PVP);
                }
                else
                {
                    //  속성 복구
                    m_CurType = prevType;

                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_602"));
                }
                break;

            case NobDefine.ITEM_TYPE.Stamina_Raid:
                // A RegisterGuild of 0 takes this path: a toast, then the Guild screen opens
                // without ClearUI. Unlike the level-gated branches, m_CurType keeps the newly
                // picked type.
                if (WorldData.Instance.m_playerData.m_guildData.RegisterGuild == 0)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_802"));
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.Guild);
                }
                else
                {
                    LobbyUIManager.Instance.ClearUI();

                    // A static flag set before the Guild screen opens; EventLobbyGarmun is the
                    // class that holds it.
                    EventLobbyGarmun.IsRaidMove = true;

                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.Guild);
                }
                break;

            // Secret, Story, Chaos and PowerWarfare open without any unlock check.
            case NobDefine.ITEM_TYPE.Stamina_Secret:
                LobbyUIManager.Instance.ClearUI();

                WorldData.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.Secret;
                LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);

                break;

            case NobDefine.ITEM_TYPE.Stamina_Story:
                LobbyUIManager.Instance.ClearUI();

                WorldData.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.Normal;

                LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectAct);
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.StoryStageInfo);
                break;

            case NobDefine.ITEM_TYPE.Stamina_Wave:

                // Same stage-cleared gate as PVP, keyed by DUNGEON_WAVE, with its own toast text.
                if (WorldData.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.CONTENT_LEVEL.DUNGEON_WAVE) == true)
                {
                    LobbyUIManager.Instance.ClearUI();

                    WorldData.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.Twilight;
                    LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
                }
                else
                {
                    //  속성 복구
                    m_CurType = prevType;

                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_603"));
                }
                break;

            case NobDefine.ITEM_TYPE.Stamina_Tower:
                // Strict comparison: the level must exceed DUNGEON_TOWER.
                if (WorldData.Instance.m_playerData.Level > NobDefine.CONTENT_LEVEL.DUNGEON_TOWER)
                {
                    LobbyUIManager.Instance.ClearUI();

                    WorldData.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.TOWER;
                    LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.TowerDungeonInfo);
                }
                else
                {
                    //  속성 복구
                    m_CurType = prevType;

                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_606"));
                }
                break;

            case NobDefine.ITEM_TYPE.Stamina_Chaos:

                LobbyUIManager.Instance.ClearUI();

                WorldData.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.CHAOS;

                LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.FierceBattle);

                break;

            case NobDefine.ITEM_TYPE.Stamina_Garmun:
                // Mirrors the Raid branch, with a different toast and
                // EventLobbyGarmun.IsGuildBattleMove as the flag.
                if (WorldData.Instance.m_playerData.m_guildData.RegisterGuild == 0)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_803"));
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.Guild);
                }
                else
                {
                    LobbyUIManager.Instance.ClearUI();
                    EventLobbyGarmun.IsGuildBattleMove = true;
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.Guild);
                }
                break;
            // No CurMode is set here, so StageData.CurMode keeps whatever value it had before.
            case NobDefine.ITEM_TYPE.Stamina_PowerWarfare:
                LobbyUIManager.Instance.ClearUI();

                LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.PowerWarfareInfo);
                break;
        }
    }

    /// <summary>
    /// Rebuilds the whole top display from m_CurType: icon, plus button, amount label and timer
    /// label.
    /// </summary>
    public void Draw()
    {
        // Unity's overloaded == treats a destroyed component as null. Events arriving after
        // destruction return here instead of writing to destroyed widgets.
        if (this == null)
            return;

        // The item table is looked up by the enum value cast to int.
        m_spIcon.spriteName = WorldData.Instance.m_tableLoader.GetItemData((int)m_CurType).iconName;

        // The plus button shows only for Stamina_Story.
        m_btnPlus.gameObject.SetActive(((m_CurType == NobDefine.ITEM_TYPE.Stamina_Story) ? true : false));

        m_curData = WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(m_CurType);

        // Secret shows just the current count. Every other type shows "current / max", so 3 and 10
        // become "3 / 10" in IntToStrBySpecificCulture's number format.
        if (m_CurType == NobDefine.ITEM_TYPE.Stamina_Secret == true)
        {
            m_lbAmount.text = Util.IntToStrBySpecificCulture(m_curData.curCount);
        }
        else
        {
            m_lbAmount.text = Util.CombineString(Util.IntToStrBySpecificCulture(m_curData.curCount), " / ",
            Util.IntToStrBySpecificCulture(m_curData.maxCount));
        }
        
        ActionPointInfo data = WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(m_CurType);

        // A positive leftTime is shown by GetTimeStringMMSS; zero or less clears the label.
        if (data.leftTime > 0)
        {
            m_lbTime.text = Util.GetTimeStringMMSS(data.leftTime);
        }
        else
        {
            m_lbTime.text = string.Empty;
        }
    }

    /// <summary>
    /// Bound to the dark backdrop, so tapping outside the entries closes the dropdown.
    /// </summary>
    void Close()
    {
        m_tDropDown.gameObject.SetActive(false);
    }

    /// <summary>
    /// The action-point shop opens only while LobbyUIManager's b_ableEscape is true.
    /// </summary>
    void OnClickPlusBtn()
    {
        if (LobbyUIManager.Instance.b_ableEscape == true)
            EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.ACTIONPOINT);
    }
}

/// <summary>
/// 액션포인트 정보 불러오는 탑메뉴 아이템 추가
/// </summary>
public class TopMenuBtnItemActionPoint : MonoBehaviour
{
    /// <summary>
    /// Filled by init from the child "Label"; shows this entry's count.
    /// </summary>
    UILabel m_lbAmount;

    UISprite spIcon;
    NoblessButton m_btn;
    /// <summary>
    /// Fixed per instance; decides which action point this entry shows and which type the parent
    /// picks when it is clicked.
    /// </summary>
    public NobDefine.ITEM_TYPE m_type = NobDefine.ITEM_TYPE.Stamina_Story;
   
    /// <summary>
    /// Called by the parent's Init. Clicks go to the parent's named method with this entry's
    /// object, and the icon is moved to x = -50.
    /// </summary>
    public void init(GameObject target, string functionName)
    {
        m_lbAmount = transform.FindChild("Label").GetComponent<UILabel>();
        m_btn = transform.GetComponent<NoblessButton>();
        m_btn.setMethod(target, functionName);

        spIcon = transform.FindChild("Sprite").GetComponent<UISprite>();
        spIcon.transform.localPosition = new Vector3(-50, 0, 0);
        spIcon.spriteName = WorldData.Instance.m_tableLoader.GetItemData((int)m_type).iconName;
        

        // Each entry subscribes itself, so with n entries one change event calls n handlers; each
        // one ignores types that aren't its own.
        WorldData.Instance.m_playerData.m_ActionPointData.OnChange += OnChange;
        // Called once directly so the label is filled before any change event arrives.
        OnChange(m_type);
    }

    void OnDestroy()
    {
        if (WorldData.isInit == true)
            WorldData.Instance.m_playerData.m_ActionPointData.OnChange -= OnChange;
    }

    public void OnChange(NobDefine.ITEM_TYPE type)
    {
        if (this == null)
            return;

        if (m_type.Equals(type))
        {
            DrawImage();
        }
    }

    /// <summary>
    /// Same count format as the parent's Draw, without the timer. The parent also calls this before
    /// opening the dropdown.
    /// </summary>
    public void DrawImage()
    {
        ActionPointInfo temp = WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(m_type);

        if (m_type == NobDefine.ITEM_TYPE.Stamina_Secret)
        {
            m_lbAmount.text = Util.IntToStrBySpecificCulture(temp.curCount);
        }
        else
        {
            m_lbAmount.text = Util.CombineString(Util.IntToStrBySpecificCulture(temp.curCount), " / ",
                                         Util.IntToStrBySpecificCulture(temp.maxCount));
        }
    }
}

/// <summary>
/// Dropdown entry for one currency type, used by TopMenuSoftCurrency. It keeps its own count label
/// current through the currency change event.
/// </summary>
public class TopMenuBtnItemCurrency : MonoBehaviour
{
    UILabel m_lbAmount;

    UISprite spIcon;
    NoblessButton m_btn;
    public NobDefine.ITEM_TYPE m_type = NobDefine.ITEM_TYPE.Gold;

    /// <summary>
    /// Same setup as the action-point entry, but the icon sits at x = -60 and it listens to
    /// currency data instead.
    /// </summary>
    public void init(GameObject target, string functionName)
    {
        m_lbAmount = transform.FindChild("Label").GetComponent<UILabel>();
        m_btn = transform.GetComponent<NoblessButton>();
        m_btn.setMethod(target, functionName);

        spIcon = transform.FindChild("Sprite").GetComponent<UISprite>();
        spIcon.transform.localPosition = new Vector3 (-60, 0, 0);
        spIcon.spriteName = WorldData.Instance.m_tableLoader.GetItemData((int)m_type).iconName;
        

        WorldData.Instance.m_playerData.m_CurrencyData.OnChange += OnChange;
        OnChange(m_type);
    }

    void OnDestroy()
    {
        if (WorldData.isInit == true)
            WorldData.Instance.m_playerData.m_CurrencyData.OnChange -= OnChange;
    }

    /// <summary>
    /// Empty; clicks reach the target method given to init instead.
    /// </summary>
    public void OnClickBtn()
    {

    }

    public void OnChange(NobDefine.ITEM_TYPE type)
    {
        if (this == null)
            return;

        if (m_type.Equals(type))
        {
            int amount = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(type);
            // The amount is passed through CombineString as its only piece.
            m_lbAmount.text = Util.CombineString(Util.IntToStrBySpecificCulture(amount));
        }
    }
}

/// <summary>
/// 디자인 변경으로 탑메뉴 서브 항목들을 분리함.
/// </summary>
public class TopMenuHardCurrency : MonoBehaviour
{
    UISprite m_spIcon;
    UILabel m_lbAmount;
    NoblessButton m_btnPlus;
    /// <summary>
    /// Not public, so this widget always shows Ruby.
    /// </summary>
    NobDefine.ITEM_TYPE m_CurType = NobDefine.ITEM_TYPE.Ruby;

    /// <summary>
    /// Finds "Sprite", "Text" and "btnPlus" by name and sets the icon once. Afterwards only the
    /// amount label follows currency change events.
    /// </summary>
    public void Init()
    {
        m_spIcon = transform.FindChild("Sprite").GetComponent<UISprite>();
        m_spIcon.spriteName = WorldData.Instance.m_tableLoader.GetItemData((int)m_CurType).iconName;

        m_lbAmount = transform.FindChild("Text").GetComponent<UILabel>();

        m_btnPlus = transform.FindChild("btnPlus").GetComponent<NoblessButton>();
        m_btnPlus.setMethod(this.gameObject, "OnClickPlusBtn");
        m_btnPlus.IsScaleChange = false;

        WorldData.Instance.m_playerData.m_CurrencyData.OnChange += OnChange;

        // Direct call that fills the label before any event arrives.
        OnChange(m_CurType);
    }

    void OnDestroy()
    {
        if (WorldData.isInit == true)
            WorldData.Instance.m_playerData.m_CurrencyData.OnChange -= OnChange;
    }

    public void OnChange(NobDefine.ITEM_TYPE type)
    {
        if (this == null)
            return;

        // Events for other currencies are ignored.
        if (m_CurType.Equals(type))
        {
            int amount = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(type);
            m_lbAmount.text = Util.IntToStrBySpecificCulture(amount);
        }
    }

    /// <summary>
    /// Opens the Ruby shop, but only while b_ableEscape is true.
    /// </summary>
    void OnClickPlusBtn()
    {
        if (LobbyUIManager.Instance.b_ableEscape == true)
            EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.Ruby);
    }
}

/// <summary>
/// Top-menu widget for a selectable currency. Picking a TopMenuBtnItemCurrency from its dropdown
/// changes m_CurType and redraws, and every currency change event also redraws it.
/// </summary>
public class TopMenuSoftCurrency : MonoBehaviour
{
    Transform m_tDropDown;
    TopMenuBtnItemCurrency[] m_btns;
    UISprite m_spIcon;
    UILabel m_lbAmount;
    NoblessButton m_btn;
    NoblessButton m_btnPlus;
    /// <summary>
    /// Public, so each instance can set its starting currency. It decides the icon, the amount
    /// shown and whether the plus button shows.
    /// </summary>
    public NobDefine.ITEM_TYPE m_CurType = NobDefine.ITEM_TYPE.Gold;

    NoblessButton m_Dark;
    public void Init()
    {
        m_spIcon = transform.FindChild("Sprite").GetComponent<UISprite>();
        m_lbAmount = transform.FindChild("Text").GetComponent<UILabel>();
        m_btn = transform.GetComponent<NoblessButton>();
        m_btn.setMethod(this.gameObject, "OnClickMenu");
        m_btnPlus = transform.FindChild("btnPlus").GetComponent<NoblessButton>();

        m_btnPlus.setMethod(this.gameObject, "OnClickPlusBtn");
        m_btnPlus.IsScaleChange = false;

        m_tDropDown = transform.FindChild("Object");

        m_Dark = m_tDropDown.FindChild("spDark").GetComponent<NoblessButton>();
        // The backdrop is bound to OnClickItem, not to a close method. If the clicked object
        // carries no TopMenuBtnItemCurrency, OnClickItem only hides the dropdown.
        m_Dark.setMethod(this.gameObject, "OnClickItem");

        m_btns = m_tDropDown.GetComponentsInChildren<TopMenuBtnItemCurrency>(true);
        foreach (TopMenuBtnItemCurrency bt in m_btns)
        {
            bt.init(this.gameObject, "OnClickItem");
        }

        m_tDropDown.gameObject.SetActive(false);
        WorldData.Instance.m_playerData.m_CurrencyData.OnChange += OnChange;
        Draw();
    }
    void OnDestroy()
    {
        if(WorldData.isInit == true)
            WorldData.Instance.m_playerData.m_CurrencyData.OnChange -= OnChange;
    }

    /// <summary>
    /// Unlike the action-point widget, nothing is redrawn here; entries keep themselves current
    /// through their own subscriptions.
    /// </summary>
    void OnClickMenu()
    {
        m_tDropDown.gameObject.SetActive(!m_tDropDown.gameObject.activeSelf);
    }

    void OnClickItem(GameObject obj)
    {
        m_tDropDown.gameObject.SetActive(false);

        TopMenuBtnItemCurrency temp = obj.GetComponent<TopMenuBtnItemCurrency>();
        // Draw runs only when a real entry was clicked, after m_CurType has taken that entry's
        // type.
        if (temp != null)
        {
            m_CurType = temp.m_type;
            Draw();
        }
    }

    /// <summary>
    /// The plus button shows only for Ruby and Gold.
    /// </summary>
    void ActivePlusBtn()
    {
        switch (m_CurType)
        {
            case NobDefine.ITEM_TYPE.Ruby:
            case NobDefine.ITEM_TYPE.Gold:
                m_btnPlus.gameObject.SetActive(true);
                break;

            default:
                m_btnPlus.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Redraws for any currency type, because Draw reads m_CurType rather than the argument.
    /// </summary>
    public void OnChange(NobDefine.ITEM_TYPE type)
    {
        Draw();
    }

    /// <summary>
    /// Same destroyed-object guard as the other widgets; ActivePlusBtn runs first so the button
    /// matches m_CurType.
    /// </summary>
    public void Draw()
    {
        if (this == null)
            return;

        ActivePlusBtn();
        m_spIcon.spriteName = WorldData.Instance.m_tableLoader.GetItemData((int)m_CurType).iconName;
        int amount = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(m_CurType);
        m_lbAmount.text = Util.IntToStrBySpecificCulture(amount);
    }

    /// <summary>
    /// While b_ableEscape is true, Gold opens the gold shop. Any other type, including Ruby, which
    /// also shows the plus button, only writes an error log.
    /// </summary>
    void OnClickPlusBtn()
    {
        if (LobbyUIManager.Instance.b_ableEscape == true)
        {
            if (m_CurType == NobDefine.ITEM_TYPE.Gold)
                EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.GOLD);
            else
            Debuger.LogError("undefined type : " + m_CurType);
        }
    }
}
