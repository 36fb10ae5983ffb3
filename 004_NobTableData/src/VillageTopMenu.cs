/*
 * Drives the lobby's top bar. Init looks up each child widget by path, fills the profile from the
 * shared WorldData player record, initialises the action-point, gold and cash sub-menus, and draws
 * the account buff buttons. After that, callers switch between the profile block and the title bar
 * with SetTitleLabel, route a currency type to its sub-menu with SetMode, and toggle the new-item
 * badges. Buff buttons are pooled in m_accountBuffList: each redraw hides them all and reuses
 * inactive ones before instantiating more.
 */
using UnityEngine;
using System.Collections.Generic;
using static noblesse.Define;
using noblesse;

public class VillageTopMenu : MonoBehaviour
{
	GameObject m_Title;
	public UILabel m_lbTitle;
	NoblessButton btnBack;

	UISprite	m_profile;
	UISprite	m_leaderImage;
	UILabel		m_lbNickName;
	UILabel		m_lbLevel;
	UISprite	m_expSprite;
	UILabel		m_expValue;

	NoblessButton m_btnAccountSkill;
	Transform m_btnAccountSkillNew;

	public TopMenuActionPoint	m_apMenu;
	public TopMenuSoftCurrency	m_goldMenu;
	public TopMenuHardCurrency	m_cashMenu;

	NoblessButton m_btnQuest;
	NoblessButton m_btnPost;

	Transform m_accountBuffGrid;
	/// <summary>
	/// Pool of buff buttons, grown by GetUnUsedAccountBuffSlot and shown or hidden on each redraw.
	/// </summary>
	List<AccountBuffBtn> m_accountBuffList;

	/// <summary>
	/// Overlay that starts hidden and is switched only through OnTopDarkImageActive.
	/// </summary>
	Transform m_topDark;

	public void Init()
	{
		m_topDark = transform.FindChild("TopDark").transform;
		m_topDark.gameObject.SetActive(false);

		m_Title				= transform.FindChild( "TOP_Title" ).gameObject;
		NGUITools.SetActive(m_Title.gameObject, false);

		m_lbTitle		= m_Title.transform.FindChild( "Label" ).GetComponent<UILabel>();

		btnBack			= m_Title.transform.FindChild( "btnClose" ).GetComponent<NoblessButton>();
		// The close button calls OnClickBackBtn by name, so renaming that method breaks the
		// button.
		btnBack.setMethod(gameObject, "OnClickBackBtn", "", "");

		m_profile		= transform.FindChild( "TOP_Profile" ).GetComponent<UISprite>();
		m_leaderImage	= transform.FindChild( "TOP_Profile/Sprite/Image" ).GetComponent<UISprite>();
		m_leaderImage.GetComponent<NoblessButton>().IsScaleChange = false;
		m_lbNickName	= transform.FindChild( "TOP_Profile/nickName" ).GetComponent<UILabel>();
		m_lbLevel		= transform.FindChild( "TOP_Profile/level" ).GetComponent<UILabel>();
		m_expSprite		= transform.FindChild( "TOP_Profile/Slider/Sprite" ).GetComponent<UISprite>();
		m_expValue		= transform.FindChild( "TOP_Profile/Slider/value" ).GetComponent<UILabel>();
		m_btnAccountSkill = transform.FindChild( "TOP_Profile/AccountSkillButton" ).GetComponent<NoblessButton>();
		m_btnAccountSkill.IsScaleChange = false;
		m_btnAccountSkillNew = m_btnAccountSkill.transform.FindChild ("NewIcon").transform;
		m_btnAccountSkillNew.gameObject.SetActive (false);
		// Runs before the buff grid and the sub-menus are looked up, so SetProfileData may use
		// only the profile widgets found above.
		SetProfileData();

		m_accountBuffGrid = transform.FindChild("TOP_Profile/AccountBuff");

		// The list must exist before UpdateAccountBuffList runs at the end of Init, because that
		// method and GetUnUsedAccountBuffSlot iterate it.
		m_accountBuffList = new List<AccountBuffBtn>();

		m_apMenu			= transform.FindChild( "TOP_AP" ).GetComponent<TopMenuActionPoint>();
		m_apMenu.Init();

		m_goldMenu			= transform.FindChild( "TOP_Goods" ).GetComponent<TopMenuSoftCurrency>();
		m_goldMenu.Init();

		m_cashMenu			= transform.FindChild( "TOP_Cash" ).GetComponent<TopMenuHardCurrency>();
		m_cashMenu.Init();

		m_btnQuest			= transform.FindChild( "TOP_Quest" ).GetComponent<NoblessButton>();
		m_btnPost			= transform.FindChild( "TOP_Present" ).GetComponent<NoblessButton>();

		UpdateAccountBuffList();
	}


