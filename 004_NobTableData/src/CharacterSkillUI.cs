/*
 * Runs one character's panel. Init binds a CharacterBase, finds child widgets by name and fills
 * them in: skill buttons, face, rank, level, death marker, friend icon and HP gauge. Init must run
 * before any other method, because it creates the list of skill buttons. After that, the caller
 * ticks UpdateCoroutine every frame and pushes reservation order, bubble highlights and death to
 * the same buttons.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterSkillUI : MonoBehaviour {

    private Transform m_transform;
	private CharacterBase m_charBase;

	private List<ButtonSkill> m_skillBtnList;

	private UISprite m_hpGauge;
    private UISprite m_dieSpr;
    private UISprite m_faceSpr;
    private UILabel m_rankLabel;
    private UILabel m_levelLabel;
    private GameObject m_FriendIcon;
	
    
	public void Init(CharacterBase cb, bool isFriend) {
		m_transform = transform;
        
		// 캐릭터 ref 보관
		m_charBase = cb;

		// 스킬 버튼 ref획득
		if (m_skillBtnList == null) {
			// The list is cleared rather than replaced when it already exists, so calling Init
			// again rebinds the same panel.
			m_skillBtnList = new List<ButtonSkill>();
		} else {
			m_skillBtnList.Clear();
		}

		for (int i = 0; i < NobDefine.Constant.CHAR_SKILL_COUNT; i++) {
			ButtonSkill btnSkill = m_transform.FindChild ("Btn_Skill" + i).GetComponent<ButtonSkill> ();	

			List<DungeonSkillData> skillList = cb.Skill.GetSkillList();

			// An empty slot clears its button but leaves it out of the list, so later loops touch
			// only buttons that hold a skill. List indexes can then differ from the child numbers:
			// skills [null, A] leave Btn_Skill1 at index 0.
			if (skillList.Count <= i || skillList [i] == null) {
				btnSkill.Init (null);
				continue;
			} else {
				btnSkill.Init (skillList [i]);
				m_skillBtnList.Add (btnSkill);
			}
		}
        
        // face Sprite 
        // 캐릭터 그림 설정 
        // 등급 설정
        // 레벨 설정
        m_faceSpr = m_transform.FindChild("Face").GetComponent<UISprite>();
        m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
        m_faceSpr.spriteName = cb.CharData.tableData.basePath;
        m_rankLabel = m_transform.FindChild("Rank/Label").GetComponent<UILabel>();
        m_rankLabel.text = cb.CharData.tableData.value.ToString();
        m_levelLabel = m_transform.FindChild("Level").GetComponent<UILabel>();
        m_levelLabel.text = Util.CombineString("Lv.", cb.CharData.GetCharLevelString());

        // die Sprite
        // 죽었을 때 보이는 녀석 초기에는 disable
        m_dieSpr = m_transform.FindChild("Die").GetComponent<UISprite>();
        NGUITools.SetActive(m_dieSpr.gameObject, false);
        
        // 친구 FriendIcon 설정 (친구 캐릭은 Icon 보임)
        m_FriendIcon = m_transform.FindChild("Friend").gameObject;
        ActiveFriendIcon(isFriend);
	
		// HpGauge 획득
		m_hpGauge = m_transform.FindChild ("HpGauge").GetComponent<UISprite> ();
		// The gauge starts full and is refilled from the HP rate on each tick.
		m_hpGauge.fillAmount = 1f;	
	}
	
	public void SetActive(bool b) {
		NGUITools.SetActive(m_transform.gameObject, b);
	}

	public ButtonSkill GetButton(NobDefine.SKILL_TYPE type) {

		for (int i = 0; i < m_skillBtnList.Count; i++) {
			// Returns the first button whose skill has this type, or null if none has it.
			if(m_skillBtnList[i].GetCurSkillData().skillData.tableData.type.Equals(type)) {
				return m_skillBtnList[i];
			}
		}

		return null;
	}

	public void UpdateCoroutine(float deltaTime) {
		// While the panel is inactive, both the button ticks and the HP refresh are skipped.
		if (m_transform.gameObject.activeSelf) {
			for (int i = 0; i < m_skillBtnList.Count; i++) {
				m_skillBtnList[i].UpdateCoroutine(deltaTime);
			}

			if(null != m_charBase) {
				m_hpGauge.fillAmount = (float)m_charBase.Stat.HpRate;
			}
		}
	}

	public void UpdateSkillReservUI(List<DungeonSkillData> reservList)
	{
		for (int i = 0; i < m_skillBtnList.Count; i++) {
			// Every button is reset first, so a skill that has left reservList loses its old mark.
			m_skillBtnList[i].CancelReserv();

			DungeonSkillData data = m_skillBtnList[i].GetCurSkillData();
			if (null == data) {
				continue;
			}

			for (int j = 0; j < reservList.Count; j++) {
				if (reservList[j].Equals(data)) {
					// The shown order is 1-based: a skill at reservList[2] shows 3.
					m_skillBtnList[i].SetReserv(j + 1);
					break;
				}
			}
		}
	}
    
	public void UpdateBubbleSkillEffect(List<DungeonSkillData> bubbleList) {

		for(int i=0; i<m_skillBtnList.Count; i++) {
			DungeonSkillData data = m_skillBtnList[i].GetCurSkillData();
			if (null == data) {
				continue;
			}
			
			// Each call turns the effect on or off, so the buttons match the current bubbleList
			// exactly.
			if(bubbleList.Contains(data)) {
				m_skillBtnList[i].SetActiveBubbleSkillEffect(true);
			} else {
				m_skillBtnList[i].SetActiveBubbleSkillEffect(false);
			}
		}
	}
    public void HideBubbleSkillEffect()
    {
        for (int i = 0; i < m_skillBtnList.Count; i++)
        {
            DungeonSkillData data = m_skillBtnList[i].GetCurSkillData();
            if (null == data)
            {
                continue;
            }

            m_skillBtnList[i].HideBubbleSkillEffect();
        }
    }
    // 캐릭터 죽었다는 뜻
    public void SetDie()
    {
        // The death marker was hidden in Init and is only shown from here.
        NGUITools.SetActive(m_dieSpr.gameObject, true);
        for (int i = 0; i < m_skillBtnList.Count; i++)
        {
            m_skillBtnList[i].SetDie();
        }
    }
    // 친구 캐릭터 인지 확인 (친구 캐릭이면 폼이 보임.)
    public void ActiveFriendIcon(bool val)
    {
        m_FriendIcon.SetActive(val);
    }
}
