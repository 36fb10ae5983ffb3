/*
 * Puts a head-up display over one character. Init loads the prefab, parents it to the character,
 * finds its widgets and fills the gauges, so it must run before any other member. The owner then
 * calls UpdateHP and UpdateSP when stats change, and AddDamageLabel or ShowBuffLabel on events.
 * UpdateCoroutine is called every tick with deltaTime: it moves the display, drains the HP
 * transition bar and counts down both label timers, which are shared with the show methods.
 */
using UnityEngine;

/// <summary>
/// Head-up display over one character: HP and SP gauges, the damage number and the buff label. It
/// is kept above the character's head every update; the HP transition bar trails the real gauge
/// at GAUGE_TRANSITION_SPEED per second.
/// </summary>
public class CharacterUI : MonoBehaviour
{
    /// <summary>
    /// Seconds the damage number stays up; each new hit restarts the countdown.
    /// </summary>
    const float DAMAGE_SHOW_TIME = 0.7f;

    CharacterBase m_charBase = null;
    Transform m_uiTransform = null;

    UISprite m_hpGauge;
    UISprite m_hpTransition;
    UISprite m_spGauge;
    UILabel m_damageLabel;
    UILabel m_buffLabel;

    /// <summary>
    /// Seconds left before each label hides; zero or less means no countdown is running.
    /// </summary>
    float m_damageLeftTime;
    float m_buffLeftTime;

    public void Init(CharacterBase cb)
    {
        m_charBase = cb;

        // A child of the character, so it is shown and removed with it.
        GameObject uiObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/CharacterUI");
        m_uiTransform = uiObj.transform;
        m_uiTransform.parent = cb.Transform;
        m_hpGauge = m_uiTransform.FindChild("HP/Gauge").GetComponent<UISprite>();
        m_hpTransition = m_uiTransform.FindChild("HP/Transition").GetComponent<UISprite>();
        m_spGauge = m_uiTransform.FindChild("SP/Gauge").GetComponent<UISprite>();
        m_damageLabel = m_uiTransform.FindChild("DamageLabel").GetComponent<UILabel>();
        m_buffLabel = m_uiTransform.FindChild("BuffLabel").GetComponent<UILabel>();

        // Monsters have no skill gauge.
        NGUITools.SetActive(m_spGauge.transform.parent.gameObject, !cb.IsMonster);
        NGUITools.SetActive(m_damageLabel.gameObject, false);
        HideBuffLabel();

        // isDirect makes the transition bar start level with the gauge instead of draining down
        // from the prefab's value.
        UpdateHP(true);
        UpdateSP();
    }

    public void SetActive(bool b)
    {
        NGUITools.SetActive(m_uiTransform.gameObject, b);
    }

    public void UpdateHP(bool isDirect = false)
    {
        m_hpGauge.fillAmount = (float)m_charBase.Stat.HpRate;
        // A rise in HP moves the transition bar up at once (gauge 0.6, bar 0.4 gives bar 0.6);
        // only drops are trailed by UpdateCoroutine.
        if (isDirect || m_hpTransition.fillAmount < m_hpGauge.fillAmount)
        {
            m_hpTransition.fillAmount = m_hpGauge.fillAmount;
        }
    }

    public void UpdateSP()
    {
        // Fraction of the skill gauge filled, e.g. 30 SP of 120 gives 0.25.
        m_spGauge.fillAmount = (float)m_charBase.Stat.Sp / (float)m_charBase.Stat.MaxSp;
    }

    /// <summary>
    /// Shows "Miss", or the amount rounded down: green for healing, yellow for a critical hit.
    /// </summary>
    public void AddDamageLabel(DamageInfo damageInfo)
    {
        // While the display is hidden, hits show no number and the timer is left alone.
        if (!m_uiTransform.gameObject.activeSelf)
        {
            return;
        }

        NGUITools.SetActive(m_damageLabel.gameObject, true);
        m_damageLeftTime = DAMAGE_SHOW_TIME;

        if (damageInfo.isMiss)
        {
            m_damageLabel.text = "Miss";
            m_damageLabel.color = Color.white;
            return;
        }

        // Abs and then the int cast cut off the fraction, so -12.7 shows "12".
        m_damageLabel.text = ((int)Mathf.Abs(damageInfo.resultDamage)).ToString();
        // Positive results are healing; zero and negative results take the damage colours.
        if (damageInfo.resultDamage > 0f)
        {
            m_damageLabel.color = Color.green;
        }
        else
        {
            m_damageLabel.color = damageInfo.isCritical ? Color.yellow : Color.white;
        }
    }

    public void ShowBuffLabel(string text, BUFFLABEL_COLOR_TYPE colorType, int fontSize, float effectTime, float showTime)
    {
        NGUITools.SetActive(m_buffLabel.gameObject, true);
        m_buffLabel.text = text;
        m_buffLabel.fontSize = fontSize;
        m_buffLabel.color = GetLabelColor(colorType);
        // The label stays up for both times added, e.g. 0.5 + 1.5 gives 2 seconds.
        m_buffLeftTime = effectTime + showTime;
    }

    public void HideBuffLabel()
    {
        m_buffLeftTime = 0f;
        NGUITools.SetActive(m_buffLabel.gameObject, false);
    }

    Color GetLabelColor(BUFFLABEL_COLOR_TYPE colorType)
    {
        if (colorType.Equals(BUFFLABEL_COLOR_TYPE.YELLOW)) return Color.yellow;
        if (colorType.Equals(BUFFLABEL_COLOR_TYPE.GREEN)) return Color.green;
        if (colorType.Equals(BUFFLABEL_COLOR_TYPE.BLUE)) return new Color(0f, 0.6f, 1f);
        // Any other colour type falls back to purple.
        return new Color(0.7f, 0.3f, 1f);
    }

    public void UpdateCoroutine(float deltaTime)
    {
        // Uses the renderer's world height so the display follows the character's head each tick.
        m_uiTransform.position = m_charBase.Position + Vector3.up * m_charBase.Renderer.GetWorldHeight();

        if (m_hpTransition.fillAmount > m_hpGauge.fillAmount)
        {
            // Max stops the shrinking bar at the real gauge, so it never drops below the current
            // HP.
            m_hpTransition.fillAmount = Mathf.Max(m_hpGauge.fillAmount, m_hpTransition.fillAmount - NobDefine.Constant.GAUGE_TRANSITION_SPEED * deltaTime);
        }

        if (m_damageLeftTime > 0f)
        {
            m_damageLeftTime -= deltaTime;
            if (m_damageLeftTime <= 0f)
            {
                NGUITools.SetActive(m_damageLabel.gameObject, false);
            }
        }

        if (m_buffLeftTime > 0f)
        {
            m_buffLeftTime -= deltaTime;
            if (m_buffLeftTime <= 0f)
            {
                // HideBuffLabel also sets the timer back to zero, so the countdown stops until the
                // next ShowBuffLabel.
                HideBuffLabel();
            }
        }
    }
}
