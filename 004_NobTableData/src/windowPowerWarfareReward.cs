/*
 * Runs a reward window with two tabs: a battle reward panel listing one item per map and a ranking
 * panel whose three rank buttons refill a shared grid of reward rows. UiInit must run first, since
 * it hides both panels, registers each button with a handler name of this class, collects the grid
 * rows and fills the 18 battle reward slots from the table loader. Draw always opens the battle
 * tab, while the ranking tab button only shows a toast.
 */
using UnityEngine;
using System.Collections.Generic;

public class WindowPowerWarfareReward : WindowBase
{
	
	Transform m_transform;

	private List<WaveRankRewardItem> 	PowerWarfareRewardList = null;
	
	private NoblessButton m_btnPowerWarfareBattleReward	= null;
	private NoblessButton m_btnPowerWarfareReward 		= null;
	private GameObject m_objPowerwarfareReward			= null;
	private GameObject m_objBattleReward				= null;
	
	private NoblessButton m_btnReward_1st				= null;
	private NoblessButton m_btnReward_2st				= null;
	private NoblessButton m_btnReward_3st				= null;
	private NoblessButton m_btnClose					= null;
	
	public override void UiInit()
	{
		base.UiInit();		
		m_transform = this.transform;
		
		
		m_objPowerwarfareReward 	= m_transform.FindChild("PowerwarfareReward").gameObject;
		m_objPowerwarfareReward.SetActive(false);
		
		m_objBattleReward 				= m_transform.FindChild("BattleReward").gameObject;
		m_objBattleReward.SetActive(false);
		
		m_btnPowerWarfareBattleReward 	= m_transform.FindChild("btnPowerWarfareBattleReward").GetComponent<NoblessButton>();
		// The method name strings must match the handler methods of this class, so renaming a
		// handler means changing its string here.
		m_btnPowerWarfareBattleReward.setMethod(gameObject, "OnClickPowerWarfareBattleReward", "", "");
		
		m_btnPowerWarfareReward 		= m_transform.FindChild("btnRewardPowerWarfare").GetComponent<NoblessButton>();
		m_btnPowerWarfareReward.setMethod(gameObject, "OnClickPowerWarfareReward", "", "");
		
		
		m_btnReward_1st					= m_transform.FindChild("PowerwarfareReward/btnRank_1st").GetComponent<NoblessButton>();
		m_btnReward_1st.setMethod(gameObject, "OnClickWinReward", "", "");
		
		m_btnReward_2st					= m_transform.FindChild("PowerwarfareReward/btnRank_2st").GetComponent<NoblessButton>();
		m_btnReward_2st.setMethod(gameObject, "OnClickDrawReward", "", "");
		
		m_btnReward_3st					= m_transform.FindChild("PowerwarfareReward/btnRank_3st").GetComponent<NoblessButton>();
		m_btnReward_3st.setMethod(gameObject, "OnClickLoseReward", "", "");
		
		m_btnClose 						= m_transform.FindChild("btnClose").GetComponent<NoblessButton>();
		m_btnClose.setMethod(gameObject, "OnClose", "", "");
		
		
		
		
		PowerWarfareRewardList = new List<WaveRankRewardItem>();
		Transform grid = m_transform.FindChild("PowerwarfareReward/RankReward/Grid") as Transform;
		System.String strName = "";
		// Expects the grid's children to be named item_0 up to item_(count-1); a named child
		// without a WaveRankRewardItem is skipped, so the list can be shorter than childCount.
		for(int i=0;i<grid.childCount;i++)
		{
			
			strName = "item_" + i;
			WaveRankRewardItem wave = grid.FindChild(strName).GetComponent<WaveRankRewardItem>();
			if(wave != null)
			{
				wave.Init();
				PowerWarfareRewardList.Add(wave);
			}
				
		}
		
		
		// 보상획득 UI에 던전별 쓰루시에 아이템 갯수 출력
		int[]  	ThreethroughDungeonId = new int[]{10001, 10002, 10003, 10007, 10008, 10009, 10016, 10017, 10018
			, 10031, 10032, 10033, 10028, 10029, 10030, 10049, 10050, 10051};
			
		
		TableLoader tableLoader = Singleton<WorldData>.Instance.m_tableLoader;
		
		NobTableData.RewardTableData rewardListData 	= null;
		NobTableData.ItemTableData itemData				= null;
		
		// Child i of BattleReward, for i from 1 to 18, shows the reward of the array's entry i-1:
		// child 5 uses the fifth map id.
		for( int i = 1; i < 19; i++)
		{
			UILabel count 	= m_transform.FindChild("BattleReward/"+i).GetComponent<UILabel>();
			UISprite icon	= m_transform.FindChild("BattleReward/"+i+"/icon").GetComponent<UISprite>();

			// Only the first entry of each map's reward list is shown, so every listed map needs a
			// non-empty reward list.
			rewardListData 	= tableLoader.GetRewardList(tableLoader.GetMapInfoData(ThreethroughDungeonId[i-1]).rewardIndex)[0];
			itemData 		= tableLoader.GetItemData(rewardListData.itemIndex);
			
			// A reward whose item is missing from the item table leaves that slot's icon and count
			// as they are.
			if(itemData == null)
			{
				continue;
			}
			
			icon.spriteName = itemData.iconName;
			icon.MakePixelPerfect();
			icon.transform.localScale = Vector3.one*0.35f;
			count.text = "x" + rewardListData.maxAmount;
		}
	
	}
	protected override void Draw ()
	{
		base.Draw();
		// Every Draw resets the window to the battle reward tab.
		OnClickPowerWarfareBattleReward();
	}
	
