/*
 * One row of the guild battle history, which sets the player's own guild, taken from player data,
 * against the target guild in a GuildBattleLog. SetData picks the result sprite, colour and text
 * from win_status, fills both guilds' marks, levels, names and points, keeps the target's uid and
 * shows the row. The visit button asks the server for that target guild the same way a ranking row
 * does.
 */
using UnityEngine;
using NobTableData;
using noblesse;

public class GarmunBattleRecordRender : MonoBehaviour
{
	Transform m_transform;

	UISprite m_spResult;
	UISprite m_spMyMarkBackground;
	UISprite m_spMyMarkSymbol;
	UISprite m_spEnemyMarkBackground;
	UISprite m_spEnemyMarkSymbol;
	UILabel m_lbResult;
	UILabel m_lbMyLevel;
	UILabel m_lbMyName;
	UILabel m_lbMyPoint;
	UILabel m_lbEnemyLevel;
	UILabel m_lbEnemyName;
	UILabel m_lbEnemyPoint;
	NoblessButton m_btnVisit;

	int SelectGarmunUID;

	public void Init()
	{
		m_transform = transform;

		m_spResult = m_transform.FindChild("sp_result").GetComponent<UISprite>();
		m_spMyMarkBackground = m_transform.FindChild("sp_myMarkBackground").GetComponent<UISprite>();
		m_spMyMarkSymbol = m_transform.FindChild("sp_myMarkSymbol").GetComponent<UISprite>();
		m_spEnemyMarkBackground = m_transform.FindChild("sp_enemyMarkBackground").GetComponent<UISprite>();
		m_spEnemyMarkSymbol = m_transform.FindChild("sp_enemyMarkSymbol").GetComponent<UISprite>();
		m_lbResult = m_transform.FindChild("lb_result").GetComponent<UILabel>();
		m_lbMyLevel = m_transform.FindChild("lb_myLevel").GetComponent<UILabel>();
		m_lbMyName = m_transform.FindChild("lb_myName").GetComponent<UILabel>();
		m_lbMyPoint = m_transform.FindChild("lb_myPoint").GetComponent<UILabel>();
		m_lbEnemyLevel = m_transform.FindChild("lb_enemyLevel").GetComponent<UILabel>();
		m_lbEnemyName = m_transform.FindChild("lb_enemyName").GetComponent<UILabel>();
		m_lbEnemyPoint = m_transform.FindChild("lb_enemyPoint").GetComponent<UILabel>();
		m_btnVisit = m_transform.FindChild("sp_visit").GetComponent<NoblessButton>();
		m_btnVisit.IsScaleChange = false;
		m_btnVisit.setMethod(this.gameObject, "ShowUnLikeGarmun", string.Empty, string.Empty);

		m_transform.gameObject.SetActive(false);
	}

	public void SetData(Common.GuildBattleLog info)
	{
		// The switch has no default, so a win_status outside 0 to 3 leaves the result sprite,
		// colour and text as they were.
		switch(info.win_status)
		{
			//Draw
			case 0:
				m_spResult.spriteName = "Logo_Draw";
				m_lbResult.color = Color.white;
				m_lbResult.text = LanguageManager.GetText("UiText_410");
				break;

			//Win
			case 1:
				m_spResult.spriteName = "Logo_Victory";
				m_lbResult.color = new Color(0f, 1f, 0.955f);
				m_lbResult.text = LanguageManager.GetText("UiText_416");
				break;

			//Lose
			case 2:
				m_spResult.spriteName = "Logo_Lose";
				m_lbResult.color = Color.red;
				m_lbResult.text = LanguageManager.GetText("UiText_419");
				break;

			//Draw
			case 3:
				m_spResult.spriteName = "Logo_Draw";
				m_lbResult.color = Color.white;
				m_lbResult.text = LanguageManager.GetText("UiText_420");
				break;
		}
		
		GarmunData myGarmunData = WorldData.Instance.m_playerData.m_guildData.GetGarmunData();
		m_spMyMarkBackground.spriteName = Util.CombineString("Background_", myGarmunData.markBackground.ToString());
		m_spMyMarkSymbol.spriteName = Util.CombineString("Symbol_" , myGarmunData.markSymbol.ToString());
		m_spEnemyMarkBackground.spriteName = Util.CombineString("Background_" , info.target_mark_id.ToString());
		m_spEnemyMarkSymbol.spriteName = Util.CombineString("Symbol_" , info.target_symbol_id.ToString());
		// Both levels come from the same level table by experience, each cast to int before the
		// lookup.
		m_lbMyLevel.text = Util.CombineString("Lv", WorldData.Instance.m_tableLoader.GetGuildLevel((int)myGarmunData.exp).ToString());
		m_lbEnemyLevel.text = Util.CombineString("Lv", WorldData.Instance.m_tableLoader.GetGuildLevel((int)info.target_exp).ToString());
		m_lbMyName.text = myGarmunData.garmunName.ToString();
		m_lbEnemyName.text = info.target_guild_name.ToString();
		m_lbMyPoint.text = string.Format(LanguageManager.GetText("UiText_423"), info.guild_point);
		m_lbEnemyPoint.text = string.Format(LanguageManager.GetText("UiText_423"), info.target_point);
		// Points at the opposing guild, so visit always opens the enemy's info and never the
		// player's own guild.
		SelectGarmunUID = info.target_guild_uid;
		
		m_transform.gameObject.SetActive(true);
	}

	void ShowUnLikeGarmun()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.FIND_GUILD_INFO;
		request.find_guild_info = new noblesse.Request.FindGuildInfo();
		request.find_guild_info.find_type = 1;
		request.find_guild_info.guild_uid = SelectGarmunUID;
		
		Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveGarmunData, ReceiveGarmunData, true);
	}

	/// <summary>
	/// SUCCESS opens the found guild and JOIN_GUILD_INVALID shows a toast; no other result produces
	/// any feedback.
	/// </summary>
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
