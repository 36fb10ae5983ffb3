/*
 * Shows the end-of-dungeon result screen for many game modes, each Show method turning its mode's
 * data into a shared ShowResult call and then passing mode-specific extras to the popup.
 * ShowResult records win or loss, fills the popup, closes chat and starts ShowEffect. ShowEffect
 * either shows the popup at once or plays the win effect, whose completion callback opens the
 * popup later. Init must run first, because every other method uses the child objects it caches.
 * The getters pass the popup's buttons and sub-windows through to callers.
 */
using UnityEngine;
using System.Collections.Generic;

public class DungeonResultWindow : MonoBehaviour
{
	
    //배경화면
    GameObject m_Black;

    //승리,패배 이펙트 및 기타연출
    UIResultEffect m_effect;

	//승패결과창
	UIDungeonResult m_popup;
	
    //승패여부
    bool m_isWin;

    //별 표시 여부
    bool m_isShowStar = false;

    //초기화
    public void Init()
    {
        // Finds the Background, ResultEffect and Window children by name and registers
        // OnFinishEffect as the effect's completion callback, which is how a win animation later
        // opens the popup.
        m_Black = this.transform.FindChild("Background").gameObject;
        m_effect = this.transform.FindChild("ResultEffect").GetComponent<UIResultEffect>();
        m_effect.Init(OnFinishEffect);

        m_popup = this.transform.FindChild("Window").GetComponent<UIDungeonResult>();
        m_popup.Init();
		
        // The window starts hidden and stays so until ShowEffect or ShowPopup activates it.
        this.gameObject.SetActive(false);
        AllClose();
    }

    //모든걸 비활성화.
    void AllClose()
    {
        NGUITools.SetActive(m_effect.gameObject, false);
        NGUITools.SetActive(m_popup.gameObject, false);
    }

    //승패출력.
    public void ShowResultStory(bool isWin, noblesse.Response.EndStoryStage endData, int starCnt)
    {
        //스프라이트 보이기
        ShowResult(isWin, endData.hero_exp_list, endData.reward_list, endData.total_hero_exp, endData.total_act_exp);
    }

    public void ShowResultTutorial(bool isWin, noblesse.Response.TutorialStageEnd endData, int starCnt)
    {
        //스프라이트 보이기
        ShowResult(isWin, endData.hero_exp_list, endData.reward_list, endData.total_hero_exp, endData.total_act_exp);
    }

    //승패출력.
    public void ShowResultDaily(bool isWin, noblesse.Response.EndDailyDungeon endData)
    {
        //스프라이트 보이기
        if (endData != null)
        {
            // With end data present its rewards are shown. Without it the popup gets no rewards,
            // and SetDailyInfo below still receives the null end data.
            ShowResult(isWin, null, endData.reward_list);
        }
        else
        {
            ShowResult(isWin, null, null);
        }


        //추가정보
        m_popup.SetDailyInfo(isWin, endData);
    }

    public void ShowResultSecret(bool isWin, noblesse.Response.EndSecretDungeon endData)
    {
        //스프라이트 보이기
        if (endData != null)
        {
            ShowResult(isWin, null, endData.reward_list);
        }
        else
        {
            ShowResult(isWin, null, null);
        }


        //추가정보
        m_popup.SetSecretInfo(isWin, endData);
    }

    //승패출력.
    public void ShowResultWave(bool isWin, noblesse.Response.EndWaveDungeon endData, int score, float time, int wave)
    {
        // The stored wave score is read before the popup gets the new score, so SetWaveInfo can
        // receive both the previous and the current value.
        int prevWaveScore = Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.cur_info.wave_score;

        //스프라이트 보이기
        ShowResult(isWin, null, null);

        //추가정보
        m_popup.SetWaveInfo(wave, time, prevWaveScore, score, endData.honor_point);
    }

    public void ShowResultTower(bool isWin, noblesse.Response.EndTowerDungeon endData, bool isPost)
    {
        //스프라이트 보이기
        if(endData != null)
        {
            ShowResult(isWin, null, endData.reward_list);
        }
        else
        {
            ShowResult(isWin, null, null);
        }

        //추가정보
        m_popup.SetTowerInfo(isWin, endData, isPost);
    }

    public void ShowResultPvp(bool isWin, int totalRank, int resultRp, int honorPoint)
    {
        //스프라이트 보이기
        ShowResult(isWin, null, null);

        //추가정보
        m_popup.SetPvpInfo(isWin, totalRank, resultRp, honorPoint);
    }

    public void ShowResultFierceBattle(bool isWin, int winCount, int loseCount, int honorPoint, int rank, int score)
    {
        //스프라이트 보이기
        ShowResult(isWin, null, null);

        //추가정보
        m_popup.SetFierceBattleInfo(isWin, winCount, loseCount, honorPoint, rank, score);
    }

