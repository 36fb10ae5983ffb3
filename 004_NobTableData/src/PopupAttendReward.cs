/*
 * Popup for the daily attendance board. UiInit collects MAX_ATTEND_COUNT check marks, wires the
 * Dark button to request the reward and the close button to Close, and picks the board texture.
 * Show ticks off the days from the player's EveryDay attendance count. The ATTEND_REWARD response
 * updates that count, shows a toast naming the reward and flags presents for refresh; the first
 * time, it also lights the new day's check and marks the reward as taken. Close requests the
 * reward if it is still unclaimed, then hands over to LobbyUIManager.CheckNext. Counts at or above
 * Constant.ReturnAttendIndex use the return board and are shifted down by that index.
 */
using noblesse;
using NobDefine;
using NobTableData;
using NetWork;
using System.Collections.Generic;
using UnityEngine;
using static noblesse.Define;

public class PopupAttendReward : MonoBehaviour
{
    Transform m_transform;
    UIButtonMessage m_btn;
    List<GameObject> list_attendChecks;
    UILabel m_attendLabel;
    bool IsAttend = false;
    NoblessButton m_btnClose;
    UITexture m_attendTexture;

    public void UiInit()
    {
        m_transform = this.transform;    
        list_attendChecks = new List<GameObject>();
        for (int i = 0; i < Constant.MAX_ATTEND_COUNT; i++)
        {
            // The check objects are named 1-based ("AttendCheck/1" onward) and stored 0-based in
            // the list.
            GameObject attendCheckObject = m_transform.FindChild("AttendCheck/" + (i + 1)).gameObject;
            attendCheckObject.gameObject.SetActive(false);
            list_attendChecks.Add(attendCheckObject);
        }

        m_attendLabel = this.m_transform.FindChild("Label").GetComponent<UILabel>();

        m_btn = transform.FindChild("Dark").GetComponent<UIButtonMessage>();
        m_btn.target = gameObject;
        m_btn.functionName = "GetAttendReward";

        m_btnClose = transform.FindChild("btnClose").GetComponent<NoblessButton>();
        m_btnClose.IsScaleChange = false;
        m_btnClose.setMethod(gameObject, "Close");

        m_attendTexture = m_transform.FindChild("BG_AttendBoard").GetComponent<UITexture>();
        // The board texture is chosen once here, from the count at initialisation.
        if (WorldData.Instance.m_playerData.GetAttendInfo(AttendType.EveryDay).attend_cnt >= Constant.ReturnAttendIndex)
            m_attendTexture.mainTexture = ResourcesLoader.Load("UITexture/Lobby/ReturnAttendBorad") as Texture;
        else
            m_attendTexture.mainTexture = ResourcesLoader.Load("UITexture/Lobby/AttendBorad") as Texture;

        gameObject.SetActive(false);
    }

    void GetAttendReward()
    {
        Request req = new Request();
        req.command = Request.Command.ATTEND_REWARD;

        // One handler serves both outcomes; it checks the result itself.
        NetworkManager.Instance.Send(req, OnReciveAttendReward, OnReciveAttendReward);
    }

