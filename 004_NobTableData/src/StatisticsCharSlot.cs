/*
 * Renders one row of a battle statistics list: a rank badge, a character slot, the character's
 * value for the chosen sort type, and a bar that animates up to that value's share of the total.
 * Init caches the child widgets and hides the row. SetCharData fills the labels and stores the
 * target share and a start delay. The animation coroutine restarts on every enable and reads those
 * stored values. SetCharData should therefore be called before the row is shown, or the bar
 * animates to stale values.
 */
using UnityEngine;
using System.Collections;

public class StatisticsCharSlot : MonoBehaviour {

    Transform m_transform;
    UIStatisticsWindow m_statisticsWindow;
    SlotData m_slotData;
    UISlider m_slider;
    float m_pecentage;
    float m_delayTime;

    UISprite m_spRank;
    UISprite m_spDunForeground;
    UILabel m_labelRank;
    UILabel m_labelValue;
    UILabel m_labelPecentage;
    UILabel m_labelLevel;
    UILabel m_labelName;
    UILabel m_labelDps;
	
    // 슬롯 초기화 함수
    public void Init(UIStatisticsWindow statisticsWindow)
    {
        m_transform = transform;
        m_statisticsWindow = statisticsWindow;
        m_transform.localScale = Vector3.one;
        m_transform.localPosition = Vector3.zero;
        m_spRank = m_transform.FindChild("SpriteRank").GetComponent<UISprite>();
        m_slider = m_transform.FindChild("Dun_Background").GetComponent<UISlider>();
        m_spDunForeground = m_transform.FindChild("Dun_Background/Dun_Foreground").GetComponent<UISprite>();
        m_labelRank = m_transform.FindChild("SpriteRank/LabelRank").GetComponent<UILabel>();
        m_labelValue = m_transform.FindChild("LabelValue").GetComponent<UILabel>();
        m_labelPecentage = m_transform.FindChild("LabelPecentage").GetComponent<UILabel>();
        m_labelLevel = m_transform.FindChild("LabelLevel").GetComponent<UILabel>();
        m_labelName = m_transform.FindChild("LabelName").GetComponent<UILabel>();
        m_labelDps = m_transform.FindChild("LabelDps").GetComponent<UILabel>();
        // Clears the bar and the percent label, so a reused row does not flash its old value
        // before animating.
        reset();
        SetActive(false);
    }

    // 리셋
    public void reset()
    {
        m_slider.value = 0;
        m_labelPecentage.text = string.Empty;
    }

    // 온오프 설정
    public void SetActive(bool b)
    {
        NGUITools.SetActive(m_transform.gameObject, b);
    }

    private void OnEnable()
    {
        // Stops any running animation and starts it again by name, so each enable replays the bar
        // from zero with the current m_pecentage and m_delayTime.
        StopCoroutine("GameOverSliderView");
        StartCoroutine("GameOverSliderView");
    }

