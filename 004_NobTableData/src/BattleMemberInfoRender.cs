/*
 * Draws one member slot on a battle map: a shortened name, the leader icon, life pips, death and
 * battle markers, a buff badge and lines to linked slots. Init must run first, because it finds
 * every child widget, creates the line objects and binds the click. Either SetData overload then
 * fills the slot and stores curBattleMember. The click handler and the server response read that
 * member. m_isEnemyData is set only by the member-info overload, and it decides badge colour and
 * side and which branch the click and response take.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class BattleMemberInfoRender : MonoBehaviour
{
    private Transform m_transform;
    private Transform m_trDie;
    private Transform m_trBattle;
    private UILabel m_lbName;
    private UISprite m_spBattle;
    private UISprite m_spIcon;
    private UISprite m_spBuff;
    /// <summary>
    /// One sprite per life point, found under "RemainLife/1" up to "RemainLife/" plus
    /// MAX_GARMUNBATTLE_LIFE; SetRemainLife switches them.
    /// </summary>
    private List<UISprite> m_spGages;
    private NoblessButton m_btnTarget;
    /// <summary>
    /// Null until a SetData call stores a member; a null argument to the member-info overload
    /// returns before assigning, so the previous member stays.
    /// </summary>
    private GarmunBattleMemberInfo curBattleMember;

    /// <summary>
    /// Four line objects are created once in Init and kept hidden; they are reparented and shown
    /// only while this member is dead, one per linked slot.
    /// </summary>
    private GameObject[] m_lines = new GameObject[4];
    /// <summary>
    /// Starts true and changes only in the member-info overload; the position-data overload and the
    /// handlers use the last value set.
    /// </summary>
    private bool m_isEnemyData = true;

    /// <summary>
    /// Must run before either SetData, since every widget field is null until here; a missing child
    /// path makes the chained GetComponent throw.
    /// </summary>
    public void Init()
    {
        m_transform = transform;
        m_trDie = m_transform.FindChild("Die").transform;
        m_lbName = m_transform.FindChild("sp_nameBox/lb_name").GetComponent<UILabel>();
        m_spBattle = m_transform.FindChild("sp_Battle").GetComponent<UISprite>();
        m_spIcon = m_transform.FindChild("sp_icon").GetComponent<UISprite>();
        m_spGages = new List<UISprite>();
        for (int i = 0; i < NobDefine.Constant.MAX_GARMUNBATTLE_LIFE; i++)
        {
            UISprite gage = m_transform.FindChild("RemainLife/" + (i + 1)).GetComponent<UISprite>();
            m_spGages.Add(gage);
        }
        for (int i = 0; i < m_lines.Length; i++)
        {
            // Needs windowGarmunBattleMap.instance to exist already; the copies stay inactive
            // until a dead member draws them.
            m_lines[i] = Instantiate(windowGarmunBattleMap.instance.m_linePrefab);
            m_lines[i].SetActive(false);
        }
        m_spBuff = m_transform.FindChild("sp_buff").GetComponent<UISprite>();

        m_btnTarget = this.transform.GetComponent<NoblessButton>();
        m_btnTarget.IsScaleChange = false;
        // The handler is bound by its name as a string, so renaming OnGarmunBattlePlay silently
        // breaks the click.
        m_btnTarget.setMethod(this.gameObject, "OnGarmunBattlePlay", string.Empty, string.Empty);
    }

    public void SetData(GarmunBattleMemberInfo data, bool isEnemyData)
    {
        // A null member resets the slot to placeholders and hides the whole slot, leaving
        // curBattleMember and m_isEnemyData unchanged.
        if (data == null)
        {
            m_spIcon.spriteName = "Default_Image";
            m_lbName.text = LanguageManager.GetText("UiText_507");
            m_trDie.gameObject.SetActive(false);
            SetRemainLife(NobDefine.Constant.MAX_GARMUNBATTLE_LIFE);
            this.transform.gameObject.SetActive(false);
            return;
        }

        curBattleMember = data;
        m_isEnemyData = isEnemyData;

        // Lines from an earlier dead state are hidden first, so a slot that is alive again shows
        // none.
        for (int i = 0; i < m_lines.Length; i++)
        {
            m_lines[i].gameObject.SetActive(false);
        }

        // The leader's item_id selects the character row; with no row the slot is greyed and
        // labelled from the area position instead of the name.
        NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(curBattleMember.leaderInfo.item_id);
        if (charData == null)
        {
            this.transform.GetComponent<UISprite>().color = Color.gray;
            m_spIcon.color = Color.black;
            m_spIcon.spriteName = "Default_Image";
            m_lbName.text = string.Format(LanguageManager.GetText("UiText_386"), curBattleMember.AreaPosition);
        }
        else
        {
            // Names longer than four characters keep their first four plus "...", e.g. "Abcdefg"
            // becomes "Abcd...".
            if (curBattleMember.name.Length > 4)
            {
                m_lbName.text = Util.CombineString(curBattleMember.name.Substring(0, 4), "...");
            }
            else
            {
                m_lbName.text = curBattleMember.name;
            }
            m_spIcon.color = Color.white;
            m_spIcon.spriteName = charData.basePath;
        }
        // Both markers are cleared before the state is chosen; zero HP is tested first, so a dead
        // member never shows the battle marker even if isBattleFlag is set.
        m_trDie.gameObject.SetActive(false);
        m_spBattle.gameObject.SetActive(false);
        if (curBattleMember.userHP == 0)
        {
            // 죽었을 경우
            NobTableData.GuildWarFormatTableData gwftData = Singleton<WorldData>.Instance.m_tableLoader.GetGuildWarFormatTableData(curBattleMember.AreaPosition);
            // Counts the lines used, so line objects fill from index 0 while i walks the whole
            // position table.
            int cnt = 0;
            for (int i = 0; i < gwftData.BattlePosition.Length; i++)
            {
                // A value of 1 at index i links this area to map slot i; that slot's member is
                // reloaded from enemy or player guild data by m_isEnemyData and marked
                // battle-able, which the click handler later requires.
                if (gwftData.BattlePosition[i].Equals(1))
                {
                    // 공수위치에 대해 라인을 그려줌
                    Vector3 start = m_transform.localPosition;
                    Vector3 end = windowGarmunBattleMap.instance.BattleMemberList[i].transform.localPosition;
                    if (m_isEnemyData)
                    {
                        windowGarmunBattleMap.instance.BattleMemberList[i].curBattleMember = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMember[i];
                    }
                    else
                    {
                        windowGarmunBattleMap.instance.BattleMemberList[i].curBattleMember = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember[i];
                    }
                    windowGarmunBattleMap.instance.BattleMemberList[i].curBattleMember.isBattleAbleFlag = true;
                    // Lines are parented to the map's rotation object, so they turn with it;
                    // position and angle come from both slots' local positions.
                    m_lines[cnt].transform.parent = windowGarmunBattleMap.instance.m_objRotation.transform;
                    m_lines[cnt].transform.localPosition = Util.GetBarycentricPos(start, end);
                    m_lines[cnt].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, Util.GetAngle(start, end)));
                    m_lines[cnt].transform.localScale = Vector3.one;
                    // The line's length is the slot distance truncated to int, e.g. 150.7 gives a
                    // height of 150.
                    m_lines[cnt].GetComponent<UISprite>().height = (int)Vector3.Distance(start, end);
                    m_lines[cnt].SetActive(true);

                    cnt++;
                }
            }
            m_trDie.gameObject.SetActive(true);
            // Zero hides every life pip.
            SetRemainLife(0);
        }
        else if (curBattleMember.isBattleFlag)
        {
            // 전투중일 경우
            m_spBattle.gameObject.SetActive(true);
            SetRemainLife(curBattleMember.userHP);
        }
        else
        {
            // 평상시일 경우
            SetRemainLife(curBattleMember.userHP);
        }

        // Every buff in the table for this area overwrites the badge in turn with no break, so the
        // last match decides colour, icon and side.
        m_spBuff.gameObject.SetActive(false);
        List<NobTableData.GuildWarBuffData> buffList = Singleton<WorldData>.Instance.m_tableLoader.GuildWarBuffList;
        for (int i = 0; i < buffList.Count; i++)
        {
            if (buffList[i].team == TEAM_TYPE.MYTEAM && buffList[i].area == curBattleMember.AreaPosition)
            {
                m_spBuff.color = (m_isEnemyData == false) ? Color.red : new Color(0, 1, 0.955f);
                // Own-team buffs name the icon from the table index, e.g. index 2003 gives
                // "Buff_2003"; the badge sits at x +80 on a player slot and −80 on an enemy slot.
                m_spBuff.transform.FindChild("sp_icon").GetComponent<UISprite>().spriteName = Util.CombineString("Buff_", buffList[i].tableIndex.ToString());
                m_spBuff.transform.localPosition = (m_isEnemyData == false) ? new Vector3(80f, 6f, 0) : new Vector3(-80f, 6f, 0);
                m_spBuff.gameObject.SetActive(true);
            }
            else if (buffList[i].team == TEAM_TYPE.ENEMY && buffList[i].area == curBattleMember.AreaPosition)
            {
                m_spBuff.color = (m_isEnemyData == false) ? new Color(0, 1, 0.955f) : Color.red;
                // Enemy buffs pick the icon by exact float match on the first value; when none of
                // the four values matches, the icon keeps whatever sprite it had before.
                if (buffList[i].dataGroup[0].value == 0.3f)
                {
                    m_spBuff.transform.FindChild("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2001";
                }
                else if (buffList[i].dataGroup[0].value == 0.2f)
                {
                    m_spBuff.transform.FindChild("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2002";
                }
                else if (buffList[i].dataGroup[0].value == 0.15f)
                {
                    m_spBuff.transform.FindChild("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2004";
                }
                else if (buffList[i].dataGroup[0].value == 0.1f)
                {
                    m_spBuff.transform.FindChild("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2007";
                }
                m_spBuff.transform.localPosition = (m_isEnemyData == false) ? new Vector3(-80f, 6f, 0) : new Vector3(80f, 6f, 0);
                m_spBuff.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Fills the slot from arrangement data for area areaPos; it never sets m_isEnemyData, so badge
    /// colour and side follow the last member-info call.
    /// </summary>
    public void SetData(GarmunBattlePositionData data, int areaPos)
    {
        // The buff badge is set before the null check, so empty positions still show their area's
        // buff.
        m_spBuff.gameObject.SetActive(false);
        List<NobTableData.GuildWarBuffData> buffList = Singleton<WorldData>.Instance.m_tableLoader.GuildWarBuffList;
        for (int i = 0; i < buffList.Count; i++)
        {
            if (buffList[i].team == TEAM_TYPE.MYTEAM && buffList[i].area == areaPos)
            {
                m_spBuff.color = (m_isEnemyData == false) ? Color.red : new Color(0, 1, 0.955f);
                m_spBuff.transform.FindChild("sp_icon").GetComponent<UISprite>().spriteName = Util.CombineString("Buff_", buffList[i].tableIndex.ToString());
                m_spBuff.transform.localPosition = (m_isEnemyData == false) ? new Vector3(80f, 6f, 0) : new Vector3(-80f, 6f, 0);
                m_spBuff.gameObject.SetActive(true);
            }
            else if (buffList[i].team == TEAM_TYPE.ENEMY && buffList[i].area == areaPos)
            {
                m_spBuff.color = (m_isEnemyData == false) ? new Color(0, 1, 0.955f) : Color.red;
                if (buffList[i].dataGroup[0].value == 0.3f)
                {
                    m_spBuff.transform.FindChild("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2001";
                }
                else if (buffList[i].dataGroup[0].value == 0.2f)
                {
                    m_spBuff.transform.FindChild("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2002";
                }
                else if (buffList[i].dataGroup[0].value == 0.15f)
                {
                    m_spBuff.transform.FindChild("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2004";
                }
                else if (buffList[i].dataGroup[0].value == 0.1f)
                {
                    m_spBuff.transform.FindChild("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2007";
                }
                m_spBuff.transform.localPosition = (m_isEnemyData == false) ? new Vector3(-80f, 6f, 0) : new Vector3(80f, 6f, 0);
                m_spBuff.gameObject.SetActive(true);
            }
        }

        // Unlike the member-info overload, an empty position stays visible, greyed, and gets a
        // fresh member carrying only the area so the click handler has one to read.
        if (data == null)
        {
            curBattleMember = new GarmunBattleMemberInfo();
            curBattleMember.AreaPosition = areaPos;
            this.transform.GetComponent<UISprite>().color = Color.gray;
            m_spIcon.color = Color.black;
            m_spIcon.spriteName = "Default_Image";
            m_lbName.text = LanguageManager.GetText("UiText_507");
            m_trDie.gameObject.SetActive(false);
            m_trDie.gameObject.SetActive(false);
            m_spBattle.gameObject.SetActive(false);
            SetRemainLife(NobDefine.Constant.MAX_GARMUNBATTLE_LIFE);
            return;
        }

        // Only uid, name, leader and area are copied; HP and battle-able state are not set, and no
        // dead state or lines are drawn here.
        curBattleMember = new GarmunBattleMemberInfo();
        curBattleMember.uid = data.user_id;
        curBattleMember.name = data.member_name;
        curBattleMember.leaderInfo = data.member_leaderInfo;
        curBattleMember.isBattleFlag = false;
        curBattleMember.AreaPosition = data.member_position;

        for (int i = 0; i < m_lines.Length; i++)
        {
            m_lines[i].gameObject.SetActive(false);
        }

        NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(curBattleMember.leaderInfo.item_id);
        if (charData == null)
        {
            this.transform.GetComponent<UISprite>().color = Color.gray;
            m_spIcon.color = Color.black;
            m_spIcon.spriteName = "Default_Image";
            m_lbName.text = string.Format(LanguageManager.GetText("UiText_386"), curBattleMember.AreaPosition);
        }
        else
        {
            if (curBattleMember.name.Length > 4)
            {
                m_lbName.text = Util.CombineString(curBattleMember.name.Substring(0, 4), "...");
            }
            else
            {
                m_lbName.text = curBattleMember.name;
            }
            m_spIcon.color = Color.white;
            m_spIcon.spriteName = charData.basePath;
        }
        m_trDie.gameObject.SetActive(false);
        m_spBattle.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reached through the string-bound button set up in Init.
    /// </summary>
    private void OnGarmunBattlePlay()
    {
        if (EventLobbyGarmun.instance.m_garmunBattleUI.m_battleInfo.isBattleMap == false)
        {
            // Outside the battle map, every member except the guild master opens the position
            // editor with that member's arrangement data and area.
            if (curBattleMember.uid != Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMasterData().dbIndex)
            {
                windowGarmunBattleMap.instance.m_garmunBattlePosition.SetData(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunBattlePositionData(curBattleMember.uid), curBattleMember.AreaPosition);
            }
        }
        else
        {
            if (m_isEnemyData == true)
            {
                if (curBattleMember == null)
                {
                    return;
                }
                // Battle is allowed only when HP is above zero and the slot was marked battle-able
                // by a dead neighbour's line drawing in SetData.
                if (curBattleMember.userHP <= 0 || curBattleMember.isBattleAbleFlag == false)
                {
                    windowGarmunBattleMap.instance.isBattleAbleState = false;
                }
                else
                {
                    windowGarmunBattleMap.instance.isBattleAbleState = true;
                }
                // A uid of 0 builds combat info locally from the member and opens the play screen
                // without a server request.
                if (curBattleMember.uid.Equals(0))
                {
                    // 비어있는 유저일 경우
                    Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo = new GarmunBattleMemberComBatInfo(curBattleMember);
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattlePlay);
                }
                else
                {
                    SendGarmunBattleMemberCombatInfo();
                }
            }
            else
            {
                // On our own side, empty slots do nothing; filled ones fetch combat info for the
                // defence deck.
                if (curBattleMember.uid.Equals(0) == false)
                {
                    SendGarmunBattleMemberCombatInfo();
                }
            }
        }
    }

    private void SendGarmunBattleMemberCombatInfo()
    {
        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.GUILD_BATTLE_MEMBER_COMBAT_INFO;
        req.guild_battle_member_combat_info = new noblesse.Request.GuildBattleMemberCombatInfo();
        req.guild_battle_member_combat_info.target_uid = curBattleMember.uid;
        // The same handler is given as both callbacks of Send; it tells outcomes apart by
        // res.result.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveGarmunBattleMemberCombatInfo, ReceiveGarmunBattleMemberCombatInfo, false);
    }

    /// <summary>
    /// curBattleMember and m_isEnemyData are read when the reply arrives, so a SetData call in
    /// between changes which member the result is combined with.
    /// </summary>
    private void ReceiveGarmunBattleMemberCombatInfo(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            if (m_isEnemyData)
            {
                // The combat info is stored on the enemy guild data before
                // SetPlayerGarmunBattleData reads it back, and the play screen opens only after
                // both steps.
                Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo = new GarmunBattleMemberComBatInfo(res.guild_battle_member_combat_info, curBattleMember);
                Singleton<WorldData>.Instance.m_enemyData.SetPlayerGarmunBattleData(Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo, false);
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattlePlay);
            }
            else
            {
                noblesse.Response.GuildBattleMemberCombatInfo info = res.guild_battle_member_combat_info;
                windowGarmunBattleMap.instance.m_objOurDefenceDeck.SetData(info, curBattleMember);
            }
        }
        else if (res.result == noblesse.Response.Result.GUILD_CONTENTS_TIME_ERROR)
        {
            // The contents-time error gets its own localized toast; any other failure shows the
            // raw result name.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_387"));
        }
        else
        {
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    /// <summary>
    /// Hides every pip, then shows the first remainLife of them, e.g. 2 lights pips 1 and 2; zero
    /// or less leaves all hidden.
    /// </summary>
    private void SetRemainLife(int remainLife)
    {
        for (int i = 0; i < m_spGages.Count; i++)
        {
            m_spGages[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < remainLife; i++)
        {
            m_spGages[i].gameObject.SetActive(true);
        }
    }
}
