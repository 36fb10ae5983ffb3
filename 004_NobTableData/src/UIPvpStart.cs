/*
 * Shows the pre-battle versus banner. Init hides the root and caches the slot widgets and
 * user-info labels of both teams, so it must run before ShowDuringTime. ShowDuringTime reads the
 * player and the enemy from the WorldData singleton and fills every one of the
 * Constant.MY_DECK_COUNT character slots, plus the nickname, score and level labels. It then
 * slides both team panels in from off screen. Two Invoke timers do the rest: ShowVSUI runs after
 * one second, zooms the VS mark in and calls PrintVS when that tween ends, and Hide turns off the
 * whole banner after the requested time.
 */
using UnityEngine;
using System.Collections;
using noblesse;
using NobDefine;
using NobTableData;

public class UIPvpStart : MonoBehaviour 
{
	#region TYPE_DEFINE
	/// <summary>
	/// Cached widgets of one character slot: the slot's transform, its portrait texture, and the
	/// level and name labels under its Back child.
	/// </summary>
	public struct UIObjects
	{
		public Transform uiTransform;
		public UITexture faceSprite;
		public UILabel levelLabel;
		public UILabel nameLabel;
	}
	#endregion
	#region MEMBER_VARIABLE
	Transform m_transform;
	
	Transform m_myTeamUI;
	Transform m_enemyTeamUI;
	Transform m_vsUI;
	
	UIObjects[] m_myCharUI;
	UIObjects[] m_enemyCharUI;

	UILabel m_myNickName;
	UILabel m_myScore;
	UILabel m_myLevel;
	UILabel m_enemyNickName;
	UILabel m_enemyScore;
	UILabel m_enemyLevel;

	Transform m_hideSprite;
	#endregion

