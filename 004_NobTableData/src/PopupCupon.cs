/*
 * Coupon entry popup: Init wires its two buttons to SendCupon and Close and hides it, Show clears
 * the input and opens it, and SendCupon closes the popup before sending the lowercased code as a
 * USE_COUPON request. The reply goes to OnSendCupon, which shows a toast for the result and, on
 * success, flags the present box for refresh and updates the top menu's post icon.
 */
using UnityEngine;

using noblesse;
using NetWork;

public class PopupCupon : MonoBehaviour {

    Transform m_transform;

    NoblessButton m_btnCupon;
    NoblessButton m_btnClose;

    UIInput m_inputCupon;

    public void Init()
    {
        m_transform = transform;

        m_btnCupon = m_transform.FindChild("Btn_Cupon").GetComponent<NoblessButton>();
        m_btnCupon.setMethod(gameObject, "SendCupon");
        m_btnClose = m_transform.FindChild("Btn_Close").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "Close");

        m_inputCupon = m_transform.FindChild("Input").GetComponent<UIInput>();

        NGUITools.SetActive(m_transform.gameObject, false);
    }

	public void Show()
	{
		m_inputCupon.value = string.Empty;
		NGUITools.SetActive(m_transform.gameObject, true);
	}
	
	public void Close()
	{
		// Closing sets the lobby's b_ableEscape flag back to true.
		LobbyUIManager.Instance.b_ableEscape = true;
		NGUITools.SetActive(m_transform.gameObject, false);
	}

	void SendCupon()
	{
		Close();

		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.USE_COUPON;
		req.use_coupon = new noblesse.Request.UseCoupon();
		req.use_coupon.coupon = Util.ReplaceToLower(m_inputCupon.value);
		// OnSendCupon is given for both callbacks, so every reply goes through its result check.
		Singleton<NetworkManager>.Instance.Send(
			req,
			OnSendCupon, OnSendCupon
			,true
			);
	}

	void OnSendCupon(noblesse.Response res)
	{

        // Results other than these three show no message.
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_796"));     // 쿠폰 사용
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
        }
        else if (res.result == noblesse.Response.Result.COUPON_INVALID_WGN)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_797"));     // 유료 디아전용 쿠폰
        }
        else if (res.result == noblesse.Response.Result.INVALID_COUPON)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_798"));     // 존재하지 않은 쿠폰

        }
    }
}
