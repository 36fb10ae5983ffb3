/*
 * Shows one combination recipe as a list row and starts it when the row is clicked. Init must run
 * first: it puts the row under a grid and caches the material, goods, reward and cooldown widgets.
 * SetData draws the reward and then calls SetMaterials and SetGoods. It picks the button sprite
 * and writes the cooldown text. SetMaterials sets m_matPossible, and that flag together with
 * m_remainTime controls both the button's look and whether OnClickCombination does anything.
 */
using UnityEngine;
using System.Collections.Generic;

using NobDefine;
using NobTableData;

public class CombinationDataSlot : MonoBehaviour {
	
	Transform m_transform;
	CombinationTableData m_curData;
	/// <summary>
	/// SetMaterials clears this when any shown ingredient is not owned; SetData and
	/// OnClickCombination read it.
	/// </summary>
	bool m_matPossible = false;
	/// <summary>
	/// Seconds of cooldown left; zero or less means the recipe can be used now.
	/// </summary>
	int m_remainTime;
	
	// Ingredient 6, Goods 3
	GameObject[] m_matSlots;
	GameObject[] m_goodsSlots;
	NoblessButton m_combinatinoButton;
	UISprite m_rewardFace;
	UISprite m_rewardGrade;
	UILabel m_rewardName;
	UILabel m_coolTimeLabel;
	
	#region Public Methods
	
	public void Init (UIGrid grid) {
		m_transform = transform;
		m_transform.parent = grid.transform;
		m_transform.localScale = Vector3.one;
		m_transform.localPosition = Vector3.zero;
		
		// These sizes limit each recipe to six ingredientList entries and three goodsIndexList
		// entries, because SetMaterials and SetGoods index these arrays directly.
		m_matSlots = new GameObject[6];
		m_goodsSlots = new GameObject[3];
		
		for (int i = 0; i < m_matSlots.Length; ++i) {
			m_matSlots[i] = m_transform.FindChild(Util.CombineString("Char", i.ToString())).gameObject;
		}
		for (int i = 0; i < m_goodsSlots.Length; ++i) {
			m_goodsSlots[i] = m_transform.FindChild(Util.CombineString("Goods", i.ToString())).gameObject;
		}
		
		m_combinatinoButton = m_transform.FindChild("ButtonCombination").GetComponent<NoblessButton>();
		m_rewardFace = m_transform.FindChild("Reward/Face").GetComponent<UISprite>();
		m_rewardGrade = m_transform.FindChild("Reward/Grade").GetComponent<UISprite>();
		m_rewardName = m_transform.FindChild("Reward/Name").GetComponent<UILabel>();
		m_coolTimeLabel = m_transform.FindChild("CoolTime").GetComponent<UILabel>();
	}
	
	public void SetData (CombinationTableData data, int remainTime) {
		m_curData = data;
		m_remainTime = remainTime;
		
		if (m_curData.rewardCategory.Equals(ITEM_CATEGORY.Character) == true) {
			CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(data.rewardIndex);
			
			m_rewardFace.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
			m_rewardFace.spriteName = charData.basePath;
			m_rewardGrade.gameObject.SetActive(true);
			// Awakened characters use a fixed rank sprite for each awaken type; other characters
			// use Rank0 followed by the grade value, so grade 3 gives Rank03.
			if (charData.wakenType.Equals(AWAKE_TYPE.PVP_Awaken) == true) {
				m_rewardGrade.spriteName = "PVP_Rank06";
			}
			else if (charData.wakenType.Equals(AWAKE_TYPE.PVE_Awaken) == true) {
				m_rewardGrade.spriteName = "PVE_Rank06";
			}
			else {
				m_rewardGrade.spriteName = Util.CombineString("Rank0", charData.value.ToString());
			}
			m_rewardGrade.MakePixelPerfect();
			m_rewardGrade.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
			
			if (data.combinationType.Equals(COMBINATION_TYPE.Normal) == true) {
				// Normal rewards show only the text after the last space: "A B" shows "B", and a
				// name with no space is shown whole. Combination types other than Normal and
				// AwakenChange leave the label unchanged.
				int length = charData.name.LastIndexOf(" ");
				if (length < 0) {
					m_rewardName.text = charData.name;
				}
				else {
					string token = charData.name.Substring(length + 1, charData.name.Length - (length + 1));
					m_rewardName.text = token;
				}
			}
			else if (data.combinationType.Equals(COMBINATION_TYPE.AwakenChange) == true) {
				m_rewardName.text = charData.name;
			}
		}
		else {
			ItemTableData itemData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(data.rewardIndex);
			
			m_rewardFace.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
			m_rewardFace.spriteName = itemData.iconName;
			m_rewardGrade.gameObject.SetActive(false);
			m_rewardName.text = itemData.name;
		}
		
		SetMaterials();
		SetGoods();
		
		// The ready sprite needs every ingredient owned and no cooldown left, the same test
		// OnClickCombination uses.
		if (m_matPossible == true && m_remainTime <= 0) {
			m_combinatinoButton.GetComponent<UISprite>().spriteName = "BTN_032";
		}
		else {
			m_combinatinoButton.GetComponent<UISprite>().spriteName = "BTN_031";
		}
		
		SetCoolTimeText();
	}
	
