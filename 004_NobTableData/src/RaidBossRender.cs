/*
 * Drives one raid boss entry in the guild raid lobby and the practice popup reached through
 * EventLobbyGarmun.instance. Init caches widgets on this object and on that popup, then binds
 * btn_testPlay to ShowPopup, Btn_Cancel to ClosePopup and Btn_Play to PracticedRaidPlay. Set and
 * UpdateTimer store the phase and show the selection mark, the HP slider and a live countdown only
 * when that phase is today's phase. ShowPopup fills the popup from the tables keyed by the stored
 * phase and records it as the practice phase. PracticedRaidPlay marks the stage as practice and
 * passes control to the raid UI's ready handler.
 */
using UnityEngine;
using System;

public class RaidBossRender : MonoBehaviour {
    Transform m_transform;

    UISprite m_spSelectImage;
    UILabel m_lbRemainTime;
    NoblessButton m_btnRaidPlay;
    UISlider m_sliderRate;

    GameObject m_raidTestPlayPopup;
    UISprite m_spRaidBossImage;
    UILabel m_lbRaidBossName;
    UILabel m_lbRaidBossTip;
    NoblessButton m_btnCancel;
    NoblessButton m_btnPlay;

    /// <summary>
    /// Written by UpdateTimer and read by ShowPopup to build the table index.
    /// </summary>
    public int m_curPhase; //1, 2, 3 페이즈 여부 판단.    

    public void Init()
    {
        m_transform = transform;

        m_spSelectImage = m_transform.FindChild("Select").GetComponent<UISprite>();
        m_lbRemainTime = m_transform.FindChild("RemainTime").GetComponent<UILabel>();
        m_btnRaidPlay = m_transform.FindChild("btn_testPlay").GetComponent<NoblessButton>();
        m_btnRaidPlay.setMethod(gameObject, "ShowPopup", string.Empty, string.Empty);
        m_sliderRate = m_transform.FindChild("Slider").GetComponent<UISlider>();
        // The popup widgets are looked up under EventLobbyGarmun.instance.m_raidUI.RaidTestPlay,
        // so that raid UI must exist before Init runs.
        m_raidTestPlayPopup = EventLobbyGarmun.instance.m_raidUI.RaidTestPlay;
        m_spRaidBossImage = m_raidTestPlayPopup.transform.FindChild("spRaidBoss").GetComponent<UISprite>();
        m_lbRaidBossName = m_raidTestPlayPopup.transform.FindChild("lbRaidBossName").GetComponent<UILabel>();
        m_lbRaidBossTip = m_raidTestPlayPopup.transform.FindChild("Background_Under/Label").GetComponent<UILabel>();
        m_btnCancel = m_raidTestPlayPopup.transform.FindChild("Btn_Cancel").GetComponent<NoblessButton>();
        m_btnCancel.setMethod(gameObject, "ClosePopup", string.Empty, string.Empty);
        m_btnPlay = m_raidTestPlayPopup.transform.FindChild("Btn_Play").GetComponent<NoblessButton>();
        m_btnPlay.setMethod(gameObject, "PracticedRaidPlay", string.Empty, string.Empty);

        m_raidTestPlayPopup.SetActive(false);
    }

    public void Set(int curPhase, int todayPhase)
    {
        UpdateTimer(curPhase, todayPhase);

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        TableLoader tableLoader = Singleton<WorldData>.Instance.m_tableLoader;

        // The HP ratio always uses this fixed index, whatever m_curPhase is.
        int raidMonsterFirstIndex = 76000100;
        NobTableData.GuildMonsterTableData gmd = tableLoader.GetGuildRaidMonsterTableData(raidMonsterFirstIndex);
        NobTableData.CharTableData ctd = tableLoader.GetCharData(tableLoader.GetMonsterData(raidMonsterFirstIndex).charIndex);
        
        // The cast makes the division floating point, so 2500 HP left of 10000 gives 0.25, and the
        // label shows "25%" after Util.Round with 2.
        float frate = (float)playerData.m_guildData.m_myGarmunRaidData.curRaidBossHP / gmd.hp;

        m_sliderRate.value = frate;

        UILabel tempLabel = m_sliderRate.transform.FindChild("Label").GetComponent<UILabel>();
        tempLabel.text = Util.CombineString(Util.Round(frate * 100f, 2).ToString(), "%");

    }

    public void UpdateTimer(int curPhase, int todayPhase)
    {
        m_curPhase = curPhase;

        // Any phase other than today's hides the selection and slider and shows a countdown of
        // zeros.
        bool isToday = m_curPhase.Equals(todayPhase);

        m_spSelectImage.gameObject.SetActive(isToday);
        m_sliderRate.gameObject.SetActive(isToday);

        if(isToday == true)
        {
            // Measures the time left until the finishing weekday of the phase and formats its
            // days, hours and minutes into UiText_22.
            System.TimeSpan remainTimeSpan = Util.GetLeftTimeUntilTargetTime(GetFinishTimeAtPhase(m_curPhase), 0, 0, 0);
            m_lbRemainTime.text = string.Format(LanguageManager.GetText("UiText_22"), remainTimeSpan.Days.ToString(), remainTimeSpan.Hours.ToString(), remainTimeSpan.Minutes.ToString());
        }
        else
        {
            m_lbRemainTime.text = string.Format(LanguageManager.GetText("UiText_22"), "0", "0", "0");
        }
    }

    void ShowPopup() //테스트 플레이 버튼 
    {
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        TableLoader tableLoader = Singleton<WorldData>.Instance.m_tableLoader;

        // The table index is 76000000 + 100 × phase, so phase 2 reads 76000200. The boss sprite
        // name is the model path plus "_S".
        NobTableData.CharTableData ctd = tableLoader.GetCharData(tableLoader.GetMonsterData(76000000 + 100 * m_curPhase).charIndex);
        m_spRaidBossImage.spriteName = Util.CombineString(ctd.modelPath, "_S");
        m_lbRaidBossName.text = ctd.name;
        m_lbRaidBossTip.text = tableLoader.GetGuildRaidMonsterTableData(76000000 + 100 * m_curPhase).bossPracString;
        // Stores the chosen phase as the practice phase in the raid data before the popup opens.
        Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidPractice = m_curPhase;

        m_raidTestPlayPopup.SetActive(true);
    }

    public void ClosePopup()
    {
        m_raidTestPlayPopup.SetActive(false);
    }

    void PracticedRaidPlay()
    {
        ClosePopup();

        // Sets the practice flag on the stage data before handing control to the raid UI's ready
        // handler.
        Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice = true;

        EventLobbyGarmun.instance.m_raidUI.OnClickRaidReady();
    }

    /// <summary>
    /// Phase 1 ends on Wednesday and phase 2 on Friday. Every other value, including 3 and 0, maps
    /// to Monday.
    /// </summary>
    DayOfWeek GetFinishTimeAtPhase(int phase)
    {
        if(phase.Equals(1) == true)
        {
            return DayOfWeek.Wednesday;
        }else if(phase.Equals(2) == true)
        {
            return DayOfWeek.Friday;
        }else{
            return DayOfWeek.Monday;
        }
    }
}
