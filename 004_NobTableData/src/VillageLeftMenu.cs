/*
 * Wires the lobby's left menu: every child NoblessButton tagged with a LeftMenuButtonType is
 * pointed at ShowButton, which reads the tag of the clicked button and opens the matching popup,
 * link, achievement view or store page. Init also sets the achievement button's sprite, hides that
 * button on Android builds whose market is not GOOGLEPLAY, and hands the Btn_SpecialAttend object
 * to LobbyUIManager. FindSpecialAttendObj repeats that hand-off and needs Init to have set
 * m_transform.
 */
using UnityEngine;
using noblesse;
using PmangPlus;
using PmangPlus.Unity;
using Constants = PmangPlus.Unity.Constants;

public class VillageLeftMenu : MonoBehaviour {

    Transform m_transform;

    public void Init()
    {
        m_transform = transform;

        // Passing true includes inactive children, so buttons hidden at this point are wired too.
        NoblessButton[] btns = m_transform.GetComponentsInChildren<NoblessButton>(true);

        for (int i = 0; i < btns.Length; i++)
        {
            if (btns[i].GetComponent<LeftMenuButtonType>() != null)
            {
                btns[i].setMethod(gameObject, "ShowButton");
            }
        }

        // 쿠폰
        NoblessButton cupon = m_transform.FindChild("Btn_Cupon").GetComponent<NoblessButton>();

        // 공적도감
        NoblessButton btn_achievement = m_transform.FindChild("Btn_Achievement").GetComponent<NoblessButton>();
        string spriteName = "games_achievements_green";
        btn_achievement.GetComponent<UISprite>().spriteName = spriteName;

        // On other platforms the achievement button keeps its current active state.
        if (SDKManager.isAndroid)
        {
            // google play가 아닐경우 공적도감 비활성화
            btn_achievement.gameObject.SetActive(PmangPlusSettings.AndroidMarket == Constants.Android.Market.GOOGLEPLAY);
        }
        LobbyUIManager.Instance.SpecialAttendObj = m_transform.FindChild("Btn_SpecialAttend").gameObject;

    }

    void ShowButton(GameObject obj)
    {
        // Only tagged buttons are wired to this method, so the component lookup finds a type for
        // them.
        NobDefine.LeftMenuType type = obj.GetComponent<LeftMenuButtonType>().type;

        switch (type)
        {
            case NobDefine.LeftMenuType.Attend:
                LobbyUIManager.Instance.m_popupAttendReward.Show();
                break;
            case NobDefine.LeftMenuType.Cupon:
                LobbyUIManager.Instance.m_popupCupon.Show();
                break;
            case NobDefine.LeftMenuType.Help:
				Util.CafeLinkHelp();
                break;
            case NobDefine.LeftMenuType.Cafe:
                GLink.sharedInstance().executeHome();
                break;
            case NobDefine.LeftMenuType.Achievement:
                Singleton<GameServiceManager>.Instance.ShowAchievements();
                break;
            case NobDefine.LeftMenuType.Notice:
                GLink.sharedInstance().executeNotice();
                break;
            case NobDefine.LeftMenuType.Event:
                GLink.sharedInstance().executeEvent();
                break;
            case NobDefine.LeftMenuType.MoreGames:
                // The page depends on the platform: Android with the GOOGLEPLAY market, any other
                // Android market, and every other platform each open a different address.
                if (SDKManager.isAndroid)
                {
                    if (PmangPlusSettings.AndroidMarket == Constants.Android.Market.GOOGLEPLAY)
                    {
                        Application.OpenURL("https://store.example/android/developer");
                    }
                    else
                    {
                        Application.OpenURL("http://m.portal.example/#home");
                    }
                }
                else
                {
                    Application.OpenURL("https://store.example/ios/developer");
                }
                break;
            case NobDefine.LeftMenuType.DailyShop:
                WindowSpecialPackage.instance.ShowByType(WindowSpecialPackage.type.DayPack_1);
                break;
            // Types without a case are only logged.
            default:
                Debuger.Log("undefined type : " + type);
                break;
        }
    }

	public void FindSpecialAttendObj(){
		LobbyUIManager.Instance.SpecialAttendObj = m_transform.FindChild("Btn_SpecialAttend").gameObject;
	}
}
