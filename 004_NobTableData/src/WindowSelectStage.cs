/*
 * A story stage selection page for one act. Show clamps the current act page. Draw then looks up
 * the cached clear list for that page, and if it is missing, sends a CLEAR_STAGE_LIST request and
 * returns. The reply handler caches the list under the requested act and calls Draw again. With
 * data, Draw sets the page buttons, enables stage buttons up to the furthest reached stage,
 * applies per-stage star counts and fills the star reward slider. Page buttons change
 * CurStoryActPage, clamp it and redraw. Stage buttons record the chosen stage as recent and open
 * the stage info window.
 */
using static noblesse.Define;
using System.Collections.Generic;
using UnityEngine;

public class WindowSelectStage : WindowBase
{
	private UIButton m_btnBefore;
	private UIButton m_btnNext;
	private NoblessButton m_btnOpenActRewardPopup;
	private List<StageButton> m_btns;
	private UILabel m_lbTotalStar;
	private UISlider m_slTotalStar;
	private UIButton m_btnTotalStar;
	private UIButton[] m_btnsStarReward;
	

	public override void Show()
	{
		// The page is clamped before the window is shown, so any drawing sees a page in range.
		LimitNumber();

		base.Show();
	}


	private ClearStageList GetClearStageList()
	{
		// Draw treats a null result as not loaded yet and requests it from the server.
		return Singleton<WorldData>.Instance.m_playerData.m_StageData.GetClearStoryList(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage);
	}

