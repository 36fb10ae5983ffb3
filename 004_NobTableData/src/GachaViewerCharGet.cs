/*
 * Shows a single obtained or upgraded character. It follows the same flow as the single gacha
 * view, but loads the character with the costume from charData. It also chooses its movie from
 * m_curmode: charGet plays the grade movie and any other mode plays EffectGrowUp.mp4. The movie's
 * completion callback runs intoResult, which shows the character and highUI with OK hidden. After
 * m_WaitTimeResult, intoAllFinish shows OK, plus Retry and the mode label group when they exist.
 */
using UnityEngine;
using NobTableData;
using System.Collections.Generic;
using NobDefine;

public class GachaViewerCharGet : GachaViewer
{
	private GachaItemRenderer m_singleRenderer;

	protected Transform m_Pos;

	List<GameObject> m_resultPosEffect;
	/// <summary>
	/// grade is 0 when data.value is below 4, otherwise 1. It picks the grade particle and, in
	/// charGet mode, the movie.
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

		// The card starts covered right after Init.
		m_singleRenderer.CloseCover();
	}

	public override void SetCharData(CharTableData data, CharData charData)
	{
		grade = data.value < 4 ? 0 : 1;

		SetGradeImage(grade);
		m_singleRenderer.SetData(data);
		// The cover is closed before it is opened, so each new result starts from a covered card
		// even when this viewer is reused.
		m_singleRenderer.CloseCover();
		m_singleRenderer.isShowable = true;
		m_singleRenderer.OpenCover();

		if(LobbyUIManager.Instance)
		{
			if(data != null)
			{
				m_Pos.gameObject.SetActive(false);
				m_Pos.gameObject.SetActive(true);
				// When charData is null, costume 0 is used.
				var costumeIndex = charData == null ? 0 : charData.costumeIndex;
				LobbyUIManager.Instance.characterObjectManager.LoadCharacter(0, data, m_Pos.position, new Vector3(1.5f,1.5f,1.5f), costumeIndex);
				LobbyUIManager.Instance.characterObjectManager.SetWorldPosition(0, m_Pos.position);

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

        // Every mode other than charGet plays the growth movie.
        if (m_curmode == PopupGacha.curMode.charGet)
        {
            string movieName = "EffectGacha" + grade + ".mp4";
            Singleton<MovieManager>.Instance.PlayMovie(movieName, false, intoResult, true, false);
        }
        else//육성
        {
            string movieName = "EffectGrowUp.mp4";
            Singleton<MovieManager>.Instance.PlayMovie(movieName, false, intoResult, true, false);
        }
    }

	protected override void intoResult()
	{
		//3.카드만 보여주기
		CheckQuestGuide();
		// OK stays hidden through the m_WaitTimeResult delay; intoAllFinish brings it back.
		m_btnOK.gameObject.SetActive(false);
		showEffetByMode(showMode.result);

		if(LobbyUIManager.Instance)
			LobbyUIManager.Instance.characterObjectManager.SetActive(0, true);
		m_highUI.gameObject.SetActive(true);

		//6.finish
		Invoke("intoAllFinish", m_WaitTimeResult);
	}

	protected override void intoAllFinish()
	{
		m_btnOK.gameObject.SetActive(true);
		// Retry and the mode label group may be missing from this prefab, so both are checked
		// before use.
		if(m_btnRetry != null)
			m_btnRetry.gameObject.SetActive(true);

		if(m_modeLabelGroup != null)
			m_modeLabelGroup.gameObject.SetActive(true);

		if(LobbyUIManager.Instance)
		    LobbyUIManager.Instance.characterObjectManager.SetActive(0, true);
	}

	protected override void OnClickStandby()
	{
		intoPlaying();
	}
}
