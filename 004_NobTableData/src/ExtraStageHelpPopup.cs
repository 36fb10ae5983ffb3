/*
 * Help popup for an extra stage type: Init binds the close button and both labels, Show fills the
 * labels and activates the object, and Close hides it again. Init must run before Show.
 */
using UnityEngine;
using NobDefine;

public class ExtraStageHelpPopup : MonoBehaviour {
	NoblessButton btnClose;


	UILabel m_lbTitle;
	UILabel m_lbDesc;

	public void Init() {
		btnClose = transform.FindChild("btnClose").GetComponent<NoblessButton>();
		btnClose.setMethod(this.gameObject, "Close", string.Empty, string.Empty);

		m_lbTitle = transform.FindChild("LabelTitle").GetComponent<UILabel>();
		m_lbDesc = transform.FindChild("LabelDesc").GetComponent<UILabel>();
	}

	public void Show(NobDefine.EXTRA_STAGE_TYPE type) {
		// The title is the enum name, so PVP gives "PVP", and the same name fills the first
		// placeholder of the description text.
		string title = type.ToString()+"";
		string desc = string.Format(LanguageManager.GetText("UiText_366"), type);

		switch (type) {
		case EXTRA_STAGE_TYPE.None:			break;
		case EXTRA_STAGE_TYPE.PVP:			break;
		case EXTRA_STAGE_TYPE.Daily:	break;
		case EXTRA_STAGE_TYPE.cleanDungeon:	break;
		case EXTRA_STAGE_TYPE.WaveDungon:	break;
		case EXTRA_STAGE_TYPE.SecretDungeon:break;
		case EXTRA_STAGE_TYPE.ChaosDungeon: break;
		case EXTRA_STAGE_TYPE.Max:			break;
		default:	break;
		}

		m_lbTitle.text = title;
		m_lbDesc.text = desc;

		this.gameObject.SetActive(true);
	}

	public void Close() {
		this.gameObject.SetActive(false);
	}

}
