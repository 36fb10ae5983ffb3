/*
 * A hub window for the extra modes: PVP, daily, tower, wave, secret, chaos and power warfare. Each
 * ExtraStageItem child is initialized, and its help and stage clicks are routed here. A
 * full-screen touch texture also acts as a colour-keyed hit map: OnClickArea samples the pixel
 * under the pointer and turns its colour channels into a stage type. OnClickStageBtn rejects a
 * locked item with a punch animation and a toast. Otherwise it sets the dungeon mode and the
 * stamina mode of the top menu, runs that mode's tutorial check and opens the mode's window. A
 * static instance is set in UiInit and cleared in OnDestroy.
 */
using noblesse;
using static noblesse.Define;
using NobDefine;
using NobTableData;
using System;
using UnityEngine;

public class WindowSelectExtraMode : WindowBase
{	
	public static WindowSelectExtraMode instance;
	ExtraStageItem[] items;
	ExtraStageHelpPopup helpPopup;
	public Texture2D m_texture;

	public override void UiInit()
	{
		base.UiInit();

		instance = this;
		
		// Passing true also collects inactive items, so hidden modes are still wired.
		items = this.transform.GetComponentsInChildren<ExtraStageItem>(true);		
		foreach(ExtraStageItem item in items)
		{
			item.Init();
			item.OnClickHelp += this.OnClickHelpBtn;
			item.OnClickStage += this.OnClickStageBtn;
		}

		helpPopup = this.transform.FindChild("HelpPopup").GetComponent<ExtraStageHelpPopup>();
		helpPopup.Init();
		helpPopup.Close();

		UITexture _touchArea = this.transform.FindChild("touchArea").GetComponent<UITexture>();
	
		// A fallback texture is loaded when none is assigned. GetPixel in OnClickArea needs this
		// texture to be readable.
		if(_touchArea.mainTexture == null)
			_touchArea.mainTexture = ResourcesLoader.Load("UITexture/Lobby/ExtraBackColor") as Texture2D;

		m_texture = _touchArea.mainTexture as Texture2D;

		// UIButtonMessage calls OnClickArea on this object by name, so renaming that method breaks
		// the touch area.
		_touchArea.GetComponent<UIButtonMessage>().target = this.gameObject;
		_touchArea.GetComponent<UIButtonMessage>().functionName = "OnClickArea";
	}

	void OnDestroy()
	{
		instance = null;
	}

	public override void Show()
	{
		base.Show();
		
		helpPopup.Close();
		
		LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_Story);
		
