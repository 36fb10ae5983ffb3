/*
 * Up/down stepper over an integer range. Init stores the step and bounds, binds the child buttons
 * by method name and starts at the minimum. Each click clamps the value to the range, and Process
 * refreshes the button states, the optional label and the change callback.
 */
using UnityEngine;

public class NumericStepper : MonoBehaviour
{
    private UILabel m_lbValue;
    private NoblessButton m_btnUp;
    private NoblessButton m_btnDown;
    private string m_prefix = string.Empty;
    private string m_subfix = string.Empty;
    private uint m_step;
    public int m_min;
    public int m_max;
    private int m_Value;

    public int Value
    {
        get
        {
            return m_Value;
        }
        // The setter does no clamping, so callers must keep the value within m_min..m_max. It
        // still refreshes the buttons and fires the callback.
        set
        {
            m_Value = value;
            Process();
        }
    }

    private System.Action<int> OnChangeValue;

    public void Init(uint step, int min, int max, string prefix, string subfix, System.Action<int> OnChangeFunction)
    {
        m_step = step;
        m_min = min;
        m_max = max;
        m_prefix = prefix;
        m_subfix = subfix;
        

        // The label is optional; without it, Process only updates the buttons and the callback.
        if (transform.FindChild("Label"))
        {
            m_lbValue = transform.FindChild("Label").GetComponent<UILabel>();
        }

        m_btnUp = transform.FindChild("btnUp").GetComponent<NoblessButton>();
        m_btnUp.setMethod(this.gameObject, "OnClickUp", "", "");

        m_btnDown = transform.FindChild("btnDown").GetComponent<NoblessButton>();
        m_btnDown.setMethod(this.gameObject, "OnClickDown", "", "");

        m_Value = m_min;

        // Subscribes with +=, so calling Init again registers the callback a second time.
        OnChangeValue += OnChangeFunction;

        // Fires the callback once with the starting minimum.
        Process();
    }

    private void OnClickUp()
    {
        // Clamped to the maximum: with step 5, max 12 and value 10, the sum 15 becomes 12.
        m_Value = Mathf.Min(m_max, m_Value + (int)m_step);

        Process();
    }


    private void OnClickDown()
    {
        m_Value = Mathf.Max(m_min, m_Value - (int)m_step);

        Process();
    }


    private void Process()
    {
        // Each button is disabled at its bound; at the maximum, only down stays enabled.
        m_btnUp.isEnabled = (m_Value < m_max);
        m_btnDown.isEnabled = (m_Value > m_min);
        if (m_lbValue != null)
        {
            m_lbValue.text = m_prefix + m_Value + m_subfix;
        }
        if (null != OnChangeValue)
            OnChangeValue(m_Value);
    }

    void OnDestroy()
    {
        OnChangeValue = null;
    }
}
