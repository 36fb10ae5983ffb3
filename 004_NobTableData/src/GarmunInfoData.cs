/*
 * Shows one Garmun entry in a list and runs its join flow: Init finds the child widgets and hides
 * the row, then setData fills them from a GarmunData and shows the row. The register button is
 * pointed at either the request or the cancel path, depending on whether this Garmun's dbIndex
 * matches the player's WaitGuild. Server replies update WaitGuild in the shared WorldData, then
 * call setData again so the button flips. A join that completes at once instead fetches full guild
 * info and opens the Guild UI.
 */
using UnityEngine;

/// <summary>
/// 가르문 정보 저장 class
/// </summary>
public class GarmunInfoData : MonoBehaviour 
{

    private Transform           m_transform;
    private UISprite            m_spBackground;
    private UISprite            m_spSymbol;
    private UILabel             m_lbGarmunName;
    private UILabel             m_lbGarmunLevel;
    private UILabel             m_lbGarmunPoint;
    private UILabel             m_lbGarmunMemberCount;
    private NoblessButton       m_btnGarmunRegister;
    private UILabel             m_lbIsRegister;
    private UISprite            m_spRegisterType;
    private UILabel             m_lbRegisterType;
    private NoblessButton       m_btnDetailGarmunInfo;

    /// <summary>
    /// Set by setData and read by every later handler; it stays null until setData runs, which is
    /// why ShowUnLikeGarmun checks it.
    /// </summary>
    private GarmunData          m_garmunInfoData;

	//===============================================================================
	//
	//	Public Functions
	//
	//===============================================================================

	public void Init()
    {
        m_transform = this.transform;
        // Child paths must match the prefab hierarchy; setData uses these fields without checks,
        // so Init has to run first.
        m_spBackground = m_transform.FindChild("GarmunBackground").GetComponent<UISprite>();
        m_spSymbol = m_transform.FindChild("GarmunMarkSymbol").GetComponent<UISprite>();
        m_lbGarmunMemberCount = m_transform.FindChild("GarmunMember/GarmunMemberCount").GetComponent<UILabel>();
        m_lbGarmunName = m_transform.FindChild("GarmunInfo/GarmunName").GetComponent<UILabel>();
        m_lbGarmunLevel = m_transform.FindChild("GarmunInfo/GarmunLevel").GetComponent<UILabel>();
        m_lbGarmunPoint = m_transform.FindChild("GarmunInfo/GarmunPoint").GetComponent<UILabel>();
        m_btnGarmunRegister = m_transform.FindChild("Btn_Register").GetComponent<NoblessButton>();
        m_lbIsRegister = m_transform.FindChild("lb_isRegister").GetComponent<UILabel>();
        m_spRegisterType = m_transform.FindChild("bg_registerType").GetComponent<UISprite>();
        m_lbRegisterType = m_transform.FindChild("lb_registerType").GetComponent<UILabel>();
        m_btnDetailGarmunInfo = m_transform.FindChild("Btn_DetailGarmunInfo").GetComponent<NoblessButton>();

        // The handler is passed as a method-name string, so renaming ShowUnLikeGarmun means
        // updating this string too.
        m_btnDetailGarmunInfo.setMethod(gameObject, "ShowUnLikeGarmun", string.Empty, string.Empty);

        // The row stays hidden until setData fills it and shows it.
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void setData(GarmunData garmunData)
    {
        m_garmunInfoData = garmunData;


        // Sprite names come from the mark numbers, e.g. markBackground 3 gives "Background_3" and
        // markSymbol 7 gives "Symbol_7".
        m_spBackground.spriteName = Util.CombineString("Background_", m_garmunInfoData.markBackground.ToString());
        m_spSymbol.spriteName = Util.CombineString("Symbol_", m_garmunInfoData.markSymbol.ToString());

        m_lbGarmunMemberCount.text = string.Format(LanguageManager.GetText("UiText_425"), m_garmunInfoData.memberCount, NobDefine.Constant.MAX_GARMUN_MEMBER);
        m_lbGarmunName.text = m_garmunInfoData.garmunName.ToString();
        // The level is not stored in GarmunData; it is looked up from the table loader using the
        // Garmun's exp.
        m_lbGarmunLevel.text = Util.CombineString("Lv.", Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(m_garmunInfoData.exp).ToString());
        m_lbGarmunPoint.text = string.Format(LanguageManager.GetText("UiText_426"), m_garmunInfoData.exp);

        // The button's caption label is fetched on each call rather than cached in Init.
        UILabel lbRegister = m_btnGarmunRegister.transform.FindChild("Label").GetComponent<UILabel>();

        bool isFreeJoin = (m_garmunInfoData.joinOption == NobDefine.JoinOption.FreeJoin);
        // Free-join Garmuns get a yellow badge and other join options get orange.
        m_spRegisterType.color = isFreeJoin ? new Color(1.0f, 1.0f, 0.0f) : new Color(1.0f, 0.556f, 0.0f);
        string joinOption = isFreeJoin ? "UiText_427" : "UiText_428";
        m_lbRegisterType.text = LanguageManager.GetText(joinOption);


        // A match means the player already has a pending application to this Garmun, so the button
        // switches to cancel mode; otherwise it offers a new request.
        if (m_garmunInfoData.dbIndex == Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild)
        {
            NGUITools.SetActive(m_lbIsRegister.gameObject, true);
            lbRegister.color = Color.red;
            lbRegister.text = LanguageManager.GetText("UiText_429");
            // Rewiring the button on every setData call lets the handlers refresh it just by
            // calling setData after WaitGuild changes.
            m_btnGarmunRegister.setMethod(gameObject, "SendGarmunRegisterCancel", string.Empty, string.Empty);
        }
        else
        {
            NGUITools.SetActive(m_lbIsRegister.gameObject, false);
            lbRegister.color = Color.black;
            lbRegister.text = LanguageManager.GetText("UiText_430");
            m_btnGarmunRegister.setMethod(gameObject, "RequestGarmunRegister", string.Empty, string.Empty);
        }


        NGUITools.SetActive(m_transform.gameObject, true);
    }

    public void SetActive(bool b)
    {
        NGUITools.SetActive(m_transform.gameObject, b);
    }

	//===============================================================================
	//
	//	Private Functions
	//
	//===============================================================================

	//가르문 가입 신청 전송 확인
	private void RequestGarmunRegister()
    {
        // The confirmation text depends on whether WaitGuild is 0, the value the join and cancel
        // paths write to clear it.
        string tableKey = (Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild == 0) ? "UiText_432" : "UiText_431";
        string garmunText = string.Format(LanguageManager.GetText(tableKey), m_garmunInfoData.garmunName);

        string okBtn = LanguageManager.GetText("UiText_433");
        string cancelBtn = LanguageManager.GetText("UiText_434");

        // The OK button is routed by name to OnClickGarmunRegister, and cancel goes to the popup's
        // own "Close".
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("UiText_438"), garmunText, okBtn, cancelBtn, string.Empty, gameObject, "OnClickGarmunRegister", 2, null, "Close");
    }

