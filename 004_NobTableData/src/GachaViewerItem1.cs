/*
 * Shows a single gacha result on top of GachaViewer: Init finds the one item renderer, SetItemData
 * fills it and closes then reopens its cover, and Show starts the play step. Each of the
 * intoPlaying, intoResult and intoAllFinish overrides runs the base step first. In turn they add a
 * delayed white flash, fade it out while showing the result UI, and finally show the buttons.
 */
using UnityEngine;

public class GachaViewerItem1 : GachaViewer 
{
	GachaItemRenderer m_singleRenderer;

	public GachaViewerItem1()
	{
		
	}
	
	public override void Init()
	{
		base.Init();

		m_singleRenderer = m_Result.transform.FindChild("highUI/Item").GetComponent<GachaItemRenderer>();
		m_singleRenderer.Init();
	}

	public override void SetItemData(ItemData data)
	{
		m_singleRenderer.SetData(data);
		m_singleRenderer.CloseCover ();
		m_singleRenderer.isShowable = true;
		m_singleRenderer.OpenCover ();
	}
	
	public override void Show()
	{
		gameObject.SetActive(true);

		intoPlaying();
	}
	
	protected override void intoPlaying()
	{
		base.intoPlaying();

		Invoke("SetWhiteInvoke", m_whiteOutWaitTime);
	}

	void SetWhiteInvoke ()
	{
		PopupGacha.instance.showWhite (true);
		PopupGacha.instance.SetWhiteAlpha (1.0f, 1.0f, m_whiteOutPlayTime);
	}
	
	protected override void intoResult()
	{
		base.intoResult();

		PopupGacha.instance.SetWhiteAlpha (1.0f, 0.0f, m_whiteOutEndPlayTime);
		m_highUI.gameObject.SetActive(true);

		CheckQuestGuide(); //퀘스트 가이드 체크
	}
	
	protected override void intoAllFinish()
	{
		base.intoAllFinish();

		// The retry button is optional; it is shown only when one is assigned.
		if (m_btnRetry != null)
			m_btnRetry.gameObject.SetActive(true);

		m_btnOK.gameObject.SetActive(true);
	}
}
