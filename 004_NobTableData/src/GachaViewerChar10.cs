/*
 * Shows several character results at once. Init collects every GachaItemRenderer under this
 * viewer, including inactive ones, and routes their cover clicks to OnClickItem. SetCharList puts
 * one entry on each card, keeps the covers shut, clears the lobby character and fills the retry
 * price. Show plays a fixed movie, then the base chain moves from intoResult to intoAllFinish
 * after m_WaitTimeResult. That step lets cards open and shows Open All. OK and Retry appear once
 * no card remains covered, whether the cards were opened one by one or with Open All.
 */
using UnityEngine;
using System.Collections;
using NobTableData;
using System.Collections.Generic;

public class GachaViewerChar10 : GachaViewer
{
	List<GachaItemRenderer> m_items;

	public override void Init()
	{
		base.Init();

		m_items = new List<GachaItemRenderer>(GetComponentsInChildren<GachaItemRenderer>(true));
		for(int i=0; i<m_items.Count; i++)
		{
			m_items[i].Init();
			m_items[i].OnClickCover = OnClickItem;
		}
	}

	public override void SetCharList(List<CharTableData> datas)
	{
		for(int i=0; i<m_items.Count; i++)
		{
			// datas must have at least as many entries as there are renderers, because each
			// renderer reads the entry at its own index.
			m_items[i].SetData(datas[i]);
			// With isShowable false the covers stay shut until intoAllFinish sets it to true on
			// every card.
			m_items[i].isShowable = false;
			m_items[i].CloseCover();
		}

		if(LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.characterObjectManager.SetActive (false);
			LobbyUIManager.Instance.characterObjectManager.ClearCharacter ();
		}



		UISprite sprPrice = m_btnRetry.transform.FindChild("icon").GetComponent<UISprite>();
		UILabel lblPrice = m_btnRetry.transform.FindChild("Label").GetComponent<UILabel>();

		ShopData shopdata = null;
		if(EventLobbyShop.Instance != null)
		{
			if(EventLobbyShop.Instance.GetShopData().tableData.goodsBuyType == NobDefine.ITEM_TYPE.NONE)
				shopdata = new ShopData(EventLobbyShop.Instance.GetShopData().tableData.freeIndex);
			else
				shopdata = EventLobbyShop.Instance.GetShopData();
		}

		if(shopdata != null) 
		{
			sprPrice.spriteName = ((int)shopdata.tableData.goodsBuyType).ToString();
			lblPrice.text = string.Format(LanguageManager.GetText("UiText_383"), shopdata.tableData.goodsBuyValue);
		}
		else
			lblPrice.text = LanguageManager.GetText("UiText_384");
	}

	/// <summary>
	/// Every cover click plays the open sound, but the buttons appear only after the last covered
	/// card opens. With ten cards, the first nine clicks return early.
	/// </summary>
	void OnClickItem()
	{
		Singleton<SoundManager>.Instance.PlayUISound("ui_gachaopen1", 0, 1);

		for(int i=0; i<m_items.Count; i++)
		{
			if(m_items[i].isShowCover())
				return;
		}

		OpenOtherButton();
	}
	
	public override void Show()
	{
		gameObject.SetActive(true);
		intoPlaying();
	}

	protected override void intoPlaying()
	{
		showEffetByMode(showMode.playing);
		string movieName = "EffectGacha1.mp4";
		Singleton<MovieManager>.Instance.PlayMovie(movieName, false, intoResult, true, false);
	}

	protected override void intoResult()
	{
		// The base step shows the result phase and schedules intoAllFinish through Invoke.
		base.intoResult();
		CheckQuestGuide();

	}
	
	protected override void intoAllFinish()
	{
		base.intoAllFinish();

		for(int i=0; i<m_items.Count; i++)
			m_items[i].isShowable = true;
		
		m_highUI.SetActive(true);
		m_btnOK.gameObject.SetActive(false);
		m_btnRetry.gameObject.SetActive(false);
		// Only Open All is visible at this point; OK and Retry wait until every cover is open.
		m_btnOpenAll.gameObject.SetActive(true);
	}

	protected override void OnClickBtnOpenAll()
	{
		StartCoroutine(StartEvent());
		// Hiding the button right away stops a second click from starting another reveal
		// coroutine.
		m_btnOpenAll.gameObject.SetActive(false);
	}

	/// <summary>
	/// Opens only the cards that are still covered, 0.1 seconds apart. With three cards left, the
	/// buttons appear after about 0.3 seconds.
	/// </summary>
	IEnumerator StartEvent()
	{
		for(int i=0; i<m_items.Count; i++)
		{
			if(m_items[i].isShowCover())
			{
				m_items[i].OpenCover();
				Singleton<SoundManager>.Instance.PlayUISound("ui_gachaopen1", 0, 1);
				yield return new WaitForSeconds(0.1f);
			}
		}

		OpenOtherButton();
	}

	void OpenOtherButton()
	{
		m_btnOK.gameObject.SetActive(true);
		m_btnRetry.gameObject.SetActive(true);
	}
}
