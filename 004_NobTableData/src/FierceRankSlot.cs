/*
 * Fills one row of a ranking list, either from a ranked entry sent by the server or from the local
 * player's own fierce battle record. Init caches the row's child widgets and must run before
 * either SetData overload, because both write only through those cached fields. The entry overload
 * uses a white "BG_Box101" background and always shows the row. The own-record overload uses a
 * yellow "BG_Box102" background, takes level, name and icon from the local player data, and shows
 * dashes when there is no record. Both build the win/loss text the same way and add a whole-number
 * win percentage.
 */
using UnityEngine;

public class FierceRankSlot : MonoBehaviour
{
    private Transform m_transform;

    private UISprite m_spBackground;

    private UILabel m_lbRank;

    private UILabel m_lbLevel;

    private UILabel m_lbName;

    private UILabel m_lbScore;

    private UILabel m_lbWinRate;

    private UISprite m_spIcon;

    /// <summary>
    /// Resolves each widget by a child path under this row. If a path is missing, FindChild returns
    /// null and the chained GetComponent call throws, so these paths must match the prefab
    /// hierarchy.
    /// </summary>
    public void Init()
    {
        this.m_transform = base.transform;
        this.m_spBackground = this.m_transform.FindChild("Background").GetComponent<UISprite>();
        this.m_lbRank = this.m_transform.FindChild("SpriteRank/LabelRank").GetComponent<UILabel>();
        this.m_lbLevel = this.m_transform.FindChild("LabelLevel").GetComponent<UILabel>();
        this.m_lbName = this.m_transform.FindChild("LabelName").GetComponent<UILabel>();
        this.m_lbScore = this.m_transform.FindChild("Sprite_2/Label").GetComponent<UILabel>();
        this.m_lbWinRate = this.m_transform.FindChild("Sprite_3/Label").GetComponent<UILabel>();
        this.m_spIcon = this.m_transform.FindChild("SpriteCharIcon").GetComponent<UISprite>();
    }

    public void SetData(global::noblesse.Common.PVPListInfo info)
    {
        this.m_spBackground.spriteName = "BG_Box101";
        this.m_spBackground.color = Color.white;
        // The rank number is passed as the only format argument to the localized "UiText_159"
        // string.
        this.m_lbRank.text = string.Format(LanguageManager.GetText("UiText_159"), info.rank);
        this.m_lbLevel.text = Util.CombineString(new string[]
        {
            "Lv.",
            info.level.ToString()
        });
        this.m_lbName.text = info.nick_name;
        this.m_lbScore.text = Util.NumToCommaStr(info.pvp_point);
        // The localized "UiText_5574" format receives the win count and the loss count as its two
        // arguments.
        string format = LanguageManager.GetText("UiText_5574");
        string text = info.win_cnt.ToString();
        int lose_cnt = info.lose_cnt;
        string text2 = string.Format(format, text, lose_cnt.ToString());
        int num = info.win_cnt + info.lose_cnt;
        // With no games played, the percentage would divide by zero, so "(0%)" is shown instead.
        // lose_cnt is reused as that zero only after text2 has been built, so the loss count
        // already in text2 is unaffected.
        if (num <= 0)
        {
            lose_cnt = 0;
            this.m_lbWinRate.text = Util.CombineString(new string[]
            {
                text2,
                "(",
                lose_cnt.ToString(),
                "%)"
            });
        }
        else
        {
            // Example: 7 wins and 3 losses give 0.7, shown as "70". 2 wins and 1 loss give 66.67,
            // which "N0" rounds to "67". "N0" can also insert culture-specific group separators.
            float num2 = (float)info.win_cnt / (float)num;
            this.m_lbWinRate.text = Util.CombineString(new string[]
            {
                text2,
                "(",
                (num2 * 100f).ToString("N0"),
                "%)"
            });
        }
        // Uses the default icon when the leader's item id has no table entry, like the friends list row.
        var charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(info.leader_info.item_id);
        this.m_spIcon.spriteName = charData != null ? charData.basePath : NobDefine.Constant.DEFAULT_LEADER_IMAGE;
        // Rows cloned in WindowFierceBattleRank.AddSlot start inactive, so filling a row is what
        // makes it visible.
        this.SetActive(true);
    }

    /// <summary>
    /// Level, name and icon come from WorldData's player data and not from data.Info, so they are
    /// filled even when there is no record. Only rank, score and win rate depend on Info.
    /// </summary>
    public void SetData(FierceBattleData data)
    {
        int index = 0;
        this.m_spBackground.spriteName = "BG_Box102";
        this.m_spBackground.color = Color.yellow;
        if (data != null && data.Info != null)
        {
            this.m_lbRank.text = string.Format(LanguageManager.GetText("UiText_159"), data.Info.my_rank);
            this.m_lbLevel.text = Util.CombineString(new string[]
            {
                "Lv.",
                Singleton<WorldData>.Instance.m_playerData.Level.ToString()
            });
            this.m_lbName.text = Singleton<WorldData>.Instance.m_playerData.NickName;
            this.m_lbScore.text = Util.NumToCommaStr(data.Info.battle_point);
            string format = LanguageManager.GetText("UiText_5574");
            string text = data.Info.win_cnt.ToString();
            int lose_cnt = data.Info.lose_cnt;
            string text2 = string.Format(format, text, lose_cnt.ToString());
            int num = data.Info.win_cnt + data.Info.lose_cnt;
            if (num <= 0)
            {
                lose_cnt = 0;
                this.m_lbWinRate.text = Util.CombineString(new string[]
                {
                    text2,
                    "(",
                    lose_cnt.ToString(),
                    "%)"
                });
            }
            else
            {
                float num2 = (float)data.Info.win_cnt / (float)num;
                this.m_lbWinRate.text = Util.CombineString(new string[]
                {
                    text2,
                    "(",
                    (num2 * 100f).ToString("N0"),
                    "%)"
                });
            }
            // The icon is the table entry of the player's main leader, looked up through its data
            // index and then its tableIndex.
            index = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(Singleton<WorldData>.Instance.m_playerData.GetMainLeader()).tableIndex;
            this.m_spIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(index).basePath;
            this.SetActive(true);
        }
        else
        {
            // No record yet: rank, score and win rate show "-". SetActive is not called on this
            // path, so the row keeps whatever active state it already had.
            this.m_lbRank.text = "-";
            this.m_lbLevel.text = Util.CombineString(new string[]
            {
                "Lv.",
                Singleton<WorldData>.Instance.m_playerData.Level.ToString()
            });
            this.m_lbName.text = Singleton<WorldData>.Instance.m_playerData.NickName;
            this.m_lbScore.text = "-";
            this.m_lbWinRate.text = "-";
            index = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(Singleton<WorldData>.Instance.m_playerData.GetMainLeader()).tableIndex;
            this.m_spIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(index).basePath;
        }
    }

    /// <summary>
    /// Toggles the whole row's GameObject, which is how the rank window hides unused pooled rows.
    /// </summary>
    public void SetActive(bool b)
    {
        this.m_transform.gameObject.SetActive(b);
    }
}
