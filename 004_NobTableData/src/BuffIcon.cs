using UnityEngine;

/// <summary>
/// One buff or debuff icon of the boss gauge: the condition's "Buff_{code}" sprite, the seconds
/// left and a bar of the time left. A newly added buff pops in.
/// </summary>
public class BuffIcon : MonoBehaviour
{
	Transform m_transform;
	UISprite m_icon;
	UISprite m_gauge;
	UILabel m_time;
	Buff m_buff;

	public void Init()
	{
		m_transform = transform;
		m_icon = m_transform.FindChild("Icon").GetComponent<UISprite>();
		m_gauge = m_transform.FindChild("Gauge").GetComponent<UISprite>();
		m_time = m_transform.FindChild("Time").GetComponent<UILabel>();
		EndShow();
	}

	public void ResetScale()
	{
		iTween.Stop(m_transform.gameObject);
		m_transform.localScale = Vector3.one;
	}

	public void StartShow(Buff buff, bool isAdd)
	{
		m_buff = buff;
		NGUITools.SetActive(m_transform.gameObject, true);
		m_icon.spriteName = Util.CombineString("Buff_", ((int)buff.ConditionType).ToString());
		UpdateCoroutine(0f);

		if (isAdd)
		{
			ResetScale();
			iTween.PunchScale(m_transform.gameObject, new Vector3(0.5f, 0.5f, 0.5f), 0.5f);
		}
	}

	public void EndShow()
	{
		m_buff = null;
		NGUITools.SetActive(m_transform.gameObject, false);
	}

	public void UpdateCoroutine(float deltaTime)
	{
		if (null == m_buff)
		{
			return;
		}

		// Rounded up: 2.3 seconds left shows 3.
		m_time.text = Mathf.CeilToInt(m_buff.LeftTime).ToString();
		m_gauge.fillAmount = (m_buff.DurationTime > 0f) ? m_buff.LeftTime / m_buff.DurationTime : 1f;
	}
}
