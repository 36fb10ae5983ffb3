/*
 * Runs a timed secret dungeon of at most 180 seconds, fielding the current deck, which may include
 * friend helper characters. Init marks helpers already on the team, and LoadPlayCharacters builds
 * the team from deck slots, using friend data when a slot is not the player's own character.
 * UpdateTimer counts down, turns the label red near the end and ends the stage at zero. SendEnd
 * reports the dungeon, friend and deck to the server. OnReciveEnd then records quest progress,
 * consumes used friend helpers, applies rewards and shows the result.
 */
using System.Collections.Generic;
using UnityEngine;
using noblesse;
using NobDefine;
using CodeStage.AntiCheat.ObscuredTypes;

public class DungeonManager_Secret : DungeonManager
{
    /// <summary>
    /// 마지막 30초 남았을 때 시간 색 변경 여부
    /// </summary>
    private bool isTimeColorChange = false;
    /// <summary>
    /// 시크릿 로비 최대 플레이 시간
    /// </summary>
    private readonly ObscuredFloat MAX_PLAY_TIME = 180.0f;

    public override void Init()
    {
        if (Singleton<DialogueManager>.isInit)
        {
            Singleton<DialogueManager>.Instance.DestroyUI();
        }

        base.Init();

        // Every friend helper gets a friend icon in the skill UI. Only helpers whose dbIndex
        // matches a character already in m_myCharList get a yellow bottom effect.
        for (int i = 0; i < Singleton<WorldData>.Instance.m_playerData.m_FriendData.m_ListHelpChar.Count; ++i)
        {
            var dbIndex = Singleton<WorldData>.Instance.m_playerData.m_FriendData.m_ListHelpChar[i].data.dbIndex;
            UIManager.ShowSkillUIFriendIcon(dbIndex);

            for (int j = 0; j < m_myCharList.Count; ++j)
            {
                if(m_myCharList[j].CharData.dbIndex == dbIndex)
                {
                    m_myCharList[j].Effect.SetColorBottomEffect(Color.yellow);
                }
            }
        }
    }

    protected override void LoadPlayCharacters()
    {
        // Friend use is allowed only when a dungeon friend is set.
        m_canUseFriend = (null != Singleton<WorldData>.Instance.m_playerData.DungeonFriend);

        // 마지막에 로드한 덱으로 캐릭터를 로드한다.
        var deckInfo = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
        // Deck slots are numbered 1 to MAX_DECK_COUNT. A non-positive dbIndex marks an empty slot,
        // which is skipped.
        for (int i = 1; i <= NobDefine.Constant.MAX_DECK_COUNT; ++i)
        {
            var dbIndex = deckInfo.CharacterList[(NobDefine.DECK_POS)i];
            if (dbIndex <= 0)
            {
                continue;
            }

            var data = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(dbIndex);
            if (data == null)
            {
                // Falls back to friend helper data when the index is not one of the player's own
                // characters. If neither source has it, the slot is skipped.
                data = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetHelpCharData(dbIndex);
            }
            if (data == null)
            {
                continue;
            }
            var model = LoadChar(data);
            model.tag = "Player";
            var go = model.gameObject.AddComponent<CharacterBase>();
            var startPos = MapManager.GetWayPosition(0, 0);
            var dir = MapManager.GetStartDirection();

            go.Init(data, TEAM_TYPE.MYTEAM, this);

            go.Transform.forward = dir;
            go.DeckPos = (NobDefine.DECK_POS)i;
            // Every member starts from waypoint 0,0 facing the start direction and is offset by
            // its deck slot, with 2 passed as the last argument.
            go.Position = GetDeckPosition(startPos, dir, go.DeckPos,2f);
            go.Transform.forward = dir;

            var statInfo = go.Stat;
			// Search range is doubled for every character loaded in this mode.
			statInfo.SearchRange *= 2f;
            m_myCharList.Add(go);
        }
    }

    public override void UpdateTimer(float deltaTime)
    {
        // Time counts only while the timer is on and play is not frozen.
        if (m_isTimer && !m_isFreeze)
        {
            m_playTime += deltaTime;
            // Counts down from 180 seconds. For example, after 155 seconds restTime is 25, so the
            // label has already turned red.
            var restTime = MAX_PLAY_TIME - m_playTime;

            if (restTime <= 0.0f)
            {
                // At zero the label is set to 0 and the stage ends. This override never calls the
                // base timer.
                UIManager.UpdateTimer(0);
                SetState(DUNGEON_STATE.END);
            }
            else
            {
                // The flag turns the label red only once, on the first tick with 30 seconds or
                // less left.
                if (restTime <= 30f && !isTimeColorChange)
                {
                    isTimeColorChange = true;
                    UIManager.GetTimerLabel().color = Color.red;
                }
                UIManager.UpdateTimer(restTime);

                // A hold with a release time ends once play time reaches that time. A release time
                // of zero leaves the hold in place.
                if (IsHold && m_releaseHoldTime > 0f && m_playTime >= m_releaseHoldTime)
                {
                    SetHold(false);
                }
            }
        }
    }

    protected override void SendEnd()
    {
        // The dungeon id is the current mode's most recent index.
        var recentIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentIdx;

        var req = new Request();
        req.command = Request.Command.END_SECRET_DUNGEON;
        req.end_secret_dungeon = new Request.EndSecretDungeon();
        req.end_secret_dungeon.event_info = new Common.EventQuestAction();
        var eventList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_SECRET_DUNGEON_CLEAR);

        if (eventList.Count == 0)
        {
            req.end_secret_dungeon.event_info.event_update = false;
        }
        else
        {
            req.end_secret_dungeon.event_info.event_update = true;
            req.end_secret_dungeon.event_info.update_list.AddRange(eventList);
        }
        // The request carries the secret-friend uid, the dungeon index and the current deck
        // number.
        req.end_secret_dungeon.friend_uid = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurSecretFriendUid;
        req.end_secret_dungeon.dungeon_id = recentIdx;
        req.end_secret_dungeon.team_index = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd, true);
    }

    protected override void OnReciveEnd(Response res)
    {
        base.OnReciveEnd(res);

        var playerData = Singleton<WorldData>.Instance.m_playerData;
        Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_SECRET_DUNGEON_CLEAR, 1);

        // Each nonzero helper uid is reported with SendUseFriend and marked as used locally. Zero
        // entries are skipped.
        var receiveFriend = playerData.m_FriendData.GetHelpPlayerUIDs();
        for (int i = 0; i < receiveFriend.Count; ++i)
        {
            if (receiveFriend[i] == 0)
            {
                continue;
            }

            SendUseFriend(receiveFriend[i]);
            playerData.m_FriendData.SuccessUseFriend(receiveFriend[i]);
        }

        var result = res.end_secret_dungeon;

        // Rewards in the reply are applied before the result screen shows them.
        ProcessResultReward(result.reward_list);

        UIManager.ShowResultSecret(m_isWin, result);
        // OnFinish runs three seconds after the result screen appears.
        Invoke("OnFinish", 3f);
    }
}
