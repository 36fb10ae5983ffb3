/*
 * Drives one row in an event quest reward list, either the achievement or the guide list. Init
 * caches the row's child widgets and wires the receive button, and it must run before SetData.
 * SetData picks the event info from player data and compares the row's table_id with last_index +
 * 1, the next row to claim. Rows before it are shown as claimed, that row shows progress and may
 * be claimable, and rows after it are locked. A click requests the reward for that next row; on
 * success the player's achieve or guide info moves past it and the event window redraws the list.
 */
using UnityEngine;

public class AchieveRewardData : MonoBehaviour {
    private Transform m_transform;

    private UISprite m_spRewardIcon;
    private UILabel m_lbText;
    private UILabel m_lbRewardValue;
    private UISlider m_slider;
    private UILabel m_lbRate;
    private NoblessButton m_btnReward;
    
    private GameObject m_complete;
    private GameObject m_dark;
    private GameObject m_closed;

    private int m_tableID;
    /// <summary>
    /// Set by SetData and read later by OnClickReward and OnReciveReward for event_type and
    /// last_index, so a row must be filled before its button is used.
    /// </summary>
    private noblesse.Common.EventQuestInfo m_eventQuestInfo;


    public int TableID
    {
        get { return m_tableID; }
    }

    public void Init() {
        m_transform = transform;
        m_spRewardIcon = m_transform.FindChild("RewIcon").GetComponent<UISprite>();
        m_lbText = m_transform.FindChild("ActionText").GetComponent<UILabel>();
        m_lbRewardValue = m_transform.FindChild("RewAmount").GetComponent<UILabel>();
        m_slider = m_transform.FindChild("Slider").GetComponent<UISlider>();
        m_lbRate = m_transform.FindChild("Slider/ActionCount").GetComponent<UILabel>();
        m_btnReward = m_transform.FindChild("Btn_Receive").GetComponent<NoblessButton>();
        m_btnReward.IsScaleChange = false;
        m_btnReward.setMethod(gameObject, "OnClickReward", string.Empty, string.Empty);

        m_complete = m_transform.FindChild("spComplete").gameObject;
        m_dark = m_transform.FindChild("spDark").gameObject;
        m_closed = m_transform.FindChild("Closed").gameObject;
    }

