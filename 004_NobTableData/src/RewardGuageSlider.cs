/*
 * Drives a weekly reward gauge panel. Init looks up the child widgets, routes all three buttons to
 * OnClickBtn and stores the settlement weekday and hour, the localized countdown format and the
 * gauge maximum. Draw then shows the countdown, fills the gauge, picks the reward row to display
 * and sets the reward button state. OnClickBtn forwards each button press to the matching public
 * action.
 */
using noblesse;
using UnityEngine;
using System;

public class RewardGuageSlider : MonoBehaviour {

	private UISlider m_slScore;
	private UILabel m_lbPlayCount;
	private UILabel m_lbRemainCalTime;

	private UISprite m_spIcon;
	private UILabel m_lbRewardCount;

	private NoblessButton m_btnBeforeInfo;
	private NoblessButton m_btnGetReward;
	private NoblessButton m_btnGetScoreReward;
	
	private string strRemainLocalKey;
	private DayOfWeek CalculateDay;
	private DateTime CalculateTime;
	private int maxVal;

	public System.Action OnClickInfo;
	public System.Action OnClickReward;
	public System.Action OnClickScoreReward;

	/// <summary>
	/// Rs_Calculate_Day 위클리 랭킹 집계시간 : 무슨 요일 몇시에 
	/// </summary>
	/// <param name="day">정산하는 요일</param>
	/// <param name="t">정산시작일때</param>
	public void Init(DayOfWeek day, DateTime t, int split, int max, string localeKey)
	{
		m_lbRemainCalTime = this.transform.FindChild("LabelTime").GetComponent<UILabel>();
		m_slScore = this.transform.FindChild("Slider").GetComponent<UISlider>();
		m_lbPlayCount = this.transform.FindChild("Slider/value").GetComponent<UILabel>();
		
		m_btnBeforeInfo = this.transform.FindChild("btnBeforeInfo").GetComponent<NoblessButton>();
        m_btnBeforeInfo.setMethod(this.gameObject, "OnClickBtn", string.Empty, string.Empty);

		m_btnGetReward = this.transform.FindChild("btnGetReward").GetComponent<NoblessButton>();
        m_btnGetReward.setMethod(this.gameObject, "OnClickBtn", string.Empty, string.Empty);


		m_btnGetScoreReward = this.transform.FindChild("btnGetScoreReward").GetComponent<NoblessButton>();
        m_btnGetScoreReward.setMethod(this.gameObject, "OnClickBtn", string.Empty, string.Empty);

		m_spIcon = this.transform.FindChild("icon").GetComponent<UISprite>();
		m_lbRewardCount = this.transform.FindChild("value").GetComponent<UILabel>();

		// Only the weekday and the hour of t are used later, by Draw's countdown.
		CalculateDay = day;
		CalculateTime = t;
        // Stores the translated text, not the key; Draw uses it as a format string with the
        // remaining time as its only argument.
        strRemainLocalKey = LanguageManager.GetText(localeKey);
		maxVal = max;
		
	}

	/// <summary>
	/// Identifies the pressed button by its GameObject and invokes that button's action only if one
	/// is subscribed.
	/// </summary>
	void OnClickBtn(GameObject go)
	{
		if(go.Equals(m_btnBeforeInfo.gameObject))
		{
			if(OnClickInfo != null) OnClickInfo();
		}
		else if(go.Equals(m_btnGetReward.gameObject))
		{
			if(OnClickReward != null) OnClickReward();
		}
		else if(go.Equals(m_btnGetScoreReward.gameObject))
		{
			if(OnClickScoreReward != null) OnClickScoreReward();
		}
	}

	public void Draw(int curVal, int lastrewardIdx, bool isGetReward, int RS_Group)
	{

        // Counts down to the next settlement weekday at the stored hour, with minute and second
        // zero.
        TimeSpan remainTime = Util.GetLeftTimeUntilTargetTime(CalculateDay, CalculateTime.Hour, 0, 0);
        m_lbRemainCalTime.text = string.Format(strRemainLocalKey, Util.GetTimeToString(remainTime));
		
		// The ratio is capped at 1 and the label caps the count too: 12 plays with max 10 shows
		// "10/10" and a full gauge.
		float v = Mathf.Min(1f, (float)curVal/(float)maxVal);
		m_slScore.value = v;
		m_lbPlayCount.text = curVal > maxVal ? Util.CombineString(maxVal.ToString(), "/", maxVal.ToString())
			                                      : Util.CombineString(curVal.ToString(), "/", maxVal.ToString());

		// The score-reward button looks active, with gold label and effect on, only when the gauge
		// is full.
		m_btnGetScoreReward.transform.FindChild("Label").GetComponent<UILabel>().color = v < 1f ? Color.gray : new Color(0.98f, 0.768f, 0.188f);
		m_btnGetScoreReward.transform.FindChild("effect").gameObject.SetActive(v >= 1f);

		NobTableData.RewardScoreTableData Data = null;
		// The row shown is the last index plus 5, e.g. 10 gives 15; index 25 uses row 5 instead.
		if (25 == lastrewardIdx)
		{
			Data  = Singleton<WorldData>.Instance.m_tableLoader.GetRewardScoreData(RS_Group, 5); // 마지막 보상 받았다면, 보상 데이터 5
		}
		else
		{
			Data  = Singleton<WorldData>.Instance.m_tableLoader.GetRewardScoreData(RS_Group, lastrewardIdx + 5);
		}

		m_spIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Data.RS_RewIndex).iconName;
		m_lbRewardCount.text = Data.RS_RewAmount.ToString();

		SetRewardButtonAction(isGetReward);
	}

	/// <summary>
	/// Enables the collider only when b is true, so a disabled button ignores taps, and swaps
	/// sprite, label colour and effect to match.
	/// </summary>
	public void SetRewardButtonAction(bool b)
	{
		m_btnGetReward.GetComponent<BoxCollider>().enabled = b;

		if (b)
		{
			m_btnGetReward.GetComponent<UISprite>().spriteName = "BTN_042";
			m_btnGetReward.transform.FindChild("Label").GetComponent<UILabel>().color = Color.yellow;
		}
		else
		{
			m_btnGetReward.GetComponent<UISprite>().spriteName = "BTN_044";
			m_btnGetReward.transform.FindChild("Label").GetComponent<UILabel>().color = Color.gray;
		}
		m_btnGetReward.transform.FindChild("effect").gameObject.SetActive(b);

}

	/// <summary>
	/// Drops subscribers so the destroyed panel holds no references to them.
	/// </summary>
	void OnDestroy()
	{
		OnClickInfo = null;
		OnClickReward = null;
		OnClickScoreReward = null;
	}
}