	void SetCoolTimeText() {
		// With no cooldown running, the label shows the recipe's full cooldown, converting
		// coolTime from hours to seconds; with a cooldown running, it shows the seconds left in
		// yellow. Example: 90061 seconds gives 1 day, 1 hour, 1 minute; leftover seconds are
		// dropped. A total of zero leaves the label blank.
		int totalTime = m_remainTime <= 0 ? m_curData.coolTime * 3600 : m_remainTime;
		
		if (totalTime.Equals(0) == true) {
			m_coolTimeLabel.text = string.Empty;
		}
		else {
			int day = totalTime / 86400;
			int hour = (totalTime % 86400) / 3600;
			int min = (totalTime % 86400) % 3600 / 60;
			if (m_remainTime <= 0) {
				m_coolTimeLabel.text = string.Format(LanguageManager.GetText("UiText_320"), day, hour, min);
				m_coolTimeLabel.color = Color.white;
			}
			else {
				m_coolTimeLabel.text = string.Format(LanguageManager.GetText("UiText_321"), day, hour, min);;
				m_coolTimeLabel.color = Color.yellow;
			}
		}
	}
	
	public void SetActive(bool b) {
		m_transform.gameObject.SetActive(b);
	}
	
	#endregion	
	
	#region Private Methods
	
