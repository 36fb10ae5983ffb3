/*
 * Shared base for the gacha result views. Init looks up the Standby, Playing and Result children
 * and the Result's highUI buttons, then hides all of them. Before Init runs, every reference is
 * empty, so it must come before any Set or Show call. The default sequence runs intoStandby, then
 * intoPlaying, then intoResult, then intoAllFinish. Each step shows its phase with showEffetByMode
 * and schedules the next step by name with Invoke, using the m_WaitTime delays. Subclasses
 * override the steps they need. The OK and Retry buttons forward to the PopupGacha singleton.
 */
using UnityEngine;
using NobTableData;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class GachaViewer : MonoBehaviour 
{
	/// <summary>
	/// Only standby, playing and result make a child visible in showEffetByMode; none and Finish
	/// leave all three phase objects hidden.
	/// </summary>
	protected enum showMode
	{
		none,
		standby,
		playing,
		result,
		Finish
	}

	protected GameObject m_Standby;
	protected GameObject m_Playing;
	protected GameObject m_Result;
	/// <summary>
	/// Delays in seconds that the base intoStandby, intoPlaying and intoResult pass to Invoke
	/// before the next step.
	/// </summary>
	public float m_WaitTimeStandby;
	public float m_WaitTimePlaying;
	public float m_WaitTimeResult;
	public float m_whiteOutPlayTime = 1;
	public float m_whiteOutWaitTime = 0.5f;
	public float m_whiteOutEndPlayTime = 0.05f;

	/// <summary>
	/// GachaViewerCharGet.intoPlaying reads this to decide which movie plays.
	/// </summary>
	public PopupGacha.curMode m_curmode;

	protected GameObject m_highUI;
	protected NoblessButton m_btnOK;
	protected NoblessButton m_btnRetry;
	protected NoblessButton m_btnOpenAll;

	protected GameObject m_modeLabelGroup;

	public virtual void Init()
	{
		Transform temp = null;
		// Clicking the Standby button calls intoPlaying on this viewer by name, which jumps
		// straight to the playing phase.
		temp = transform.FindChild("Standby");
		if(temp != null)
		{
			m_Standby = temp.gameObject;
			m_Standby.GetComponentInChildren<UIButtonMessage>().target = gameObject;
			m_Standby.GetComponentInChildren<UIButtonMessage>().functionName = "intoPlaying";
		}

		temp = transform.FindChild("Playing");
		if(temp != null)
			m_Playing = temp.gameObject;

		temp = transform.FindChild("Result");
		if(temp != null)
			m_Result = temp.gameObject;


		// highUI is searched for only under Result. Each button found there is bound to a handler
		// on this object and starts hidden; the subclasses' finish steps switch them back on.
		Transform highUIObj = m_Result.transform.FindChild("highUI");
	
		if(highUIObj != null)
		{
			m_highUI = highUIObj.gameObject;

			temp = highUIObj.Find("BtnOk");
			if(temp != null)
			{
				m_btnOK = temp.GetComponent<NoblessButton>();
				m_btnOK.setMethod(gameObject, "OnClickBtnOk",string.Empty,string.Empty);
				m_btnOK.gameObject.SetActive(false);
			}

			temp = highUIObj.Find("BtnRetry");
			if(temp != null)
			{
				m_btnRetry = temp.GetComponent<NoblessButton>();
				m_btnRetry.setMethod(gameObject, "OnClickBtnRetry", string.Empty, string.Empty);
				m_btnRetry.gameObject.SetActive(false);
			}

			temp = highUIObj.Find("BtnOpenAll");
			if(temp != null)
			{
				m_btnOpenAll = temp.GetComponent<NoblessButton>();
				m_btnOpenAll.setMethod(gameObject, "OnClickBtnOpenAll", string.Empty, string.Empty);
				m_btnOpenAll.gameObject.SetActive(false);
			}


			temp = highUIObj.Find("modeLabelGroup");
			if(temp != null)
			{
				m_modeLabelGroup = temp.gameObject;
				m_modeLabelGroup.SetActive(false);
			}

			m_highUI.SetActive(false);
		}

		// Leaves every phase hidden until a subclass's Show starts the sequence.
		showEffetByMode(showMode.none);
	}

	/// <summary>
	/// Makes only the child that matches the mode active, and skips any child that was not found.
	/// highUI is always turned off here, so any step that wants it visible must enable it after
	/// calling this.
	/// </summary>
	protected void showEffetByMode(showMode mode)
	{
		if(m_Standby != null)
			m_Standby.gameObject.SetActive(mode == showMode.standby);

		if(m_Playing != null)
			m_Playing.gameObject.SetActive(mode == showMode.playing);

		if(m_Result != null)
			m_Result.gameObject.SetActive(mode == showMode.result);

		if(m_highUI != null)
			m_highUI.gameObject.SetActive (false);
	}

	/// <summary>
	/// The base data setters only log. PopupGacha.setView calls exactly one of them, so the viewer
	/// prefab for each mode must override the one it receives.
	/// </summary>
	public virtual void SetCharData(CharTableData data, CharData charData)
	{
		Debuger.Log("implement this method");
	}

	public virtual void SetCharList(List<CharTableData> datas)
	{
		Debuger.Log("implement this method");
	}

	public virtual void SetItemData(ItemData data)
	{
		Debuger.Log("implement this method");
	}
	
	public virtual void SetItemList(List<ItemData> datas)
	{
		Debuger.Log("implement this method");
	}

	public virtual void Show()
	{
		gameObject.SetActive(true);
		Debuger.Log("implement this method");
	}

	/// <summary>
	/// Invoke calls by method name, so renaming intoPlaying, intoResult or intoAllFinish silently
	/// breaks the chain.
	/// </summary>
	protected virtual void intoStandby()
	{
		Debuger.Log("implement this method");

		showEffetByMode(showMode.standby);
		Invoke("intoPlaying", m_WaitTimeStandby);
	}

	protected virtual void intoPlaying()
	{
		showEffetByMode(showMode.playing);
		Invoke("intoResult", m_WaitTimePlaying);
	}

	protected virtual void intoResult()
	{
		showEffetByMode(showMode.result);
		Invoke("intoAllFinish", m_WaitTimeResult);
	}

	/// <summary>
	/// If NaviManager reports a completed quest, the quest UI is shown first.
	/// </summary>
	protected void CheckQuestGuide()
	{
		if(Singleton<NaviManager>.Instance.IsCompleteQuest())
		{
			Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
		}
		
		//업적 보상 받기 개시
		if(Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo.last_index != NobDefine.Constant.EventFinishIndex && Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo.action_cnt >= Singleton<WorldData>.Instance.m_playerData.AchieveInfo.tableData.TermsAmount && !Singleton<WorldData>.Instance.m_playerData.AchieveInfo.isReward) 
		{
			// isReward is set before EventShow, so repeated calls do not open the same reward
			// again.
			Singleton<WorldData>.Instance.m_playerData.AchieveInfo.isReward = true;
			Singleton<NaviManager>.Instance.EventShow(Singleton<WorldData>.Instance.m_playerData.AchieveInfo.tableData);
		}

		//가이드 보상 받기 개시
		if(Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo.last_index != NobDefine.Constant.EventFinishIndex && Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo.action_cnt >= Singleton<WorldData>.Instance.m_playerData.GuideInfo.tableData.TermsAmount && !Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward) 
		{
			Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward = true;
			Singleton<NaviManager>.Instance.EventShow(Singleton<WorldData>.Instance.m_playerData.GuideInfo.tableData);
		}
	}

	/// <summary>
	/// Empty by default, so the Invoke scheduled by the base intoResult does nothing unless a
	/// subclass overrides this.
	/// </summary>
	protected virtual void intoAllFinish()
	{
	}

	protected void CloseWhiteBox()
	{
		CommonMsgBox.instance.showWhite(false);
	}

	protected virtual void OnClickStandby()
	{
		Debuger.Log("implement this method");
	}

	/// <summary>
	/// Both buttons depend on PopupGacha.instance, which PopupGacha.UiInit sets.
	/// </summary>
	protected void OnClickBtnOk()
	{
		PopupGacha.instance.OnClickBtnOk();
	}

	protected void OnClickBtnRetry()
	{
		PopupGacha.instance.OnClickBtnRetry();
	}

	protected virtual void OnClickBtnOpenAll()
	{
		Debuger.Log("implement this method");
	}
}