    void OnReciveAttendReward(Response res)
    {
        if (res.result.Equals(Response.Result.SUCCESS))
        {
            int attendCnt = res.attend_reward.attend_cnt;
            WorldData.Instance.m_playerData.GetAttendInfo(AttendType.EveryDay).attend_cnt = attendCnt;

            // The label shows the count modulo 100, so a count of 123 shows "23".
            this.m_attendLabel.text = (attendCnt % 100).ToString();
            AttendTableData tableData = null;
            // Counts strictly above ReturnAttendIndex read table 1 at the count minus that index.
            // Otherwise, including a count equal to the index, table 0 is read at the raw count.
            if(attendCnt > Constant.ReturnAttendIndex)
                tableData = WorldData.Instance.m_tableLoader.GetAttendTableData(1, attendCnt - Constant.ReturnAttendIndex);
            else
                tableData = WorldData.Instance.m_tableLoader.GetAttendTableData(0, attendCnt);

            string msg = string.Empty;
            // Character rewards use UiText_621 with the character name. Other items use UiText_621
            // when Amount is 0, and UiText_622 with name and amount otherwise.
            switch (tableData.category)
            {
                case ITEM_CATEGORY.Character: 
                    CharTableData charData = WorldData.Instance.m_tableLoader.GetCharData(tableData.itemIndex);
                    msg = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("UiText_621"), charData.name));
                    break;

                default:
                    ItemTableData itemData = WorldData.Instance.m_tableLoader.GetItemData(tableData.itemIndex);
                    msg = (tableData.Amount == 0) ? 
                        JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("UiText_621"), itemData.name)) : 
                        string.Format(LanguageManager.GetText("UiText_622"), itemData.name, tableData.Amount);
                        break;
            }

            CommonMsgBox.ShowToastMessage(msg);

            SDKManager.Instance.AdbrixFTE("adbrix_AttendClick");

            // Sets the present refresh flag and updates the top menu's post icon with it.
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
        }

        // This sits outside the success check, so it also runs after a failed response, using the
        // stored count. IsAttend limits it to once per popup instance.
        if(!IsAttend)
        {
            IsAttend = true;
            AttendCheckPlay(WorldData.Instance.m_playerData.GetAttendInfo(AttendType.EveryDay).attend_cnt);
        }
    }

    void AttendCheckPlay(int attendCnt)
    {
        if (attendCnt >= Constant.ReturnAttendIndex)
            attendCnt -= Constant.ReturnAttendIndex;
        // Turns the 1-based day into a list index: a count of 5 lights entry 4.
        list_attendChecks[attendCnt - 1].gameObject.SetActive(true);
        
        //if attend info null then server error.. do contact
        if (WorldData.Instance.m_playerData.GetAttendInfo(AttendType.EveryDay) == null)
        {
            Debuger.LogError("attend info not found contact server");
        }
        // Close reads this flag, so the reward is not requested again.
        WorldData.Instance.m_playerData.GetAttendInfo(AttendType.EveryDay).attend_reward = true;
    }

    public void Show()
    {
        if (!TutorialManager.Instance.IsAllComplete())
            return;

        int attendCnt = 0;
        //if attend info null then server error.. do contact
        if (WorldData.Instance.m_playerData.GetAttendInfo(AttendType.EveryDay) == null)
        {
            Debuger.LogError("attend info not found contact server");
            return;
        }
        else
            attendCnt = WorldData.Instance.m_playerData.GetAttendInfo(AttendType.EveryDay).attend_cnt;

        if (attendCnt == 1021)
            m_attendTexture.mainTexture = ResourcesLoader.Load("UITexture/Lobby/AttendBorad") as Texture;
        if (attendCnt >= Constant.ReturnAttendIndex)
            attendCnt -= Constant.ReturnAttendIndex;
        

        // 연속출석
        if (!IsAttend && attendCnt == Constant.MAX_ATTEND_COUNT)
        {
            attendCnt = 0;
        }

        m_attendLabel.text = attendCnt.ToString();
        // Entries 0 to n-1 are turned on and the rest off. For example, with 3 days, entries 0–2
        // are lit and the others cleared.
        for (int i = 0; i < attendCnt; i++)
        {
            list_attendChecks[i].gameObject.SetActive(true);
        }

        for (int i = attendCnt; i < Constant.MAX_ATTEND_COUNT; i++)
        {
            list_attendChecks[i].gameObject.SetActive(false);
        }

        gameObject.SetActive(true);
    }

    public void Close()
    {
        // Closing without having claimed sends the request anyway, then hides the popup without
        // waiting for the reply.
        if (!WorldData.Instance.m_playerData.GetAttendInfo(AttendType.EveryDay).attend_reward)
        {
            GetAttendReward();
        }
        gameObject.SetActive(false);
        LobbyUIManager.Instance.CheckNext();
    }
}
