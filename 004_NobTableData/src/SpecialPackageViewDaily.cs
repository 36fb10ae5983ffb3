/*
 * Daily package purchase view. Draw refreshes the matching lobby button through a shared static
 * dictionary, creating the dictionary if it is null. It then offers the price while remain_day is
 * below RemainTime, or shows the remaining days on a disabled button. Closing stores today's day
 * of the month under a per-type key.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SpecialPackageViewDaily : SpecialPackageViewBase {
	/// <summary>
	/// Threshold shared with the lobby button: only a negative remain_day, or no info at all, makes
	/// the package buyable in Draw.
	/// </summary>
	public static readonly int RemainTime = 0;


	public override void Init (System.Action acNext)
	{
		base.Init (acNext);

		m_btnBuy.IsColorChange = false;
	}

	protected override void Draw ()
	{
		base.Draw ();
		SetTexture (m_type, 0);//en,kr,jp,zh as default

		var info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(GetPackageInfoKey(m_TableId));
		//notice to lobby button update
		if(WindowSpecialPackage.m_dicLobbyBtns == null){
			WindowSpecialPackage.m_dicLobbyBtns = new Dictionary<WindowSpecialPackage.type, SpecialPackageLobbyButton>();
		}
		if(WindowSpecialPackage.m_dicLobbyBtns.ContainsKey(m_type))
			WindowSpecialPackage.m_dicLobbyBtns[m_type].Refresh();

		if(info == null || info.remain_day < RemainTime){
			m_btnBuy.isEnabled = true;
			//교체 된 테이블에 맞도록 코드 수정
			var data = Singleton<WorldData>.Instance.m_tableLoader.GetShopData(m_TableId);
			if(SDKManager.isAndroid)
			{
				// Android shows goodsBuyValue with comma grouping; other platforms show
				// goodsBuyValueiOS unformatted.
				m_btnBuy.SetLabel(Util.CombineString("￦",Util.NumToCommaStr(data.goodsBuyValue)));
			}
			else
			{
				m_btnBuy.SetLabel(Util.CombineString("￦",data.goodsBuyValueiOS.ToString()));
			}
		}else{
			m_btnBuy.isEnabled = false;
			m_btnBuy.SetLabel(string.Format(LanguageManager.GetText("UiText_779") /*...{0}일후*/ ,(info.remain_day + 1)));
		}

		m_btnBuy.GetComponent<UISprite>().spriteName = (m_btnBuy.isEnabled)?"BTN_002":"BTN_004";
	}

	bool isBuyable(){
		var info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(GetPackageInfoKey(m_TableId));
		var data = Singleton<WorldData>.Instance.m_tableLoader.GetShopData(m_TableId);
		// buy_cnt below buyMax also counts as buyable. With remain_day 5, buy_cnt 0 and buyMax 1
		// this returns true, so the view can show while Draw keeps the button disabled.
		return info == null || (info.remain_day < RemainTime || info.buy_cnt < data.buyMax);
	}

	public override bool isShowAble ()
	{
		return base.isShowAble() && isBuyable();
	}


	public override void OnClickClose()
	{
		base.OnClickClose();

		// The key is the prefix plus the enum name of m_type; the stored value is 1 to 31.
		BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixSpecialPackage + m_type, DateTime.Now.Day);
	}
}