    public void SetData(int table_id, bool isAchieve){
        m_tableID = table_id;
        // isAchieve true reads the achievement info, false the guide info.
        noblesse.Common.EventQuestInfo eventQuestInfo = isAchieve ? Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo : Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo;
        m_eventQuestInfo = eventQuestInfo;

        // Event type 1 maps to new icon 2, and any other type to icon 1. The icon is hidden here by
        // rows up to the claimable one and shown again only when the row is claimable.
        if (table_id <= m_eventQuestInfo.last_index + 1)
            windowNoblessEvent.Instance.GetNewIcon(m_eventQuestInfo.event_type == 1 ? 2 : 1).SetActive(false);

        NobTableData.AchieveEventTableData achieveEventTableData = Singleton<WorldData>.Instance.m_tableLoader.GetAchieveEventTableData(table_id);
        m_lbText.text = achieveEventTableData.TextMsg;

		// Reward category 101 uses the HeroIcon atlas at 0.35 scale; any other category uses the
		// BloodStone atlas at 0.5. MakePixelPerfect sets the native size first, and the scale
		// applied after it sets the final size.
		if(achieveEventTableData.RewCateory == 101){   
			m_spRewardIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
			m_spRewardIcon.spriteName = achieveEventTableData.RewIcon;
			m_spRewardIcon.MakePixelPerfect();
			m_spRewardIcon.transform.localScale = Vector3.one * 0.35f;
		}else{
			m_spRewardIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
			m_spRewardIcon.spriteName = achieveEventTableData.RewIcon;
			m_spRewardIcon.MakePixelPerfect();
			m_spRewardIcon.transform.localScale = Vector3.one * 0.5f;
		}
       
        m_lbRewardValue.text = Util.NumToCommaStr( achieveEventTableData.RewAmount);


        // For example, with last_index 4 the next row is 5: table ids below 5 get a full bar and
        // the complete mark, row 5 shows live progress, and rows above 5 are locked.
        if (table_id < m_eventQuestInfo.last_index + 1)
        {
            m_slider.value = 1;
            // Terms 104 is shown as a done/not-done flag, "1/1" or "0/1", instead of a count.
            if (achieveEventTableData.Terms == 104)
            {
                m_lbRate.text = "1/1";
            }
            else
            {
                m_lbRate.text = Util.CombineString(achieveEventTableData.TermsAmount.ToString(), "/", achieveEventTableData.TermsAmount.ToString());
            }
            
            OnStateBox(true, true);
        }
        else if (table_id == (m_eventQuestInfo.last_index + 1))
        {
            // The shown count is capped at the target, so 12 actions against a TermsAmount of 10
            // reads "10/10".
            string action_cnt = m_eventQuestInfo.action_cnt >= achieveEventTableData.TermsAmount ? achieveEventTableData.TermsAmount.ToString() : m_eventQuestInfo.action_cnt.ToString();
            if (achieveEventTableData.Terms == 104)
            {
                m_lbRate.text = Util.CombineString(m_eventQuestInfo.action_cnt >= achieveEventTableData.TermsAmount ? "1" : "0", "/1");
                m_slider.value = m_eventQuestInfo.action_cnt >= achieveEventTableData.TermsAmount ? 1 : 0;
            }
            else
            {
                m_lbRate.text = Util.CombineString(action_cnt , "/", achieveEventTableData.TermsAmount.ToString());
                // The bar uses the raw count, so 3 of 10 gives 0.3.
                m_slider.value = (float)m_eventQuestInfo.action_cnt / achieveEventTableData.TermsAmount;
            }

            // Only a row whose count has reached the target gets a working button and turns the
            // event's new icon back on.
            if (m_eventQuestInfo.action_cnt >= achieveEventTableData.TermsAmount)
            {
                OnStateBox(false, false, true);
                windowNoblessEvent.Instance.GetNewIcon(m_eventQuestInfo.event_type == 1 ? 2 : 1).SetActive(true);
            }
            else {
                OnStateBox(false, false);
                windowNoblessEvent.Instance.GetNewIcon(m_eventQuestInfo.event_type == 1 ? 2 : 1).SetActive(false);
            }

        }
        else
        {
            // Locked row: empty bar, zero progress, dark and closed overlays.
            m_slider.value = 0;

            if (achieveEventTableData.Terms == 104)
            {
                m_lbRate.text = "0/1";
            }
            else
            {
                m_lbRate.text = Util.CombineString("0", "/", achieveEventTableData.TermsAmount.ToString());
            }
            
            OnStateBox(true, false);
        }

        m_transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// isReceive enables the button's collider with sprite BTN_012; otherwise the collider is off
    /// and BTN_014 is shown. The Closed overlay appears only when the row is dark and not complete,
    /// which is the locked-row case from SetData.
    /// </summary>
    private void OnStateBox(bool isDarkActive, bool isComplete, bool isReceive = false) {
        m_complete.gameObject.SetActive(isComplete);
        m_dark.gameObject.SetActive(isDarkActive);

        if (isReceive)
        {
            m_btnReward.GetComponent<BoxCollider>().enabled = true;
            m_btnReward.GetComponent<UISprite>().spriteName = "BTN_012";
        }
        else {
            m_btnReward.GetComponent<BoxCollider>().enabled = false;
            m_btnReward.GetComponent<UISprite>().spriteName = "BTN_014";
        }

        if (isDarkActive && isComplete)
        {
            m_closed.gameObject.SetActive(false);
        }
        else if (isDarkActive && !isComplete) {
            m_closed.gameObject.SetActive(true);
        }
        else {
            m_closed.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The index sent is always last_index + 1, not this row's TableID. Only the current row can
    /// have its collider enabled by OnStateBox, so it is the only row that can send this request.
    /// </summary>
    private void OnClickReward() {

        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.EVENT_QUEST_REWARD;
        req.event_quest_reward = new noblesse.Request.EventQuestReward();
        req.event_quest_reward.quest_type = m_eventQuestInfo.event_type;
        req.event_quest_reward.quest_index = m_eventQuestInfo.last_index + 1;
        // The same handler is passed for both callbacks, so OnReciveReward tells the outcomes
        // apart by res.result.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveReward, OnReciveReward, true);
    }

    /// <summary>
    /// On SUCCESS, event_type 2 advances the achievement info and redraws list 2; any other type
    /// advances the guide info and redraws list 1. ACCESS_TIME_ERROR, FAILURE and FIELD_MISSING
    /// each show their own toast, and any other result shows nothing.
    /// </summary>
    private void OnReciveReward(noblesse.Response res) {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_184"));
            EventLobbyPresent.instance.IsRefresh = true;

            if (m_eventQuestInfo.event_type == 2)
            {
                Singleton<WorldData>.Instance.m_playerData.AchieveInfo.SetData(m_eventQuestInfo.last_index+1 );

                windowNoblessEvent.Instance.m_EventAchieveQuest.UpdateUI(2);
            }
            else
            {
                Singleton<WorldData>.Instance.m_playerData.GuideInfo.SetData(m_eventQuestInfo.last_index + 1);
                windowNoblessEvent.Instance.m_EventAchieveQuest.UpdateUI(1);
            }
        }
        else if (res.result == noblesse.Response.Result.ACCESS_TIME_ERROR) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_185"));
        }
        else if (res.result == noblesse.Response.Result.FAILURE)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_186"));
        }
        else if (res.result == noblesse.Response.Result.FIELD_MISSING)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_187"));
        }
    }
}
