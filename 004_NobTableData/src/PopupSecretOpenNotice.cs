/*
 * Popup announcing a newly found area. Show replays the child position tweens, then handles a
 * secret dungeon first and an adventure map second. It consumes whichever id it handles by setting
 * it to zero, and binds the open button to the matching handler. Both buttons stay hidden for
 * buttonDelay seconds. Close calls CheckNext and hides the popup; each open handler closes first,
 * then opens its UI.
 */
using noblesse;
using NobDefine;
using UnityEngine;

public class PopupSecretOpenNotice : MonoBehaviour
{
    private UILabel m_lbText;
    private UILabel m_lbType;
    private NoblessButton m_btnClose;
    private NoblessButton m_btnOpenWindow;

    public float buttonDelay = 1.5f;

    public void UiInit()
    {
        m_lbText = transform.FindChild("LabelName").GetComponent<UILabel>();
        m_lbType = transform.FindChild("Label").GetComponent<UILabel>();
        
        m_btnClose = transform.FindChild("BtnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "Close");

        m_btnOpenWindow = transform.FindChild("BtnOpenWindow").GetComponent<NoblessButton>();

        gameObject.SetActive(false);
    }

    public void Show()
    {
        Draw();
        gameObject.SetActive(true);
    }

    private void Draw()
    {
        // Every child TweenPosition is reset and played forward, so the entrance motion repeats on
        // each Show.
        TweenPosition[] components = GetComponentsInChildren<TweenPosition>();
        for (int i = 0; i < components.Length; i++)
        {
            components[i].ResetToBeginning();
            components[i].PlayForward();
        }


        if (WorldData.Instance.m_playerData.secret_dungeon_id != 0) // open secret dungeon
        {
            // Example: an id of 6012 shows "Level 12". The id is then zeroed, so the next Show
            // moves on to the adventure map or the error branch.
            int n = WorldData.Instance.m_playerData.secret_dungeon_id - 6000;
            WorldData.Instance.m_playerData.secret_dungeon_id = 0;

            m_lbType.text = "비밀던전 발견";
            m_lbText.text = "Level " + n;
            // The open button's target is rebound on each Draw to match the current notice.
            m_btnOpenWindow.setMethod(gameObject, "ShowSecretWindow");
        }
        else if (WorldData.Instance.m_playerData.adventure_map_id != 0) // open adveturn map
        {            
            m_lbType.text = "탐험지역 발견";
            m_lbText.text = "";
            WorldData.Instance.m_playerData.adventure_map_id = 0;
            m_btnOpenWindow.setMethod(gameObject, "ShowAdventure");
        }
        else
        {
            // With neither id set, the labels and the open button keep whatever an earlier Show
            // gave them.
            Debuger.LogError("undefined type!?");
        }


        m_btnClose.gameObject.SetActive(false);
        m_btnOpenWindow.gameObject.SetActive(false);
        // buttonDelay is public with a default of 1.5 s; until it elapses neither button can be
        // pressed.
        Invoke("ShowButton", buttonDelay);
    }

    void ShowButton()
    {
        m_btnClose.gameObject.SetActive(true);
        m_btnOpenWindow.gameObject.SetActive(true);
    }

    public void Close()
    {
        // CheckNext runs before hiding. The null check lets this popup close without a lobby
        // manager.
        if (LobbyUIManager.Instance != null)
            LobbyUIManager.Instance.CheckNext();

        gameObject.SetActive(false);
    }

    void ShowSecretWindow()
    {
        Close();

        if (LobbyUIManager.Instance != null)
        {
            TutorialManager.Instance.CheckContentTutorial(TUTORIAL_CONTENT.SECRETDUNGEON);
            // The mode is set to Secret before SelectExtraMode and then StageInfo are opened, in
            // that order.
            WorldData.Instance.m_playerData.m_StageData.CurMode = Define.DungeonMode.Secret;
            LobbyUIManager.Instance.Open(UI_Type.SelectExtraMode);            
            LobbyUIManager.Instance.Open(UI_Type.StageInfo);
        }
    }

    void ShowAdventure()
    {
        Close();

        if (LobbyUIManager.Instance != null)
            LobbyUIManager.Instance.Open(UI_Type.AdventureMap);
    }
}
