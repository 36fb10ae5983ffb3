/*
 * Drives one row of an action-point reward list owned by the EventActionPoint passed to Init.
 * SetData loads the quest row, then reads the first entry of its reward list and that entry's item
 * to fill the time label, amount and icon. The owner sets the row's look through OnDarkActive and
 * OnBackgroundActiveColor. The receive button sends QUEST_REWARD for this row's tableIndex. On
 * success, the owner's LastRewardIndex moves to this row, the owner redraws, and a complete mark
 * scales into view.
 */
using UnityEngine;
using System.Collections;

public class ActionPointRewardData : MonoBehaviour 
{
    private Transform m_transform;

    private UILabel m_lbTime;
    private UILabel m_lbRewardAmount;
    private UISprite m_spRewardIcon;
    private NoblessButton m_btnReceive;
    
    private GameObject m_dark;

    private UISprite m_spRound;
    private GameObject m_complete;

    private EventActionPoint m_eventActionPoint;

    private NobTableData.QuestTableData m_tableData;

    public NobTableData.QuestTableData TableData {
        get { return m_tableData; }
    }

    public void Init(EventActionPoint eventActionPoint) {
        m_transform = transform;
        m_eventActionPoint = eventActionPoint;
        
        m_lbTime = m_transform.FindChild("lbTime").GetComponent<UILabel>();
        m_lbRewardAmount = m_transform.FindChild("lbRewardAmount").GetComponent<UILabel>();
        m_spRewardIcon = m_transform.FindChild("RewardIcon").GetComponent<UISprite>();
        m_btnReceive = m_transform.FindChild("Btn_Receive").GetComponent<NoblessButton>();
        m_btnReceive.setMethod(gameObject, "OnClickRewardReceive", string.Empty, string.Empty);
        
        m_dark = m_transform.FindChild("SpDark").gameObject;

        m_spRound = m_transform.FindChild("Round").GetComponent<UISprite>();
        m_complete = m_transform.FindChild("Complete").gameObject;
    }

    public void SetData(int table_id){
        m_tableData = Singleton<WorldData>.Instance.m_tableLoader.GetQuestData(table_id);
        // Only the first reward entry is shown, so an empty reward list throws here.
        NobTableData.RewardTableData rewardTableData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(TableData.reward)[0];
        NobTableData.ItemTableData itemTableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(rewardTableData.itemIndex);

        // UiText_156 is a format string that takes termsNumber, and the result follows the
        // ItName.11 text.
        string rewardNum = string.Format(LanguageManager.GetText("UiText_156"), Util.IntToStrBySpecificCulture(TableData.termsNumber));
        m_lbTime.text = Util.CombineString(LanguageManager.GetText("ItName.11")," ", rewardNum);
        m_lbRewardAmount.text = Util.CombineString(itemTableData.name ," ",Util.IntToStrBySpecificCulture(rewardTableData.maxAmount));
        m_spRewardIcon.spriteName = itemTableData.iconName;
    }

    /// <summary>
    /// The round's colour is set from b and then again from isReceive, so isReceive decides the
    /// final colour: blue when received, black otherwise. isComplete alone picks BTN_012 over
    /// BTN_014.
    /// </summary>
    public void OnDarkActive(bool b, bool isComplete = false, bool isReceive = false) {
        m_spRound.color = b ? Color.black : new Color(0.039f, 0.69f, 1f);
        m_btnReceive.GetComponent<UISprite>().spriteName = isComplete ? "BTN_012" : "BTN_014";

        m_dark.gameObject.SetActive(b);
        m_spRound.color = isReceive ? new Color(0.039f, 0.69f, 1f) : Color.black;
        m_complete.SetActive(isReceive);
    }

    /// <summary>
    /// isClick gives a white background, otherwise blue; isDark only toggles the dark overlay.
    /// </summary>
    public void OnBackgroundActiveColor(bool isClick, bool isDark) {
        m_transform.GetComponent<UISprite>().color = isClick ? Color.white : new Color(0.039f, 0.69f, 1f);
        m_dark.gameObject.SetActive(isDark);
    }
    
    public void OnClickRewardReceive() {

        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.QUEST_REWARD;
        req.quest_reward = new noblesse.Request.QuestReward();
        req.quest_reward.quest_id = TableData.tableIndex;
        req.quest_reward.event_info = new noblesse.Common.EventQuestAction();
        // event_update false is sent with every claim from this row.
        req.quest_reward.event_info.event_update = false;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReciveActionPointReward, ReciveActionPointReward, true);
    }
    
    private void ReciveActionPointReward(noblesse.Response res){

		// Only SUCCESS, FAILURE and STAGE_INVALID are handled; other results show nothing.
		if (res.result == noblesse.Response.Result.SUCCESS) {
			EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);

			// The owner's index is set before UpdateUI so that the redraw sees this row as
			// claimed.
			m_eventActionPoint.LastRewardIndex = m_tableData.tableIndex;
            m_eventActionPoint.UpdateUI();

            CompleteScale();
			return;
		} else if( res.result == noblesse.Response.Result.FAILURE ){
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_186"));
			return;
		} else if( res.result == noblesse.Response.Result.STAGE_INVALID ){
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_191"));
			return;
		}
	}

    /// <summary>
    /// The mark starts at double size and iTween shrinks it to normal local scale over 0.2 seconds
    /// with easeOutQuad; iTween reads the Hashtable keys by name.
    /// </summary>
    void CompleteScale() {
        m_complete.transform.localScale = Vector3.one * 2;
        m_complete.SetActive(true);

        Hashtable v = new Hashtable();
        v.Add("scale", Vector3.one);
        v.Add("islocal", true);
        v.Add("time", 0.2f);
        v.Add("easetype", iTween.EaseType.easeOutQuad);
        iTween.ScaleTo(m_complete, v);

        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_184"));
    }
}