	void SetMaterials() {
		// The flag starts true, so a recipe with no shown ingredients counts as possible; each
		// ingredient the player does not own sets it to false.
		m_matPossible = true;
		for (int i = 0; i < m_curData.ingredientList.Length; ++i) {
			// Entries of zero or less are unused slots and are hidden.
			if (m_curData.ingredientList[i] <= 0) {
				m_matSlots[i].gameObject.SetActive(false);
			}
			else if (m_curData.combinationType.Equals(COMBINATION_TYPE.Normal) == true) {
				// Normal recipes store ingredient table indexes; each requirement is a group, a
				// minimum level and a minimum grade, checked against the player's characters.
				CombIngreTableData ingre = Singleton<WorldData>.Instance.m_tableLoader.GetCombIngreTableData(m_curData.ingredientList[i]);
				
				if (ingre == null) {
					m_matSlots[i].gameObject.SetActive(false);
				}
				else {
					m_matSlots[i].gameObject.SetActive(true);
					UISprite face = m_matSlots[i].transform.FindChild("Face").GetComponent<UISprite>();
					UISprite grade = m_matSlots[i].transform.FindChild("Grade").GetComponent<UISprite>();
					UILabel level = m_matSlots[i].transform.FindChild("Level").GetComponent<UILabel>();
					bool containChar = IsContainCharacter(ingre.ingredientGroupID, ingre.ingredientLevel, ingre.ingredientGrade);
					if (containChar == false) {
						m_matPossible = false;
					}
					
					if (ingre.ingredientType.Equals(COMB_INGRE_TYPE.FixedCharacter) == true) {
						CharTableData charData = Util.GetCharDataByGroupIndex(ingre.ingredientGroupID, ingre.ingredientGrade);
						if (charData == null) {
							Debuger.LogError("combin data error : " + ingre.tableIndex);
						}
						face.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
						face.spriteName = charData.basePath;
					}
					else {
						face.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
						// An ingredient that is not a fixed character shows a generic item icon,
						// chosen by whether the required grade is below 4.
						face.spriteName = ingre.ingredientGrade < 4 ? "2011001" : "2011002";
					}
					
					face.color = containChar == true ? Color.white : new Color(0.235f, 0.235f, 0.235f, 1f);
					
					grade.spriteName = Util.CombineString("Rank0", ingre.ingredientGrade.ToString());
					grade.MakePixelPerfect();
					grade.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
					level.text = Util.CombineString("LV.", ingre.ingredientLevel.ToString());
				}
			}
			else if (m_curData.combinationType.Equals(COMBINATION_TYPE.AwakenChange) == true) {
				// Awaken-change recipes store character table indexes, and the player must own
				// that exact character.
				CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_curData.ingredientList[i]);
				
				if (charData == null) {
					m_matSlots[i].gameObject.SetActive(false);
				}
				else {
					m_matSlots[i].gameObject.SetActive(true);
					UISprite face = m_matSlots[i].transform.FindChild("Face").GetComponent<UISprite>();
					UISprite grade = m_matSlots[i].transform.FindChild("Grade").GetComponent<UISprite>();
					UILabel level = m_matSlots[i].transform.FindChild("Level").GetComponent<UILabel>();
					bool containChar = IsContainCharacter(charData.tableIndex);
					if (containChar == false) {
						m_matPossible = false;
					}
					
					face.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
					face.spriteName = charData.basePath;
					face.color = containChar == true ? Color.white : new Color(0.235f, 0.235f, 0.235f, 1f);
					
					
					if (charData.wakenType.Equals(AWAKE_TYPE.PVE_Awaken) == true) {
						grade.spriteName = "PVE_Rank06";
					}
					else {
						grade.spriteName = "PVP_Rank06";
					}
					grade.MakePixelPerfect();
					grade.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
					
					level.text = "LV.1";
				}
			}
		}
	}
	
	void SetGoods() {
		for (int i = 0; i < m_curData.goodsIndexList.Length; ++i) {
			// A goods index of 0 marks an empty slot; any other index is also the icon's sprite
			// name, and goodsAmountList[i] gives the amount shown after an x.
			if (m_curData.goodsIndexList[i].Equals(0) == true) {
				m_goodsSlots[i].gameObject.SetActive(false);
			}
			else {
				m_goodsSlots[i].gameObject.SetActive(true);
				UISprite goods = m_goodsSlots[i].transform.FindChild("Icon").GetComponent<UISprite>();
				goods.spriteName = m_curData.goodsIndexList[i].ToString();
				string count = Util.IntToStrBySpecificCulture(m_curData.goodsAmountList[i]);
				UILabel label = m_goodsSlots[i].transform.FindChild("Amount").GetComponent<UILabel>();
				label.text = Util.CombineString("x", count);
			}
		}
	}
	
	/// <summary>
	/// A groupID of 0 matches any character; otherwise only characters of that group count. A match
	/// needs a level and a table grade value at least as high as required, so a level 10, grade 4
	/// character meets a level 5, grade 3 requirement.
	/// </summary>
	bool IsContainCharacter(int groupID, int level, int grade) {
		foreach (KeyValuePair<int, CharData> data in Singleton<WorldData>.Instance.m_playerData.GetCharList()) {
			if (groupID.Equals(0) == false) {
				if (data.Value.tableData.groupIndex.Equals(groupID) == false) {
					continue;
				}
			}
			if (data.Value.level >= level && data.Value.tableData.value >= grade) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Matches only on the exact table index and ignores level and grade.
	/// </summary>
	bool IsContainCharacter(int tableIndex) {
		foreach (KeyValuePair<int, CharData> data in Singleton<WorldData>.Instance.m_playerData.GetCharList()) {
			if (data.Value.tableIndex.Equals(tableIndex) == true) {
				return true;
			}
		}
		return false;
	}
	
	void OnClickCombination() {
		// Only a ready row does anything. It passes the recipe to the character-combination view,
		// reserves the Combination UI and opens the Character UI.
		if (m_matPossible == true && m_remainTime <= 0) {
			EventLobbyCharacter.Instance.Select_Type = CharInven_Type.Character_Combination;
			EventLobbyCharacter.Instance.m_onCharacterCombination.SetCombinationData(m_curData);
			LobbyUIManager.Instance.ClearDarkData();
			LobbyUIManager.Instance.SetReservationUI(NobDefine.UI_Type.Combination);
			LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.Character);
		}
	}
	
	#endregion
}
