/*
 * Runs the window from which the player starts a power-warfare battle in the zone selected on the
 * map. UiInit looks up every label and button by fixed child paths and creates the team slots.
 * Draw fills them for the selected zone: buff characters from the buff table, the zone's scores,
 * the points and rewards for each difficulty, the energy cost, and the deck saved in player prefs.
 * The difficulty handlers set m_selectDifficulty and load mapInfoTableData, which both the energy
 * label and the start request read. Starting checks stamina and the deck, then sends
 * POWER_WARFARE_COMBAT_START. On success it stores the difficulty and stage state and loads the
 * battle scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NetWork;
using NobDefine;
using NobTableData;
using noblesse;
using static noblesse.Define;

public class WindowPowerWarfarePlay : WindowBase
{

    private Transform m_transform;
    /// <summary>
    /// Marker placed beside the score label of the power that holds the zone.
    /// </summary>
    private Transform m_occupy;

    private UILabel m_lbSelectArea;                     // 현재 선택된 지역
    private UILabel m_lbTeamAttack;                     // 파티 공격
    private UILabel m_lbTeamDefense;                    // 파티 방어력
    private UILabel m_lbTeamVital;                      // 파티 HP
    private UILabel m_lbLeaderEffect;                       // 선택된 리더 스킬

    private UILabel m_lbSelectAreaInfo;                     // 현재 선택된 지역
    private UILabel m_lbMyScore;                            // 나의 점수
    private UILabel m_lbUnionScore;                         // 연합군의 점수
    private UILabel m_lbNoblessScore;                    // 귀족의 점수
    private UILabel m_lbWerewolfScore;                       // 늑대인간의 점수

    private List<SlotData> TeamSlotList;                    // 팀 데이터 갱신을 위해 요구됩니다.

    private List<UISprite> m_spBuffCharacter;           // 버프받는 캐릭터의 이미지
    private List<UILabel> m_lbIncreaseStat;             // 버프받는 캐릭터의 스탯 증가량

    // 난이도 선택
    private NoblessButton m_btnEasy;
    private UILabel m_lbEasyGetScore;
    private UISprite m_spEasyMark;
    private UISprite m_spEasyRewardIcon;
    private UILabel m_lbEasyRewardAmount;

    private NoblessButton m_btnNormal;
    private UILabel m_lbNormalGetScore;
    private UISprite m_spNormalMark;
    private UISprite m_spNormalRewardIcon;
    private UILabel m_lbNormalRewardAmount;

    private NoblessButton m_btnHard;
    private UILabel m_lbHardGetScore;
    private UISprite m_spHardMark;
    private UISprite m_spHardRewardIcon;
    private UILabel m_lbHardRewardAmount;

    private NoblessButton m_btnPlay;
    private UILabel m_lbNeedEnergy;

    private NoblessButton m_btnDeckManager;                 // 덱 관리(구성)

    /// <summary>
    /// 1 is easy, 2 is normal, 3 is hard. It is written to prefs only after a battle starts
    /// successfully.
    /// </summary>
    private int m_selectDifficulty;                     // 현재 선택된 난이도

    /// <summary>
    /// Buff row for the selected zone. Draw loads it before SetSavedDeck, and UpdateBuffUI reads
    /// it, so the deck can only be applied after this is set.
    /// </summary>
    private PowerWarfareBuffTableData buffTableData;
    /// <summary>
    /// Map row for the selected zone and difficulty. Only SetDifficultyUIChange sets it, and the
    /// energy label and the combat request both depend on it.
    /// </summary>
    private MapInfoData mapInfoTableData;

    /// <summary>
    /// Must run before Draw. It caches every widget and creates one slot per deck position. If a
    /// child path is missing, the .transform or GetComponent call on the null result throws here.
    /// </summary>
    public override void UiInit()
    {
        base.UiInit();

        m_transform = transform;

        // 점령지 UI
        #region HardCoding - ZoneBattle HUD
        m_occupy = m_transform.FindChild("AreaBattleScore/lb_Occupy").transform;
        m_lbSelectArea = m_transform.FindChild("lb_curArea").GetComponent<UILabel>();
        m_lbTeamAttack = m_transform.FindChild("TeamStatus/Attack/value").GetComponent<UILabel>();
        m_lbTeamDefense = m_transform.FindChild("TeamStatus/Defense/value").GetComponent<UILabel>();
        m_lbTeamVital = m_transform.FindChild("TeamStatus/Vital/value").GetComponent<UILabel>();
        m_lbLeaderEffect = m_transform.FindChild("lb_leaderValue").GetComponent<UILabel>();
        m_lbLeaderEffect.text = string.Empty;

        m_lbSelectAreaInfo = m_transform.FindChild("AreaBattleScore/sp_topArea/Label").GetComponent<UILabel>();
        m_lbMyScore = m_transform.FindChild("AreaBattleScore/lb_myScoreValue").GetComponent<UILabel>();
        m_lbUnionScore = m_transform.FindChild("AreaBattleScore/lb_unionScore").GetComponent<UILabel>();
        m_lbNoblessScore = m_transform.FindChild("AreaBattleScore/lb_noblessScore").GetComponent<UILabel>();
        m_lbWerewolfScore = m_transform.FindChild("AreaBattleScore/lb_werewolfScore").GetComponent<UILabel>();
        #endregion

        // 팀 UI
        #region HardCoding - TeamStatus
        TeamSlotList = new List<SlotData>();
        // One slot prefab is loaded and cloned under Slots/1, Slots/2 and so on, so list entry i
        // is deck position i + 1.
        UnityEngine.Object obj = ResourcesLoader.Load("UI/Common/Slot");
        for (int i = 0; i < NobDefine.Constant.MAX_DECK_COUNT; i++)
        {
            GameObject slotObj = Instantiate(obj) as GameObject;
            slotObj.transform.parent = m_transform.FindChild("Slots/" + (i + 1)).transform;
            slotObj.transform.localPosition = Vector3.zero;
            slotObj.transform.localScale = Vector3.one;

            SlotData slot = slotObj.GetComponent<SlotData>();
            slot.Init(true, null, "empty", false);

            TeamSlotList.Add(slot);
        }

        m_spBuffCharacter = new List<UISprite>();
        m_lbIncreaseStat = new List<UILabel>();

        // These two lists share indexes with the buff table's arrays. Draw and UpdateBuffUI read
        // buff entry i through the same i.
        for (int i = 0; i < NobDefine.Constant.MAX_BUFF_CHAR_COUNT; i++)
        {
            string UIPath = "CharacterBuff/BuffSlot" + (i + 1).ToString() + "/sp_Icon";
            string txtUIPath = "CharacterBuff/lb_buffValue" + (i + 1).ToString();

            m_spBuffCharacter.Add(m_transform.FindChild(UIPath).GetComponent<UISprite>());
            m_lbIncreaseStat.Add(m_transform.FindChild(txtUIPath).GetComponent<UILabel>());
        }

        m_btnDeckManager = m_transform.FindChild("btnDeck").GetComponent<NoblessButton>();
        m_btnDeckManager.setMethod(gameObject, "OnClickDeckManager", string.Empty, string.Empty);
        #endregion

        // 난이도
        #region HardCoding - Difficulty

        m_btnEasy = m_transform.FindChild("PowerWarfareLevel/btnLevelEasy").GetComponent<NoblessButton>();
        m_btnEasy.setMethod(gameObject, "OnClickEasyBtn", string.Empty, string.Empty);
        m_lbEasyGetScore = m_transform.FindChild("PowerWarfareLevel/btnLevelEasy/lb_getScore").GetComponent<UILabel>();
        m_spEasyMark = m_transform.FindChild("PowerWarfareLevel/btnLevelEasy/Mark").GetComponent<UISprite>();
        m_spEasyRewardIcon = m_transform.FindChild("PowerWarfareLevel/btnLevelEasy/sp_icon").GetComponent<UISprite>();
        m_lbEasyRewardAmount = m_transform.FindChild("PowerWarfareLevel/btnLevelEasy/lb_getReward").GetComponent<UILabel>();

        m_btnNormal = m_transform.FindChild("PowerWarfareLevel/btnLevelNormal").GetComponent<NoblessButton>();
        m_btnNormal.setMethod(gameObject, "OnClickNormalBtn", string.Empty, string.Empty);
        m_lbNormalGetScore = m_transform.FindChild("PowerWarfareLevel/btnLevelNormal/lb_getScore").GetComponent<UILabel>();
        m_spNormalMark = m_transform.FindChild("PowerWarfareLevel/btnLevelNormal/Mark").GetComponent<UISprite>();
        m_spNormalRewardIcon = m_transform.FindChild("PowerWarfareLevel/btnLevelNormal/sp_icon").GetComponent<UISprite>();
        m_lbNormalRewardAmount = m_transform.FindChild("PowerWarfareLevel/btnLevelNormal/lb_getReward").GetComponent<UILabel>();

        m_btnHard = m_transform.FindChild("PowerWarfareLevel/btnLevelHard").GetComponent<NoblessButton>();
        m_btnHard.setMethod(gameObject, "OnClickHardBtn", string.Empty, string.Empty);
        m_lbHardGetScore = m_transform.FindChild("PowerWarfareLevel/btnLevelHard/lb_getScore").GetComponent<UILabel>();
        m_spHardMark = m_transform.FindChild("PowerWarfareLevel/btnLevelHard/Mark").GetComponent<UISprite>();
        m_spHardRewardIcon = m_transform.FindChild("PowerWarfareLevel/btnLevelHard/sp_icon").GetComponent<UISprite>();
        m_lbHardRewardAmount = m_transform.FindChild("PowerWarfareLevel/btnLevelHard/lb_getReward").GetComponent<UILabel>();

        #endregion

        // 게임 시작
        #region HardCoding - GameSart
        m_btnPlay = m_transform.FindChild("btnPlay").GetComponent<NoblessButton>();
        m_btnPlay.setMethod( gameObject, "OnClickPowerWarfarePlay", string.Empty, string.Empty);
        m_lbNeedEnergy = m_transform.FindChild("btnPlay/lb_needEnergy").GetComponent<UILabel>();
        #endregion
    }

    /// <summary>
    /// Requires a zone selected on the map window. Everything below reads m_selectZoneData, and the
    /// first dereference fails without it.
    /// </summary>
    protected override void Draw()
    {
        base.Draw();

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        PowerWarfareZoneData selectZoneData = playerData.m_powerWarfareData.m_selectZoneData;
        int zoneNum = selectZoneData.m_zoneNumber;
        buffTableData = Singleton<WorldData>.Instance.m_tableLoader.GetPowerWarfareBuffData(zoneNum);


        #region Buff
        for (int i = 0; i < NobDefine.Constant.MAX_BUFF_CHAR_COUNT; i++)
        {
            // Every buff entry starts grey. UpdateBuffUI later lights the entries that the current
            // deck matches.
            m_spBuffCharacter[i].color = UnityEngine.Color.gray;
            m_lbIncreaseStat[i].color = UnityEngine.Color.gray;

            // 테이블 데이터로 갱신
            m_spBuffCharacter[i].spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(buffTableData.buffCharGroupIndexs[i]).basePath;

            string buffStat = Util.GetStatTitleName(Util.GetStatTypeByCondition(buffTableData.buffCharStatTypes[i]));
            // Table values are rates, so a stored 0.1 is shown as 10.
            m_lbIncreaseStat[i].text = string.Format(LanguageManager.GetText("AreaWarTxt_65"), buffStat, buffTableData.buffCharStatValues[i] * 100f);
        }
        #endregion

        // 현재 선택된 지역
        m_lbSelectArea.text = string.Format(LanguageManager.GetText("00134"), zoneNum);

        #region difficulty
        // 선택된 난이도 기본설정
        m_selectDifficulty = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixPowerWarfareDifficulty, 1);

        if(m_selectDifficulty == 1)
        {
            OnClickEasyBtn();
        }else if (m_selectDifficulty == 2)
        {
            OnClickNormalBtn();
        }else if (m_selectDifficulty == 3)
        {
            OnClickHardBtn();
        }
        #endregion

        // UI : 지역 전투 점수 부분
        #region 현재 고원 스코어
        m_lbSelectAreaInfo.text = string.Format(LanguageManager.GetText("AreaWarTxt_43"), zoneNum);
        m_lbMyScore.text = string.Format(LanguageManager.GetText("UiText_357"), selectZoneData.m_zoneMyScore);
        m_lbUnionScore.text = string.Format(LanguageManager.GetText("UiText_357"), selectZoneData.m_powerWarfareScore[PowerWarfareType.Union]);
        m_lbNoblessScore.text = string.Format(LanguageManager.GetText("UiText_357"), selectZoneData.m_powerWarfareScore[PowerWarfareType.Noblesse]);
        m_lbWerewolfScore.text = string.Format(LanguageManager.GetText("UiText_357"), selectZoneData.m_powerWarfareScore[PowerWarfareType.Lycan]);

        // Stays 0 when no power holds the zone, and the marker is then hidden. Otherwise it takes
        // the y of that power's score label; for example, a Lycan-held zone puts the marker level
        // with the werewolf score, with x fixed at 555.
        float lb_PowerWarfare_posY = 0f;

        switch (selectZoneData.m_curOccupyPower)
        {
            case PowerWarfareType.Union:
                lb_PowerWarfare_posY = m_lbUnionScore.transform.localPosition.y;
                break;
            case PowerWarfareType.Noblesse:
                lb_PowerWarfare_posY = m_lbNoblessScore.transform.localPosition.y;
                break;
            case PowerWarfareType.Lycan:
                lb_PowerWarfare_posY = m_lbWerewolfScore.transform.localPosition.y;
                break;
        }

        m_occupy.gameObject.SetActive( (lb_PowerWarfare_posY == 0f) ? false : true );
        m_occupy.localPosition = new Vector3( 555f, lb_PowerWarfare_posY, 0f);

        #endregion

        // 난이도별 세부 정보

        // 쉬움
        m_lbEasyGetScore.text = string.Format(LanguageManager.GetText("AreaWarTxt_44"), GetDifficultyPoint(1) );

        // 보통
        m_lbNormalGetScore.text = string.Format(LanguageManager.GetText("AreaWarTxt_44"), GetDifficultyPoint(2));

        // 어려움
        m_lbHardGetScore.text = string.Format(LanguageManager.GetText("AreaWarTxt_44"), GetDifficultyPoint(3));

        // Fills the reward icon and amount for each difficulty from 1 to 3, independent of the
        // selected difficulty.
        for(int i=1; i<= 3; i++)
        {
            GetDifficultyReward(i);
        }

        // 필요한 에너지량
        m_lbNeedEnergy.text = string.Format(LanguageManager.GetText("AreaWarTxt_61"), mapInfoTableData.energyUse);

        // 설정한 덱 불러오기 
        SetSavedDeck();
    }

    /// <summary>
    /// 그 지역 난이도별 지역 점령 점수 표시
    /// </summary>
    /// <param name="difficulty"></param>
    /// <returns></returns>
    private string GetDifficultyPoint(int difficulty)
    {
        string point = string.Empty;

        // 밑에 맵 데이터는 Cache된 데이터로 가져옵니다.
        int tableData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(DungeonMode.PowerWarfare,
            Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber, difficulty).point;

        // Wraps the point value in a colour tag for the label, so 120 becomes [FFC70A]120[-].
        point = Util.CombineString("[FFC70A]", tableData.ToString(), "[-]");

        return point;
    }

    /// <summary>
    /// Shows only the first entry of the map's reward list. The item icon is drawn pixel-perfect
    /// and then scaled to 0.3, and the label is maxAmount followed by a fixed text suffix.
    /// </summary>
    private void GetDifficultyReward(int difficulty)
    {
        // 밑에 맵 데이터는 Cache된 데이터로 가져옵니다.
        TableLoader table = Singleton<WorldData>.Instance.m_tableLoader;
        MapInfoData mapInfo = table.GetMapInfoData(DungeonMode.PowerWarfare,
            Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber, difficulty);

        List<RewardTableData> rewardList = null;
        ItemTableData itemTableInfo = null;

        rewardList = table.GetRewardList(mapInfo.rewardIndex);
        itemTableInfo = table.GetItemData(rewardList[0].itemIndex);

        // The difficulty picks which of the three widget sets is filled. Any other value fills
        // none.
        switch (difficulty)
        {
            case 1:
                m_spEasyRewardIcon.spriteName = itemTableInfo.iconName;
                m_spEasyRewardIcon.MakePixelPerfect();
                m_spEasyRewardIcon.transform.localScale = Vector3.one * 0.3f;
                m_lbEasyRewardAmount.text = Util.CombineString(rewardList[0].maxAmount.ToString(), "개 획득");
                break;
            case 2:
                m_spNormalRewardIcon.spriteName = itemTableInfo.iconName;
                m_spNormalRewardIcon.MakePixelPerfect();
                m_spNormalRewardIcon.transform.localScale = Vector3.one * 0.3f;
                m_lbNormalRewardAmount.text = Util.CombineString(rewardList[0].maxAmount.ToString(), "개 획득");
                break;
            case 3:
                m_spHardRewardIcon.spriteName = itemTableInfo.iconName;
                m_spHardRewardIcon.MakePixelPerfect();
                m_spHardRewardIcon.transform.localScale = Vector3.one * 0.3f;
                m_lbHardRewardAmount.text = Util.CombineString(rewardList[0].maxAmount.ToString(), "개 획득");
                break;
        }
    }


    /// <summary>
    /// PlayerPref에 저장 된 덱으로 정보 세팅
    /// </summary>
    private void SetSavedDeck()
    {
        // The saved deck is nine slash-separated numbers. The first MAX_DECK_COUNT fields are
        // character data indexes in deck position order, and field 8 is the leader's index. For
        // example, "12/0/…/12" puts character 12 at position 1 as leader. The default is all
        // zeros.
        string savedDeck = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefixPowerWarfareDeck, "0/0/0/0/0/0/0/0/0");
        if (string.IsNullOrEmpty(savedDeck))
        { return; }

        string[] splitString = savedDeck.Split('/');
        int saveLeader = System.Convert.ToInt32(splitString[8]);

        // The power-warfare deck is cleared and rebuilt from the string, so after Draw the player
        // deck matches what was saved in prefs.
        Singleton<WorldData>.Instance.m_playerData.ClearDeck(DECK_NUM.DECK_POWERWARFARE);
        for(int i=0; i<NobDefine.Constant.MAX_DECK_COUNT; i++)
        {
            int charIndex = Convert.ToInt32(splitString[i]);

            // 해당 인덱스에 캐릭터가 없으면 패스
            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( charIndex );
            // A position whose index finds no character gets an empty slot and stays empty in the
            // deck.
            if (charData == null)
            {
                TeamSlotList[i].SetCharData(null, false, false, false, false);
                continue;
            }

            // The leader is matched by character index, not by position.
            bool isLeader = charIndex.Equals(saveLeader);

            Singleton<WorldData>.Instance.m_playerData.SetDeckData(DECK_NUM.DECK_POWERWARFARE, (DECK_POS)(i + 1), charIndex, isLeader, false);
            TeamSlotList[i].SetCharData(charData, false, false, false, false);
            TeamSlotList[i].GetCharLeaderImage().SetActive(isLeader);

            if(isLeader) {             
                // (DECK_POS)i + 1 adds after the cast, so it names the same position as
                // (DECK_POS)(i + 1) above.
                Singleton<WorldData>.Instance.m_playerData.SetDeckLeader(DECK_NUM.DECK_POWERWARFARE, (DECK_POS)i + 1);
                
                // Characters whose table value is above 3 show their leader skill description.
                // Others show a fixed text.
                if(charData.tableData.value > 3)
                    m_lbLeaderEffect.text = charData.skillDic[SKILL_TYPE.Leader].GetSkillDesc();
                else
                    m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
            }
        }

        CharData saveLeaderCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(saveLeader);
        // Covers a saved leader index that no longer resolves to a character, including the
        // all-zero default. The leader text is then set to the fixed default.
        if (saveLeaderCharData == null)
        {
            m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
        }

        // Both run after the deck is rebuilt, because they read the deck, not the string.
        UpdateBuffUI();
        UpdateStatus();
    }

    /// <summary>
    /// 팀 스텟
    /// </summary>
    private void UpdateStatus()
    {
        // Sums base plus added stats over the characters in the power-warfare deck, rounding each
        // part separately. Example: attack 100.4 base and 20.6 added contributes 100 + 21 = 121.
        float teamAttack = 0;
        float teamDefense = 0;
        float teamHP = 0;

        DeckInfo curDeckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.DECK_POWERWARFARE);
        foreach (KeyValuePair<DECK_POS, int> pair in curDeckInfo.CharacterList)
        {
            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(pair.Value);
            // Deck entries that do not resolve to a character are skipped, so empty positions add
            // nothing.
            if (charData == null) continue;

            Dictionary<CHAR_STAT_TYPE, float> dic = charData.GetBaseStat(false);
            Dictionary<CHAR_STAT_TYPE, float> plusStat = charData.GetAddStat(dic);

            // This check comes after the stat lookups, so a character without table data is
            // skipped only after its stats have been fetched.
            if (charData.tableData == null) continue;
            teamAttack += (Mathf.Round(dic[CHAR_STAT_TYPE.Attack]) + Mathf.Round(plusStat[CHAR_STAT_TYPE.Attack]));
            teamDefense += (Mathf.Round(dic[CHAR_STAT_TYPE.Defence]) + Mathf.Round(plusStat[CHAR_STAT_TYPE.Defence]));
            teamHP += (Mathf.Round(dic[CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(plusStat[CHAR_STAT_TYPE.HealthPoint]));
        }

        m_lbTeamAttack.text = Util.NumToCommaStr(teamAttack);
        m_lbTeamDefense.text = Util.NumToCommaStr(teamDefense);
        m_lbTeamVital.text = Util.NumToCommaStr(teamHP);
    }

    /// <summary>
    /// 덱 관리(파티창으로 이동)
    /// </summary>
    private void OnClickDeckManager()
    {
        // Opens the deck window. Changes made there reach this window through the prefs string
        // that Draw reads.
        LobbyUIManager.Instance.Open(UI_Type.PowerWarfareDeck);
    }

    /// <summary>
    /// Each difficulty handler only sets the value and refreshes the widgets. Nothing is saved
    /// until a battle starts.
    /// </summary>
    private void OnClickEasyBtn()
    {
        m_selectDifficulty = 1;
        SetDifficultyUIChange();
    }

    private void OnClickNormalBtn()
    {
        m_selectDifficulty = 2;
        SetDifficultyUIChange();
    }

    private void OnClickHardBtn()
    {
        m_selectDifficulty = 3;
        SetDifficultyUIChange();
    }

    /// <summary>
    /// Reloads the map row for the selected zone and the new difficulty. The chosen button gets the
    /// highlighted sprite and its mark, and the other two get the normal sprite with their marks
    /// hidden.
    /// </summary>
    private void SetDifficultyUIChange()
    {
        // 에너지 갱신을 위한 코드
        mapInfoTableData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(DungeonMode.PowerWarfare,
            Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber, m_selectDifficulty);

        // Easy
        m_btnEasy.GetComponent<UISprite>().spriteName = (m_selectDifficulty == 1 ? "BTN_002" : "BTN_004");
        m_spEasyMark.gameObject.SetActive(m_selectDifficulty == 1);

        // Normal
        m_btnNormal.GetComponent<UISprite>().spriteName = ( m_selectDifficulty == 2 ) ? "BTN_002" : "BTN_004";
        m_spNormalMark.gameObject.SetActive(m_selectDifficulty == 2);

        // Hard
        m_btnHard.GetComponent<UISprite>().spriteName = ( m_selectDifficulty == 3 ) ? "BTN_002" : "BTN_004";
        m_spHardMark.gameObject.SetActive(m_selectDifficulty == 3);
    }

    /// <summary>
    /// Checks run in this order: stamina left, then a non-empty deck, then any empty position
    /// (value 0). An incomplete deck asks for confirmation through a two-button box whose confirm
    /// handler is named OnPowerWarfarePlay. A full deck starts at once.
    /// </summary>
    private void OnClickPowerWarfarePlay()
    {
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

        if(playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_PowerWarfare).curCount <= 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_1003");
            return;
        }
        
        if(playerData.GetDeckEmpty(DECK_NUM.DECK_POWERWARFARE))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_923");
            return;
        }

        DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.DECK_POWERWARFARE);
        foreach(KeyValuePair<DECK_POS, int> pair in deckInfo.CharacterList)
        {
            if(pair.Value.Equals(0))
            {
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_493"), 26,
                gameObject, "OnPowerWarfarePlay", (GameObject)null, "CloseWindow", UIWidget.Pivot.Center);
                return;
            }
        }

        OnPowerWarfarePlay();
    }

    /// <summary>
    /// Sends the map row's table index as zone_index together with the zone number and difficulty.
    /// mapInfoTableData must therefore already match the highlighted difficulty.
    /// </summary>
    private void OnPowerWarfarePlay()
    {
        Request request = new Request();
        request.command = Request.Command.POWER_WARFARE_COMBAT_START;

        request.power_warfare_combat_start = new Request.PowerWarfareCombatStart();
        request.power_warfare_combat_start.zone_index = mapInfoTableData.tableIndex;
        request.power_warfare_combat_start.zone_number = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber;
        request.power_warfare_combat_start.difficulty_selection = m_selectDifficulty;

        // Success and failure both reach ResponsePowerWarfarePlay, which branches on res.result.
        Singleton<NetworkManager>.Instance.Send(request, ResponsePowerWarfarePlay, ResponsePowerWarfarePlay, true);
    }

    private void ResponsePowerWarfarePlay( noblesse.Response res )
    {
        if (res.result == Response.Result.SUCCESS)
        {
            PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

            playerData.m_StageData.CurMode = DungeonMode.PowerWarfare;                  //현재 진행중인 던전 모드 설정

            // The difficulty is remembered only here, so the next Draw reopens on the last
            // difficulty actually played.
            BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixPowerWarfareDifficulty, m_selectDifficulty);

            // Buff cost and buff flag are reset before entering the battle.
            Singleton<WorldData>.Instance.m_playerData.BuffCost = 0;
            Singleton<WorldData>.Instance.m_playerData.BuffFlag = Buff_Flag.None;

            // 던전 들어갈때 변경된 세력전 스태미너 수치 갱신
            playerData.m_ActionPointData.SetActionPointData(ITEM_TYPE.Stamina_PowerWarfare, res.power_warfare_combat_start.total_ticket, res.power_warfare_combat_start.ticket_time);

            // Last and recent stage info both point at this map row.
            playerData.m_StageData.SetLastInfo(DungeonMode.PowerWarfare, mapInfoTableData.tableIndex);
            playerData.m_StageData.SetRecentInfo(DungeonMode.PowerWarfare, mapInfoTableData.tableIndex);
            
            Singleton<IndicatorManager>.Instance.show(false, false);
            // The scene named by the map row loads in a coroutine that runs on this window.
            StartCoroutine(Singleton<WorldData>.Instance.LoadScene(mapInfoTableData.sceneName, true));
        }else if(res.result == Response.Result.INVALID_SERVER || res.result == Response.Result.FAILURE)
        {
            // INVALID_SERVER and FAILURE go to the lobby message flow. Other results show as a
            // toast with the result name.
            LobbyUIManager.Instance.MoveToUIMessage(res.result);
        }else
        {
            CommonMsgBox.ShowToastMessage("error : " + res.result);
        }
    }

    /// <summary>
    /// 선택된 덱이 바뀔 때마다 UI 버프 효과 받는 캐릭터의 빛 효과를 변경해줍니다.
    /// </summary>
    private void UpdateBuffUI()
    {
        // IncreaseStatus is rebuilt from scratch on each call, so it reflects only the current
        // deck. Every entry is greyed first, and only entries matched below are lit again.
        Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.IncreaseStatus.Clear();
        for (int i = 0; i < NobDefine.Constant.MAX_BUFF_CHAR_COUNT; i++)
        {
            m_spBuffCharacter[i].color = UnityEngine.Color.gray;
            m_lbIncreaseStat[i].color = UnityEngine.Color.gray;
        }

        DeckInfo curDeckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.DECK_POWERWARFARE);
        foreach (KeyValuePair<DECK_POS, int> pair in curDeckInfo.CharacterList)
        {
            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(pair.Value);
            if (charData == null) continue;

            for (int i = 0; i < buffTableData.buffCharGroupIndexs.Count; i++)
            {
                // Every buff entry whose group index matches a deck character is lit. A character
                // that matches two entries lights both, and both add to IncreaseStatus.
                if (charData.tableData.groupIndex == buffTableData.buffCharGroupIndexs[i])
                {
                    // Lit entries that share a stat type add up, as the battle adds the rates of
                    // one stat.
                    NobDefine.CHAR_STAT_TYPE statType = Util.GetStatTypeByCondition(buffTableData.buffCharStatTypes[i]);
                    float statValue;
                    // TryGetValue leaves 0 when the stat is absent, so two Attack entries of 0.1
                    // and 0.05 add up to 0.15.
                    Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.IncreaseStatus.TryGetValue(statType, out statValue);
                    Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.IncreaseStatus[statType] = statValue + buffTableData.buffCharStatValues[i];

                    m_spBuffCharacter[i].color = UnityEngine.Color.white;
                    m_lbIncreaseStat[i].color = UnityEngine.Color.green;
                }                             
            }
        }
    }
}
