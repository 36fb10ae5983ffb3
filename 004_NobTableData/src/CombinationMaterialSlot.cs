/*
 * Runs one ingredient slot in the character combination window. The slot shows a requirement, set
 * by SetCombIngreData or SetCharTableData, or the character the player registered into it through
 * RegistCharacter, and UpdateSlot redraws whichever of these applies. Init must run first because
 * it caches the widgets and creates three effect objects. StartCombinationEffect later uses these
 * effects to fly a trail from the slot to a target position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using NobDefine;
using NobTableData;

public class CombinationMaterialSlot : MonoBehaviour {
	
	Transform m_transform;
	OnCharacterCombination m_window;
	CombIngreTableData m_data;
	CharTableData m_charTableData;
	/// <summary>
	/// The player's character placed in this slot, or null when the slot is empty; IsRegistered
	/// reports this.
	/// </summary>
	CharData m_charData;
	
	UISprite m_faceSpr;
	UISprite m_gradeSpr;
	UILabel m_levelText;
	
	GameObject m_combinationStart;
	GameObject m_combiantionEnd;
	GameObject m_combinationTrail;
	
	#region EventMethods
	
	public void Init(OnCharacterCombination window) {
		m_transform = transform;
		m_charData = null;
		m_window = window;
		
		m_faceSpr = m_transform.FindChild("Face").GetComponent<UISprite>();
		m_gradeSpr = m_transform.FindChild("Grade").GetComponent<UISprite>();
		m_levelText = m_transform.FindChild("Level").GetComponent<UILabel>();
		
		#region CombinationStartEffect
		m_combinationStart = ResourcesLoader.InstantiateAndReAssignShader("UI/Effect/Combination_start");
		m_combinationStart.transform.parent = m_transform;
		m_combinationStart.transform.localPosition = Vector3.zero;
		m_combinationStart.transform.localScale = Vector3.one;
		m_combinationStart.SetActive(false);
		#endregion
		
		#region CombinationEndEffect
		m_combiantionEnd = ResourcesLoader.InstantiateAndReAssignShader("UI/Effect/Combination_end");
		m_combiantionEnd.transform.parent = m_transform;
		m_combiantionEnd.transform.localPosition = Vector3.zero;
		m_combiantionEnd.transform.localScale = Vector3.one;
		m_combiantionEnd.SetActive(false);
		#endregion
		
		#region CombinationTrail
		m_combinationTrail = ResourcesLoader.InstantiateAndReAssignShader("UI/Effect/Combination_trail");
		m_combinationTrail.transform.parent = m_transform;
		m_combinationTrail.transform.localPosition = Vector3.zero;
		m_combinationTrail.transform.localScale = Vector3.one;
		m_combinationTrail.SetActive(false);
		#endregion
	}
	
	public void SetCombIngreData(CombIngreTableData data) {
		m_data = data;
		// Each setter clears the other requirement and any registered character, so UpdateSlot
		// sees at most one requirement; it also hides effects left over from an earlier run.
		m_charTableData = null;
		m_charData = null;
		
		m_combinationStart.SetActive(false);
		m_combiantionEnd.SetActive(false);
		m_combinationTrail.SetActive(false);
		
		UpdateSlot();
	}
	
	public void SetCharTableData(CharTableData data) {
		m_data = null;
		m_charTableData = data;
		m_charData = null;
		
		m_combinationStart.SetActive(false);
		m_combiantionEnd.SetActive(false);
		m_combinationTrail.SetActive(false);
		
		UpdateSlot();
	}
	
	public void RegistCharacter(CharData charData) {
		// Registering the same character again does nothing.
		if (m_charData != null && m_charData.Equals(charData) == true) {
			return;
		}
		
		// The scroll list is updated before m_charData is replaced, because clearing with null
		// must unmark the slot of the character that was registered before.
		if (charData != null) {
			EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, true, false);
		}
		else {
			EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(m_charData.dbIndex, false, false);
		}
		
		m_charData = charData;
		UpdateSlot();
	}
	
	void UpdateSlot() {
		// With no requirement set, the slot shows an 80 by 80 X mark and hides the grade and
		// level.
		if (m_data == null && m_charTableData == null) {
			m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("NoblessLobby");
			m_faceSpr.spriteName = "XMark";
			m_faceSpr.width = 80;
			m_faceSpr.height = 80;
			m_faceSpr.color = Color.white;
			m_faceSpr.gameObject.SetActive(true);
			
			m_gradeSpr.gameObject.SetActive(false);
			m_levelText.gameObject.SetActive(false);
		}
		else {
			m_faceSpr.width = 105;
			m_faceSpr.height = 105;
			m_faceSpr.gameObject.SetActive(true);
			m_gradeSpr.gameObject.SetActive(true);
			m_levelText.gameObject.SetActive(true);
			
			// A registered character takes precedence over the requirement and is drawn in full
			// colour; requirements below are drawn dimmed.
			if (m_charData != null) {
				m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
				m_faceSpr.spriteName = m_charData.tableData.basePath;
				m_faceSpr.color = Color.white;
				if (m_charData.tableData.wakenType.Equals(AWAKE_TYPE.PVP_Awaken) == true) {
					m_gradeSpr.spriteName = "PVP_Rank06";
				}
				else if (m_charData.tableData.wakenType.Equals(AWAKE_TYPE.PVE_Awaken) == true) {
					m_gradeSpr.spriteName = "PVE_Rank06";
				}
				else {
					m_gradeSpr.spriteName = Util.CombineString("Rank0", m_charData.tableData.value.ToString());
				}
				m_gradeSpr.MakePixelPerfect();
				m_gradeSpr.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
				m_levelText.text = Util.CombineString("LV.", m_charData.level.ToString());
			}
			else if (m_data != null) {
				// An any-character requirement shows a generic item icon chosen by whether the
				// grade is below 4; a fixed requirement shows the icon of the group's character at
				// that grade.
				if (m_data.ingredientType.Equals(COMB_INGRE_TYPE.AnyCharacter) == true) {
					m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
					m_faceSpr.spriteName = m_data.ingredientGrade < 4 ? "2011001" : "2011002";
				}
				else {
					CharTableData charData = Util.GetCharDataByGroupIndex(m_data.ingredientGroupID, m_data.ingredientGrade);
					m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
					m_faceSpr.spriteName = charData.basePath;
				}
				m_faceSpr.color = new Color(0.25f, 0.25f, 0.25f);
				
				m_gradeSpr.spriteName = Util.CombineString("Rank0", m_data.ingredientGrade.ToString());
				m_gradeSpr.MakePixelPerfect();
				m_gradeSpr.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
				m_levelText.text = Util.CombineString("LV.", m_data.ingredientLevel.ToString());
			}
			else if (m_charTableData != null) {
				m_faceSpr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
				m_faceSpr.spriteName = m_charTableData.basePath;
				m_faceSpr.color = new Color(0.25f, 0.25f, 0.25f);
				if (m_charTableData.wakenType.Equals(AWAKE_TYPE.PVP_Awaken) == true) {
					m_gradeSpr.spriteName = "PVP_Rank06";
				}
				else if (m_charTableData.wakenType.Equals(AWAKE_TYPE.PVE_Awaken) == true) {
					m_gradeSpr.spriteName = "PVE_Rank06";
				}
				else {
					m_gradeSpr.spriteName = Util.CombineString("Rank0", m_charTableData.value.ToString());
				}
				m_gradeSpr.MakePixelPerfect();
				m_gradeSpr.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
				m_levelText.text = "LV.1";
			}
		}
	}
	
	void OnClick() {
		// Being Effect.
		if (m_window.IsEffect() == true) {
			return;
		}
		
		if (m_charData != null) {
			m_window.ReleaseCharSlot(this);
		}
	}
	
	public CombIngreTableData GetMatData() {
		return m_data;
	}
	
	public CharTableData GetCharTableData() {
		return m_charTableData;
	}
	
	public CharData GetCharData() {
		return m_charData;
	}
	
	public bool IsRegistered() {
		return m_charData != null;
	}
	

	public void HideSlotCheck() {
		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
	}

	/// <summary>
	/// Clears the check marks in the character scroll list whenever this slot is disabled.
	/// </summary>
	void OnDisable() {
		HideSlotCheck ();
	}
	
	#endregion
	
	#region Public Methods
	
	public IEnumerator StartCombinationEffect(Vector3 targetPos) {
		
		Singleton<SoundManager>.Instance.PlayUISound("ui_combination1", 0f, 1f);
		m_combinationStart.gameObject.SetActive(true);
		m_combinationTrail.gameObject.SetActive(true);
		m_combiantionEnd.gameObject.SetActive(false);
		
		List<Vector3> path = new List<Vector3>();
		// The trail follows an iTween path over 0.8 seconds with cubic ease-in: from the slot,
		// through a random point within 0.5 units of it on x and y, to targetPos.
		float minX = m_transform.position.x - 0.5f;
		float maxX = m_transform.position.x + 0.5f;
		float minY = m_transform.position.y - 0.5f;
		float maxY = m_transform.position.y + 0.5f;
		m_combinationTrail.transform.position = m_transform.position;
		path.Add(new Vector3(Random.Range(minX, maxX), Random.Range(minY, maxY), 0));
		path.Add(targetPos);
		
		Hashtable hash = new Hashtable();
		hash.Add("path", path.ToArray());
		hash.Add("time", 0.8f);
		hash.Add("easetype", iTween.EaseType.easeInCubic);
		iTween.MoveTo(m_combinationTrail.gameObject, hash);
		
		m_faceSpr.gameObject.SetActive(false);
		m_gradeSpr.gameObject.SetActive(false);
		m_levelText.gameObject.SetActive(false);
		
		// The wait runs 0.1 seconds past the tween; then the start and trail effects are hidden
		// and the end effect appears at the target, while the slot's face, grade and level stay
		// hidden.
		yield return new WaitForSeconds(0.8f + 0.1f);
		
		m_combinationStart.gameObject.SetActive(false);
		m_combinationTrail.gameObject.SetActive(false);
		m_combiantionEnd.transform.position = targetPos;
		m_combiantionEnd.SetActive(true);
	}
	
	#endregion
}