	#region PUBLIC_METHOD
	public void Init()
	{
		m_transform = transform;

		NGUITools.SetActive(m_transform.gameObject, false);
		
		int maxDeckCount = Constant.MY_DECK_COUNT;
		
		m_myTeamUI = m_transform.FindChild("MyTeam");
		m_enemyTeamUI = m_transform.FindChild("EnemyTeam");
		m_vsUI = m_transform.FindChild("VS");
		m_hideSprite = m_transform.FindChild("HideSlash");

		// Both arrays hold one entry per deck slot, and ShowDuringTime indexes them with the same
		// loop bound.
		m_myCharUI = new UIObjects[maxDeckCount];
		m_enemyCharUI = new UIObjects[maxDeckCount];

		for (int i = 0; i < maxDeckCount; i++) 
		{
			m_myCharUI[i] = new UIObjects ();

			// Slot i is found by the child name "Char" followed by i, so Char0 is the first slot;
			// if FindChild returns null here, the following lines throw.
			m_myCharUI [i].uiTransform = m_myTeamUI.FindChild ( Util.CombineString(new string[] { "Char" , i.ToString() }) );
			m_myCharUI [i].faceSprite = m_myCharUI [i].uiTransform.GetComponent<UITexture> ();
			m_myCharUI [i].levelLabel = m_myCharUI [i].uiTransform.FindChild ( "Back/Level" ).GetComponent<UILabel> ();
			m_myCharUI [i].nameLabel = m_myCharUI [i].uiTransform.FindChild ( "Back/Name" ).GetComponent<UILabel> ();
			
			// Enemy
			m_enemyCharUI[i] = new UIObjects();
			m_enemyCharUI[i].uiTransform = m_enemyTeamUI.FindChild ( Util.CombineString(new string[] { "Char" , i.ToString() }) );
			m_enemyCharUI[i].faceSprite = m_enemyCharUI[i].uiTransform.GetComponent<UITexture>();					
			m_enemyCharUI[i].levelLabel = m_enemyCharUI[i].uiTransform.FindChild("Back/Level").GetComponent<UILabel>();
			m_enemyCharUI[i].nameLabel = m_enemyCharUI[i].uiTransform.FindChild("Back/Name").GetComponent<UILabel>();
		}

		// User Info
		m_myNickName = m_myTeamUI.FindChild ("UserInfo/Name").GetComponent<UILabel> ();
		m_myScore = m_myTeamUI.FindChild ("UserInfo/Score").GetComponent<UILabel> ();
		m_myLevel = m_myTeamUI.FindChild ("UserInfo/Level").GetComponent<UILabel> ();
		m_enemyNickName = m_enemyTeamUI.FindChild ("UserInfo/Name").GetComponent<UILabel>();
		m_enemyScore = m_enemyTeamUI.FindChild ("UserInfo/Score").GetComponent<UILabel>();
		m_enemyLevel = m_enemyTeamUI.FindChild ("UserInfo/Level").GetComponent<UILabel>();
	}
	/// <summary>
	/// Fills the banner and starts its animation. duringTime is the number of seconds until Hide
	/// runs, and mode matters only when it is AutoBattle.
	/// </summary>
	public void ShowDuringTime( float duringTime, noblesse.Define.DungeonMode mode )
	{
		NGUITools.SetActive(m_transform.gameObject, true);

		PlayerData myData = Singleton<WorldData>.Instance.m_playerData;
		PlayerData enemyData = Singleton<WorldData>.Instance.m_enemyData;

		// Outside auto battle, the player's side shows the currently selected deck and the enemy's
		// side always shows its main deck.
		DeckInfo myTeam = myData.GetCurDeck();
		DeckInfo enemyTeam = enemyData.GetDeck ( NobDefine.DECK_NUM.DECK_MAIN );
		
		// Each side's score defaults to allRank from its pvp info and is formatted into the score
		// label later.
		int myScore = myData.m_pvpInfo.allRank;
		int enemyScore = enemyData.m_pvpInfo.allRank;

		// AutoBattle 시 숨기기
		m_hideSprite.gameObject.SetActive(false);

		//dungeonMode
		bool isAutoBattle = mode.Equals(noblesse.Define.DungeonMode.AutoBattle);
		// Auto battle switches both sides to their first fierce-battle deck, zeroes both scores
		// and turns the HideSlash overlay on; every other mode leaves the overlay off.
		if(isAutoBattle)
		{
			myTeam = myData.GetDeck( NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1 );
			enemyTeam = enemyData.GetDeck ( NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1 );

			myScore = 0;
			enemyScore = 0;

			m_hideSprite.gameObject.SetActive(true);
		}

		for (int i = 0; i < Constant.MY_DECK_COUNT; i++) 
		{		
			CharData itemData = null;
			// Deck positions start at 1 while slots start at 0, so slot 0 shows DECK_POS 1 and
			// slot 2 shows DECK_POS 3.
			NobDefine.DECK_POS pos = (DECK_POS)(i + 1);
			if(myTeam.CharacterList.ContainsKey(pos))
			{
				itemData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( myTeam.CharacterList[pos] );
			}
			
			// itemData stays null both for an empty deck position and for an index that
			// GetCharByDataIndex cannot resolve; either way the slot is hidden.
			if (itemData == null) 
			{
				NGUITools.SetActive(m_myCharUI[i].uiTransform.gameObject , false);
			}
			else 
			{
				NGUITools.SetActive(m_myCharUI[i].uiTransform.gameObject , true);
				// image
				m_myCharUI[i].faceSprite.mainTexture = ResourcesLoader.Load( Util.CombineString(new string[]{"UITexture/Character/",itemData.tableData.basePath }) ) as Texture2D;

				// level
				m_myCharUI[i].levelLabel.text = Util.CombineString( new string[] {"Lv.",itemData.GetCharLevelString()} );

				// Characters transcended beyond the normal step get their level in the [FF2B2F]
				// colour and all others in [00F4FF]; the [-] tag closes the NGUI colour so it does
				// not spill into later text.
				if(itemData.transLv > Constant.NORMAL_TRANSCEND_STEP)
				{
					m_myCharUI[i].levelLabel.text = Util.CombineString(new string[] {"[FF2B2F]Lv.",itemData.GetCharLevelString(),"[-]"});	
				}
				else
				{
					m_myCharUI[i].levelLabel.text = Util.CombineString(new string[] {"[00F4FF]Lv.",itemData.GetCharLevelString(),"[-]"});	
				}

				// name
				m_myCharUI[i].nameLabel.text = itemData.tableData.name;
			}	
			
			CharData enemyCharData = null;
			if(enemyTeam.CharacterList.ContainsKey(pos))
			{
				// Enemy characters are looked up in the enemy's PlayerData, because the enemy
				// deck's indices refer to that player's character list.
				enemyCharData = Singleton<WorldData>.Instance.m_enemyData.GetCharByDataIndex( enemyTeam.CharacterList[pos]);
			}
			
			if (enemyCharData == null) 
			{
				NGUITools.SetActive(m_enemyCharUI[i].uiTransform.gameObject, false);							
			} 
			else 
			{
				NGUITools.SetActive(m_enemyCharUI[i].uiTransform.gameObject, true);	
				
				// image
				m_enemyCharUI[i].faceSprite.mainTexture = ResourcesLoader.Load( Util.CombineString(new string[]{"UITexture/Character/",enemyCharData.tableData.basePath}) ) as Texture2D;
				
				// level
				if(enemyCharData.transLv > Constant.NORMAL_TRANSCEND_STEP)
				{
					m_enemyCharUI[i].levelLabel.text = Util.CombineString(new string[] {"[FF2B2F]Lv.",enemyCharData.GetCharLevelString(),"[-]"});	
				}
				else
				{	
					m_enemyCharUI[i].levelLabel.text = Util.CombineString(new string[] {"[00F4FF]Lv.",enemyCharData.GetCharLevelString(),"[-]"});	

				}
				
				// name
				m_enemyCharUI[i].nameLabel.text = enemyCharData.tableData.name;
			}				
		}
		
		// user info
		m_myNickName.text = myData.NickName;

		// Scores become culture-specific number strings inside the localized UiText_159 format. In
		// a friend battle both score labels are left empty, decided only by the player's stage
		// data.
		string scoreString = Util.IntToStrBySpecificCulture(myScore);
		m_myScore.text = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle ? string.Empty : string.Format(LanguageManager.GetText("UiText_159") , scoreString);
		
		m_myLevel.text = Util.CombineString(new string[] {"Lv.",myData.Level.ToString()});
		
		m_enemyNickName.text = enemyData.NickName;
		
		string enemyScoreString = Util.IntToStrBySpecificCulture(enemyScore);
		m_enemyScore.text = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle ? string.Empty : string.Format(LanguageManager.GetText("UiText_159") , enemyScoreString);
		m_enemyLevel.text = Util.CombineString(new string[] {"Lv.",enemyData.Level.ToString()});
		
		// position
		NGUITools.SetActive(m_vsUI.gameObject,false);
		
		// Both panels are reset to x = -1000 and 1000 on every call, so each showing replays the
		// slide to -338 and 338 over 0.5 seconds with an overshooting ease.
		m_myTeamUI.localPosition = new Vector3(-1000,80,0);
		m_enemyTeamUI.localPosition = new Vector3(1000,80,0);
		
		Hashtable myMoveHash = new Hashtable();
		myMoveHash.Add("position", new Vector3(-338,80,0));
		myMoveHash.Add("time" , 0.5f);
		myMoveHash.Add("islocal" , true);
		myMoveHash.Add("easetype" , iTween.EaseType.easeOutBack);	
		
		iTween.MoveTo(m_myTeamUI.gameObject, myMoveHash);
		
		Hashtable enemyMoveHash = new Hashtable();
		enemyMoveHash.Add("position", new Vector3(338,80,0));
		enemyMoveHash.Add("time" , 0.5f);
		enemyMoveHash.Add("islocal" , true);
		enemyMoveHash.Add("easetype" ,iTween.EaseType.easeOutBack);	
		
		iTween.MoveTo(m_enemyTeamUI.gameObject, enemyMoveHash);		
		
		// The VS mark stays hidden until ShowVSUI runs one second later, after the 0.5 second
		// slide has finished.
		Invoke("ShowVSUI",1.0f);	
		Invoke("Hide",duringTime);
	}	
	void ShowVSUI()
	{		
		NGUITools.SetActive(m_vsUI.gameObject,true);
		
		// The mark starts at 15 times its size and shrinks to normal scale over 0.5 seconds with
		// easeInQuint, so it seems to slam onto the screen.
		m_vsUI.localScale = new Vector3(15,15,1);
		
		Hashtable hash = new Hashtable();
		hash.Add("scale", new Vector3(1,1,1));
		hash.Add("time" , 0.5f);
		hash.Add("easetype" , iTween.EaseType.easeInQuint);	
		// When the scale tween completes, iTween calls PrintVS by name on this GameObject.
		hash.Add("oncompletetarget", this.gameObject);
		hash.Add("oncomplete" , "PrintVS");
		
		iTween.ScaleTo(m_vsUI.gameObject, hash);			
	}
	void PrintVS()
	{
		// A negative punch briefly squeezes the mark for 0.4 seconds before it settles back.
		iTween.PunchScale(m_vsUI.gameObject, new Vector3(-0.2f,-0.2f,0), 0.4f);
	}
	void Hide()
	{
		// Only the root is turned off; the widgets keep their last contents until the next
		// ShowDuringTime.
		NGUITools.SetActive(m_transform.gameObject, false);
	}
	#endregion
}
