/*
 * Shows a hero's attack, defence and health as three sliders and three colored labels. Init must
 * run first to find the six child widgets. Set fills them from a CharData, or clears and hides the
 * view when given null, while Reset only clears them.
 */
using System.Collections.Generic;
using UnityEngine;

public class OnDefaultStat : MonoBehaviour 
{
	private Transform m_transform;

	private UISlider m_slider_Atk;
	private UISlider m_slider_Def;
	private UISlider m_slider_Health;

	private UILabel m_lbAtk;
	private UILabel m_lbDef;
	private UILabel m_lbHealth;
	
	public void Init()
	{
		m_transform = transform;

		m_slider_Atk = m_transform.FindChild("Slider_Atk").GetComponent<UISlider>();
		m_slider_Def = m_transform.FindChild("Slider_Def").GetComponent<UISlider>();
		m_slider_Health = m_transform.FindChild("Slider_Health").GetComponent<UISlider>();

		m_lbAtk = m_transform.FindChild("Value_Atk").GetComponent<UILabel>();
		m_lbDef = m_transform.FindChild("Value_Def").GetComponent<UILabel>();
		m_lbHealth = m_transform.FindChild("Value_Health").GetComponent<UILabel>();
	}

	public void Set(CharData charData, string hexColor = "FFFFFF")
	{
		if(charData == null)
		{
			Reset();
			m_transform.gameObject.SetActive(false);
			return;
		}	

		// Each shown value is a base stat plus the extra stat derived from it; its slider is that
		// sum over the max stat for tableData.value, so ATK 450 against a max of 900 fills half.
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> charStat = charData.GetBaseStat(false);
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStat = charData.GetAddStat(charStat);

		float ATK = charStat[NobDefine.CHAR_STAT_TYPE.Attack] + addStat[NobDefine.CHAR_STAT_TYPE.Attack];
		float DEF = charStat[NobDefine.CHAR_STAT_TYPE.Defence] + addStat[NobDefine.CHAR_STAT_TYPE.Defence];
		float HP = charStat[NobDefine.CHAR_STAT_TYPE.HealthPoint] + addStat[NobDefine.CHAR_STAT_TYPE.HealthPoint];

		float maxATK = Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.Attack, charData.tableData.value);
		float maxDEF = Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.Defence, charData.tableData.value);
		float maxHP = Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.HealthPoint, charData.tableData.value);

		m_slider_Atk.value = (ATK / maxATK);
		m_slider_Def.value = (DEF / maxDEF);
		m_slider_Health.value = (HP / maxHP);

		// Numbers are rounded and wrapped in NGUI color tags, e.g. "[FFFFFF]450[-]" with the
		// default color.
		m_lbAtk.text = Util.CombineString("[", hexColor, "]", Util.IntToStrBySpecificCulture(Mathf.RoundToInt(ATK)).ToString(), "[-]");
		m_lbDef.text = Util.CombineString("[", hexColor, "]", Util.IntToStrBySpecificCulture(Mathf.RoundToInt(DEF)).ToString(), "[-]");
		m_lbHealth.text = Util.CombineString("[", hexColor, "]", Util.IntToStrBySpecificCulture(Mathf.RoundToInt(HP)).ToString(), "[-]");
		NGUITools.SetActive(m_transform.gameObject, true);
	}

	/// <summary>
	/// Zeroes the sliders and blanks the labels but leaves the view active; Set hides it after
	/// calling this.
	/// </summary>
	public void Reset()
	{
		m_slider_Atk.value = 0f;
		m_slider_Def.value = 0f;
		m_slider_Health.value = 0f;

		m_lbAtk.text = string.Empty;
		m_lbDef.text = string.Empty;
		m_lbHealth.text = string.Empty;
	}
}
