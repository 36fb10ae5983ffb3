/*
 * Shows one character in a PvP roster. SlotInit builds a SlotData child from a prefab and wires
 * its button back to this object. When HP display is on, Update copies the bound character's HP
 * rate, or its death, onto the gauge every frame.
 */
using UnityEngine;
        
public class UIPvpSlot : MonoBehaviour {
    private Transform m_tranasform;
    private CharacterBase m_charBase;
    private SlotData m_slot;
    private UISprite m_dieSprite;
    private UISprite m_hpGauge;
    private UISprite m_selectSprite;

    private bool m_ShowHP;

    public void SlotInit(CharData curCharData, GameObject slotObj, float scaleRate = 0.7f, bool showHP = true)
    {
        m_ShowHP = showHP;
        m_tranasform = transform;
        // Only x and y are scaled; z stays at 1.
        m_tranasform.localScale = new Vector3(scaleRate, scaleRate, 1f);

        GameObject slotdd = (GameObject)GameObject.Instantiate(slotObj);
        slotdd.transform.parent = m_tranasform;
        slotdd.transform.localPosition = Vector3.zero;
        slotdd.transform.localScale = Vector3.one;

        m_slot = slotdd.GetComponent<SlotData>();
        m_slot.Init(true, null, "empty", false);
        m_slot.SetCharData(curCharData, false, false, false, false);
        // NoblessButton clicks are routed to OnClickSlot on this object.
        m_slot.GetComponent<NoblessButton>().target = m_tranasform.gameObject;
        m_slot.GetComponent<NoblessButton>().functionName = "OnClickSlot";

        m_dieSprite = m_tranasform.FindChild("Die").GetComponent<UISprite>();
        m_dieSprite.gameObject.SetActive(false);

        m_hpGauge = m_tranasform.FindChild("Hp/Gauge").GetComponent<UISprite>();
        m_hpGauge.fillAmount = 1f;
        // Hiding the Hp parent hides the gauge, and Update also skips HP work when showHP is
        // false.
        m_tranasform.FindChild("Hp").gameObject.SetActive(showHP);

        m_selectSprite = m_tranasform.FindChild("Select").GetComponent<UISprite>();
        m_selectSprite.gameObject.SetActive(false);
    }

    public void Init(CharacterBase curChar, GameObject slotObj, float scaleRate = 0.7f, bool showHP = true)
    {
        m_charBase = curChar;
        // Stores the live character first; SlotInit passes only its CharData to the slot.
        SlotInit(curChar.CharData, slotObj, scaleRate, showHP);
    }

	public void Update () {

        if(m_ShowHP)
        {
            // A null character counts as dead, so a slot set through UpdateSlot(CharData) shows
            // the die sprite and an empty gauge while HP display is on.
            if (null == m_charBase || m_charBase.IsDead(true))
            {
                m_dieSprite.gameObject.SetActive(true);
                m_hpGauge.fillAmount = 0f;
            }
            else
            {
                m_dieSprite.gameObject.SetActive(false);
                m_hpGauge.fillAmount = (float)m_charBase.Stat.HpRate;
            }
        }

	}

    public void UpdateSlot(CharacterBase cb)
    {
        m_charBase						= cb;
        m_slot.SetCharData(m_charBase.CharData, false, false, false, false);
    }
    public void UpdateSlot(CharData curCharData)
    {
        m_charBase						= null;
        m_slot.SetCharData(curCharData, false, false, false, false);
    }

    public void ResetSlot()
    {
        m_dieSprite.gameObject.SetActive(false);
        // With HP display on, the next Update overwrites these values from the bound character.
        m_hpGauge.fillAmount = 1f;
        m_slot.Reset();
    }

    public void SetSelect(CharacterBase cb)
    {
        // The highlight shows only for the character this slot is bound to; null or any other
        // character hides it.
        if (null != cb && cb.Equals(m_charBase))
        {
            m_selectSprite.gameObject.SetActive(true);
        }
        else
        {
            m_selectSprite.gameObject.SetActive(false);
        }
    }

    public void OnClickSlot()
    {
    }
}
