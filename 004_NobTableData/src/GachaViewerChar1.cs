/*
 * Shows the result of a single character gacha. SetCharData picks grade 0 or 1, fills the retry
 * price, prepares the single card, and loads the 3D character at Pos while keeping it hidden. Show
 * jumps straight to intoPlaying, which plays the movie that matches the grade. The movie's
 * completion callback runs intoResult, which reveals the character and highUI. After
 * m_WaitTimeResult, intoAllFinish shows the OK and Retry buttons and notifies the tutorial.
 */
using UnityEngine;
using NobTableData;
using System.Collections.Generic;
using NobDefine;

public class GachaViewerChar1 : GachaViewer
{
	private GachaItemRenderer m_singleRenderer;

	protected Transform m_Pos;

	/// <summary>
	/// Indexed by grade. A missing child adds a null entry, so the indexes stay aligned with the
	/// grade values.
	/// </summary>
	List<GameObject> m_resultPosEffect;
	/// <summary>
	/// Set by SetCharData. It chooses both the grade particle and the movie file name.
	/// </summary>
	int grade = 0;

	public override void Init()
	{
		base.Init();

		m_Pos = m_Result.transform.FindChild("Pos");
		m_singleRenderer = m_Result.transform.FindChild("highUI/Item").GetComponent<GachaItemRenderer>();
		m_singleRenderer.Init();
		
		m_resultPosEffect = new List<GameObject>();
		for(int i=0;i<2;i++)
		{
			Transform particle = m_Result.transform.FindChild("Pos/Grade (" + i + ")");
			m_resultPosEffect.Add(particle == null ? null : particle.gameObject);
		}
	}

	public override void SetCharData(CharTableData data, CharData charData)
	{
		// A value below 4 gives grade 0, anything else gives 1. For example, value 3 plays
		// EffectGacha0.mp4 and value 5 plays EffectGacha1.mp4.
		grade = data.value < 4 ? 0 : 1;

		UISprite sprPrice = m_btnRetry.transform.FindChild("icon").GetComponent<UISprite>();
		UILabel lblPrice = m_btnRetry.transform.FindChild("Label").GetComponent<UILabel>();

		ShopData shopdata = null;
		// When the lobby shop exists, the retry price comes from its shop data. If that data's buy
		// type is NONE, a ShopData built from its freeIndex is used instead. Without the shop, the
		// label gets the second text key and the icon is left unchanged.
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

		SetGradeImage(grade);
		m_singleRenderer.SetData(data);
		m_singleRenderer.isShowable = true;
		m_singleRenderer.OpenCover();

		if(LobbyUIManager.Instance)
		{
			if(data != null)
			{
				// Turning Pos off and on again re-triggers OnEnable on Pos and its children for
				// every new result.
				m_Pos.gameObject.SetActive(false);
				m_Pos.gameObject.SetActive(true);
				LobbyUIManager.Instance.characterObjectManager.LoadCharacter(data, m_Pos.position, new Vector3(1.5f,1.5f,1.5f), 0);
				LobbyUIManager.Instance.characterObjectManager.SetWorldPosition(0, m_Pos.position);

				// The character sits in slot 0 but stays hidden during the movie; intoResult and
				// intoAllFinish turn it on.
				LobbyUIManager.Instance.characterObjectManager.SetActive(0, false);
			}
			else
			{
				m_Pos.gameObject.SetActive(false);
				LobbyUIManager.Instance.characterObjectManager.ClearCharacter ();
			}
		}
	}

    private void SetGradeImage(int grade)
    {
        // Only the entry whose index equals grade is active. Null entries are skipped.
        for (int i = 0; i < m_resultPosEffect.Count; i++)
        {
            if (m_resultPosEffect[i] != null)
                m_resultPosEffect[i].SetActive(i.Equals(grade));
        }
    }

	public override void Show()
	{
		gameObject.SetActive(true);
		intoPlaying();
	}

	protected override void intoPlaying()
	{
		//연출 시작은 셋팅 연출종료 카드출력
		//1.연출
		showEffetByMode(showMode.playing);
		string movieName = "EffectGacha" + grade + ".mp4";
		//2.종료시에 다음 연출실행
		Singleton<MovieManager>.Instance.PlayMovie(movieName, false, intoResult, true, false);
	}

	protected override void intoResult()
	{
		//3.카드만 보여주기
		CheckQuestGuide();
		// This hides highUI, so it is re-enabled right after the character is turned on.
		showEffetByMode(showMode.result);

		if(LobbyUIManager.Instance)
			LobbyUIManager.Instance.characterObjectManager.SetActive(0, true);
		m_highUI.gameObject.SetActive(true);

		//6.finish
		Invoke("intoAllFinish", m_WaitTimeResult);
	}

	protected override void intoAllFinish()
	{
		m_highUI.GetComponent<UIPanel>().depth = 114;
		m_btnOK.gameObject.SetActive(true);
		m_btnRetry.gameObject.SetActive(true);
		if (LobbyUIManager.Instance != null)
		{
		    LobbyUIManager.Instance.characterObjectManager.SetActive(0, true);
		}
		// Tells the tutorial system that the gacha effect has finished, after the buttons are
		// shown.
		Singleton<TutorialManager>.Instance.OnEndGachaEffect();
	}

	protected override void OnClickStandby()
	{
		intoPlaying();
	}
}
