/*
 * Lets the player type a new nickname, check it with the server and keep the result in
 * EventLobbyProfile. Init caches the children, hooks Submit to the input's submit event and
 * OnOverLapCheck to the check button, then hides the panel. Set clears the input and shows the
 * fixed ruby price. OnOverLapCheck validates the name locally before it sends a request.
 * ReceiveOverLapCheck records a success through m_overlap_flag and the button sprite. Update
 * clears that record on every frame in which the input is empty or differs from the checked name.
 */
using UnityEngine;

using System.Text.RegularExpressions;

public class OnFunctionBoxType7 : MonoBehaviour
{
    Transform m_transform;
    
    UISprite m_spGoddsIcon;
    UIInput m_input;
    UILabel m_lbTitle;
    UILabel m_lbGoodsValue;
    
    NoblessButton m_btnOverLap;

	public void Init()
    {
        m_transform = transform;

        m_spGoddsIcon = m_transform.FindChild("goodsIcon").GetComponent<UISprite>();
        
        m_input = m_transform.FindChild("InputField").GetComponent<UIInput>();
        // NGUI's EventDelegate finds Submit by its name, so renaming the method breaks this hook.
        m_input.onSubmit.Add(new EventDelegate(this, "Submit"));

        m_lbTitle = m_transform.FindChild("lbTitle").GetComponent<UILabel>();
        m_lbGoodsValue = m_transform.FindChild("lbGoodsValue").GetComponent<UILabel>();

        m_btnOverLap = m_transform.FindChild("Btn_OverLap").GetComponent<NoblessButton>();
        m_btnOverLap.setMethod(gameObject, "OnOverLapCheck", string.Empty, string.Empty);

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    void Update()
    {
        // This check ties a success to the exact text: editing the input after a check resets the
        // flag and the button.
        if(m_input.value.Equals(string.Empty) || EventLobbyProfile.Instance.InputNickName != m_input.value)
        {
            EventLobbyProfile.Instance.m_overlap_flag = false;
            m_btnOverLap.GetComponent<UISprite>().spriteName = "BTN_042";
        }
    }

    public void Set()
    {
        m_btnOverLap.GetComponent<UISprite>().spriteName = "BTN_042";

        m_spGoddsIcon.spriteName = ((int)NobDefine.ITEM_TYPE.Ruby).ToString();
        m_input.value = string.Empty;

        m_lbTitle.text = LanguageManager.GetText("UiText_633");
        m_lbGoodsValue.text = NobDefine.Constant.NICKNAME_CHANGE_RUBY.ToString();

        NGUITools.SetActive(m_transform.gameObject, true);
    }

    /// <summary>
    /// A submitted name is stored only if it passes the profanity filter. A rejected name clears
    /// the input and shows a toast.
    /// </summary>
    void Submit()
    {
        if(!ProfanityFilter.validateName(m_input.value))
        {
            m_input.value = string.Empty;
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
            return;
        }
        
        EventLobbyProfile.Instance.InputNickName = m_input.value;
    }

    void OnOverLapCheck()
    {
        // The checks run in order and stop at the first failure: allowed characters (Hangul
        // syllables, ASCII letters and digits), spaces, a length of 2 to 8 UTF-16 characters, then
        // the profanity filter. Example: "ab" passes the length rule, while "a" or a
        // nine-character name fails it.
        if(!Regex.IsMatch(m_input.value, "^[가-힣a-zA-Z0-9]+$"))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_39"));
            return;
        }

        if (Util.isContainSpcae(m_input.value))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_38"));
            return;
        }

        if(m_input.value.Length < 2 || m_input.value.Length > 8)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_40"));
            return;
        }
        
        if(!ProfanityFilter.validateName(m_input.value))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
            return;
        }
        
        var req = new noblesse.Request();
        req.command = noblesse.Request.Command.CHANGE_NICK_NAME;

        req.change_nick_name = new noblesse.Request.ChangeNickName();
        req.change_nick_name.change_nickname = m_input.value;
        req.change_nick_name.create_flag = false;

        // The same handler serves both response callbacks.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveOverLapCheck, ReceiveOverLapCheck, true);
    }

    /// <summary>
    /// Result codes other than SUCCESS and EXIST_NICKNAME_TOKEN change nothing. On success, the
    /// value stored is the input as it reads when the response arrives.
    /// </summary>
    void ReceiveOverLapCheck(noblesse.Response res)
    {
        if(res.result == noblesse.Response.Result.SUCCESS)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_634"));
            EventLobbyProfile.Instance.m_overlap_flag = true;
            EventLobbyProfile.Instance.InputNickName = m_input.value;
            m_btnOverLap.GetComponent<UISprite>().spriteName = "BTN_044";
        }
        else if(res.result == noblesse.Response.Result.EXIST_NICKNAME_TOKEN)
        {
            EventLobbyProfile.Instance.m_overlap_flag = false;
            m_btnOverLap.GetComponent<UISprite>().spriteName = "BTN_042";
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_635"));
        }
    }
}
