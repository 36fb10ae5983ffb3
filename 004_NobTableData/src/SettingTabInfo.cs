using UnityEngine;
using PmangPlus.Unity;

/// <summary>
/// Info tab: user code, tutorial videos, coupon, unfinished purchases and links to support, terms
/// and boards.
/// </summary>
public class SettingTabInfo : MonoBehaviour
{
	//init
	NoblessButton Btn_ShowIntro; //튜토리얼 재시청 버튼

	NoblessButton Btn_UnfinishedPurchase; //미결제 구매 내역 버튼

	NoblessButton Btn_event;//이벤트 게시판 에서 연결될 버튼 : 동적으로
	NoblessButton Btn_Notice;//공지 게시판 에서 연결될 버튼 : 동적으로
	NoblessButton Btn_Cafe;//카페 홈 으로 라우팅 하는 버튼
	NoblessButton Btn_coupon; // 쿠폰 등록 버튼
	NoblessButton Btn_intro; // 튜토리얼 보기 버튼
	NoblessButton Btn_guide;		//가이드 게시판으로 연결되는 버튼
	NoblessButton Btn_cs;// CS 접수방법 에서 사용(고객센터로 접속)
	NoblessButton Btn_policy;// 이용약관 및 개인 정보 보호 정책으로 연결되는 버튼, pmangplus api
	NoblessButton Btn_CopyUsercode; // 유저 코드 복사 버튼

	Transform m_infoPanel;
	UILabel m_lbUserCode; // 유저 코드 문자열

	//튜토리얼 재생시 동영상 4개 버튼 출력 처리
	//title, step1, ---, step4
	public GameObject m_introPopup;

	public void Init(){
		//각 버튼들 연결
		Btn_CopyUsercode = transform.FindChild("MemberNumber/Btn").GetComponent<NoblessButton>();
		Btn_CopyUsercode.setMethod(gameObject, "OnclickCopyUsercode", string.Empty, string.Empty);

		m_lbUserCode = transform.FindChild("MemberNumber/Text").GetComponent<UILabel>();
		// The user token is shown as the member number and copied by OnclickCopyUsercode.
		m_lbUserCode.text = WorldData.userToken;

		Btn_ShowIntro = transform.FindChild("Btn_intro/Btn").GetComponent<NoblessButton>();
		Btn_ShowIntro.setMethod(gameObject, "OpenIntroPopup", string.Empty, string.Empty);

		Btn_UnfinishedPurchase = transform.FindChild("Btn_UnfinishedPurchase/Btn").GetComponent<NoblessButton>();
		Btn_UnfinishedPurchase.setMethod(gameObject, "OnClickUnfinishedPurchase", string.Empty, string.Empty);

		Btn_event = transform.FindChild("Btn_event/Btn").GetComponent<NoblessButton>();
		Btn_event.setMethod(gameObject, "OnClickBtns", string.Empty, string.Empty);

		Btn_Notice = transform.FindChild("Btn_Notice/Btn").GetComponent<NoblessButton>();
		Btn_Notice.setMethod(gameObject, "OnClickBtns", string.Empty, string.Empty);

		Btn_Cafe = transform.FindChild("Btn_Cafe/Btn").GetComponent<NoblessButton>();
		Btn_Cafe.setMethod(gameObject, "OnClickBtns", string.Empty, string.Empty);

		Btn_guide = transform.FindChild("Btn_guide/Btn").GetComponent<NoblessButton>();
		Btn_guide.setMethod(gameObject, "OnClickBtns", string.Empty, string.Empty);

		Btn_cs = transform.FindChild("Btn_cs/Btn").GetComponent<NoblessButton>();
		Btn_cs.setMethod(gameObject, "OnClickBtns", string.Empty, string.Empty);

		Btn_policy = transform.FindChild("Btn_policy/Btn").GetComponent<NoblessButton>();
		Btn_policy.setMethod(gameObject, "OnClickBtns", string.Empty, string.Empty);

		Btn_coupon = transform.FindChild("Btn_coupon/Btn").GetComponent<NoblessButton>();
		Btn_coupon.setMethod(gameObject, "OnClickCoupon", string.Empty, string.Empty);

		//튜토리얼 재생시 나오는 팝업 init
		m_introPopup = transform.FindChild("IntroPopup").gameObject;
		m_introPopup.SetActive(false);

		// Coupons are Android only; iOS QA builds also hide the terms and policy entry.
		if(!SDKManager.isAndroid) {
			Btn_coupon.transform.parent.gameObject.SetActive(false);

			if(BuildDefine.TargetServer.Equals(NobDefine.TargetServer.iOSQA)) {
				Btn_policy.transform.parent.gameObject.SetActive(false);
			}
		}
	}

	private void OnClickUnfinishedPurchase()
	{
		// Unfinished purchases can be checked only while the lobby shop instance exists; otherwise
		// a toast is shown.
		if (null != EventLobbyShop.Instance)
		{
			EventLobbyShop.Instance.isCallByLobby = false;
			EventLobbyShop.Instance.OnClickUnfinishedPurchase();
		}
		else
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_771"));
		}
	}

	void OnClickBtns(GameObject go){
		//정책 처리
		if(go == Btn_policy.gameObject){
			PPPlugController.Instance.OpenTermsAndPolicy();
		}

		//cs 접수 방법
		else if(go == Btn_cs.gameObject){
			PPPlugController.Instance.OpenCustomerCenter();
		}

		//카페 홈
		else if(go == Btn_Cafe.gameObject){
			GLink.sharedInstance().executeHome();
		}

		//이벤트
		else if(go == Btn_event.gameObject){
			GLink.sharedInstance().executeEvent();
		}

		//공지
		else if(go == Btn_Notice.gameObject){
			GLink.sharedInstance().executeNotice();
		}

		//가이드
		else if(go == Btn_guide.gameObject){
			Util.CafeLinkHelp(1,1);
		}

		else{
			CommonMsgBox.ShowToastMessage("developement feature : " + go.transform.parent.name);
		}
	}

	void OnClickCoupon(){
		if(LobbyUIManager.Instance){
			LobbyUIManager.Instance.m_popupCupon.Show();
		}
	}


	//clipboard copy
	void OnclickCopyUsercode(){
		UniClipboard.SetText(WorldData.userToken);
		NativeManager.sharedInstance().ShowToast(LanguageManager.GetText("UiText_772"));
	}





	//튜토리얼 재생버튼
	void OpenIntroPopup(){
		m_introPopup.SetActive(true);
	}

	public void CloseIntroPopup(){
		m_introPopup.SetActive(false);
		// Escape handling is re-enabled on close.
		LobbyUIManager.Instance.b_ableEscape = true;
	}

	void OnClickIntro1(){
		Singleton<MovieManager>.Instance.PlayMovie("Intro1.mp4", true, null, true, true);
	}

	void OnClickIntro2(){
		Singleton<MovieManager>.Instance.PlayMovie("Intro2.mp4", true, null, true, true);
	}

	void OnClickIntro3(){
		Singleton<MovieManager>.Instance.PlayMovie("Intro3.mp4", true, null, true, true);
	}

	void OnClickIntro4(){
		// The fourth video is the only one played with the second argument false.
		Singleton<MovieManager>.Instance.PlayMovie("Intro4.mp4", false, null, true, true);
	}
}
