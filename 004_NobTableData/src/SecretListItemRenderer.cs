/*
 * Shows one secret dungeon row with the leader's character sprite, the owner's nickname, the map
 * name, and either a closed message or a countdown. Init must run first: it caches the child
 * widgets, puts the toggle in group 13 and hooks OnClickSercet to the toggle's change event.
 * SetData resolves the map and character table entries. CalculateLeftTime sets isOpen from the
 * remaining time, and isSercetOpen reports that value.
 */
using UnityEngine;


public class SecretListItemRenderer : MonoBehaviour {
	private UISprite m_spChar;
    private UISprite m_spCharColor;
    private UILabel m_lbCharName;
    private UILabel m_lbLevel;
    private UILabel m_lbTime;
    private UISprite spFinish;
    private bool isOpen;

    private UIToggleAddOn addOn; // 토글UI를 변형하기위해 사용
    private UIToggle toggle;
    public SecretDungeonData m_data;
    public NobTableData.MapInfoData mapinfo;

    public void Init()
    {
        m_spChar = transform.FindChild("secretIcon").GetComponent<UISprite>();
        m_spCharColor = transform.FindChild("secretIcon/colorIcon").GetComponent<UISprite>();
        spFinish = transform.FindChild("SpriteFinish").GetComponent<UISprite>();
        m_lbCharName = transform.FindChild("LabelName").GetComponent<UILabel>();
        m_lbLevel = transform.FindChild("LabelLevel").GetComponent<UILabel>();
        m_lbTime = transform.FindChild("LabelTime").GetComponent<UILabel>();
        toggle = GetComponent<UIToggle>();
        toggle.group = 13; // 그룹으로 상호작용을 하기 위해 임의의 값을 넣어둠
        toggle.onChange.Add(new EventDelegate(this, "OnClickSercet"));

        addOn = transform.GetComponent<UIToggleAddOn>();
        // The add-on gets this row's sibling position at the time Init runs.
        addOn.m_Index = transform.GetSiblingIndex();
        addOn.Init();
    }

    public void SetData(SecretDungeonData data)
    {
        m_data = data;

        mapinfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(data.info.dungeon_id);
        // A missing map entry is only logged: mapinfo stays null, the map label is empty, and
        // clicks no longer update the stage info.
        if (mapinfo == null)
        {
            Debuger.LogError(string.Format("mapinfo not found : {0}", data.info.dungeon_id));
        }
        var charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(data.info.leader_info.item_id);
        if (charData == null)
        {
            Debuger.LogError("Can't Find Secret Dungeon Character Data!!");
            m_spChar.spriteName = string.Empty;
        }
        else
            m_spChar.spriteName = charData.basePath;

		// The colour overlay reuses the same sprite, tinted yellow.
		m_spCharColor.spriteName = m_spChar.spriteName;
		m_spCharColor.color = Color.yellow;

		m_lbCharName.text = m_data.info.nick_name;
        m_lbLevel.text = mapinfo != null ? mapinfo.mapName : string.Empty;

        // Without join_flag the row shows the closed text and the finish sprite, and isOpen is
        // false whatever the time.
        if (!m_data.info.join_flag)
        {
            m_lbTime.text = LanguageManager.GetText("UiText_341");
            isOpen = false;
        }
        else
            CalculateLeftTime();

        spFinish.gameObject.SetActive(!m_data.info.join_flag);
    }

    public bool isSercetOpen()
    {
        return isOpen;
    }

    public void OnClickSercet()
    {
        if (WindowStageInfo.instace && mapinfo != null)
        {
            WindowStageInfo.instace.SetRewardWidget(mapinfo);
            WindowStageInfo.instace.SetMonsterWidget(mapinfo);
        }
    }

    /// <summary>
    /// Inactive rows are skipped, so only visible rows recompute their countdown.
    /// </summary>
    public void CalculateLeftShopTime()
    {
        if (gameObject.activeSelf)
            CalculateLeftTime();
    }


    public void CalculateLeftTime()
    {
        // endTime is an absolute Time.realtimeSinceStartup value in seconds. For example, a list
        // received at 100 s with 3600 s remaining gives 3700; at 1300 s leftTime is 2400 and the
        // label shows it as HH:MM:SS. An endTime of zero or less counts as ended.
        if(m_data.endTime > 0)
        {
            int currentTime = (int)Time.realtimeSinceStartup;
            int leftTime = m_data.endTime - currentTime;

            if (leftTime <= 0)
            {
                m_lbTime.text = LanguageManager.GetText("UiText_342");
                isOpen = false;
            }
            else
            {
                m_lbTime.text = string.Format(LanguageManager.GetText("UiText_343"), Util.GetTimeStringHHMMSS(leftTime));
                isOpen = true;
            }
        }
        else
        {
            m_lbTime.text = LanguageManager.GetText("UiText_342");
            isOpen = false;
        }

    }
}
