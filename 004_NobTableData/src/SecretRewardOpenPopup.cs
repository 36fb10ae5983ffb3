/*
 * Confirms opening a secret dungeon random box against the player's secret stamina. Setdata checks
 * the item and returns a CHECK_TYPE verdict. Only when the box can be opened does it fill the icon
 * and message and remember a target object and method name. Pressing OK sends that method name to
 * the target with this popup's GameObject as the argument, then closes the window; Cancel only
 * closes it.
 */
using UnityEngine;

public class SecretRewardOpenPopup : WindowBase
{
    private UILabel m_lbMsg;
    private UISprite m_spIcon;
    private GameObject m_objLock;
    private NoblessButton m_btnCancel;
    private NoblessButton m_btnOk;
    public static SecretRewardOpenPopup instance;
    GameObject m_target;
    string m_funtionName;

    void OnDestroy()
    {
        instance = null;
    }

    public override void UiInit()
    {
        base.UiInit();
        instance = this;
        m_lbMsg = transform.FindChild("lbMsg").GetComponent<UILabel>();
        m_spIcon = transform.FindChild("icon").GetComponent<UISprite>();
        m_objLock = transform.FindChild("lock").gameObject;
        m_btnCancel = transform.FindChild("Btn_Cancel").GetComponent<NoblessButton>();
        m_btnCancel.setMethod(gameObject, "onClickCancel");
        m_btnOk = transform.FindChild("Btn_OK").GetComponent<NoblessButton>();
        m_btnOk.setMethod(gameObject, "onClickOk");
    }

    /// <summary>
    /// Setdata returns this verdict; only OPENABLE fills in the popup and stores the target that OK
    /// messages.
    /// </summary>
    public enum CHECK_TYPE
    {
        NONE,
        REQUIRED_KEY,
        OPENABLE,
        INVALID_ITEM,
        MAX
    }

    public CHECK_TYPE Setdata(NobTableData.ItemTableData data, GameObject target, string functionName)
    {
        CHECK_TYPE checkType = CHECK_TYPE.NONE;

        //아이템 타입 체크
        if (data.category != NobDefine.ITEM_CATEGORY.Item_Package)
        {
            checkType = CHECK_TYPE.INVALID_ITEM;
            // Items outside the package category are marked INVALID_ITEM and a toast names their
            // category.
            CommonMsgBox.ShowToastMessage("(L)허용되지 않은 카테고리 : " + data.category);
        }

        switch (data.type)
        {
            case NobDefine.ITEM_TYPE.SecretDungeonRandomBox:
                {
                    int haveActionPoint = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Secret).curCount;
                    // OptionAmount is the secret stamina cost. Needing 3 with 2 on hand gives
                    // REQUIRED_KEY; with 3 or more the result is OPENABLE and the OK label shows
                    // the cost.
                    int requiredActionPoint = data.OptionAmount;
                    if (requiredActionPoint > haveActionPoint)
                    {
                        checkType = CHECK_TYPE.REQUIRED_KEY;
                    }
                    else
                    {
                        m_btnOk.GetComponentInChildren<UISprite>().spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(14).iconName;
                        m_btnOk.SetLabel(string.Format("{0} 열기", data.OptionAmount));
                        checkType = CHECK_TYPE.OPENABLE;
                    }
                }
                break;
            default:
                checkType = CHECK_TYPE.INVALID_ITEM;
                break;
        }

        //열수있으면 UI
        if(checkType == CHECK_TYPE.OPENABLE)
        {
            m_target = target;
            m_funtionName = functionName;
            m_spIcon.spriteName = data.iconName;
            m_lbMsg.text = string.Format(LanguageManager.GetText("SecretTxt_01"), data.name, data.OptionAmount);
        }

        return checkType;
    }

    public override void Close()
    {
        base.Close();
        // Clearing the target on close keeps a later OK from messaging an object left over from an
        // earlier Setdata.
        m_target = null;
        m_funtionName = null;
    }

    private void closeWindow()
    {
        LobbyUIManager.Instance.CloseWindow();
    }

    #region Button

    void onClickCancel()
    {
        closeWindow();
    }

    void onClickOk()
    {
        // OnFinishEffect, which runs straight after, hides the indicator and lifts the escape
        // block again.
        Singleton<IndicatorManager>.Instance.show(true);
        LobbyUIManager.Instance.b_ableEscape = false;

        OnFinishEffect();
    }
    #endregion

    #region Tween

    void OnFinishEffect()
    {
        Singleton<IndicatorManager>.Instance.show(false);
        LobbyUIManager.Instance.b_ableEscape = true;
        // With DontRequireReceiver, a target without that method is skipped without an error.
        m_target.SendMessage(m_funtionName, gameObject, SendMessageOptions.DontRequireReceiver);
        closeWindow();
    }

    #endregion
}