	public void CallClearStageList()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.CLEAR_STAGE_LIST;
		request.clear_stage_list = new noblesse.Request.ClearStageList();
		request.clear_stage_list.stage_type = 1; // 기존 포맷 존재로 추가
		m_requestedAct = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
		request.clear_stage_list.act = m_requestedAct;
		// OnReciveClearStageList receives the reply. Until then Draw returns early.
		Singleton<NetWork.NetworkManager>.Instance.Send(request, OnReciveClearStageList);
	}

	public void OnReciveClearStageList(noblesse.Response res)
	{
		// The reply is stored under the page that was requested; if the page changed while
		// waiting, Draw requests the current page's list.
		Singleton<WorldData>.Instance.m_playerData.m_StageData.AddClearStoryList(m_requestedAct, new ClearStageList(res.clear_stage_list));
		isWaitingServer = false;
		Draw();
	}

	/// <summary>
	/// This flag is set once a request is sent and cleared when data is found or arrives. A Draw
	/// while it is set only logs a warning, so no duplicate request goes out.
	/// </summary>
	bool isWaitingServer = false;
	int m_requestedAct = 0;

	public override void UiInit()
	{
		base.UiInit();
		this.m_btnBefore = this.transform.FindChild("btnBefore").GetComponent<UIButton>();
		this.m_btnNext = this.transform.FindChild("btnNext").GetComponent<UIButton>();
		this.m_btnOpenActRewardPopup = this.transform.FindChild("btnActReward").GetComponent<NoblessButton>();

		this.m_btnOpenActRewardPopup.setMethod(gameObject, "OnClickOpenActRewardPopup", string.Empty, string.Empty);
		
		this.m_btnTotalStar = this.transform.FindChild("starRewardGroup/starLabel").GetComponent<UIButton>();
		this.m_lbTotalStar = m_btnTotalStar.transform.FindChild("Label").GetComponent<UILabel>();
		this.m_slTotalStar = this.transform.FindChild("starRewardGroup/SliderGroup/Slider").GetComponent<UISlider>();
		this.m_btnsStarReward = this.transform.FindChild("starRewardGroup/SliderGroup").GetComponentsInChildren<UIButton>(true);
		
		
		Util.AddButtonDelegate(m_btnBefore.onClick, m_btnBefore.gameObject, this, "OnClickPageBtn");
		Util.AddButtonDelegate(m_btnNext.onClick, m_btnNext.gameObject, this, "OnClickPageBtn");
		this.m_btns = new List<StageButton>(this.transform.FindChild("Grid").GetComponentsInChildren<StageButton>(true));
		foreach (StageButton btn in this.m_btns)
		{
			// The stage number is the 1-based sibling position in Grid, so the button order in the
			// hierarchy defines the stage numbers.
			btn.Init(btn.transform.GetSiblingIndex() + 1);

			if(btn.btn == null)
				continue;

			Util.AddButtonDelegate(btn.btn.onClick, btn.gameObject, this, "OnClickEnter");
			// Buttons start disabled with zero stars until the first Draw with data.
			btn.btn.SetState(UIButtonColor.State.Disabled, true);
			btn.SetStars(0);
		}
	}

	protected override void Draw()
	{

		ClearStageList csl = GetClearStageList();
		if(csl==null)
		{
			if(isWaitingServer)
			{
				Debuger.LogWarning("infinite roop, warning");
			}
			else
			{
				CallClearStageList();
				isWaitingServer = true;
			}

			return;
		}
		else
		{
			isWaitingServer = false;
		}

		base.Draw();

		WorldData worldData = Singleton<WorldData>.Instance;
		PlayerData _playerData = worldData.m_playerData;
		
		
		NobTableData.MapInfoData lastStageData = _playerData.m_StageData.GetInfo(DungeonMode.STORY).LastInfo;
		int curPage = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;

		// The tableIndex of the last reached stage limits which buttons are active. Its groupIndex
		// is the furthest act, which decides whether the next page button is shown.
		int selectedMapGroup = lastStageData == null ? 0 : lastStageData.tableIndex;
		int selectedAct = lastStageData == null ? 0 : lastStageData.groupIndex;
		// 이전 버튼 활성비활성
		this.m_btnBefore.isEnabled = curPage > 1;

		// 다음 버튼 활성비활성
		this.m_btnNext.gameObject.SetActive(curPage < selectedAct);

		// The counter starts at (page - 1) * STAGE_MAX and goes up once per button in m_btns
		// order. A button is active while the counter is at or below the last reached table index.
		int startNumber = (curPage - 1) * NobDefine.Constant.STAGE_MAX;

		foreach(StageButton button in this.m_btns)
		{
			bool isActive = startNumber <= selectedMapGroup;

			
			int starCount = 0;

			// Stars are read at index - 1. A button past the end of the server list shows 0 stars.
			if(csl.stage_list.Count > button.index -1)
			{
				starCount = csl.stage_list[button.index -1].star_cnt;
			}

			button.SetStars(starCount);
			button.btn.isEnabled = isActive;
			button.btn.SetState(isActive ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled, true);
			button.btn.UpdateColor(true);

			startNumber++;
		}

		SetSlider(csl.Story_total_star);
    }
	


	private void SetSlider(float starCnt)
	{
		
		// The label shows "60/" followed by the count. The slider is the count divided by 60, so
		// 30 stars gives 0.5.
		m_lbTotalStar.text = Util.CombineString("60/",starCnt.ToString());
		m_slTotalStar.value = starCnt/60.0f;

		// Reward button i lights up once the stars reach 15 * (i + 1). With 32 stars, buttons 0
		// and 1 are normal and the rest are disabled. The total star button needs 15.
		bool state = starCnt >= 15;
		m_btnTotalStar.SetState(state ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled, true);
		
		for(int i=0; i<m_btnsStarReward.Length; i++)
		{
			UIButton btn = m_btnsStarReward[i];
			state = (starCnt / 15.0f>= (i+1));
			btn.SetState(state ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled, true);
		}
	}

	private void OnClickPageBtn(GameObject obj)
	{
		int curPage = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;

		// Any object other than the before button counts as next.
		if(obj == this.m_btnBefore.gameObject)
			curPage--;
		else
			curPage++;

		Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage = curPage;

		// Clamping runs before Draw, so a page outside 1 to STAGE_MAX is never requested.
		LimitNumber();
		Draw();
	}

	

	private void OnClickEnter(GameObject obj)
	{
		StageButton stage = obj.GetComponent<StageButton>();
		

		// The stage is looked up by act page and stage number. When no entry exists, the recent
		// stage stays unchanged, but stage info still opens.
		NobTableData.MapInfoData map = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage, stage.index);
		if(map != null)
		{
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(noblesse.Define.DungeonMode.STORY, map.tableIndex);
		}

		LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
	}

	private void LimitNumber()
	{
		int _page = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;

		NobTableData.MapInfoData lastStageData = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.STORY).LastInfo;
		if(lastStageData == null)
		{
			// With no last stage recorded, the page is forced to 1. Otherwise it is clamped to the
			// range from 1 to STAGE_MAX.
			_page = 1;
		}

		_page = Mathf.Min(_page, NobDefine.Constant.STAGE_MAX);
		_page = Mathf.Max(1, _page);

		Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage = _page;
	}

	private void OnClickOpenActRewardPopup()
	{
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.ActRewardPopup);
	}
	
}
