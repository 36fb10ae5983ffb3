using UnityEngine;
using System;

/// <summary>
/// The tutorial overlay: a black screen, a notice line, an input block over the whole screen and
/// the indicator that points at what to tap next. The step goes on when the indicator is tapped,
/// or the block when there is nothing to point at.
/// </summary>
public class TutorialUI : MonoBehaviour
{
	const float NOTICE_POS_Y = 250f;

	Transform m_transform;
	Camera m_camera;
	GameObject m_black;
	GameObject m_block;
	Transform m_indicator;
	GameObject m_notice;
	UILabel m_noticeLabel;
	GameObject m_target;
	Action m_callback;

	public void Init()
	{
		m_transform = transform;
		m_camera = m_transform.FindChild("Camera").GetComponent<Camera>();
		m_black = m_transform.FindChild("Camera/Black").gameObject;
		m_block = m_transform.FindChild("Camera/Block").gameObject;
		m_indicator = m_transform.FindChild("Camera/Indicator");
		m_notice = m_transform.FindChild("Camera/Notice").gameObject;
		m_noticeLabel = m_notice.transform.FindChild("Label").GetComponent<UILabel>();

		m_indicator.GetComponent<UIButton>().onClick.Add(new EventDelegate(this, "OnClickIndicator"));
		m_block.GetComponent<UIButton>().onClick.Add(new EventDelegate(this, "OnClickBlock"));

		SetActiveBlack(false);
		HideNotice();
		SetActiveIndicator(false);
	}

	public void SetActive(bool b)
	{
		NGUITools.SetActive(m_transform.gameObject, b);
	}

	public void SetActiveBlack(bool b)
	{
		NGUITools.SetActive(m_black, b);
	}

	/// <summary>
	/// isTop puts the notice at the top of the screen, otherwise it goes to the bottom.
	/// </summary>
	public void ShowNotice(string textKey, bool isTop)
	{
		SetActive(true);
		NGUITools.SetActive(m_notice, true);
		m_noticeLabel.text = LanguageManager.GetText(textKey);
		m_notice.transform.localPosition = new Vector3(0f, isTop ? NOTICE_POS_Y : -NOTICE_POS_Y, 0f);
	}

	public void HideNotice()
	{
		NGUITools.SetActive(m_notice, false);
	}

	/// <summary>
	/// While active, input is blocked. With a target seen by cam the indicator points at it and
	/// tapping the indicator calls back; without one a tap anywhere calls back.
	/// </summary>
	public void SetActiveIndicator(bool b, Camera cam = null, GameObject target = null, Action callback = null)
	{
		if (b)
		{
			SetActive(true);
		}

		m_target = (null != cam) ? target : null;
		m_callback = b ? callback : null;
		NGUITools.SetActive(m_block, b);
		NGUITools.SetActive(m_indicator.gameObject, b && null != m_target);

		if (null != m_target)
		{
			PlaceIndicator(cam, m_target.transform.position);
		}
	}

	public void SetActiveIndicatorCharSlot(bool b, Camera cam, EventLobbyCharacter lobbyCharacter, int groupIndex, Action callback)
	{
		SlotData slot = lobbyCharacter.m_charScrollUI.GetCharacterSlotByGroupID(groupIndex);
		SetActiveIndicator(b, cam, (null == slot) ? null : slot.gameObject, callback);
	}

	public void SetActiveIndicatorBloodStoneSlot(bool b, Camera cam, EventLobbyCharacter lobbyCharacter, int tableIndex, Action callback)
	{
		SlotData slot = lobbyCharacter.m_ItemScrollList.GetSlotByTableIndex(tableIndex);
		SetActiveIndicator(b, cam, (null == slot) ? null : slot.gameObject, callback);
	}

	/// <summary>
	/// Points at a place in the world; input is left open, so the player can act there.
	/// </summary>
	public void SetActiveIndicatorWithTargetPosition(bool b, Camera cam, Vector3 targetPos, Action callback)
	{
		SetActiveIndicator(b, null, null, callback);
		NGUITools.SetActive(m_block, false);
		NGUITools.SetActive(m_indicator.gameObject, b);
		if (b)
		{
			PlaceIndicator(cam, targetPos);
		}
	}

	void PlaceIndicator(Camera cam, Vector3 worldPos)
	{
		Vector3 pos = m_camera.ScreenToWorldPoint(cam.WorldToScreenPoint(worldPos));
		m_indicator.position = new Vector3(pos.x, pos.y, m_indicator.position.z);
	}

	void OnClickIndicator()
	{
		Action callback = m_callback;
		m_callback = null;
		if (null != callback)
		{
			callback();
		}
	}

	void OnClickBlock()
	{
		if (null == m_target)
		{
			OnClickIndicator();
		}
	}
}