    //가입 신청 확인 버튼
    private void OnClickGarmunRegister()
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        // SendGarmunRegister closes the popup again, so both paths to it leave the popup shut.
        SendGarmunRegister();
    }

    //가르문 신청하기
    private void SendGarmunRegister()
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        noblesse.Request pkt = new noblesse.Request();
        pkt.command = (noblesse.Request.Command)18020007;
        pkt.guild_join = new noblesse.Request.GuildJoin();
        // The request carries only the target's dbIndex.
        pkt.guild_join.guild_uid = m_garmunInfoData.dbIndex;

        // The same handler is given for both callbacks, so OnGarmunRegister must check res.result
        // before reading guild_join.
        Singleton<NetWork.NetworkManager>.Instance.Send(pkt, OnGarmunRegister, OnGarmunRegister, true);
    }

    //가르문 신청하기 결과
    private void OnGarmunRegister(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            //가입신청이 바로 완료될 경우
            if (res.guild_join.join_flag == true)
            {
                // On an immediate join the power warfare type is copied from the reply's
                // power_warfare_uid by a direct cast.
                Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType = (noblesse.Define.PowerWarfareType)res.guild_join.power_warfare_uid;

                Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild = 0;

                // The pending state is cleared before fetching guild info, and OnReciveGuildInfo
                // then opens the Guild UI.
                GetGuildInfo();
            }
            //가입신청중이면...
            else
            {
                // Storing this dbIndex makes the next setData match in its WaitGuild check, so the
                // row shows the marker and the cancel button.
                Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild = m_garmunInfoData.dbIndex;

                setData(m_garmunInfoData);
                EventLobbyGarmun.instance.m_registerTab.ShowRegister();
            }
        }
        else if (res.result == noblesse.Response.Result.LOW_LEVEL)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_435"));
        }
        else if (res.result == noblesse.Response.Result.GUILD_MEMBER_MAX)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_436"));
        }
        else
        {
            // Results with no dedicated text are shown as the enum name.
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
        
    }

    //가입 신청 취소 전송
    private void SendGarmunRegisterCancel()
    {
        noblesse.Request pkt = new noblesse.Request();
        // No guild id is sent, so the cancel targets whatever application the player has pending.
        pkt.command = (noblesse.Request.Command)18020015;

        Singleton<NetWork.NetworkManager>.Instance.Send(pkt, OnGarmunRegisterCancel, OnGarmunRegisterCancel, true);
    }

    //신청 취소 버튼 결과
    private void OnGarmunRegisterCancel(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild = 0;
            // With WaitGuild back at 0, setData rewires the button to RequestGarmunRegister.
            setData(m_garmunInfoData);

            LobbyUIManager.Instance.Open(NobDefine.UI_Type.Guild);
        }
        else
        {
            // Every non-success result shows the same message here.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_437"));
        }
    }

    //login data에 저장할 garmun 정보
    public void GetGuildInfo()
    {
        noblesse.Request pkt = new noblesse.Request();
        pkt.command = (noblesse.Request.Command)18010002;

        Singleton<NetWork.NetworkManager>.Instance.Send(pkt, OnReciveGuildInfo, OnReciveGuildInfo, true);
    }

    private void OnReciveGuildInfo(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // The reply's guild info is wrapped in a new GarmunData, added to the player's guild
            // data, and its dbIndex becomes RegisterGuild.
            GarmunData garmunInfo = new GarmunData(res.get_guild_info.guild_info);
            Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunData(garmunInfo);
            Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = garmunInfo.dbIndex;

            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank = res.get_guild_info.season_rank;
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonScore = res.get_guild_info.season_score;
            // season_cash is stored as the season reward.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonReward = res.get_guild_info.season_cash;

            LobbyUIManager.Instance.Open(NobDefine.UI_Type.Guild);
        }
        else
        {
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    // 싫어요 가르문 정보 보기.
    private void ShowUnLikeGarmun()
    {
        if (m_garmunInfoData == null)
            return;

        // The stored GarmunData is handed to EventLobbyGarmun to show the disliked-Garmun info.
        EventLobbyGarmun.instance.OnUnLikeGarmunInfo(m_garmunInfoData);
    }
}
