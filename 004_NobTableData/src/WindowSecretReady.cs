/*
 * Drives the preparation window for a secret dungeon, where the player moves characters from
 * friends' rows into deck slots and then starts the run. A click in the friend list opens the
 * register panel, and the next deck-slot click (OnClickDeckFriendSlot) places, moves or clears a
 * friend character, recording in m_dicRefer which friend row supplied each deck slot. OnClickPlay
 * checks the deck and stamina and sends the start request. On success, OnReciveSecret charges
 * costs and writes the recorded slots into the current deck, and a two-step button animation then
 * loads the dungeon scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using noblesse;
using NetWork;

public class WindowSecretReady : WindowBase
{
    private SecretDeckWidget m_deck;
    private SecretFriendListWidget m_friend;
    private NoblessButton m_btnEnter;
    private NoblessButton m_btnDeckSetting;
    private UILabel m_lbTitle;
    /// <summary>
    /// Limit on how many deck slots may hold friend characters at once.
    /// </summary>
    private readonly int MAX_FRIEND = 2;
	//레퍼런스(슬롯,선택됐던 친구슬롯)
	Dictionary<SlotData, FriendSelectItemRenderer> m_dicRefer = new Dictionary<SlotData, FriendSelectItemRenderer>();

    public override void UiInit()
    {
        base.UiInit();

        m_deck = transform.FindChild("Deck").GetComponent<SecretDeckWidget>();
        m_deck.Init(OnClickDeckFriendSlot, OnClickRegisterPanel);

        m_friend = transform.FindChild("Friend").GetComponent<SecretFriendListWidget>();
        m_friend.Init(OnClickFriendListSlot);

        m_btnEnter = transform.FindChild("btnEnterStage").GetComponent<NoblessButton>();
        m_btnEnter.setMethod(gameObject, "OnClickPlay", string.Empty, string.Empty);

        m_btnDeckSetting = transform.FindChild("Btn_DeckSetting").GetComponent<NoblessButton>();
        m_btnDeckSetting.setMethod(gameObject, "OnClickDeckSetting", string.Empty, string.Empty);
        
        m_lbTitle = transform.FindChild("Title").GetComponent<UILabel>();
    }

    protected override void Draw()
    {
        base.Draw();

        m_lbTitle.text = WorldData.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo.mapName;
        // The slot-to-row record is cleared on every redraw, so placements never carry over
        // between openings.
        m_dicRefer.Clear();
        
        m_deck.Draw();
        m_friend.Draw();

        UILabel lb = m_btnEnter.transform.FindChild("usePoint/Label").GetComponent<UILabel>();
        lb.text = Util.CombineString("-", WorldData.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo.energyUse.ToString());
    }

    private void OnClickFriendListSlot(SlotData slot)
    {
        // Picking a friend's character only opens the register panel; placement happens when a
        // deck slot is clicked next.
        m_deck.SetActiveRegisterPanel(true);
    }

    private void OnClickDeckFriendSlot(GameObject go)
    {
        var slot = go.GetComponent<SlotData>();
        // A DB index of 0 marks an empty deck slot; any other value identifies the character in
        // it.
        int slotIdx = slot.GetDBIndex();
        bool isEnableSelect = true;
        
        if (m_friend.m_selectedItem != null)
        {
            //선택한 캐릭터가 패에 들어가있으면
            foreach (var item in m_dicRefer)
            {
                // A friend whose row already supplied a deck slot cannot supply another, matched
                // by friend uid.
                if (item.Value.uid == m_friend.m_selectedItem.uid)
                {
                    CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_1001");
                    isEnableSelect = false;
                    break;
                }
            }
        }
        
        //등록
        if (isEnableSelect)
        {
            //플레이어 슬롯에 해당할 경우
            if (slotIdx.Equals(0))
            {
				// Counts deck slots already filled through the record; if one holds the same
				// character as the selected slot, that placement is cleared and the count reset,
				// so the character moves to the new slot instead.
				int count = 0;
				if (m_friend.m_selectedSlot != null)
				{
					foreach (var item in m_dicRefer)
					{
						//카운트 추가
						if (item.Key.GetDBIndex() != 0)
						{
							count++;

							if (m_friend.m_selectedSlot.GetDBIndex() == item.Key.GetDBIndex())
							{
								item.Key.Reset();
								m_dicRefer[item.Key] = null;
								m_dicRefer.Remove(item.Key);
								count = 0;
								// Breaking right after the dictionary is changed ends the
								// enumeration, which would otherwise throw on the next step.
								break;
							}
						}
					}
				}

				// With MAX_FRIEND at 2, two filled record entries give count 2 and the third
				// placement is refused.
				if (count >= MAX_FRIEND)
				{
					CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_1003");
				}
				else
				{
					SetFriendDeckSlot(slot);
				}
            }
            else
            {
                // Only slots filled from a friend row have a record entry; clicking any other
                // filled slot places nothing.
                FriendSelectItemRenderer refer = null;
                if (m_dicRefer.ContainsKey(slot))
                    refer = m_dicRefer[slot];

                if (refer != null)
                {
					if (m_friend.m_selectedSlot != null)
					{
                        //이미 전부 배치된 상태라면 체크되었던 슬롯 제거
						foreach (var item in m_dicRefer)
						{
							if (item.Key.GetDBIndex() != 0)
							{
								if (m_friend.m_selectedSlot.GetDBIndex() == item.Key.GetDBIndex()) 
								{
									item.Key.Reset();
									m_dicRefer[item.Key] = null;
									m_dicRefer.Remove(item.Key);
									break;
								}
							}
						}
					}

					//슬롯에 배치
					var slots = refer.transform.GetComponentsInChildren<SlotData>();
					// The friend row's slot with the same DB index is unchecked and the record
					// entry dropped, then SetFriendDeckSlot either clears the deck slot (no
					// selection) or places the newly selected character.
					for (int i = 0; i < slots.Length; ++i)
					{
						if (slots[i].GetDBIndex() == slotIdx)
						{
							slots[i].SetCheck(false);
							m_dicRefer[slot] = null;
							m_dicRefer.Remove(slot);
							SetFriendDeckSlot(slot);
							break;
						}
					}
                }
            }
        }

        //선택한 슬롯 정보 갱신
        m_deck.DrawStat();

        // Whatever happened, the pending friend selection is consumed and the panel closed.
        m_friend.m_selectedSlot = null;
        m_friend.m_selectedItem = null;
        
        m_deck.SetActiveRegisterPanel(false);
    }

    private void OnClickRegisterPanel()
    {
        m_friend.m_selectedSlot = null;
        m_friend.m_selectedItem = null;
        m_deck.SetActiveRegisterPanel(false);
    }

    /// <summary>
    /// With no selected friend slot the deck slot is just reset; otherwise it copies the character,
    /// checks the source slot and records or overwrites which row supplied it.
    /// </summary>
    private void SetFriendDeckSlot(SlotData slot)
    {
        if (m_friend.m_selectedSlot == null)
        {
            slot.Reset();
        }
        else
        {
            slot.SetCharData(m_friend.m_selectedSlot.GetCharData(), false, false, false, false);
            m_friend.m_selectedSlot.SetCheck(true);

            //레퍼런스에 추가
			if (m_dicRefer.ContainsKey(slot))
			{
                m_dicRefer[slot] = m_friend.m_selectedItem;	
			}
			else
			{
                m_dicRefer.Add(slot, m_friend.m_selectedItem);	
			}
        }
    }

    private void OnClickDeckSetting()
    {
        EventLobbyCharacter.Instance.Select_Type = NobDefine.CharInven_Type.PartyManager;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);
    }

    private void OnClickPlay()
    {
		if(WorldData.Instance.m_playerData.GetCurDeckEmpty())
			CommonMsgBox.ShowToastMessageByStringKey("UiText_923");	//파티 설정을 해야 던전에 입장하실 수 있습니다. 파티설정화면으로 이동하시겠습니까?
		else
		{
			// Without a selected toggle in group 13, the click sends nothing.
			GameObject go = UIToggleAddOn.GetSelectToggle( 13 );
			if( go != null )
			{
				// At least one secret stamina point is required before a request is sent.
				if(WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Secret).curCount < 1)
				{
					CommonMsgBox.ShowToastMessage( JosaTranslator.Instance().Translate( string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.14")) ) ); 	//00027 - \"{0}}{1} 부족합니다
					return;
				}

				// The enter button's collider stays disabled until a response arrives, blocking a
				// second request; the failure branches enable it again.
				m_btnEnter.GetComponent<BoxCollider>().enabled = false;
				
				var Data = go.GetComponent<SecretListItemRenderer>();
                WorldData.Instance.m_playerData.m_StageData.CurSecretFriendUid = Data.m_data.info.user_id;

                var req = new noblesse.Request();
                req.command = noblesse.Request.Command.START_SECRET_DUNGEON;

                req.start_secret_dungeon = new Request.StartSecretDungeon();
                req.start_secret_dungeon.buff_gold = 0;
                req.start_secret_dungeon.dungeon_id = Data.m_data.info.dungeon_id;
                req.start_secret_dungeon.friend_uid = Data.m_data.info.user_id;
                // The same handler serves both callbacks, so OnReciveSecret sorts outcomes by
                // res.result.
                NetworkManager.Instance.Send(req, OnReciveSecret, OnReciveSecret, true);
			}
		}

		
	}

	void OnReciveSecret(Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            WorldData.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_SECRET_DUNGEON_IN, 1, false);

            // Gold drops by the stored BuffCost and secret stamina by the use_ticket the server
            // reports, after which the buff state and earlier helper records are reset.
            WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -WorldData.Instance.m_playerData.BuffCost);
            WorldData.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Secret, -res.start_secret_dungeon.use_ticket);
			WorldData.Instance.m_playerData.BuffFlag = NobDefine.Buff_Flag.None;
			WorldData.Instance.m_playerData.BuffCost = 0;
			WorldData.Instance.m_playerData.m_FriendData.ClearHelpData();

            NobDefine.DECK_NUM curDeckNum = WorldData.Instance.m_playerData.CurDeckNum();

            // Each recorded deck position is first cleared to 0; filled ones are then registered
            // as helper data under the friend's uid and written back with their character's DB
            // index.
            foreach (var item in m_dicRefer)
            {
                    WorldData.Instance.m_playerData.SetDeckData(curDeckNum, item.Key.GetComponent<SetDeckPosition>().m_deckPosition, 0, false, false);
                //비어있지 않은경우
                if (item.Key.GetDBIndex() != 0)
                {
                    
                    WorldData.Instance.m_playerData.m_FriendData.AddHelpData(item.Value.uid, item.Key.GetCharData());
                    WorldData.Instance.m_playerData.SetDeckData(curDeckNum, item.Key.GetComponent<SetDeckPosition>().m_deckPosition, item.Key.GetDBIndex(), false, false);
                }
            }
            
            OnDungeonMoveSlideIn();
            
        }
        else if (res.result == noblesse.Response.Result.SECRET_PARTY_ALREADY_USED)
        {
        	m_btnEnter.GetComponent<BoxCollider>().enabled = true;
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_936"));
        }
       
		else
		{
			m_btnEnter.GetComponent<BoxCollider>().enabled = true;
            CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
    }

    #region 비밀던전 입장 연출 스크립트
    private void OnDungeonMoveSlideIn()
    {
        //버튼 위치 옮기기
        Hashtable ht = new Hashtable();
        // Moves the usePoint badge to its local origin over 0.3 s, then iTween calls
        // OnDungeonMoveSlideOut by name on this GameObject, so the oncomplete strings must match
        // the method names.
        ht.Add("position", Vector3.zero);
        ht.Add("islocal", true);
        ht.Add("time", 0.3f);
        ht.Add("easetype", iTween.EaseType.easeOutQuad);
        ht.Add("oncompletetarget", gameObject);
        ht.Add("oncomplete", "OnDungeonMoveSlideOut");

        iTween.MoveTo(m_btnEnter.transform.FindChild("usePoint").gameObject, ht);
    }

    private void OnDungeonMoveSlideOut()
    {
        //버튼 위치 옮기기
        Hashtable ht = new Hashtable();
        // The second move lifts the badge 60 units and then calls LoadScene, so the scene loads
        // only after both 0.3 s moves finish.
        ht.Add("position", new Vector3(0f, 60f, 0f));
        ht.Add("islocal", true);
        ht.Add("time", 0.3f);
        ht.Add("easetype", iTween.EaseType.easeInQuad);
        ht.Add("oncompletetarget", gameObject);
        ht.Add("oncomplete", "LoadScene");

        iTween.MoveTo(m_btnEnter.transform.FindChild("usePoint").gameObject, ht);
    }

    private void LoadScene()
    {
        // The scene name comes from the current mode's recent map info.
        StartCoroutine(WorldData.Instance.LoadScene(WorldData.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo.sceneName, true));
    }
    #endregion
}
