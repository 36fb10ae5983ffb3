/*
 * Animates a sprite gauge whose value's whole part counts levels and whose fraction fills the bar.
 * SetData sets start, target and speed, then starts moving after a delay; Update steps the value
 * toward the target each frame and fires the callback when the whole part changes.
 */
using UnityEngine;
using System;

public class SetSlider : MonoBehaviour 
{
	UISprite	m_gauge;
	UILabel		m_label;
	UILabel		m_percentLabel;
	private		bool		m_isCharging;
	private		float		m_realValue;				// 실제 슬라이더 값.
	private		float		m_finishValue;				// 최종 슬라이더 값.
	private     int			m_maxLevel;
	private		float		m_chargeSpeed = 1.0f;
	private		NobDefine.Slider_Type	m_sliderType;
	public		Action<int>	m_changeValueCallback;		// 값이 변화가 일어났을때 콜백함수.

	public void Init(UISprite gauge, UILabel label)
	{
		m_gauge	= gauge;
		m_label	= label;
		m_realValue = 0;
		m_finishValue = 0;
		m_isCharging = false;
	}

	// Update
	void Update()
	{
		if (m_isCharging)
		{
			UpdateSlider();
			float oldValue = m_realValue;

			// 수치 증가.
			if (m_realValue <= m_finishValue)
			{
				// Speed is in value units per second, so speed 1 fills one whole bar per second;
				// overshoot is clamped to the target, which stops the animation.
				m_realValue += (Time.deltaTime * m_chargeSpeed);
				if (m_realValue > m_finishValue)
				{
					m_realValue = m_finishValue;
					UpdateSlider();
					m_isCharging = false;
				}
			}
			// 수치 감소.
			else
			{
				m_realValue -= (Time.deltaTime * m_chargeSpeed);
				if (m_realValue < m_finishValue)
				{
					m_realValue = m_finishValue;
					UpdateSlider();
					m_isCharging = false;
				}
			}

			if(m_changeValueCallback != null)
			{
				// Fires on whole-part changes only, e.g. 2.98 to 3.01 calls back with 3.
				if(!((int)oldValue).Equals((int)m_realValue))
				{
					m_changeValueCallback((int)m_realValue);
				}
			}
		}
	}

	/// <summary>
	/// For 3.25 the bar is a quarter full; EXP shows "Lv.3" and "25.00%", and Numeric with max 10
	/// shows "3 / 10".
	/// </summary>
	private void UpdateSlider()
	{
		// Fill Amount.
		float fillAmount = m_realValue % 1f;

		m_gauge.fillAmount	= fillAmount;
		// 레벨.
		if (null != m_label)
		{
			switch (m_sliderType)
			{
			case NobDefine.Slider_Type.STRENGTHEN :			// 강화.
				m_label.text = (fillAmount*100).ToString("N2") + "%";
				break;

			case NobDefine.Slider_Type.EXP :		// 경험치.
				// MAX only appears when the value equals maxLv exactly; the bar is then empty,
				// since the fraction is 0.
				if (m_maxLevel > 0 && m_realValue.Equals(m_maxLevel))
					m_label.text = "Lv.MAX";
				else
					m_label.text = "Lv." + ((int)m_realValue).ToString();

				if (null != m_percentLabel)
				m_percentLabel.text = (fillAmount*100).ToString("N2") + "%";

				break;

			case NobDefine.Slider_Type.Numeric :			// 수치.
				m_label.text = (int)m_realValue + " / " + m_maxLevel;
				break;

			default :
				break;
			}
		}
	}

	public void SetData(NobDefine.Slider_Type type, float startValue, float finishValue, float chargeSpeed = 1f, float delay = 0f, Action<int> callback = null, int maxLv = 0, UILabel percentLabel = null)
	{
		m_sliderType	= type;
		m_realValue		= startValue;
		m_finishValue	= finishValue;
		m_chargeSpeed	= chargeSpeed;
		m_changeValueCallback = callback;
		m_maxLevel		= maxLv;
		m_percentLabel	= percentLabel;
		UpdateSlider();

		// StartSlider is invoked by name after delay seconds; until then the gauge shows the start
		// value.
		Invoke("StartSlider", delay);
	}

	/// <summary>
	/// Jumps to a value without touching the target or the charging flag.
	/// </summary>
	public void SetData(NobDefine.Slider_Type type, float startValue)
	{
		m_sliderType	= type;
		m_realValue		= startValue;

		UpdateSlider();
	}

	private void StartSlider()
	{
		m_isCharging = true;
	}

	public void SetIsCharging(bool b)
	{
        m_isCharging = b;
    }

	/// <summary>
	/// 슬라이드 값이 변하는 중일때 TRUE.
	/// </summary>
	public bool IsCharging()
	{
		return m_isCharging;
	}

	/// <summary>
	/// 현재 슬라이더 비율값은 몇? 
	/// </summary>
	/// <returns></returns>
	public float GetCurrentRate()
	{
		// Returns only the fractional fill, not the full value.
		return m_gauge.fillAmount;
	}

	void OnDestroy()
	{
		m_changeValueCallback = null;
	}
}