		for(int i=0; i<items.Length; i++)
		{
			items[i].CheckOpened();
		}	
	}

	void OnClickHelpBtn  ( EXTRA_STAGE_TYPE type)
	{
		helpPopup.Show(type);
	}
	
	void OnClickArea( )
	{
		Vector3 flag = Input.mousePosition;
		// Screen coordinates are scaled to texture pixels in proportion to the full screen size.
		// For example, on a 1920-wide screen with a 960-wide texture, a mouse x of 1000 samples
		// pixel 500.
		int sX = (int)( flag.x * ((float)m_texture.width / (float)Screen.width) );
		int sY = (int)( flag.y * ((float)m_texture.height / (float)Screen.height) );
		
		Color c = m_texture.GetPixel( sX, sY );
		
		EXTRA_STAGE_TYPE type = EXTRA_STAGE_TYPE.None;
		// A fully transparent pixel skips the mapping and passes None on. OnClickStageBtn reaches
		// its default case with None, logs it and returns.
		if( c.a > 0.0f)
		{
			// Each channel only counts as on or off (any value above zero). Red+green+blue gives
			// PVP, red+green gives Daily, red+blue gives cleanDungeon, red alone gives WaveDungon,
			// green+blue gives SecretDungeon, green alone gives ChaosDungeon, blue alone gives
			// PowerWarfare, and black does nothing.
			if(c.r > 0.0f)	// red
			{
				if(c.g > 0.0f)	// yellow
				{
					if(c.b > 0.0f)
						type = EXTRA_STAGE_TYPE.PVP;
					else
						type = EXTRA_STAGE_TYPE.Daily;
				}
				else	// magenta
				{
					if(c.b > 0.0f)
						type = EXTRA_STAGE_TYPE.cleanDungeon;
					else
						type = EXTRA_STAGE_TYPE.WaveDungon;
				}
			}
			else // green
			{
				if(c.g > 0.0f)
				{
					if(c.b > 0.0f) // green + blue = cyon
						type = EXTRA_STAGE_TYPE.SecretDungeon;
					else					
						type = EXTRA_STAGE_TYPE.ChaosDungeon;
				}
				else // blue
				{
					if(c.b > 0.0f)
						type = EXTRA_STAGE_TYPE.PowerWarfare;
					else
						return; // black
				}
			}
			
			if( type.Equals( EXTRA_STAGE_TYPE.None ) )
				return;
		}
		
		OnClickStageBtn( type );
	}

	public void OnClickStageBtn ( EXTRA_STAGE_TYPE type )
	{
		// Only the first item with a matching type is checked. If no item matches, the click
		// proceeds with no lock check.
		foreach(ExtraStageItem item in items)
		{
			if( item.m_Type.Equals( type ) )
			{
				if(!item.m_bIsOpened)
				{
					iTween.PunchScale(item.gameObject, new Vector3(-0.2f, -0.2f, 0.0f), 1.0f);
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_958"));
					return;				
				}
				break;			
			}
		}
		
		PlayerData _playerData = Singleton<WorldData>.Instance.m_playerData;
		// The default value is never used, because the default case returns before CurMode is set.
		DungeonMode _mode = default(DungeonMode);
		switch(type)
		{
		case EXTRA_STAGE_TYPE.PVP:
			_mode = DungeonMode.PVP;
			LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_PVP);
			break;
		case EXTRA_STAGE_TYPE.Daily:
			_mode = DungeonMode.DAILY;
			LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_Daily);
			break;
		case EXTRA_STAGE_TYPE.cleanDungeon:
			_mode = DungeonMode.CLEANDUNGEON;
			LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_Tower);
			break;
		case EXTRA_STAGE_TYPE.WaveDungon:
			_mode = DungeonMode.WAVEDUNGEON;
			LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_Wave);
			break;
		case EXTRA_STAGE_TYPE.SecretDungeon:
			_mode = DungeonMode.SECRET;
			LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_Secret);
			break;
		case EXTRA_STAGE_TYPE.ChaosDungeon:
			_mode = DungeonMode.CHAOSFIELD;
			LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_Chaos);
			break;
		case EXTRA_STAGE_TYPE.PowerWarfare:
			_mode = DungeonMode.POWERWARFARE;
			LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_PowerWarfare);
			break;
		default:
			Debuger.Log("not found type : " + type);
			return;
		}
		
		// CurMode is set before any window opens, so the window that opens reads the selected
		// mode.
		_playerData.m_StageData.CurMode = _mode;
		
		if(type == EXTRA_STAGE_TYPE.Daily)
		{
			Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.DAILYDUNGEON);
		}
		else if(type == EXTRA_STAGE_TYPE.WaveDungon || type == EXTRA_STAGE_TYPE.SecretDungeon)
		{
			if(type == EXTRA_STAGE_TYPE.WaveDungon)
			{
				Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.WAVEDUNGEON);
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
			}	
			else if(type == EXTRA_STAGE_TYPE.SecretDungeon)
			{
				Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.SECRETDUNGEON);
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
			}
		}
		else
		{
			if(type == EXTRA_STAGE_TYPE.PVP)
			{
				Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.PVPDUNGEON);

				Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = DungeonMode.PVP;
				// PVP's recent and last stage indices are forced to a fixed stage index before the
				// PVP window opens.
				Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentIdx = 2001;
				Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().LastIdx = 2001;
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.PVP);

				return;
			}
			else if(type == EXTRA_STAGE_TYPE.cleanDungeon)
			{
				Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.TOWERDUNGEON);
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.TowerDungeonInfo);
				return;
			}
			else if(type == EXTRA_STAGE_TYPE.ChaosDungeon)
			{
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.FierceBattle);
				return;
			}
			else if(type == EXTRA_STAGE_TYPE.PowerWarfare)
			{
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.PowerWarfareInfo);
				return;
			}
		}

		// Daily ends here after its tutorial check. Wave and secret also reach this line after
		// their own branch.
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
	}
}
