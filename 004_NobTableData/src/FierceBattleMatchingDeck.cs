/*
 * Shows one side of the fierce-battle matchup screen, either the player's team or the enemy, and
 * starts the battle or a paid rematch from it. Init must run first: it builds MY_DECK_COUNT × 3
 * slots from placeholder nodes and caches the labels. ShowSlide stores the side in m_teamType,
 * fills the panel from the given PlayerData and the shared fierce-battle Info, and slides it in;
 * when the enemy panel lands, the window plays its VS effect. The refresh and start responses
 * update WorldData, then either re-slide the enemy panel or load the battle scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using noblesse;
using NetWork;

public class FierceBattleMatchingDeck : MonoBehaviour
{
    private Transform m_transform;

    /// <summary>
    /// Which side this panel shows. Set by ShowSlide and read by UpdateUI, CompleteSlide and
    /// OnClickRefresh.
    /// </summary>
    private TEAM_TYPE m_teamType;

    private WindowFierceBattleMatching m_window;

    // UISprite
    private UISprite m_sprMainChar;

    // UILabel
    private UILabel m_lbLevel;
    private UILabel m_lbNickName;
    private UILabel m_lbRank;
    private UILabel m_lbScore;

    private GameObject m_effect;

    /// <summary>
    /// Slots in deck-major order: index i belongs to deck i / MY_DECK_COUNT, at position i %
    /// MY_DECK_COUNT.
    /// </summary>
    List<SlotData> m_slotList = new List<SlotData>();

    public void Init(WindowFierceBattleMatching window)
    {
        m_transform = transform;

        m_window = window;

        // 슬롯 생성
        UnityEngine.Object ob = ResourcesLoader.Load("UI/Common/Slot");
        // Each slot copies position and scale from a DeckN/CharM placeholder and is parented under
        // DeckN. If MY_DECK_COUNT is 4, i = 5 gives Deck2/Char2.
        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT * 3; i++)
        {
            string deckName = Util.CombineString("Deck", (i / NobDefine.Constant.MY_DECK_COUNT + 1).ToString());
            string slotName = Util.CombineString("Char", (i % NobDefine.Constant.MY_DECK_COUNT + 1).ToString());

            Transform tr = m_transform.FindChild(Util.CombineString(deckName, "/", slotName));

            GameObject slot = Instantiate(ob) as GameObject;
            slot.transform.parent = m_transform.FindChild(deckName).transform;
            slot.transform.localPosition = tr.localPosition;
            slot.transform.localScale = tr.localScale;

            SlotData slotData = slot.GetComponent<SlotData>();
            // Slots get no click target or handler name, so this panel's slots are display only.
            slotData.Init(true, null, string.Empty, false);
            m_slotList.Add(slotData);
        }

        m_sprMainChar = m_transform.FindChild("MainChar").GetComponent<UISprite>();

        m_lbLevel = m_transform.FindChild("NameTag/Level").GetComponent<UILabel>();
        m_lbNickName = m_transform.FindChild("NameTag/Name").GetComponent<UILabel>();
        m_lbRank = m_transform.FindChild("RankTag/Rank").GetComponent<UILabel>();
        m_lbScore = m_transform.FindChild("ScoreTag/Score").GetComponent<UILabel>();

        m_effect = m_transform.FindChild("Info_Sparks").gameObject;
        m_effect.SetActive(false);

    }

    /// <summary>
    /// Must follow Init. Each call re-renders the panel and restarts the slide from off screen,
    /// which is also how a rematch refreshes the enemy side.
    /// </summary>
    public void ShowSlide(TEAM_TYPE teamType, PlayerData playerData)
    {
        m_transform.gameObject.SetActive(true);

        m_teamType = teamType;

        UpdateUI(playerData);

        // The player's panel comes in from the left (x -940 to -342) and the enemy's from the
        // right (x 940 to 342), over 0.5s with an overshooting ease.
        Vector3 startPos = teamType.Equals(TEAM_TYPE.MYTEAM) ? new Vector3(-940f, 10f, 0f) : new Vector3(940f, 10f, 0f);
        Vector3 endPos = teamType.Equals(TEAM_TYPE.MYTEAM) ? new Vector3(-342f, 10f, 0f) : new Vector3(342f, 10f, 0f);

        m_transform.localPosition = startPos;

        Hashtable ht = new Hashtable();
        ht.Add("position", (Vector3)endPos);
        ht.Add("islocal", true);
        ht.Add("time", (float)0.5f);
        ht.Add("easetype", iTween.EaseType.easeOutBack);
        ht.Add("oncompletetarget", gameObject);
        ht.Add("oncomplete", "CompleteSlide");
        iTween.MoveTo(m_transform.gameObject, ht);

        m_effect.SetActive(true);

        // Restarts every particle system under the sparks object, children included, from time 0
        // with emission on, so the effect replays on each slide.
        ParticleSystem[] particles = m_effect.transform.GetComponentsInChildren<ParticleSystem>();
        for(int i = 0; i < particles.Length; i++)
        {
            particles[i].gameObject.SetActive(true);
            particles[i].time = 0f;
            particles[i].Play(true);

            ParticleSystem.EmissionModule emission = particles[i].emission;
            emission.enabled = true;
        }

    }

    void UpdateUI(PlayerData playerData)
    {
        // For the player, the three decks come from GetFierceBattleDeck(0..2). For the enemy, the
        // deck number is computed directly and comes out as 9, 10 and 11.
        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT * 3; i++)
        {
            NobDefine.DECK_NUM deckNum;
            if (m_teamType.Equals(TEAM_TYPE.MYTEAM))
            {
                deckNum = Singleton<WorldData>.Instance.m_playerData.GetFierceBattleDeck(i / NobDefine.Constant.MY_DECK_COUNT);
            }
            else
            {
                deckNum = (NobDefine.DECK_NUM)(i / NobDefine.Constant.MY_DECK_COUNT + 9);
            }

            NobDefine.DECK_POS deckPos = (NobDefine.DECK_POS)(i % NobDefine.Constant.MY_DECK_COUNT + 1);

            int index = playerData.GetDeckCharacter(deckNum, deckPos);

            bool isLeader = index.Equals(playerData.GetDeck(deckNum).DeckLeader);

            CharData charData = playerData.GetCharByDataIndex(index);

            // A non-positive index or a missing character leaves the slot empty. The leader mark
            // is set only on filled slots.
            if (index <= 0 || charData == null)
            {
                m_slotList[i].SetCharData(null, false, false, false, false);
            }
            else
            {
                m_slotList[i].SetCharData(charData, true, false, false, false);
                m_slotList[i].GetCharLeaderImage().SetActive(isLeader);
            }
        }

        // The header reads the shared fierce-battle Info, so after a rematch that Info must
        // already hold the new target.
        Response.StaminaBattleInfo info = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info;

        if (m_teamType.Equals(TEAM_TYPE.MYTEAM))
        {
            // The player's portrait uses the leader of the main deck, not of a fierce-battle deck.
            int leaderIndex = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_MAIN).DeckLeader;
            CharData leaderData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(leaderIndex);

            m_sprMainChar.spriteName = leaderData.tableData.basePath;

            m_lbLevel.text = Util.CombineString("Lv.", Singleton<WorldData>.Instance.m_playerData.Level.ToString());
            m_lbNickName.text = Singleton<WorldData>.Instance.m_playerData.NickName;
            m_lbRank.text = string.Format(LanguageManager.GetText("UiText_422"), info.my_rank.ToString());
            m_lbScore.text = string.Format(LanguageManager.GetText("UiText_423"), Util.IntToStrBySpecificCulture(info.battle_point));
        }
        else
        {
            m_sprMainChar.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(info.target_leader_info.item_id).basePath;

            m_lbLevel.text = Util.CombineString("Lv.", info.target_level.ToString());
            m_lbNickName.text = info.target_nick_name;
            m_lbRank.text = string.Format(LanguageManager.GetText("UiText_422"), info.target_rank.ToString());
            m_lbScore.text = string.Format(LanguageManager.GetText("UiText_423"), Util.IntToStrBySpecificCulture(info.target_point));
        }
    }

    void CompleteSlide()
    {
        // Only the enemy panel triggers the window's VS effect when its slide finishes.
        if (m_teamType.Equals(TEAM_TYPE.ENEMY))
        {
            m_window.PlayVSEffect();
        }
    }

    // 리프레쉬 버튼 클릭
    void OnClickRefresh()
    {
        // On the player side this opens deck editing. On the enemy side it asks for confirmation
        // first, and OnRefreshFierceBattleTarget runs by name if the player confirms.
        if (m_teamType.Equals(TEAM_TYPE.MYTEAM))
        {
            // 내 덱 변경
            LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.FierceBattleParty);
        }
        else
        {
            // 상대 리프레쉬
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Refresh_FierceBattleTarget, gameObject, "OnRefreshFierceBattleTarget");
        }
    }

    // 광폭전 상대 리프레쉬
    void OnRefreshFierceBattleTarget()
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        // The rematch is requested only when the Ruby balance is above
        // REFRESH_FIERCE_BATTLE_TARGET; otherwise the lack-of-goods popup opens for Ruby.
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Ruby) > NobDefine.Constant.REFRESH_FIERCE_BATTLE_TARGET)
        {
            Request request = new Request();
            request.command = Request.Command.STAMINA_BATTLE_REMATCH;

            // The same handler receives success and failure and branches on res.result.
            Singleton<NetworkManager>.Instance.Send(request, ResponseRematching, ResponseRematching);
        }
        else
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
        }
    }

    void ResponseRematching(Response res)
    {
        if (res.result.Equals(Response.Result.SUCCESS))
        {
            // Copies the new target into the shared Info, which the enemy data is rebuilt from
            // next and which UpdateUI reads.
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.my_rank = res.stamina_battle_rematch.my_rank;
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.battle_start_rank = res.stamina_battle_rematch.battle_start_rank;

            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.target_nick_name = res.stamina_battle_rematch.target_nick_name;
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.target_leader_info = res.stamina_battle_rematch.target_leader_info;
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.target_level = res.stamina_battle_rematch.target_level;
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.target_nick_name = res.stamina_battle_rematch.target_nick_name;
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.target_point = res.stamina_battle_rematch.target_point;
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.target_rank = res.stamina_battle_rematch.target_rank;
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.target_skill = res.stamina_battle_rematch.target_skill;
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.target_team = res.stamina_battle_rematch.target_team;

            Singleton<WorldData>.Instance.m_enemyData.SetPlayerFierceBattleData(Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info, false);

            // Deducts the Ruby amount the server reports in use_cash, not the local constant.
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Ruby, -res.stamina_battle_rematch.use_cash);

            // Re-slides the enemy panel with the rebuilt enemy data, which also replays the VS
            // effect.
            ShowSlide(TEAM_TYPE.ENEMY, Singleton<WorldData>.Instance.m_enemyData);
        }
        else if (res.result.Equals(Response.Result.CASH_LACK))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5577");
        }
        else if (res.result.Equals(Response.Result.MONEY_LACK))
        {

        }
        else
        {
            // Any other result is shown as its enum name in a toast.
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    void OnClickStart()
    {
        // Starting needs at least one Stamina_Chaos point and all three fierce-battle decks
        // filled. Each failed check shows a toast and returns before any request is sent.
        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Chaos).curCount <= 0)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_814"));
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1) || Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_2) || Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_811"));
            return;
        }

        Request request = new Request();
        request.command = Request.Command.STAMINA_BATTLE_START;
        request.stamina_battle_start = new Request.StaminaBattleStart();
        // The next step is one past the number of logged battles: with 2 entries in battle_log,
        // the request asks for step 3.
        request.stamina_battle_start.target_step = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.battle_log.Count + 1;

        Singleton<NetworkManager>.Instance.Send(request, ResponseFierceBattleStart, ResponseFierceBattleStart);
    }

    void ResponseFierceBattleStart(Response res)
    {
        if (res.result.Equals(Response.Result.SUCCESS))
        {
            // On success the local stamina drops by one and the enemy side is set to its first
            // fierce-battle deck.
            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Chaos, -1);
            Singleton<WorldData>.Instance.m_enemyData.SetDeckNum(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1, false);
            Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle = false;

            // Last, Recent Info 갱신
            int step = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.Info.battle_log.Count;
            // The step id is 8001 plus the log count, read before anything changes it. An empty
            // log gives 8001, which matches target_step 1.
            Singleton<WorldData>.Instance.m_playerData.m_StageData.SetLastInfo(Define.DungeonMode.ChaosBattle, 8001 + step);
            Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.ChaosBattle, 8001 + step);

            // The scene name comes from the LastInfo set just above, so SetLastInfo must run
            // before this.
            string sceneName = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().LastInfo.sceneName;
            Singleton<IndicatorManager>.Instance.show(false, false);
            StartCoroutine(Singleton<WorldData>.Instance.LoadScene(sceneName, true));
        }
        else if(res.result.Equals(Response.Result.EMPTY_TEAM_SLOT) || res.result.Equals(Response.Result.HTTP_PROTOCOL_HACK_USER))
        {
            // 팝업 처리하지 마
        }
        else
        {
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }
}