	public override void Show()
	{
		base.Show();
	}
	
	void OnDestroy()
	{
		PowerWarfareRewardList = null;
		
	}
	
	void OnClickPowerWarfareBattleReward()
	{
		m_objPowerwarfareReward.SetActive(false);
		m_objBattleReward.SetActive(true);
		
		// The active tab gets sprite Tab_100 and the other Tab_101, the same pairing the three
		// rank buttons use.
		m_btnPowerWarfareReward.GetComponent<UISprite>().spriteName = "Tab_101";
		m_btnPowerWarfareBattleReward.GetComponent<UISprite>().spriteName = "Tab_100";
	}
	
	void OnClickPowerWarfareReward()
	{
		// This tab never opens its panel; it only shows a toast and leaves both panels as they
		// are.
		CommonMsgBox.ShowToastMessage("프리시즌에는 전투보상만 지급됩니다.");
	}
	
	
	void OnClickWinReward()
	{
		m_btnReward_1st.GetComponent<UISprite>().spriteName = "Tab_100";
		m_btnReward_2st.GetComponent<UISprite>().spriteName = "Tab_101";
		m_btnReward_3st.GetComponent<UISprite>().spriteName = "Tab_101";
		
		// Each rank button loads the list for its own DungeonStartIdx key; the three handlers
		// differ only in that key and in which button gets Tab_100.
		List<NobTableData.RewardRankingData> rankingList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.Win_PowerWarFareReward);
		DrawRewardItem(rankingList);
		
	}
	
	void OnClickDrawReward()
	{
		m_btnReward_1st.GetComponent<UISprite>().spriteName = "Tab_101";
		m_btnReward_2st.GetComponent<UISprite>().spriteName = "Tab_100";
		m_btnReward_3st.GetComponent<UISprite>().spriteName = "Tab_101";
		
		List<NobTableData.RewardRankingData> rankingList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.Draw_PowerWarFareReward);
		DrawRewardItem(rankingList);
		
	}
	
	
	void OnClickLoseReward()
	{
		m_btnReward_1st.GetComponent<UISprite>().spriteName = "Tab_101";
		m_btnReward_2st.GetComponent<UISprite>().spriteName = "Tab_101";
		m_btnReward_3st.GetComponent<UISprite>().spriteName = "Tab_100";
		
		List<NobTableData.RewardRankingData> rankingList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.Lose_PowerWarFareReward);
		DrawRewardItem(rankingList);
	}

	void DrawRewardItem(List<NobTableData.RewardRankingData> rankingData)
	{

		// Rows past the end of the data are hidden: with 5 rows and 3 entries, rows 0 to 2 get
		// SetData and rows 3 and 4 are deactivated.
		for(int i=0; i< PowerWarfareRewardList.Count; i++)
		{
			if(i < rankingData.Count)
			{
				PowerWarfareRewardList[i].SetData(rankingData[i], NobDefine.RankRewardType.None);
			}
			else
			{
				PowerWarfareRewardList[i].gameObject.SetActive(false);
				
			}
		}		
		
	}
	
	
	void OnClose()
	{
		LobbyUIManager.Instance.CloseWindow();
	}	
}
