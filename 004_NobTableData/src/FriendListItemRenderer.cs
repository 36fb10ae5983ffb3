/*
 * Renders one friend-list row. Init caches the widgets, points all four buttons at OnClickBtn and
 * adds the caller's callback. SetData stores the FriendInfo, fills level with a faction tag, name,
 * time since last login and leader icon, then SetBtn relabels and shows or hides the buttons
 * according to WindowFriendList's static current tab. A click passes the pressed button's
 * UIToggleAddOn index and the stored info to the callback. Init must therefore run before SetData,
 * and SetData before any click.
 */
using System;
using UnityEngine;

public class FriendListItemRenderer : MonoBehaviour
{
	private UISprite spCharIcon;

	private UILabel lbLevel;

	private UILabel lbName;

	private UILabel lbTime;

	private NoblessButton btn1;

	private NoblessButton btn2;

	private NoblessButton btn3;

	private NoblessButton btn4;

	private FriendInfo curInfo;

	private Action<int, FriendInfo> OnClickItemButton;

	public void Init(Action<int, FriendInfo> onclick)
	{
		this.spCharIcon = base.transform.FindChild("icon2").GetComponent<UISprite>();
		// The HeroIcon atlas is set once here, so the sprite names assigned in SetData are
		// resolved against that atlas.
		this.spCharIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
		this.lbLevel = base.transform.FindChild("LabelLevel").GetComponent<UILabel>();
		this.lbName = base.transform.FindChild("LabelName").GetComponent<UILabel>();
		this.lbTime = base.transform.FindChild("Time").GetComponent<UILabel>();
		this.btn1 = base.transform.FindChild("btn (1)").GetComponent<NoblessButton>();
		this.btn1.setMethod(base.gameObject, "OnClickBtn", string.Empty, string.Empty);
		this.btn2 = base.transform.FindChild("btn (2)").GetComponent<NoblessButton>();
		this.btn2.setMethod(base.gameObject, "OnClickBtn", string.Empty, string.Empty);
		this.btn3 = base.transform.FindChild("btn (3)").GetComponent<NoblessButton>();
		this.btn3.setMethod(base.gameObject, "OnClickBtn", string.Empty, string.Empty);
		this.btn4 = base.transform.FindChild("btn (4)").GetComponent<NoblessButton>();
		this.btn4.setMethod(base.gameObject, "OnClickBtn", string.Empty, string.Empty);
		// Delegate.Combine adds to any handler already stored, so calling Init again makes one
		// click invoke every added handler.
		this.OnClickItemButton = (Action<int, FriendInfo>)Delegate.Combine(this.OnClickItemButton, onclick);
	}

	public void SetData(FriendInfo info)
	{
		this.curInfo = info;
		string text = string.Empty;
		// Values 1 to 3 append a colored NGUI-markup tag built from a localized faction name and a
		// fixed suffix. A value of 0, or any value not listed, leaves the tag empty.
		switch (info.PowerWarfareUID)
		{
			case 0:
				text = string.Empty;
				break;
			case 1:
				text = " [1EED3A](" + LanguageManager.GetText("AreaWarTxt_06") + " 세력)[-]";
				break;
			case 2:
				text = " [FFC70A](" + LanguageManager.GetText("AreaWarTxt_07") + " 세력)[-]";
				break;
			case 3:
				text = " [00D8FF](" + LanguageManager.GetText("AreaWarTxt_05") + " 세력)[-]";
				break;
		}
		// Example: lv 25 with PowerWarfareUID 2 gives "Lv25" followed by the yellow-tagged text.
		// No space is inserted between "Lv" and the number.
		this.lbLevel.text = Util.CombineString(new string[3]
		{
			"Lv",
			this.curInfo.lv.ToString(),
			text
		});
		this.lbName.text = this.curInfo.nick_name;
		// Measured against the local clock; the elapsed span is formatted by Util.GetTimeToString
		// and inserted into "UiText_380".
		TimeSpan span = DateTime.Now - this.curInfo.lastLoginTime;
		this.lbTime.text = string.Format(LanguageManager.GetText("UiText_380"), Util.GetTimeToString(span));
		NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(info.leader_info.item_id);
		string spriteName = string.Empty;
		if (charData != null)
		{
			spriteName = charData.basePath;
		}
		else
		{
			spriteName = NobDefine.Constant.DEFAULT_LEADER_IMAGE;
		}
		this.spCharIcon.spriteName = spriteName;
		this.SetBtn();
	}

	private void SetBtn()
	{
		// Re-enabled on every refresh because an earlier SetBtn call may have disabled it during a
		// heart cooldown.
		this.btn1.GetComponent<BoxCollider>().enabled = true;
		switch (WindowFriendList.m_CurMode)
		{
			case WindowFriendList.TAB_MODE.myList:
				this.btn1.SetLabelKey("UiText_381");
				// A lastSendHeartTime in the future means the heart cooldown is still running.
				// Example: the end is 90.4 s ahead, so the difference is -90.4 and truncates to
				// num = -90. The label then gets now minus now.AddSeconds(-89), which is 89 s.
				// While the cooldown lasts, the collider is off so the button cannot be pressed.
				if (this.curInfo.lastSendHeartTime > DateTime.Now)
				{
					DateTime now = DateTime.Now;
					int num = (int)(now - this.curInfo.lastSendHeartTime).TotalSeconds;
					this.btn1.SetLabel(Util.GetTimeToString(now - now.AddSeconds((double)(num + 1))));
					this.btn1.GetComponent<BoxCollider>().enabled = false;
				}
				// The myList tab is the only tab that shows all four buttons.
				this.btn2.SetLabelKey("00155");
				this.btn3.SetLabelKey("00156");
				this.btn4.SetLabelKey("00147");
				this.btn3.gameObject.SetActive(true);
				this.btn4.gameObject.SetActive(true);
				break;
			// The received tab hides btn4. The sent and find tabs below keep only btn1 and btn2.
			case WindowFriendList.TAB_MODE.recived:
				this.btn1.SetLabelKey("00149");
				this.btn2.SetLabelKey("00156");
				this.btn3.SetLabelKey("00163");
				this.btn3.gameObject.SetActive(true);
				this.btn4.gameObject.SetActive(false);
				break;
			case WindowFriendList.TAB_MODE.sended:
				this.btn1.SetLabelKey("00026");
				this.btn2.SetLabelKey("00156");
				this.btn3.gameObject.SetActive(false);
				this.btn4.gameObject.SetActive(false);
				break;
			case WindowFriendList.TAB_MODE.find:
				this.btn1.SetLabelKey("UiText_382");
				this.btn2.SetLabelKey("00156");
				this.btn3.gameObject.SetActive(false);
				this.btn4.gameObject.SetActive(false);
				break;
			// An unknown mode is only logged; labels and visibility stay as the previous call left
			// them.
			default:
				Debuger.Log("undefined type " + WindowFriendList.m_CurMode);
				break;
		}
	}

	private void OnClickBtn(GameObject go)
	{
		if (this.OnClickItemButton != null)
		{
			// The clicked button's UIToggleAddOn.m_Index tells the callback which of the four
			// buttons was pressed.
			this.OnClickItemButton(go.GetComponent<UIToggleAddOn>().m_Index, this.curInfo);
		}
	}
}
