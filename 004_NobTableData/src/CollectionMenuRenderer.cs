/*
 * Fills one collection entry in a menu by setting its name, two rows of character-group icons, two
 * rate labels and a completion marker. Init finds these widgets by child path, so it must run
 * before SetData. SetData then compares a collection table entry with the player's progress: each
 * icon is lit or dimmed, the rates count owned groups and max-level groups, and the marker flags a
 * reward that can be claimed.
 */
using UnityEngine;
using System.Collections.Generic;

using NobDefine;
using NobTableData;

public class CollectionMenuRenderer : MonoBehaviour {
	
	UILabel m_lbName;
	UILabel m_lbCollectRate;
	UILabel m_lbLevelRate;
	Transform m_trComplete;
	
	List<UISprite> m_collectIcons;
	List<UISprite> m_levelIcons;
	
	public CollectTableData collectTableData;
	/// <summary>
	/// SetData fills this with each icon slot's group data, or null where the group has no table
	/// entry; it writes one element per collect icon, so there can be at most five icons.
	/// </summary>
	public CharTableData[] dataList = new CharTableData[5];
	
	
	public void Init() {
		
		m_lbName = transform.FindChild ("lb_name").GetComponent<UILabel> ();
		m_lbCollectRate = transform.FindChild ("lb_collectionRate").GetComponent<UILabel> ();
		m_lbLevelRate = transform.FindChild ("lb_levelRate").GetComponent<UILabel> ();
		m_trComplete = transform.FindChild ("complete").transform;
		
		m_collectIcons = new List<UISprite> ();
		// The collection row uses the paths BG_Icon/Icon_0 and up, counting from zero, while the
		// level row below uses Mini_Icon1/Icon and up, counting from one.
		for (int i=0; i<Constant.MAX_COLLECT_GROUP_COUNT; i++) {
			string name = Util.CombineString ("BG_Icon/Icon_" , i.ToString ());
			UISprite sprite = transform.FindChild (name).GetComponent<UISprite> ();
			m_collectIcons.Add (sprite);
		}
		
		m_levelIcons = new List<UISprite> ();
		for (int i=0; i<Constant.MAX_COLLECT_GROUP_COUNT; i++) {
			string name = Util.CombineString ("Mini_Icon" , (i+1).ToString () , "/Icon");
			UISprite sprite = transform.FindChild (name).GetComponent<UISprite> ();
			m_levelIcons.Add (sprite);
		}
	}
	
	public void SetData(CollectTableData tableData) {
		collectTableData = tableData;
		
		m_lbName.text = tableData.NameString;
		
		// This is null when the player has no progress for this entry; every icon is then dimmed
		// and both counts are zero.
		CollectData data = Singleton<WorldData>.Instance.m_playerData.m_collectionData.GetCollectionData(tableData.tableIndex);
		
		// CollectionRate
		int collectCount = 0;
		
		for(int i=0; i<m_collectIcons.Count; i++) {
			
			CharTableData tableData2 = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(tableData.CharGroupIndex[i]);
			dataList[i] = tableData2;
			
			UISprite parent = m_collectIcons[i].transform.parent.GetComponent<UISprite>();
			
			// A group with no table entry hides the icon's parent frame and is left out of
			// collectCount, which is the divisor of both rates.
			if(tableData2 == null) parent.gameObject.SetActive(false);
			else {
				
				m_collectIcons[i].spriteName = tableData2.basePath;
				m_collectIcons[i].MakePixelPerfect();
				m_collectIcons[i].transform.localScale = Vector3.one * 0.5f;
				
				if(data == null) {
					m_collectIcons[i].color = new Color(0.156f, 0.156f, 0.156f);
				}
				else {
					m_collectIcons[i].color = data.collection_list.Contains(tableData2.groupIndex) == true ? Color.white : new Color(0.156f, 0.156f, 0.156f);
				}
				
				parent.gameObject.SetActive(true);
				collectCount ++;
			}
		}
		
		// The count is the full size of the player's list, not just the groups shown here.
		// Example: 2 owned out of 4 shown gives a rate of 0.5 and the text 50%(2/4).
		int hadCount = data == null ? 0 : data.collection_list.Count;
		float rate = (float)hadCount / (float)collectCount;
		m_lbCollectRate.text = Util.CombineString( Util.Round(rate * 100.0f, 2).ToString(), "%(", hadCount.ToString(), "/", collectCount.ToString(), ")");
		
		
		// levelRate
		for(int i=0; i<m_levelIcons.Count; i++) {
			
			CharTableData tableData2 = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(tableData.CharGroupIndex[i]);
			
			UISprite parent = m_levelIcons[i].transform.parent.GetComponent<UISprite>();
			
			if(tableData2 == null) parent.gameObject.SetActive(false);
			else {
				
				m_levelIcons[i].spriteName = tableData2.basePath;
				m_levelIcons[i].MakePixelPerfect();
				m_levelIcons[i].transform.localScale = Vector3.one * 0.3f;
				
				if(data == null) {
					m_levelIcons[i].color = new Color(0.156f, 0.156f, 0.156f);
				}
				else {
					m_levelIcons[i].color = data.maxlv_list.Contains(tableData2.groupIndex) == true ? Color.white : new Color(0.156f, 0.156f, 0.156f);
				}
				
				parent.gameObject.SetActive(true);
			}
		}
		
		int hadCount2 = data == null ? 0 : data.maxlv_list.Count;
		rate = (float)hadCount2 / (float)collectCount;
		
		// The level label moves left 40 units for each group shown; with 3 groups x is 173 - 120 =
		// 53.
		Vector3 pos = new Vector3((173 - 40 * collectCount), -56.0f, 0.0f);
		m_lbLevelRate.transform.localPosition = pos;
		m_lbLevelRate.text = string.Format(LanguageManager.GetText("UiText_319"), Util.Round(rate * 100.0f, 2), hadCount2, collectCount);
		
		
		// Reward
		bool collectReward = data == null ? false : !data.isCollectionReward && data.isCollectionRewardAble;
		bool maxLvReward = data == null ? false : !data.isMaxLvReward && data.isMaxLvRewardAble;
		
		if(collectReward == true || maxLvReward == true) {
			m_trComplete.gameObject.SetActive(true);
		}
		else {
			m_trComplete.gameObject.SetActive(false);
		}
	}
}