	public void SetProfileData()
	{
		// Looks up the main leader's character by data index; a missing leader shows "Not Found"
		// and leaves the icon, level and experience untouched.
		CharData leader = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( Singleton<WorldData>.Instance.m_playerData.GetMainLeader() );
		if( null == leader )
		{
			m_lbNickName.text = "Not Found";
			Debuger.LogError( "not found leader data" );
			return;
		}
		m_leaderImage.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas( "HeroIcon" );
		m_leaderImage.spriteName = leader.tableData.basePath;
		
		m_lbNickName.text = Singleton<WorldData>.Instance.m_playerData.NickName.ToString();
		m_lbLevel.text = Util.CombineString( "Lv.", Singleton<WorldData>.Instance.m_playerData.Level.ToString() );

		m_expSprite.fillAmount = (float)Singleton<WorldData>.Instance.m_playerData.Exp/(float)Singleton<WorldData>.Instance.m_tableLoader.AccountDic[ Singleton<WorldData>.Instance.m_playerData.Level ].maxExp;
		// At the level equal to the number of account table entries, the label reads "0%" whatever
		// the fill amount is.
		if( Singleton<WorldData>.Instance.m_playerData.Level == Singleton<WorldData>.Instance.m_tableLoader.AccountDic.Count )
		{
			m_expValue.text = "0%";
		}
		else
		{
			m_expValue.text = Util.CombineString((m_expSprite.fillAmount*100).ToString("N2") ,"%");
		}
	}

	void OnClickBackBtn()
	{
		LobbyUIManager.Instance.CloseWindow();
	}
	
	public void SetMode( NobDefine.ITEM_TYPE type )
	{
		// Ruby goes to the cash menu, every stamina type to the action-point menu, and gold,
		// points, coins and listed items to the gold menu. Any other type is only logged.
		switch( type )
		{
		case NobDefine.ITEM_TYPE.Ruby:
			m_cashMenu.OnChange( type );
			break;
		case NobDefine.ITEM_TYPE.Stamina_Story:
		case NobDefine.ITEM_TYPE.Stamina_PVP:
		case NobDefine.ITEM_TYPE.Stamina_Daily:
		case NobDefine.ITEM_TYPE.Stamina_Secret:
		case  NobDefine.ITEM_TYPE.Stamina_Raid:
		case  NobDefine.ITEM_TYPE.Stamina_Wave:
		case  NobDefine.ITEM_TYPE.Stamina_Tower:
		case  NobDefine.ITEM_TYPE.Stamina_Chaos:
		case  NobDefine.ITEM_TYPE.Stamina_Garmun:
		case  NobDefine.ITEM_TYPE.Stamina_PowerWarfare:
			m_apMenu.m_CurType = type;
			m_apMenu.Draw();
			break;

		case NobDefine.ITEM_TYPE.Gold:
		case NobDefine.ITEM_TYPE.Point_PVP:
		case NobDefine.ITEM_TYPE.Point_Social:
		case NobDefine.ITEM_TYPE.Point_Guild: 
		case NobDefine.ITEM_TYPE.Special_Event_Coin:
		case NobDefine.ITEM_TYPE.SoulFragment:
		case NobDefine.ITEM_TYPE.Item_Skill:
		case NobDefine.ITEM_TYPE.Item_EvolveATK:
		case NobDefine.ITEM_TYPE.Item_EvolveDEF:
		case NobDefine.ITEM_TYPE.Item_EvolveSUP:
		case NobDefine.ITEM_TYPE.Item_Arousal:
			m_goldMenu.m_CurType = type;
			m_goldMenu.Draw();
			break;
		default:
			Debuger.LogError( "undefined type :" + type );
			break;
		}
	}

