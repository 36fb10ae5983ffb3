/*
 * One row of the guild battle ranking. Init caches its labels and sprites, wires the visit button
 * and hides the row. SetData fills the row from a RaidGuildInfo, keeps that guild's uid and shows
 * the row. The visit button sends FIND_GUILD_INFO for the stored uid. A SUCCESS reply opens that
 * guild's info through EventLobbyGarmun, JOIN_GUILD_INVALID shows a toast, and any other result is
 * ignored.
 */
using UnityEngine;
using NobTableData;
using noblesse;

public class GarmunBattleRankRender : MonoBehaviour
{
	Transform m_transform;

	UILabel m_lbRank;
	UILabel m_lbLevel;
	UILabel m_lbName;
	UILabel m_lbMemberCount;
	UILabel m_lbPoint;
	UILabel m_lbSeason;
	UISprite m_spMarkBackground;
	UISprite m_spMarkSymbol;
	NoblessButton m_btnVisit;

	/// <summary>
	/// Stays 0 until SetData runs, so pressing visit before that sends uid 0.
	/// </summary>
	int SelectGarmunUID;

	public void Init()
	{
		m_transform = transform;

		m_lbRank = m_transform.FindChild("lb_rank").GetComponent<UILabel>();
		m_lbLevel = m_transform.FindChild("lb_garmunLevel").GetComponent<UILabel>();
		m_lbName = m_transform.FindChild("lb_garmunName").GetComponent<UILabel>();
		m_lbMemberCount = m_transform.FindChild("lb_member").GetComponent<UILabel>();
		m_lbPoint = m_transform.FindChild("lb_point").GetComponent<UILabel>();
		m_lbSeason = m_transform.FindChild("lb_season").GetComponent<UILabel>();
		m_spMarkBackground = m_transform.FindChild("sp_markBackground").GetComponent<UISprite>();
		m_spMarkSymbol = m_transform.FindChild("sp_markSymbol").GetComponent<UISprite>();
		m_btnVisit = m_transform.FindChild("btn_visit").GetComponent<NoblessButton>();
		m_btnVisit.setMethod(this.gameObject, "ShowUnLikeGarmun", string.Empty, string.Empty);

		m_transform.gameObject.SetActive(false);
	}

	public void SetData(Common.RaidGuildInfo info)
	{
		SelectGarmunUID = info.guild_uid;

		m_lbRank.text = string.Format(LanguageManager.GetText("UiText_422"), info.rank);
		// The guild level is read from the table by the experience value, which is cast from
		// info.exp to int.
		m_lbLevel.text = Util.CombineString("Lv", WorldData.Instance.m_tableLoader.GetGuildLevel((int)info.exp).ToString());
		m_lbName.text = info.guild_name.ToString();
		m_lbMemberCount.text = string.Format(LanguageManager.GetText("UiText_407"), info.member_cnt);
		m_lbPoint.text = string.Format(LanguageManager.GetText("UiText_423"), Util.NumToCommaStr(info.total_damage));
		// The season label is always cleared, whatever the data holds.
		m_lbSeason.text = string.Empty;
		m_spMarkBackground.spriteName = Util.CombineString("Background_" , info.mark_id.ToString());
		m_spMarkSymbol.spriteName = Util.CombineString("Symbol_" , info.symbol_id.ToString());
		
		m_transform.gameObject.SetActive(true);
	}



	//Button
	void ShowUnLikeGarmun()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.FIND_GUILD_INFO;
		request.find_guild_info = new noblesse.Request.FindGuildInfo();
		// find_type 1 is sent together with the uid kept by SetData.
		request.find_guild_info.find_type = 1;
		request.find_guild_info.guild_uid = SelectGarmunUID;
		
		Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveGarmunData, ReceiveGarmunData, true);
	}

	void ReceiveGarmunData(noblesse.Response res)
	{
		if(res.result == noblesse.Response.Result.SUCCESS)
		{
			EventLobbyGarmun.instance.OnUnLikeGarmunInfo(new GarmunData(res.find_guild_info.guild_info));
		}
		else if(res.result == noblesse.Response.Result.JOIN_GUILD_INVALID)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_424"));
		}
	}
}