    // 길드레이드 보상정보
    public void ShowResultGuildRaid(bool isWin, int totalDamage, long stackDamage, int guildCoin)
    {
        //스프라이트 보이기
        ShowResult(isWin, null, null);

        //추가정보
        m_popup.SetGuildRaidInfo(isWin, totalDamage, stackDamage, guildCoin);
    }

    // 길드매치 보상정보
    public void ShowResultGuildPVP(bool isWin, string colectScore, int totalScore, int beforeHP, int curHP)
    {
        //스프라이트 보이기
        ShowResult(isWin, null, null);

        //추가정보
        m_popup.SetGuildPVPInfo(isWin, colectScore, totalScore, beforeHP, curHP);
    }

    //승패출력.
    public void ShowResultPowerWarfare(bool isWin, float buffRate, int winPoint, int getPoint, 
        int areaIdx, int areaPoint, long totalPoint, int rewardIndex, int rewardCount)
    {
        //스프라이트 보이기
        ShowResult(isWin, null, null);

        //추가정보
        m_popup.SetPowerWarfareInfo(isWin, buffRate, winPoint, getPoint, areaIdx, areaPoint, totalPoint, rewardIndex, rewardCount);
    }

    //승패출력.
    public void ShowResult(bool isWin, List<noblesse.Common.HeroExpInfo> hero_exp_list, List<noblesse.Common.ItemInfo> reward_list, int heroExp = 0, int actExp = 0)
    {
        //내가 이겼다는 기억
        m_isWin = isWin;

        //승패결과창
        m_popup.Set(isWin, hero_exp_list, reward_list, heroExp, actExp);

        //채팅매니져 초기화(창이 멈추는 로우가 발생함.) - 상태 다시 점검 요구되는 위험한 코드.
        if (Singleton<ChattingManager>.isInit)
        {
            // Chat is closed only when the ChattingManager singleton reports it is initialized.
            Singleton<ChattingManager>.Instance.Close();
        }


        //이펙트보여주기
        ShowEffect(isWin);
    }

	//로비로 가는 버튼을 활성화
	public void ShowMainButton()
    {
        m_popup.ShowMainButton();
    }

    //도망가기 클릭.
    public void OnClickEscape(noblesse.Define.DungeonMode mode)
    {
        m_popup.OnClickEscape(mode);
    }

    //승리효과연출.
    void ShowEffect(bool isWin)
    {
        // The backdrop is turned on before AllClose, which hides only the effect and popup, so the
        // backdrop stays visible under both.
        NGUITools.SetActive(m_Black, true);

        //비활성화.
        AllClose();
        // Activates the window itself, because Init left it inactive.
        this.gameObject.SetActive(true);
        
        //친구대전이면팝업보여주기.
        if (DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.FRIEND) == true)
        {
            // A friend battle skips the win effect and shows the popup at once, whatever the
            // result.
            if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle.Equals(true))
            {
                ShowPopup();
                return;
            }
        }

		if(isWin == true)
		{
			// On a win the popup is not shown here. It appears only when the effect calls
			// OnFinishEffect, so m_isWin must still hold this result at that time.
			NGUITools.SetActive(m_effect.gameObject, true);
			m_effect.Show();

            //사운드
            Singleton<SoundManager>.Instance.PlayUISound("ui_wing");
        }
		else
		{
			// A loss skips the effect and goes straight to the popup.
			ShowPopup();
		}
    }

    //연출종료
    void OnFinishEffect()
    {
        ShowPopup();
    }

    //결과창보여주기
    void ShowPopup()
    {
        this.gameObject.SetActive(true);
        // Uses the stored m_isWin, because this can run from the effect callback, which carries no
        // result.
        m_popup.Show(m_isWin);
    }

    // 로비로 가기 버튼 get
    public NoblessButton GetGoToMainButton()
    {
        // Returns the popup's own button object, so changes the caller makes affect the visible
        // popup.
        return m_popup.m_mainButton;
    }

    // 다음 버튼 get
    public NoblessButton GetNextButton()
    {
        return m_popup.m_nextButton;
    }

    // 레인업 윈도우 get
    public UILevelupWindow GetLevelupWindow()
    {
        return m_popup.GetLevelupWindow();
    }

    // 통계 윈도우 get
    public UIStatisticsWindow GetStatisticWindow()
    {
        return m_popup.GetStatisticWindow();
    }

    // 각성 캐람터의 최고 레벨 달성 여부.
    public bool IsMaxLevelCharacter()
    {
        return m_popup.IsMaxLevelCharacter();
    }
}
