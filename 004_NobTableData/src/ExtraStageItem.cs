/*
 * Builds one entry in the extra-stage list for the stage kind in m_Type, and decides whether that
 * entry is locked, open or being unlocked. Init must run first: it caches the child widgets, wires
 * the two buttons, fills the labels and grays the icon. CheckOpened then applies the unlock rule
 * and calls SetOpened; on a first unlock it instead starts StartOpenEffect, which ends with
 * SetOpened(true). m_bIsOpened is the shared state that OnRender reads to tint the icon material.
 * The stage click handler passes m_Type to the OnClickStage subscriber.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Extra stage 아이템입니다. 
/// </summary>
public class ExtraStageItem : MonoBehaviour
{
    /// <summary>
    /// Number of ContentOpen frames. StartOpenEffect shows frames 0 to 10 and finishes when the
    /// counter reaches this value.
    /// </summary>
    private const int MAX_OPEN_EFFECT_FRAME = 11;

    /// <summary>
    /// Must be set before Init, because Init's switch, CheckOpened and the preference key all read
    /// it.
    /// </summary>
    public NobDefine.EXTRA_STAGE_TYPE m_Type;               // 해당 Stage의 종류
    NoblessButton m_StageBtn;
    NoblessButton m_HelpBtn;
    UISprite m_SpIcon;
    UILabel m_lbTitle;
    UILabel m_lbSub;
    UILabel m_lbLimitCover;
    UISprite m_openEffect;
    int m_openEffectFrame;
    /// <summary>
    /// World position of the EffectPos child, captured once in Init and used to place the spawned
    /// unlock particle effect.
    /// </summary>
    Vector3 m_effectPos;

    public System.Action<NobDefine.EXTRA_STAGE_TYPE> OnClickHelp; // Help버튼 클릭 시 호출되는 delegate 타입
    public System.Action<NobDefine.EXTRA_STAGE_TYPE> OnClickStage;// Stage버튼 클릭 시 호출되는 delegate 타입

    public bool m_bIsOpened = false; // Stage가 오픈 되었는지 체크
  
    /// <summary>
    /// Stage 아이템을 Setting한다.
    /// </summary>
    public void Init()
    {
        m_StageBtn = transform.FindChild("icon").GetComponent<NoblessButton>();
        m_SpIcon = m_StageBtn.GetComponent<UISprite>();
        m_HelpBtn = transform.FindChild("question").GetComponent<NoblessButton>();

        m_lbTitle = transform.FindChild("LabelTitle").GetComponent<UILabel>();
        m_lbSub = transform.FindChild("Label").GetComponent<UILabel>();
        m_openEffect = transform.FindChild("OpenEffect").GetComponent<UISprite>();
        m_openEffectFrame = 0;

        m_effectPos = transform.FindChild("EffectPos").position;   
        
        m_lbLimitCover = transform.FindChild("LabelLimit").GetComponent<UILabel>();;

        // Handlers are given by method name on this gameObject, so OnClickStageBtn and
        // OnClickHelpBtn must keep exactly these names.
        m_StageBtn.setMethod(gameObject, "OnClickStageBtn", string.Empty, string.Empty);
        m_HelpBtn.setMethod(gameObject, "OnClickHelpBtn", string.Empty, string.Empty);

        string title = string.Empty;
        string subTitle = string.Empty;
        string functionExp = string.Empty;

        m_bIsOpened = false; // 초기화 할 때는 무조건 false임.

        // Stage 종류에 따라 다른 정보들을 세팅해줌
        switch (m_Type)
        {
            case NobDefine.EXTRA_STAGE_TYPE.PVP:
                title = LanguageManager.GetText("UiText_367"); // PVP 던전

                // Splits the content number into a difficulty and a stage, with 20 stages per
                // difficulty. For 45: (44 / 20) + 1 = 3 and (44 % 20) + 1 = 5. For 40: difficulty
                // 2, stage 20.
                int difficulty = ((NobDefine.CONTENT_LEVEL.DUNGEON_PVP) - 1) / 20 + 1;
                int stage = ((NobDefine.CONTENT_LEVEL.DUNGEON_PVP) - 1) % 20 + 1;
                subTitle = string.Format(LanguageManager.GetText("UiText_368"), difficulty, stage);
                              
                functionExp = LanguageManager.GetText("UiText_369");

                break;
            case NobDefine.EXTRA_STAGE_TYPE.Daily:
                title = LanguageManager.GetText("UiText_370"); // 일일 던전
                // Daily, tower and secret entries show only their unlock number, through one
                // shared format text, instead of a difficulty and stage.
                subTitle = string.Format(LanguageManager.GetText("00017"), NobDefine.CONTENT_LEVEL.DUNGEON_DAILY);
                functionExp = LanguageManager.GetText("UiText_371");

                break;
            case NobDefine.EXTRA_STAGE_TYPE.cleanDungeon:
                title = LanguageManager.GetText("UiText_372");
                subTitle = string.Format(LanguageManager.GetText("00017"), NobDefine.CONTENT_LEVEL.DUNGEON_TOWER);
                functionExp = LanguageManager.GetText("UiText_373");

                break;
            case NobDefine.EXTRA_STAGE_TYPE.WaveDungon:
                title = LanguageManager.GetText("UiText_374");

                difficulty = (NobDefine.CONTENT_LEVEL.DUNGEON_WAVE - 1) / 20 + 1;
                stage = (NobDefine.CONTENT_LEVEL.DUNGEON_WAVE - 1) % 20 + 1;
                subTitle = string.Format(LanguageManager.GetText("UiText_368"), difficulty, stage);

                functionExp = LanguageManager.GetText("UiText_375");
                break;

            case NobDefine.EXTRA_STAGE_TYPE.SecretDungeon:
                title = LanguageManager.GetText("UiText_376");
                subTitle = string.Format(LanguageManager.GetText("00017"), NobDefine.CONTENT_LEVEL.DUNGEON_SECRET);
                functionExp = LanguageManager.GetText("UiText_377");

                break;
             case NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon:
                title = LanguageManager.GetText("UiText_378");
                // Chaos, power-warfare and coming-soon entries have no requirement line, so the
                // limit label is left blank.
                subTitle = string.Empty;
                functionExp = LanguageManager.GetText("UiText_379");

                break;
            case NobDefine.EXTRA_STAGE_TYPE.PowerWarfare:
                title = LanguageManager.GetText("AreaWarTxt_01");
                subTitle = string.Empty;
                functionExp = LanguageManager.GetText("UiText_1002");
                break;
            case NobDefine.EXTRA_STAGE_TYPE.ComingSoon:
                title = LanguageManager.GetText("UiText_1001");
                subTitle = string.Empty;
                functionExp = string.Empty;
                break;
            default:
                // An unmapped type shows its enum name as the title and logs an error.
                title = string.Empty + m_Type;
                Debuger.LogError("undefined type : " + m_Type);
                break;
        }

        m_lbTitle.text = title;
        m_lbLimitCover.text = subTitle;
        m_lbSub.text = functionExp;

        m_StageBtn.Init();
        // OnRender removes itself after running once, so the saturation and tint are applied a
        // single time per Init or SetOpened call.
        m_SpIcon.onRender += OnRender;
    }

    /// <summary>
    /// Runs from the icon's render callback and sets the same values on the material it is given
    /// and on the sprite's own material. Opened: saturation 1 and tint 0. Locked: saturation 0 and
    /// tint 0.26.
    /// </summary>
    private void OnRender(Material mat)
    {
        mat.SetFloat("_Saturation", (m_bIsOpened ) ? 1 : 0);
        m_SpIcon.material.SetFloat("_Saturation", (m_bIsOpened ) ? 1 : 0);
        mat.SetFloat("_TintValue", (m_bIsOpened ) ? 0f : 0.26f);
        m_SpIcon.material.SetFloat("_TintValue", (m_bIsOpened) ? 0f : 0.26f);
        m_SpIcon.onRender -= OnRender;
    }

    /// <summary>
    /// Stage버튼 선택 시 실행됩니다.
    /// </summary>
    void OnClickStageBtn()
    {
        // Forwards only the stage type; the OnClickStage subscriber decides what happens.
        // SetOpened disables this button while the entry is locked.
        OnClickStage(m_Type);
    }

    /// <summary>
    /// Help버튼 선택 시 실행됩니다.
    /// </summary>
	void OnClickHelpBtn()
    {
        // Each stage type maps to a fixed argument pair for Util.CafeLinkHelp. ComingSoon and any
        // other type have no case, so the help button does nothing for them.
        switch(m_Type)
        {
            case NobDefine.EXTRA_STAGE_TYPE.PVP:
                Util.CafeLinkHelp(5, 2);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.Daily:
                Util.CafeLinkHelp(5, 6);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.cleanDungeon:
                Util.CafeLinkHelp(5, 4);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.WaveDungon:
                Util.CafeLinkHelp(5, 3);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.SecretDungeon:
                Util.CafeLinkHelp(5, 5);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon:
                Util.CafeLinkHelp(5, 7);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.PowerWarfare:
                Util.CafeLinkHelp(2, 5);
                break;
        }
    }

    /// <summary>
    /// Decides the lock state from player progress. PVP and wave entries need the stage numbered by
    /// their content constant to be cleared. The other entries need the player level to reach their
    /// constant. ComingSoon and unknown types stay locked.
    /// </summary>
    public void CheckOpened()
    {
        bool canOpen = false;
        int level = (int)Singleton<WorldData>.Instance.m_playerData.Level;

        switch (m_Type)
        {            
            case NobDefine.EXTRA_STAGE_TYPE.PVP:
                canOpen = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.CONTENT_LEVEL.DUNGEON_PVP);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.Daily:
                canOpen = level >= NobDefine.CONTENT_LEVEL.DUNGEON_DAILY;
                break;
            case NobDefine.EXTRA_STAGE_TYPE.cleanDungeon:
                canOpen = level >= NobDefine.CONTENT_LEVEL.DUNGEON_TOWER;
                break;
            case NobDefine.EXTRA_STAGE_TYPE.WaveDungon:
                canOpen = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.CONTENT_LEVEL.DUNGEON_WAVE);
                break;
            case NobDefine.EXTRA_STAGE_TYPE.SecretDungeon:
                canOpen = level >= NobDefine.CONTENT_LEVEL.DUNGEON_SECRET;
                break;
            case NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon:
                canOpen = level >= NobDefine.CONTENT_LEVEL.DUNGEON_CHAOS;
                break;
            case NobDefine.EXTRA_STAGE_TYPE.PowerWarfare:
                canOpen = level >= NobDefine.CONTENT_LEVEL.DUNGEON_POWERWARFARE;
                break;
            default:
                break;
        }

        if (canOpen)
        {
            // A per-type flag, keyed by the prefix plus the enum name, records that the unlock
            // animation was shown. A missing key reads as 0.
            int opened = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixExtraOpen + m_Type, 0);
            if (opened == 0) // 아직 Open 팝업을 보지 못함
            {
                // Shows the entry locked, with the open-effect sprite active, while the animation
                // plays; the coroutine switches it to open at the end. The flag is written right
                // away rather than when the animation ends, so later checks open the entry
                // directly.
                SetOpened(false);
                StartCoroutine(StartOpenEffect(1f, 0.1f));
                BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixExtraOpen + m_Type, 1);

            }
            else//Open 팝업을 본 적이 있음
            {
                SetOpened(canOpen);
            }
        }
        else
        {
            SetOpened(canOpen);
        }
    }

    /// <summary>
    /// Applies a lock state: enables the stage button, hides the requirement label when open, and
    /// shows the open-effect sprite only while locked. It also re-registers OnRender so the icon
    /// tint is refreshed on the next render; removing it first keeps a single subscription.
    /// </summary>
    void SetOpened(bool b)
    {
        m_bIsOpened = b;
        m_StageBtn.isEnabled = m_bIsOpened;
        m_lbLimitCover.gameObject.SetActive(!m_bIsOpened);
        m_SpIcon.onRender -= OnRender;
        m_SpIcon.onRender += OnRender;
        NGUITools.SetActive(m_openEffect.gameObject, !b);
    }

    /// <summary>
    /// Drops the subscriber delegates so this item stops holding references to the owner's
    /// handlers.
    /// </summary>
    void OnDestroy()
    {
        OnClickHelp = null;
        OnClickStage = null;
    }

    /// <summary>
    /// Spawns the unlock particles at m_effectPos, plays the unlock sound and waits frontDelay. It
    /// then steps the ContentOpen sprite through frames 0 to 10, one per frameDelay. With
    /// CheckOpened's values (1s and 0.1s) that is 1s plus eleven 0.1s waits, about 2.1s, before
    /// SetOpened(true) unlocks the entry and hides the sprite.
    /// </summary>
    IEnumerator StartOpenEffect(float frontDelay, float frameDelay)
    {
        GameObject effect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Dungeon_Open");
        effect.transform.position = m_effectPos;
        effect.AddComponent<UIParticle>().BackWidget = m_SpIcon;
        
        // sound
        Singleton<SoundManager>.Instance.PlayUISound("ui_challengeopen", 0f, 1f);

        yield return new WaitForSeconds(frontDelay);
        m_openEffectFrame = 0;
        m_openEffect.spriteName = Util.CombineString("ContentOpen", m_openEffectFrame.ToString());
        while(true)
        {
            yield return new WaitForSeconds(frameDelay);
            m_openEffectFrame++;
            if (m_openEffectFrame >= MAX_OPEN_EFFECT_FRAME)
            {
                SetOpened(true);
                break;
            }
            m_openEffect.spriteName = Util.CombineString("ContentOpen", m_openEffectFrame.ToString());
        }

        yield break;
    }
}
