/*
 * A story act picker built on a 3D carousel that is instantiated from a resource prefab. UiInit
 * wires two events: the centering component's finish event goes to OnFinishCarouselScroll, and the
 * drag handler's item clicks go to OnClickCrousel. Draw centers the carousel on the player's
 * recent act and decides which act items are enabled, and then refreshes the labels. Clicking an
 * enabled, centered act stores it as the current story act page and plays a short sprite animation
 * before the story stage info window opens. Show and Close toggle the carousel object separately,
 * because it is not part of this window's hierarchy.
 */
using noblesse;
using static noblesse.Define;
using NobDefine;
using NobTableData;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WindowSelectAct : WindowBase
{	
	public Carousel.AbstractCarousel m_carousel;

	Carousel.CarouselCenterOnChild m_centerOnChild;
	Carousel.DragCarousel m_dragCarousel;

	UILabel m_lbAct;
	UILabel m_lbActDesc;
	UILabel m_lbSeason;
	List<ActComponent> m_items;

	SpriteRenderer m_BookBack;
	UISprite m_spEffect;

	bool isShowingAni = false;

	public override void UiInit()
	{
		base.UiInit();

		// The carousel is instantiated without a parent, so it is not shown or hidden with this
		// window. It starts hidden and is only activated in Show.
		UnityEngine.Object ch_sample =  ResourcesLoader.Load("UI/Dungeon/ActSelectCamera");
		GameObject ob = UnityEngine.Object.Instantiate(ch_sample) as GameObject ;
		m_carousel = ob.transform.GetComponentInChildren<Carousel.AbstractCarousel>();
		m_carousel.Init();
		m_carousel.gameObject.SetActive(false);
		
		m_centerOnChild = m_carousel.GetComponent< Carousel.CarouselCenterOnChild >();
		m_centerOnChild.onFinished += this.OnFinishCarouselScroll;
		
		m_dragCarousel = this.transform.FindChild("BackGround").GetComponent<Carousel.DragCarousel>();
		// Drags on the BackGround child move the carousel's InertialMotor. Clicks that the motor
		// reports on an item are routed to OnClickCrousel.
		m_dragCarousel.Carousel = m_carousel.GetComponent< Carousel.InertialMotor >();
		m_dragCarousel.Carousel.OnClickItem += OnClickCrousel;

		m_items = new List<ActComponent>( m_carousel.GetComponentsInChildren<ActComponent>() );
		m_items.ForEach( item => item.Init() );
		
		m_lbAct = this.transform.FindChild("LabelAct").GetComponent<UILabel>();
		m_lbActDesc = this.transform.FindChild("LabelActDesc").GetComponent<UILabel>();
		m_lbSeason = this.transform.FindChild("LabelSeason").GetComponent<UILabel>();

		m_BookBack = this.transform.FindChild("BookBack").GetComponent<SpriteRenderer>();
		m_spEffect = this.transform.FindChild("SpriteEffect").GetComponent<UISprite>();

		// Sprite "0" is the first frame of the effect animation played in
		// ChangeEffectAndOpenStage.
		m_spEffect.spriteName = "0";
	}

	public override void Show()
	{
		base.Show();

		LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_Story);

		m_carousel.gameObject.SetActive(true);

		// The special package popup is considered only outside CBT. The furthest story stage index
		// picks a package when it falls in that package's range (minimum exclusive, maximum
		// inclusive). If the ranges overlap, package_6 wins.
		if(!ContentsDefine.isCBT)
		{
			DungeonModeInfo m_mapInfo = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.STORY);	
			int maxStageIdx = m_mapInfo.LastIdx;
			WindowSpecialPackage.type _type = WindowSpecialPackage.type.None;
			if(maxStageIdx > CONTENT_LEVEL.package_pop_6_min && maxStageIdx <= CONTENT_LEVEL.package_pop_6_max)
			{
				_type = WindowSpecialPackage.type.package_6;
			}
			else if(maxStageIdx > CONTENT_LEVEL.package_pop_9_min && maxStageIdx <= CONTENT_LEVEL.package_pop_9_max)
			{
				_type = WindowSpecialPackage.type.package_9;
			}
			
			if(_type != WindowSpecialPackage.type.None)
			{
				// The popup shows only when the view exists, is showable, is a
				// SpecialPackageViewRefShopTable and reports that it can be bought.
				SpecialPackageViewBase _view = WindowSpecialPackage.instance.GetView( _type );
				if(_view != null)
				{
					if(_view.isShowAble())
					{
						SpecialPackageViewRefShopTable _viewCast = _view as SpecialPackageViewRefShopTable;	
						if(_viewCast != null)
						{
							if( _viewCast.isBuyable() )
								WindowSpecialPackage.instance.ShowByType(_type);
						}
					}
				}		
			}
		}
	}

	
	public override void Close()
	{
		base.Close();

		m_carousel.gameObject.SetActive(false);
	}

	void OnFinishCarouselScroll()
	{
		// GetIndexByObject is zero-based, so one is added to get the act number used in the labels
		// and the text key. The season is (act+1)/2 in integer division: acts 1 and 2 give season
		// 1, acts 3 and 4 give season 2.
		int act_index = m_carousel.GetIndexByObject(m_centerOnChild.CenteredObject) + 1;
		m_lbAct.text = Util.CombineString("ACT.", act_index.ToString());
		m_lbActDesc.text = LanguageManager.GetText("ActName." + act_index);
		m_lbSeason.text = ((act_index+1)/2).ToString();

		// The book back is re-parented onto the centered item only for enabled acts. A locked act
		// leaves it on the last enabled one. Its world rotation is reset and it sits just in front
		// of the item at local z 0.001.
		if (m_centerOnChild.CenteredObject.GetComponent<ActComponent>().isEnabledItem )
		{
			m_BookBack.transform.parent = m_centerOnChild.CenteredObject.transform;
			m_BookBack.transform.localScale = Vector3.one;
			m_BookBack.transform.rotation = Quaternion.Euler(Vector3.zero);
			m_BookBack.transform.localPosition = new Vector3(0, 0, 0.001f);
		}
	}

	/// <summary>
	/// isShowingAni blocks re-entry, so repeated clicks start only one run. The effect steps
	/// through frames 0 to 4 at 0.05 s each, then waits 0.1 s. Escape stays disabled the whole time
	/// and is restored just before the stage info window opens.
	/// </summary>
	IEnumerator ChangeEffectAndOpenStage()
	{
		if(isShowingAni)
			yield break;
		
		isShowingAni = true;

		LobbyUIManager.Instance.b_ableEscape = false;
		for(int i=0; i<=4; i++)
		{
			m_spEffect.spriteName = i+"";
			yield return new WaitForSeconds (0.05f);
		}	
		
		yield return new WaitForSeconds (0.1f);
		
		LobbyUIManager.Instance.b_ableEscape = true;
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.StoryStageInfo);
		
		isShowingAni = false;
	}

	public void OnClickCrousel()
	{
		// Locked acts ignore clicks.
		if (!(m_centerOnChild.CenteredObject.GetComponent<ActComponent>().isEnabledItem ))
			return;

		int act_index = m_carousel.GetIndexByObject(m_centerOnChild.CenteredObject) + 1;
		// The 1-based act number becomes the page that the stage selection window reads.
		Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage = act_index;
		Singleton<SoundManager>.Instance.PlayUISound("ui_seasonselect");

		StartCoroutine(ChangeEffectAndOpenStage());
	}

	protected override void Draw()
	{
		Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = DungeonMode.STORY;
		MapInfoData maxStageData = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.STORY).RecentInfo;
		MapInfoData lastStageData = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.STORY).LastInfo;
		int lastStageIndex = lastStageData == null ? 0 : lastStageData.tableIndex;

		// groupIndex is turned into a zero-based carousel index and floored at 0. The recent act
		// is then capped at the last reached act. For example, a recent group of 3 and a last
		// group of 2 give min(2, 1) = 1.
		int itemIndex = (maxStageData == null) ? 0 : maxStageData.groupIndex - 1;
		itemIndex = Mathf.Max(itemIndex, 0);
		
		int lastItemIndex = (lastStageData == null) ? 0 : lastStageData.groupIndex - 1;
		lastItemIndex = Mathf.Max(lastItemIndex, 0);

		itemIndex = Mathf.Min(itemIndex, lastItemIndex);
		
		m_centerOnChild.CenterOn( m_carousel.GetObjectByIndex(itemIndex));

		// This check looks at whether the stage after the last reached one exists in the table.
		bool isExistNextStage = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(lastStageIndex+1) != null;

		for(int i=0;i<m_items.Count; i++)
		{
			// An item is enabled when it is at or before the last reached act, or when it is the
			// item at lastStageIndex / 20 and a next stage exists. For example, lastStageIndex 40
			// with stage 41 present also enables item 2.
			m_items[i].isEnabledItem = (i <= lastItemIndex || (lastStageIndex / 20 == i && isExistNextStage)); // 플레이어가 도달한 최대 스테이지가 20단위(한 시즌은 이만큼임)
		}

		// This runs after the enabled flags are set, so the book back placement for the centered
		// item sees the new flags.
		OnFinishCarouselScroll();
		m_spEffect.spriteName = "0";

		base.Draw();
	}
}
