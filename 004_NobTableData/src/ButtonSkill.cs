/*
 * Drives one skill button in the dungeon UI. Init binds it to a DungeonSkillData, fills the icon,
 * name and description labels and the bubble indicators from the skill's table data, and registers
 * click, press and release handlers on NoblessButton. Pressing shows the description panel and
 * releasing hides it; a click forwards the skill to DungeonManager when its owner is alive. A
 * caller ticks UpdateCoroutine to shade the button by cooldown or SP. Init must run first, since
 * the other methods use the child references it caches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ButtonSkill : MonoBehaviour
{
	/// <summary>
	/// Seconds given to NoblessButton.pressEventTime in Init.
	/// </summary>
	private const float SHOW_DESC_PRESS_TIME = 0.5f;
	private Transform m_transform = null;
	private DungeonSkillData m_skillData = null;
	private UILabel m_name = null;
	private UILabel m_reserv = null;
	private UISprite m_dark = null;
	private UILabel m_coolTime = null;
	private Transform m_skillDesc = null;
	private UILabel m_skillDescText = null;
	private UILabel m_skillName = null;

	/// <summary>
	/// Wanted visibility of the chain effect, kept so UpdateBubbleEffect can restore it after
	/// HideBubbleSkillEffect.
	/// </summary>
	private bool m_isSkillBubble = false;
	private UIParticle m_bubbleSkillEffect = null;

	/// <summary>
	/// Holds the four sprites found under "Bubble/0" to "Bubble/3" in Init.
	/// </summary>
	private UISprite[] m_bubbles = null;


	public void Init(DungeonSkillData skillData)
	{
		m_transform = transform;
		m_skillData = skillData;
		m_isSkillBubble = false;


		UISprite buttonSprite = m_transform.FindChild("Skill").GetComponent<UISprite>();
		// With no skill the button is hidden and Init returns early, so every cached reference
		// except m_transform stays null.
		if(null == m_skillData)
		{
			NGUITools.SetActive(gameObject, false);
			return;
		}

		buttonSprite.spriteName = m_skillData.skillData.tableData.iconName;

		NGUITools.SetActive(gameObject, true);
		m_name = m_transform.FindChild("Name").GetComponent<UILabel>();
		m_name.text = m_skillData.skillData.tableData.name;

		m_reserv = m_transform.FindChild("Reserv").GetComponent<UILabel>();
		m_dark = m_transform.FindChild("Dark").GetComponent<UISprite>();
		m_coolTime = m_transform.FindChild("CoolTime").GetComponent<UILabel>();
		NGUITools.SetActive(m_coolTime.gameObject, false);

		m_skillDesc = m_transform.FindChild("Desc");
		m_skillName = m_transform.FindChild("Desc/Name").GetComponent<UILabel>();
		m_skillName.text = skillData.skillData.tableData.name;
		m_skillDescText = m_transform.FindChild("Desc/Text").GetComponent<UILabel>();

		m_skillDescText.text = skillData.skillData.GetSkillDesc();

		SetActiveSkillDesc(false);


		Transform skillChainEffect = ResourcesLoader.InstantiateAndReAssignShader("UI/Effect/Skill_Chain_Button").transform;
		skillChainEffect.parent = m_transform;
		skillChainEffect.localPosition = Vector3.zero;
		skillChainEffect.localScale = Vector3.one;
		m_bubbleSkillEffect = skillChainEffect.gameObject.AddComponent<UIParticle>();
		m_bubbleSkillEffect.gameObject.SetActive(false);


		int bubbleCount = 4;
		int curBubbleCount = 0;
		Color bubbleColor = Color.white;
		m_bubbles = new UISprite[bubbleCount];

		// useBubble wins over stackBubble: blue marks bubbles used, red marks bubbles stacked. For
		// example, useBubble 2 shows bubbles 0 and 1 in blue and hides 2 and 3; a count of 4 or
		// more shows all four.
		if(skillData.skillData.tableData.useBubble > 0)
		{
			curBubbleCount = skillData.skillData.tableData.useBubble;
			bubbleColor = new Color(0f, 0.55f ,1f);
		}
		else if(skillData.skillData.tableData.stackBubble > 0)
		{
			curBubbleCount = skillData.skillData.tableData.stackBubble;
			bubbleColor = new Color(1f, 0.04f, 0.04f);
		}

		for(int i=0; i<bubbleCount; ++i)
		{
			m_bubbles[i] = m_transform.FindChild("Bubble/" + i.ToString()).GetComponent<UISprite>();
			m_bubbles[i].color = bubbleColor;
			NGUITools.SetActive(m_bubbles[i].gameObject, i < curBubbleCount);
		}



		// Must follow the lookup of m_reserv above, which it uses.
		CancelReserv();
		m_transform.GetComponent<NoblessButton>().setMethod(gameObject, "OnClickSkillBtn", "OnPressSkillBtn", "OnReleaseSkillBtn");
		m_transform.GetComponent<NoblessButton>().pressEventTime = SHOW_DESC_PRESS_TIME;
	}


	/** Get Member */
	public DungeonSkillData GetCurSkillData()
	{
		return m_skillData;
	}

	/** Set Function */
	public void SetReserv(int idx)
	{
		NGUITools.SetActive(m_reserv.gameObject, true);
		// Shows this button's reservation index inside the localized format text.
		m_reserv.text = string.Format(LanguageManager.GetText("UiText_107"), idx);
	}

	public void CancelReserv()
	{
		NGUITools.SetActive(m_reserv.gameObject, false);
	}

	/** Event Function */
	public void OnPressSkillBtn()
	{
		SetActiveSkillDesc(true);
	}

	public void OnReleaseSkillBtn()
	{
		SetActiveSkillDesc(false);
	}

	public void OnClickSkillBtn()
	{
		// Clicks are ignored without a skill, without an owner, or when the owner is dead.
		if(null == m_skillData) return;
		if(null == m_skillData.owner) return;
		if(m_skillData.owner.IsDead(true)) return;

		Singleton<SoundManager>.Instance.PlayUISound("ui_battlebutton");

		DungeonManager.Instance.OnClickSkill(m_skillData);
	}


	/** Update */
	public void UpdateCoroutine(float deltaTime)
	{
		UpdateCoolTime(deltaTime);
	}

	public void UpdateCoolTime(float deltaTime)
	{
		if(null == m_skillData) return;
		if(null == m_skillData.owner || m_skillData.owner.IsDead(true)) return;

		// During a character swap the button is fully darkened whatever the cooldown.
		if(DungeonManager.Instance.State.Equals(DUNGEON_STATE.SWAPCHARACTER))
		{
			SetDarkRate(1f);
		}
		else if(m_skillData.Type.Equals(NobDefine.SKILL_TYPE.Extreme))
		{
			// Extreme skills ignore cooldown and become usable only once SP reaches MaxSp.
			if(m_skillData.owner.Stat.Sp >= m_skillData.owner.Stat.MaxSp)
			{
				SetDarkRate(0f);
			}
			else
			{
				SetDarkRate(1f);
			}
		}
		else
		{
			if(m_skillData.leftUseTime <= 0f)
			{
				SetDarkRate(0f);
				NGUITools.SetActive(m_coolTime.gameObject, false);
			}
			else
			{
				// The dark fill is the share of cooldown left. With leftUseTime 2.3 and
				// maxCoolTime 5, the fill is 0.46 and the label reads 3, because adding 1 before
				// truncating makes 2.3 show as 3.
				float rate = (float)m_skillData.leftUseTime / (float)m_skillData.maxCoolTime;
				SetDarkRate(rate);

				m_coolTime.text = ((int)(m_skillData.leftUseTime + 1)).ToString();

				// The number is hidden when the skill's cooldown equals the global skill cooldown.
				NGUITools.SetActive(m_coolTime.gameObject, !((float)m_skillData.maxCoolTime == NobDefine.Constant.GLOBAL_SKILL_COOLTIME));
			}
		}
	}

	private void SetActiveSkillDesc(bool b)
	{
		NGUITools.SetActive(m_skillDesc.gameObject, b);
	}

	/** Dark */
	public void SetDarkRate(float f)
	{
		m_dark.fillAmount = f;
	}


	/** Die */
	public void SetDie()
	{
		NGUITools.SetActive(m_coolTime.gameObject, false);
		SetDarkRate(1f);
	}


	/** Effect - BubbleSkill */
	public void SetActiveBubbleSkillEffect(bool b)
	{
		m_isSkillBubble = b;

		// The back widget is taken from the parent's "Level" label on the first call only.
		if(null == m_bubbleSkillEffect.BackWidget)
		{
			m_bubbleSkillEffect.BackWidget = m_transform.parent.FindChild("Level").GetComponent<UILabel>();
		}

		UpdateBubbleEffect();
	}

	public void HideBubbleSkillEffect()
	{
		m_bubbleSkillEffect.gameObject.SetActive(false);
	}

	public void UpdateBubbleEffect()
	{
		m_bubbleSkillEffect.gameObject.SetActive(m_isSkillBubble);
	}



	public IEnumerator StartBubbleHighlight(bool isUse)
	{
		// Uses the same blue and red as Init, so the tween returns bubbles to their normal color.
		Color originColor = isUse==true ? new Color(0f, 0.55f ,1f) : new Color(1f, 0.04f, 0.04f);


		// 1) Set to Destination Color & Scale (PingPong)
		for(int i=0; i<m_bubbles.Length; ++i)
		{
			// Only the bubbles Init left active are flashed.
			if(false == m_bubbles[i].gameObject.activeSelf) continue;

			m_bubbles[i].transform.localScale = new Vector3(1.3f, 1.3f, 0);
			m_bubbles[i].color = Color.white;
		}


		// 2) Wait
		yield return new WaitForSeconds(0.1f);


		// 3) Play Tween from PingPongDestColor to OriginColor
		for(int i=0; i<m_bubbles.Length; ++i)
		{
			if(false == m_bubbles[i].gameObject.activeSelf) continue;

			// Both tweens run for 0.5 seconds, fading from white to the bubble color and shrinking
			// from 1.3 back to scale 1.
			TweenColor.Begin(m_bubbles[i].gameObject, 0.5f, originColor);
			TweenScale.Begin(m_bubbles[i].gameObject, 0.5f, Vector3.one);
		}
	}
}