    public void SetCharData(int rank, CharStatisticsInfo info, UIStatisticsWindow.SORT_TYPE type, float delayTime)
    {
        m_labelRank.text = rank.ToString();
        SetLabelColor(rank);

        // 이 타입이 몇 % 인지를 판단하기 위한 전체 값
        int sumTotal = m_statisticsWindow.GetSumValue(type);
        // 이 캐릭터의 해당 타입 값
        int charTotal = 0;
        m_labelDps.gameObject.SetActive(false);
        // Indexes the value array by the enum's integer value, so the SORT_TYPE order must match
        // the layout of info.value.
        charTotal = (int)info.value[(int)type];

        // ATK 타입 일때 초당 딜량 표시
        if (type.Equals(UIStatisticsWindow.SORT_TYPE.ATK))
        {
            float playTime = DungeonManager.Instance.GetPlayTime();
            // If both the value and the play time are zero, the division gives NaN, which is shown
            // as 0 below.
            float dpsTotal = (float)charTotal / playTime;
            if(float.IsNaN(dpsTotal)) {
                dpsTotal = 0;
            }
            // The "N0" format prints the DPS with group separators and no decimals.
            string dpsTotalStr = dpsTotal.ToString("N0");
            m_labelDps.gameObject.SetActive(true);
            m_labelDps.text = Util.CombineString(new string[]{"(DPS:", dpsTotalStr, ")"});
        }

        m_labelValue.text = Util.IntToStrBySpecificCulture(charTotal);
        m_labelLevel.text = Util.CombineString(new string[]{"Lv.", info.charData.GetCharLevelString()});
        m_labelName.text = SetCharacterInfoName(info.charData.tableData.name);
        // Enemy characters' names are red and allied ones white.
        m_labelName.color = info.teamType.Equals(TEAM_TYPE.ENEMY) ? Color.red : Color.white;
        
        // The share of the total, as a fraction from 0 to 1: for example, 300 of a 1200 total
        // gives 0.25. A zero value skips the division.
        float percentage = (charTotal == 0) ? 0 : (float)charTotal / (float)sumTotal;
        m_pecentage = percentage;
        m_delayTime = delayTime;

        // The character slot is loaded and created only once per row. Later calls reuse it, scaled
        // to 0.6 and placed at x -270.
        if (null == m_slotData)
        {
            Object obj = ResourcesLoader.Load("UI/Common/Slot");
            m_slotData = ((GameObject)Instantiate(obj)).GetComponent<SlotData>();
            m_slotData.Init(true);
            m_slotData.transform.parent = m_transform;
            m_slotData.transform.localScale = Vector3.one * 0.6f;
            m_slotData.transform.localPosition = new Vector3(-270, 0, 0);
        }

        m_slotData.SetCharData(info.charData);
        
        // 슬롯 레벨 off
        m_slotData.GetCharLevelLabel().gameObject.SetActive(false);
    }

    // 라벨 색상 설정
    private void SetLabelColor(int rank)
    {
        // Ranks 1 to 4 get their own colour. Any other rank keeps this default, and the same
        // colour tints both the rank badge and the bar.
        Color c = new Color(0.031f, 1f, 0.717f);
        if (rank.Equals(1))
        {
            c = new Color(1f, 0.262f, 0.027f); // red
        }
        else if (rank.Equals(2))
        {
            c = new Color(1f, 0.400f, 0.023f); // orange
        }
        else if (rank.Equals(3))
        {
            c = new Color(1f, 0.647f, 0.019f); // yellow
        }
        else if (rank.Equals(4))
        {
            c = new Color(0.776f, 1f, 0.027f); // green
        }

        m_spRank.color = c;
        m_spDunForeground.color = c;
    }

    // 고유명사에서 이름 추출
    private string SetCharacterInfoName(string fullName)
    {
        string result = string.Empty;
        // Splits at the last space only, so a name like "A B C" becomes "A B" and "C" on two
        // lines. A name with no space is returned unchanged.
        int idx = fullName.LastIndexOf(" ");
        if(idx < 0) {
            result = fullName;
        } else {
            result = Util.CombineString(new string[]{fullName.Substring(0, idx),"\n", fullName.Substring(idx + 1, fullName.Length - (idx + 1))});
        }
        return result;
    }

    public IEnumerator GameOverSliderView()
    {
        float value = 0;
        // Rows can be given different delays so their bars start one after another.
        yield return new WaitForSeconds(m_delayTime);
        while (value < m_pecentage)
        {
            // The bar rises by 0.02 per step and is clamped to the target on the last step: a
            // target of 0.25 takes 13 steps, because the 13th step's 0.26 is cut to 0.25 and the
            // label reads 25%.
            value += 0.02f;
            value = (value >= m_pecentage) ? m_pecentage : value;
            m_slider.value = value;
            m_labelPecentage.text = Util.CombineString(new string[]{Mathf.Round(value * 100).ToString(), "%"});
            // WaitForSeconds resumes no sooner than the next frame, so in practice this waits
            // about one frame per step.
            yield return new WaitForSeconds(0.001f);
        }
    }
}