	/// <summary>
	/// Only None (the lobby itself) shows the profile block; every other type shows the title bar. An empty
	/// string keeps the previous title text.
	/// </summary>
	public void SetTitleLabel( NobDefine.UI_Type type, string str )
	{
		if( NobDefine.UI_Type.None == type )
		{
			m_profile.gameObject.SetActive( true );
			m_Title.SetActive( false );
		}
		else
		{
			m_profile.gameObject.SetActive( false );
			m_Title.SetActive( true );

			// An empty string leaves the current title in place, but the profile-to-title switch
			// above has already happened.
			if( string.Empty != str )
			{
				if( NobDefine.UI_Type.StageInfo == type )
				{
					if( Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode == DungeonMode.Chaos
					   || Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode == DungeonMode.Garmun
					   || Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode == DungeonMode.PowerWarfare )
					{
						// title을 바꾸지 않는다.
					}
					else
					{
						m_lbTitle.text = str;
					}
				}
				else
				{
					m_lbTitle.text = str;
				}
			}
		}
	}

	public void SetPostIcon( bool isHaveItem )
	{
		NGUITools.SetActive( m_btnPost.transform.FindChild( "NewIcon" ).gameObject, isHaveItem );	
	}

	public void SetQuestNewIcon( bool isComplete )
	{
		NGUITools.SetActive( m_btnQuest.transform.FindChild( "NewIcon" ).gameObject, isComplete );	
	}

	public void SetAccountSkillNewIcon( bool isLearn )
	{
		m_btnAccountSkillNew.gameObject.SetActive (isLearn);
	}

	public void UpdateAccountBuffList()
	{
		// The shop's ruby-event mark is cleared first and turned back on below only if buff key
		// 9901 is present, so it never outlives that buff.
		if( null != LobbyUIManager.Instance )
		{
			LobbyUIManager.Instance.underMenu.ActiveRubyEventIcon( false );
		}

		Dictionary<int, AccountBuffData> dicBuffs = Singleton<WorldData>.Instance.m_playerData.UpdateAccountBuffList();
		if( null == dicBuffs ) return;

		// Every pooled button is hidden before the redraw so that buttons from an earlier list do
		// not stay visible.
		for( int i = 0; i < m_accountBuffList.Count; ++i )
		{
			if( null != m_accountBuffList[i] )
			{
				m_accountBuffList[i].Hide();
			}
		}

		// Counts only the buttons actually shown, so positions stay consecutive. With keys 9901, a
		// guild buff, then two ordinary buffs, the two ordinary ones get idx 0 and 1.
		int idx = 0;
		foreach (var data in dicBuffs)
		{
			// Key 9901 gets no button; it only controls the shop mark.
			if( data.Key.Equals( 9901 ) )
			{
				if( null != LobbyUIManager.Instance )
				{
					LobbyUIManager.Instance.underMenu.ActiveRubyEventIcon( true );
				}
				continue;
			}

			// Entries without table data, and guild or player-skill buffs, are not drawn here.
			if (null == data.Value.tableData ||
			    data.Value.tableData.buffType.Equals( NobDefine.AccountBuffType.Guild ) ||
			    data.Value.tableData.buffType.Equals( NobDefine.AccountBuffType.PlayerSkill ) )
			{
				continue;
			}

			AccountBuffBtn btn = GetUnUsedAccountBuffSlot();
			if (null != btn)
			{
				btn.Show (data.Value, m_accountBuffGrid, idx);
				idx++;
			}
		}
	}

	public AccountBuffBtn GetUnUsedAccountBuffSlot()
	{
		// Returns the first pooled button whose GameObject is inactive. A null entry ends the
		// search with null, and the caller then skips that buff.
		for( int i = 0; i < m_accountBuffList.Count; ++i )
		{
			if( null == m_accountBuffList[i] )
			{
				return null;
			}

			if( false == m_accountBuffList[i].gameObject.activeSelf )
			{
				return m_accountBuffList[ i ];
			}
		}
		// When no inactive button exists, a new one is loaded from the prefab, initialised, and
		// added to the pool before it is returned.
		GameObject obj = ResourcesLoader.Load( "UI/Lobby/AccountBuffBtn" ) as GameObject;
		AccountBuffBtn btn = GameObject.Instantiate( obj ).GetComponent<AccountBuffBtn>();

		btn.Init();
		m_accountBuffList.Add( btn );

		return btn;
	}

	public void OnTopDarkImageActive( bool b )
	{
		m_topDark.gameObject.SetActive( b );
	}
}
