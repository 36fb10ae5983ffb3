using UnityEngine;
using System;
    /// <summary>
    /// 2017. 08. 17 심플슬라이더. 기존 슬라이더와 다르게 완성 게이지는 슬라이드를 진행하고 다시 첫부터 슬라이드를 진행하는 방식의 추상적인 게이지입니다. 
    /// </summary>
    public class SimpleSlider : MonoBehaviour
	{
		/// <summary>
		/// Pass-by-steps gauge: one step is StepThresholds units, the bar refills each step, and it
		/// stays full only at the exact maximum.
		/// </summary>
		public enum ValuePrintType
		{
			none = 0,
			Percent,
			Numeric,
			MaxNumeric,
			MAX
		}

		public enum IncreasingType
		{
			none = 0,
			Time,		// 매턴마다
			Value,		// 값에 따른다.
			MAX
		}

		/// <summary>
		/// m_GoalValue is the target; m_curUpdateValue moves toward it each frame.
		/// </summary>
		private float m_GoalValue; // 최종적으로 표시되는 값.
		private float m_curUpdateValue; // 현재 업데이트 되는 값. 

		public float GoalValue
		{
			get	{	return m_GoalValue;	}
		}

		private int		m_MaxStep = 1;
		private float	m_StepThresholds = 1;

		private ValuePrintType m_printType;
        private IncreasingType m_IncreasingType;

		private UISprite		m_gauge;
		private UILabel		m_label;
		private bool m_isCharging;
		private float m_increasingValue = 0.1f;
		private float m_CalulatedIncreasingValue = 0.1f;

        /// <summary>
        /// 초기화. 
        /// </summary>
        /// <param name="PrintType">출력형식</param>
		public void Init(ValuePrintType PrintType)
		{
			m_printType = PrintType;
			m_label = this.transform.FindChild("LabelCount").GetComponent<UILabel>();
			m_gauge = this.transform.FindChild("SpriteGuage").GetComponent<UISprite>();
		}

		/// <summary>
		/// 스탭 설정
		/// </summary>
		/// <param name="StepThresholds">한스탭당 수치</param>
		/// <param name="MaxStep">최대 스탭</param>
		/// <param name="type">증가 타입</param>
		/// <param name="increasingValue">증가 타입에 따른 증가값.</param>
		public void SetStepValue(float StepThresholds, int MaxStep, IncreasingType type, float increasingValue)
		{
			m_StepThresholds = StepThresholds;
			m_MaxStep = MaxStep;
			// Resetting the displayed value starts the next SetValue animation from zero.
			m_curUpdateValue = 0;

			m_IncreasingType = type;
			m_increasingValue = increasingValue;

			switch (m_IncreasingType)
			{
			case IncreasingType.Time:
				// For Time the step is computed per SetValue, so it stays 0 until SetValue is
				// called.
				m_CalulatedIncreasingValue = 0;
				break;

			case IncreasingType.Value:
				m_CalulatedIncreasingValue = m_increasingValue;
				break;

			default:
				Debuger.LogError("undefined type : " + type);
				break;
			}
		}

        /// <summary>
        /// 증가할 값 설정.
        /// </summary>
        /// <param name="f">내부에서 체크하고.</param>
		public void SetValue(float f)
		{
			// In Time mode m_increasingValue means seconds to finish: per-frame step = distance /
			// (fps × seconds). At 60 fps and 0.5 s a distance of 30 moves 1 per frame.
			if (m_IncreasingType == IncreasingType.Time)
			{
				float frame = Application.targetFrameRate;
				// A negative targetFrameRate means no target is set, so 60 is assumed.
				if (frame < 0)
					frame = 60;

				float Buffer = 0;
				if (m_GoalValue != m_curUpdateValue)
				{
					Buffer = m_GoalValue - m_curUpdateValue;
				}
				// 만약 0.5초로 완성 시키고자 한다면 30을 곱한다. 0.3초의 경우 18을 곱한다.
				m_CalulatedIncreasingValue = Mathf.Abs(m_GoalValue - (f + Buffer)) / (frame * m_increasingValue);
			}

            m_GoalValue = f;
			StartSlider();
		}
        /// <summary>
        /// 바로 셋팅
        /// </summary>
		public void SetValueImmediately(float f)
		{
			this.m_GoalValue =f;
			this.m_curUpdateValue = this.GoalValue;
			UpdateSlider();
		}

		private void StartSlider()
		{
			m_isCharging = true;
		}
		private void FinishSlider()
		{
			m_isCharging = false;
		}

		// Update
		void Update()
		{
			if (m_isCharging)
			{
				UpdateSlider();
				float oldValue = m_curUpdateValue;

				// 수치 증가.
				if (m_curUpdateValue <= GoalValue)
				{
					// The step is per frame, not per second, so real duration depends on the
					// actual frame rate.
					m_curUpdateValue += m_CalulatedIncreasingValue;
					if (m_curUpdateValue >GoalValue)
					{
						m_curUpdateValue = GoalValue;
					}
				}
				// 수치 감소.
				else
				{
					m_curUpdateValue -= m_CalulatedIncreasingValue;
					if (m_curUpdateValue <GoalValue)
					{
						m_curUpdateValue = GoalValue;
					}
				}

				// The clamps make equality exact here, ending the animation.
				if (m_curUpdateValue == GoalValue)
				{
					UpdateSlider();
					m_isCharging = false;
				}
			}
		}

		private void UpdateSlider()
		{
			// Fill Amount.
			float fillAmount = ((m_curUpdateValue/m_StepThresholds)%1.0f);

			// At exactly the maximum the modulo would give 0, so the bar is forced full, e.g. 3
			// steps of 10 and value 30.
			if(m_curUpdateValue == m_StepThresholds*m_MaxStep)
			{
				fillAmount = 1;
			}

			m_gauge.fillAmount	= fillAmount;

			// 레벨.
			if (null != m_label)
			{
				string strValue = string.Empty;
				// 퍼센트.
				switch (m_printType)
				{
				case ValuePrintType.Percent :
					strValue = (fillAmount*100).ToString("N2") + "%";
					break;

				case ValuePrintType.Numeric :
					strValue = GoalValue.ToString();
					break;

				case ValuePrintType.MaxNumeric :			// 수치.
					// Shows the target, not the animated value, against the total of MaxStep ×
					// StepThresholds.
					strValue = ((int)GoalValue) + " / " + (m_MaxStep*m_StepThresholds);
					break;

				default :
					Debuger.LogError("undefined type " +m_printType);
					break;
				}

				m_label.text = strValue;
			}
		}
	}
