/*
 * Listener contract with parameterless callbacks for a popup click and its cancel button.
 */
namespace IgaworksUnityAOS.IgawLiveOpsPopupEventManager
{
	internal interface IgawLiveOpsPopupUnityEventListener
	{
		void onPopupClick();
		void onCancelPopupBtnClick();
	}
}
