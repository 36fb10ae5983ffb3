/*
 * Displays one garmun row. Init caches its sprites, labels and detail button, then hides the row.
 * SetData fills them from a GarmunData and shows the row. The button routes to ShowUnLikeGarmun,
 * which hands the shown entry to EventLobbyGarmun.
 */
using UnityEngine;
using NobDefine;

public class GarmunRankingRender : MonoBehaviour
{
	private Transform					m_transform;

	private UISprite					m_spBackground;

	private UISprite					m_spSymbol;
	
	private UILabel						m_lbGarmunName;
	
	private UILabel						m_lbGarmunLevel;
	
	private UILabel						m_lbGarmunPoint;

	private UILabel						m_lbRank;
	
	private UILabel						m_lbMemberCount;

	private NoblessButton      			m_btnDetailGarmunInfo;

	private GarmunData 					curGarmunInfo = null;

	public void Init()
	{
		m_transform = transform;

		m_spBackground = m_transform.FindChild("garmunMark/back").GetComponent<UISprite>();
		
		m_spSymbol = m_transform.FindChild("garmunMark/symbol").GetComponent<UISprite>();
		
		m_lbRank = m_transform.FindChild("lb_rank").GetComponent<UILabel>();

		m_lbGarmunName = m_transform.FindChild("lb_garmunName").GetComponent<UILabel>();
		
		m_lbGarmunLevel = m_transform.FindChild("lb_garmunLevel").GetComponent<UILabel>();
		
		m_lbGarmunPoint = m_transform.FindChild("lb_garmunPoint").GetComponent<UILabel>();
		
		m_lbMemberCount = m_transform.FindChild("lb_memberCount").GetComponent<UILabel>();

		m_btnDetailGarmunInfo = m_transform.FindChild("btn_detailGarmunInfo").GetComponent<NoblessButton>();
		// The handler is given as the string name of ShowUnLikeGarmun, so renaming that method
		// requires changing this string to match.
		m_btnDetailGarmunInfo.setMethod(gameObject, "ShowUnLikeGarmun");

		NGUITools.SetActive(m_transform.gameObject, false);
		
	}

	public void SetData(GarmunData info)
	{
		if(info == null)
		{
			Debuger.Log("guild info null");
			return;
		}

		// Passing the same object again returns early without touching the labels or the row's
		// active state.
		if(curGarmunInfo == info)
		{
			Debuger.Log("unchanged");
			return;
		}

		curGarmunInfo = info;
		// Sprite names are built from the mark values; for example, a markBackground of 3 gives
		// Background_3.
		m_spBackground.spriteName = string.Concat("Background_", curGarmunInfo.markBackground.ToString());
		m_spSymbol.spriteName = string.Concat("Symbol_", curGarmunInfo.markSymbol.ToString());
		m_lbRank.text = string.Format(LanguageManager.GetText("UiText_422"), curGarmunInfo.rank);
		m_lbGarmunName.text = curGarmunInfo.garmunName.ToString();
		// The level is not stored on the entry; it is looked up from the exp total through the
		// table loader.
		m_lbGarmunLevel.text = string.Concat("Lv", WorldData.Instance.m_tableLoader.GetGuildLevel(curGarmunInfo.exp));
		m_lbGarmunPoint.text = string.Format(LanguageManager.GetText("UiText_423"), Util.NumToCommaStr(curGarmunInfo.exp));
		m_lbMemberCount.text = string.Format(LanguageManager.GetText("UiText_425"), curGarmunInfo.memberCount, Constant.MAX_GARMUN_MEMBER);
	
		NGUITools.SetActive(m_transform.gameObject, true);
	}

	private void ShowUnLikeGarmun()
	{
		// Until SetData has accepted a non-null entry there is nothing to pass on, so the click is
		// ignored.
		if(curGarmunInfo == null)
		{
			return;
		}
		EventLobbyGarmun.instance.OnUnLikeGarmunInfo(curGarmunInfo);
	}
}
