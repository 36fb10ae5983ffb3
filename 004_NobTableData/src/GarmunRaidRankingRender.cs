/*
 * Renders one row of the guild raid ranking: guild mark, rank, name, level and damage total. Init
 * caches the child widgets, picks the background for the player's own row or another guild's row,
 * and hides the row. SetData fills the row from a server RaidGuildInfo, while SetMyData fills it
 * from local guild data plus a rank and damage supplied by the caller. Both remember the guild's
 * uid, and the detail button sends a FIND_GUILD_INFO request for that uid and passes a successful
 * result to EventLobbyGarmun.
 */
using UnityEngine;
using noblesse;
using NetWork;

public class GarmunRaidRankingRender : MonoBehaviour {

    //-------------------------------------------------------------------
    // Member

    Transform	m_transform;

    UISprite m_spBackground;
    UISprite m_spSymbol;  

    UILabel m_lbGarmunName;
    UILabel	m_lbGarmunLevel;
    UILabel m_lbGarmunDamage;

    UILabel m_lbRank;

    NoblessButton m_btnDetailGarmunInfo;

    /// <summary>
    /// Uid of the guild shown in this row, used by ShowUnLikeGarmun; it stays 0 until SetData or
    /// SetMyData sets it.
    /// </summary>
    int SelectGarmunUID;

    //-------------------------------------------------------------------
    // Init
    public void Init(bool isMyGarmun)
    {
        m_transform = transform;

        // The player's own guild row uses a different background sprite from the other rows.
        m_transform.GetComponent<UISprite>().spriteName = isMyGarmun ? "BG_Round_100" : "BG_Box101";
        
        m_spBackground = m_transform.FindChild("garmunMark/back").GetComponent<UISprite>();
        m_spSymbol = m_transform.FindChild("garmunMark/symbol").GetComponent<UISprite>();
        
        m_lbRank = m_transform.FindChild("lb_rank").GetComponent<UILabel>();

        m_lbGarmunName = m_transform.FindChild("lb_garmunName").GetComponent<UILabel>();
        m_lbGarmunLevel = m_transform.FindChild("lb_garmunLevel").GetComponent<UILabel>();
        m_lbGarmunDamage = m_transform.FindChild("lb_garmunDamage").GetComponent<UILabel>();
        
        m_btnDetailGarmunInfo = m_transform.FindChild("btn_detailGarmunInfo").GetComponent<NoblessButton>();
        // The detail button calls ShowUnLikeGarmun by its method name as a string.
        m_btnDetailGarmunInfo.setMethod(gameObject, "ShowUnLikeGarmun", string.Empty, string.Empty);

        // The row stays hidden until SetData or SetMyData fills it.
        NGUITools.SetActive(m_transform.gameObject, false);

    }
    //-------------------------------------------------------------------

    //-------------------------------------------------------------------
    // SetData
    public void SetData(noblesse.Common.RaidGuildInfo info)
    {
        // data가 null 일경우 return
        if (info == null)
            return;

        // The uid is stored first so the detail button looks up the guild shown here.
        SelectGarmunUID = info.guild_uid;

        //--------------------------------------------------
        // entry 표시
        m_spBackground.spriteName = "Background_" + info.mark_id;
        // Sprite names are built from the ids, e.g. mark_id 3 gives "Background_3".
        m_spSymbol.spriteName = "Symbol_" + info.symbol_id;

        //--------------------------------------------------
        // rank
        m_lbRank.text = string.Format(LanguageManager.GetText("UiText_422"), info.rank == 0 ? "-" : info.rank.ToString());

        //--------------------------------------------------
        // name
        m_lbGarmunName.text = info.guild_name.ToString();
        
        //--------------------------------------------------
        // level
        m_lbGarmunLevel.text = "Lv" + Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(info.exp);

        //--------------------------------------------------
        // 가문 점수
        m_lbGarmunDamage.text = string.Format(LanguageManager.GetText("UiText_423"), Util.NumToCommaStr(info.total_damage));
    
        // The row is shown only after every field is filled.
        NGUITools.SetActive(m_transform.gameObject, true);
    }
    /// <summary>
    /// A rank of 0 is shown as "-", the same rule SetData applies to info.rank.
    /// </summary>
    public void SetMyData(int raidRank, long raidTotalDamage)
    {
        GarmunData myGarmunData = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData();
        // Without local guild data the row is left unchanged and, after Init, hidden.
        if (myGarmunData == null)
            return;

        // For the player's own guild, its dbIndex serves as the uid for the detail lookup.
        SelectGarmunUID = myGarmunData.dbIndex;

        //--------------------------------------------------
        // entry 표시
        m_spBackground.spriteName = "Background_" + myGarmunData.markBackground;
        m_spSymbol.spriteName = "Symbol_" + myGarmunData.markSymbol;

        //--------------------------------------------------
        // rank
        m_lbRank.text = string.Format(LanguageManager.GetText("UiText_422"), raidRank == 0 ? "-" : raidRank.ToString());

        //--------------------------------------------------
        // name
        m_lbGarmunName.text = myGarmunData.garmunName.ToString();

        //--------------------------------------------------
        // level
        m_lbGarmunLevel.text = "Lv" + Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(myGarmunData.exp);

        //--------------------------------------------------
        // 가문 데미지 점수
        m_lbGarmunDamage.text = string.Format(LanguageManager.GetText("UiText_423"), Util.NumToCommaStr(raidTotalDamage));

        NGUITools.SetActive(m_transform.gameObject, true);
    }
    //-------------------------------------------------------------------

    //-------------------------------------------------------------------
    public void Close()
    {
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    void ShowUnLikeGarmun()
    {
        //--------------------------------------------------
        // 서버 전송

        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.FIND_GUILD_INFO;
        req.find_guild_info = new noblesse.Request.FindGuildInfo();
        req.find_guild_info.find_type = 1;
        req.find_guild_info.guild_uid = SelectGarmunUID;

        // The same handler is passed for both callbacks, so every reply goes through
        // ReceiveGarmunData.
        Singleton<NetworkManager>.Instance.Send(req, ReceiveGarmunData, ReceiveGarmunData, true);
        //--------------------------------------------------
    }

    void ReceiveGarmunData(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // The returned guild_info is wrapped in a new GarmunData for the lobby; results other
            // than SUCCESS and JOIN_GUILD_INVALID show nothing.
            EventLobbyGarmun.instance.OnUnLikeGarmunInfo(new GarmunData(res.find_guild_info.guild_info));
        }
        else if (res.result == noblesse.Response.Result.JOIN_GUILD_INVALID)
        {
            // 가문을 찾을수 없습니다.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_424"));
        }
    }
    //-------------------------------------------------------------------
    
}
