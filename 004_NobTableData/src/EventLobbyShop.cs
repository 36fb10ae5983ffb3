/*
 * Runs the lobby shop window. At init it builds a ShopData list from the table loader's ShopDic
 * and registers every tab toggle so that a tab change calls setShopList. setShopList then filters
 * that list by m_curType and fills a pooled grid of ShopInfoData rows in setShopItemRenderer. A
 * purchase goes from a row click through onPurchaseItemRequest, PurchaseItemRequest and ShowBuyBox
 * into StartPurchaseItem. StartPurchaseItem either sends a BUY_SHOP request for in-game currencies
 * or starts a store purchase, whose result returns through OnRecivePurchase and SendPurchase.
 * Server replies meet in ProcessPurchaseItem, which updates currency, mileage, free-gacha state
 * and rewards in the shared player data and redraws the list; m_shopData carries the selected item
 * between these steps.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using NobDefine;
using NobTableData;
using SimpleJSON;

/// <summary>
/// Expects the child paths named in InitComponent; FindChild returns null for a missing path, and
/// the chained GetComponent then throws.
/// </summary>
public class EventLobbyShop : WindowBase
{
	/// <summary>
	/// Static handle set in Init and cleared in OnDestroy, so it is null before UiInit has run and
	/// after the window object is destroyed.
	/// </summary>
	public static EventLobbyShop Instance = null;
	
	/// <summary>
	/// Category whose rows are listed. Show sets it from the navigation type, setShopList
	/// overwrites it for each toggle change, and setShopItemRenderer filters rows by it.
	/// </summary>
	NobDefine.SHOP_TYPE m_curType = NobDefine.SHOP_TYPE.CONTRACT;
	/// <summary>
	/// Starts false after Show, so the first setShopList call that follows (the programmatic tab
	/// selection) plays no ui_tap sound; every later tab change plays it.
	/// </summary>
	bool isToggleSound = false;
	
	public NobDefine.SHOP_TYPE CurType { get { return m_curType; } }

	Transform m_transform = null;
	UIScrollView m_scrollview = null;
	UIGrid m_grid = null;
	UILabel m_warringMsgLabel = null;
	UILabel m_probabilityMsgLabel = null;
	/// <summary>
	/// Row prefab loaded once in InitComponent and instantiated only when the grid has no child at
	/// the needed index.
	/// </summary>
	UnityEngine.Object childPrefab = null;
	
	/// <summary>
	/// Badge on the contract tab; SetFreeIcon shows it together with m_lobbyNewIcon.
	/// </summary>
	GameObject m_NewIcon = null;
	/// <summary>
	/// Badge instantiated in InitComponent and parented under the lobby's Lobby_Shop menu button,
	/// outside this window's hierarchy.
	/// </summary>
	GameObject m_lobbyNewIcon = null;

	/// <summary>
	/// One ShopData per ShopDic entry, built once by setShopData. Each tab's rows are picked from
	/// it, and ProcessPurchaseItem edits its free-gacha entries in place.
	/// </summary>
	public List<ShopData> shopDataList = new List<ShopData>();
	/// <summary>
	/// One entry per grid row ever instantiated. Rows are reused across tabs, so the list only
	/// grows, and a hidden row keeps the last ShopData it was given.
	/// </summary>
	List<ShopInfoData> shopInfoDataList = new List<ShopInfoData>();
	/// <summary>
	/// Item waiting to be bought. It is set by the row click, PurchaseItemRequestByData,
	/// SetShopData and OnClickMileageChange, swapped for the free entry in ShowBuyBox, and read by
	/// StartPurchaseItem.
	/// </summary>
	ShopData m_shopData = null;

	NoblessToggle m_ContractToggle = null;
	NoblessToggle m_CashToggle = null;
	NoblessToggle m_GoldToggle = null;
	NoblessToggle m_ActionPointToggle = null;
	NoblessToggle m_HonorToggle = null;
	NoblessToggle m_PackageToggle = null;
	NoblessToggle m_GuildRaidToggle = null;
	NoblessToggle m_EventToggle = null;
	NoblessToggle m_HotDealToggle = null;
	NoblessToggle m_CostumeShopToggle = null;

	public Tap_CostumeShop m_Tap_CostumeShop = null;

	UISprite m_spMainMileageBox_B = null;
	UISprite m_spMainMileageBox_A = null;
	UISprite m_spMainMileageBox_S = null;
	NoblessButton m_btnMileageBack = null;
	UISlider m_sliderMileage = null;
	NoblessButton m_btnMileageChange = null;
	/// <summary>
	/// Shop entry of the highest mileage tier reached, set by MileageCheck; null below tier B,
	/// which OnClickMileageChange turns into a toast.
	/// </summary>
	ShopData m_MileageData = null;

	/// <summary>
	/// Table indices listed on the event tab (SPICALSHOP) no matter what their goodsType or
	/// isShowShop is.
	/// </summary>
	public List<int> eventIdList = new List<int> () { 844, 845, 846, 847, 848, 849, 850 };

	Transform m_MileageGoodsListUI = null;
	UISprite m_spMileageBox_B = null;
	UISprite m_spMileageReward_B = null;
	UILabel m_lbMileageReward_B = null;
	NoblessButton m_btnMileage_B = null;
	Transform m_trMileageDark_B = null;

	UISprite m_spMileageBox_A = null;
	UISprite m_spMileageReward_A = null;
	UILabel m_lbMileageReward_A = null;
	NoblessButton m_btnMileage_A = null;
	Transform m_trMileageDark_A = null;

	UISprite m_spMileageBox_S = null;
	UISprite m_spMileageReward_S = null;
	UILabel m_lbMileageReward_S = null;
	NoblessButton m_btnMileage_S = null;
	Transform m_trMileageDark_S = null;

	NoblessButton m_btnMileageClose = null;
	UILabel m_lbMileagePopupText = null;
	UISprite m_spMileageLight = null;

	RollingBanner m_rollingBanner = null;

	/// <summary>
	/// Holds a purchased costume index from SetPurchaseCostume until the COSTUME_INFO reply fills
	/// in its uid; it is cleared only on a successful reply.
	/// </summary>
	CostumeShopData puchaseCostumeData = null;
	/// <summary>
	/// When true, OnReciveUnfinishedPurchase skips the nothing-pending toast and shows a native
	/// info popup before resending a restored purchase.
	/// </summary>
	public bool isCallByLobby = false;

	public Transform MileageGoodsListUI { get { return m_MileageGoodsListUI; } }
	public List<ShopInfoData> ShopInfoDataList { get { return shopInfoDataList; } }

	public override void UiInit ()
	{
		base.UiInit ();

		Init ();
	}

	/// <summary>
	/// Order matters. InitComponent assigns m_Tap_CostumeShop, the mileage widgets and the badges,
	/// so the costume tab Init, MileageCheck and SetFreeIcon must come after it.
	/// </summary>
	void Init()
	{
		Instance = this;
		InitComponent ();
		m_Tap_CostumeShop.Init ();

		MileageCheck ();
		SetFreeIcon ();
        
		// Uses m_transform, which InitComponent assigns, so the banner lookup cannot move above
		// it.
		m_rollingBanner = m_transform.FindChild("RollingBanner").GetComponent<RollingBanner>();
		m_rollingBanner.Init(this);
	}

	void InitComponent()
	{
    	// Resets the navigation type to NONE. Show maps NONE to its default branch and opens the
    	// contract tab unless a caller such as EmptyCurrency sets a type first.
    	LobbyUIManager.Instance.m_lobbyPopupBox.m_naviShopType = SHOP_TYPE.NONE;

		childPrefab = ResourcesLoader.Load("UI/SHOP/child");

		m_transform = transform;
		// Puts the window panel at depth 50 so it draws in a fixed order against other NGUI
		// panels.
		m_transform.GetComponent<UIPanel>().depth = 50;
		m_Tap_CostumeShop = m_transform.FindChild ("CostumeShop").GetComponent<Tap_CostumeShop> ();
		m_Tap_CostumeShop.gameObject.SetActive(false);
		// The lobby badge lives under the lobby menu, so it stays visible while this window is
		// closed and SetFreeIcon can still toggle it.
		m_lobbyNewIcon = Instantiate(ResourcesLoader.Load("UI/Common/NewIcon")) as GameObject;
		m_lobbyNewIcon.transform.parent = LobbyUIManager.Instance.underMenu.transform.FindChild("Lobby_Shop").transform;
		m_lobbyNewIcon.transform.localPosition = new Vector3(48f, 41f, 0f);
		// Assigning transform.parent keeps the world scale, so the local scale is reset to one to
		// make the badge keep its prefab size under the new parent.
		m_lobbyNewIcon.transform.localScale = Vector3.one;

		m_scrollview = m_transform.FindChild("List").GetComponent<UIScrollView>();

		m_grid = m_scrollview.transform.FindChild("Grid").GetComponent<UIGrid>();

		m_warringMsgLabel = m_transform.FindChild("WarringMsg").GetComponent<UILabel>();

		m_probabilityMsgLabel = m_transform.FindChild("ProbabilityMsg").GetComponent<UILabel>();

		m_NewIcon = m_transform.FindChild("Menu/Tap_Contract/NewIcon").gameObject;

		m_ContractToggle = m_transform.FindChild("Menu/Tap_Contract").GetComponent<NoblessToggle>();

		m_CashToggle = m_transform.FindChild("Menu/Tap_Cash").GetComponent<NoblessToggle>();
		
		m_GoldToggle = m_transform.FindChild("Menu/Tap_Gold").GetComponent<NoblessToggle>();

		m_ActionPointToggle = m_transform.FindChild ("Menu/Tap_ActionPoint").GetComponent<NoblessToggle> ();

		m_HonorToggle = m_transform.FindChild("Menu/Tap_Honor").GetComponent<NoblessToggle>();

		m_PackageToggle = m_transform.FindChild("Menu/Tap_Package").GetComponent<NoblessToggle>();

		m_GuildRaidToggle = m_transform.FindChild("Menu/Tap_GuildRaid").GetComponent<NoblessToggle>();

		m_EventToggle = m_transform.FindChild("Menu/Tap_Event").GetComponent<NoblessToggle>();

		m_HotDealToggle = m_transform.FindChild("Menu/Tap_HotDeal").GetComponent<NoblessToggle>();

		m_CostumeShopToggle = m_transform.FindChild("Menu/Tap_CostumeShop").GetComponent<NoblessToggle>();

		// Each toggle gets its own delegate whose single parameter is that toggle's GameObject,
		// which is how setShopList tells which tab changed.
		uiToggleOnChange (m_ContractToggle, m_ContractToggle.gameObject);
		uiToggleOnChange (m_CashToggle, m_CashToggle.gameObject);
		uiToggleOnChange (m_GoldToggle, m_GoldToggle.gameObject);
		uiToggleOnChange (m_ActionPointToggle, m_ActionPointToggle.gameObject);
		uiToggleOnChange (m_HonorToggle, m_HonorToggle.gameObject);
		uiToggleOnChange (m_PackageToggle, m_PackageToggle.gameObject);
		uiToggleOnChange (m_GuildRaidToggle, m_GuildRaidToggle.gameObject);
		uiToggleOnChange (m_EventToggle, m_EventToggle.gameObject);
		uiToggleOnChange (m_HotDealToggle, m_HotDealToggle.gameObject);
		uiToggleOnChange (m_CostumeShopToggle, m_CostumeShopToggle.gameObject);

		m_spMainMileageBox_B = m_transform.FindChild ("MileageBG/IC_MileageBox(B)").GetComponent<UISprite>();
		m_spMainMileageBox_A = m_transform.FindChild ("MileageBG/IC_MileageBox(A)").GetComponent<UISprite>();
		m_spMainMileageBox_S = m_transform.FindChild ("MileageBG/IC_MileageBox(S)").GetComponent<UISprite>();
		m_btnMileageBack = m_transform.FindChild ("MileageBG/Btn_MileageBox").GetComponent<NoblessButton>();
		// Buttons are bound by method-name strings on this GameObject, so renaming
		// OnClickMileageGoodsList, OnClickMileageChange or OnClickMileageClose requires changing
		// these strings too.
		m_btnMileageBack.setMethod(gameObject, "OnClickMileageGoodsList");
		m_sliderMileage = m_transform.FindChild ("MileageBG/MileageSlider").GetComponent<UISlider>();
		
		m_MileageGoodsListUI = m_transform.FindChild ("MileageGoodsList");
		m_spMileageBox_B = m_transform.FindChild ("MileageGoodsList/Sprite/MileageB/icon").GetComponent<UISprite> ();
		m_spMileageReward_B = m_transform.FindChild ("MileageGoodsList/Sprite/MileageB/reward").GetComponent<UISprite> ();
		m_lbMileageReward_B = m_transform.FindChild ("MileageGoodsList/Sprite/MileageB/Label").GetComponent<UILabel> ();
		m_btnMileage_B = m_transform.FindChild ("MileageGoodsList/Sprite/MileageB/Btn_Receive").GetComponent<NoblessButton> ();
		// All three tier buttons share one handler. MileageCheck later blanks functionName on the
		// tiers not reached, so only the current tier's button responds.
		m_btnMileage_B.setMethod (gameObject, "OnClickMileageChange");
		m_trMileageDark_B = m_transform.FindChild ("MileageGoodsList/Sprite/MileageB/Dark").transform;

		m_spMileageBox_A = m_transform.FindChild ("MileageGoodsList/Sprite/MileageA/icon").GetComponent<UISprite> ();
		m_spMileageReward_A = m_transform.FindChild ("MileageGoodsList/Sprite/MileageA/reward").GetComponent<UISprite> ();
		m_lbMileageReward_A = m_transform.FindChild ("MileageGoodsList/Sprite/MileageA/Label").GetComponent<UILabel> ();
		m_btnMileage_A = m_transform.FindChild ("MileageGoodsList/Sprite/MileageA/Btn_Receive").GetComponent<NoblessButton> ();
		m_btnMileage_A.setMethod (gameObject, "OnClickMileageChange");
		m_trMileageDark_A = m_transform.FindChild ("MileageGoodsList/Sprite/MileageA/Dark").transform;

		m_spMileageBox_S = m_transform.FindChild ("MileageGoodsList/Sprite/MileageS/icon").GetComponent<UISprite> ();
		m_spMileageReward_S = m_transform.FindChild ("MileageGoodsList/Sprite/MileageS/reward").GetComponent<UISprite> ();
		m_lbMileageReward_S = m_transform.FindChild ("MileageGoodsList/Sprite/MileageS/Label").GetComponent<UILabel> ();
		m_btnMileage_S = m_transform.FindChild ("MileageGoodsList/Sprite/MileageS/Btn_Receive").GetComponent<NoblessButton> ();
		m_btnMileage_S.setMethod (gameObject, "OnClickMileageChange");
		m_trMileageDark_S = m_transform.FindChild ("MileageGoodsList/Sprite/MileageS/Dark").transform;

		m_lbMileagePopupText = m_transform.FindChild ("MileageGoodsList/UnderDarkBox/Label").GetComponent<UILabel>();
		m_lbMileagePopupText.text = LanguageManager.GetText ("UiPopTxt.001");

		m_spMileageLight = m_transform.FindChild ("MileageBG/FullMileage").GetComponent<UISprite>();
		m_spMileageLight.gameObject.SetActive (false);

		m_btnMileageClose = m_transform.FindChild ("MileageGoodsList/BtnClose").GetComponent<NoblessButton> ();
		m_btnMileageClose.setMethod (gameObject, "OnClickMileageClose");
		
		// Each tier preview resolves the tier's shop entry, then its rewardIndex item; a null item
		// leaves the reward sprite name and label empty.
		ItemTableData itemData_B = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Singleton<WorldData>.Instance.m_tableLoader.GetShopData(Constant.B_ClassIndex).rewardIndex);
		m_spMileageReward_B.spriteName = itemData_B==null?string.Empty:itemData_B.iconName;
		m_lbMileageReward_B.text = itemData_B==null?string.Empty:itemData_B.name;
		// Every tier box starts gray and darkened; OnClickMileageGoodsList recolors them from the
		// current mileage each time the panel opens.
		m_spMileageBox_B.color = Color.gray;
		m_trMileageDark_B.gameObject.SetActive (true);

		ItemTableData itemData_A = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Singleton<WorldData>.Instance.m_tableLoader.GetShopData(Constant.A_ClassIndex).rewardIndex);
		m_spMileageReward_A.spriteName = itemData_A==null?string.Empty:itemData_A.iconName;
		m_lbMileageReward_A.text = itemData_A==null?string.Empty:itemData_A.name;
		m_spMileageBox_A.color = Color.gray;
		m_trMileageDark_A.gameObject.SetActive (true);

		ItemTableData itemData_S = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Singleton<WorldData>.Instance.m_tableLoader.GetShopData(Constant.S_ClassIndex).rewardIndex);
		m_spMileageReward_S.spriteName = itemData_S==null?string.Empty:itemData_S.iconName;
		m_lbMileageReward_S.text = itemData_S==null?string.Empty:itemData_S.name;
		m_spMileageBox_S.color = Color.gray;
		m_trMileageDark_S.gameObject.SetActive (true);

		// The mileage reward panel stays hidden until OnClickMileageGoodsList opens it.
		NGUITools.SetActive(m_MileageGoodsListUI.gameObject, false);

		// The loot box button is optional and is wired only when that child exists.
		Transform btnLootBox = transform.FindChild ("BtnLootBox");
		if(btnLootBox != null) {
			btnLootBox.GetComponent<NoblessButton>().setMethod(gameObject, "ShowLootBoxArticle");
			btnLootBox.GetComponent<NoblessButton>().IsColorChange = true;
        }

		// Runs last because building the first tab's rows needs the grid, toggles, labels and
		// costume tab found above.
		setShopData();
    }

	void OnDestroy()
	{
		Instance = null;
	}

	/// <summary>
	/// Hides the mileage reward panel on every redraw, so the window never reappears with it open.
	/// </summary>
	protected override void Draw()
	{
		base.Draw();
		NGUITools.SetActive(m_MileageGoodsListUI.gameObject, false);
	}

	#region WindowBase
	/// <summary>
	/// The costume tab has its own Close, which runs after the base window closes.
	/// </summary>
	public override void Close ()
	{
		base.Close ();
		m_Tap_CostumeShop.Close ();
	}
    /// <summary>
    /// Chooses the tab from the lobby popup box's navigation type; an unrecognised type falls back
    /// to the contract tab.
    /// </summary>
    public override void Show()
    {
        base.Show();

		isToggleSound = false;
		NoblessToggle targetTap = m_ContractToggle;
		switch(LobbyUIManager.Instance.m_lobbyPopupBox.m_naviShopType)
		{
		case NobDefine.SHOP_TYPE.CONTRACT:
			targetTap = m_ContractToggle;
			m_curType = SHOP_TYPE.CONTRACT;
			break;
		case NobDefine.SHOP_TYPE.Ruby:
			targetTap = m_CashToggle;
			m_curType = SHOP_TYPE.Ruby;
			break;
		case NobDefine.SHOP_TYPE.GOLD:
			m_curType = SHOP_TYPE.GOLD;
			targetTap = m_GoldToggle;
			break;
		case NobDefine.SHOP_TYPE.ACTIONPOINT:
			m_curType = SHOP_TYPE.ACTIONPOINT;
			targetTap = m_ActionPointToggle;
			break;
		case NobDefine.SHOP_TYPE.FRIENDPOINT:
			m_curType = SHOP_TYPE.FRIENDPOINT;
			targetTap = m_HonorToggle;
			break;
		case NobDefine.SHOP_TYPE.PACKAGE:
			m_curType = SHOP_TYPE.PACKAGE;
			targetTap = m_PackageToggle;
			break;
		case NobDefine.SHOP_TYPE.GUILD_RAID_POINT:
			m_curType = SHOP_TYPE.GUILD_RAID_POINT;
			targetTap = m_GuildRaidToggle;
			break;
		case NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN:
			m_curType = SHOP_TYPE.SPECIAL_EVENT_COIN;
			targetTap = m_EventToggle;
			break;
		// SPECIAL_EVENT_COIN and SPICALSHOP both select the event toggle, and setShopList maps
		// that toggle only to SPICALSHOP.
		case NobDefine.SHOP_TYPE.SPICALSHOP:
			m_curType = SHOP_TYPE.SPICALSHOP;
			targetTap = m_EventToggle;
			break;
		case NobDefine.SHOP_TYPE.HOTDEAL:
			m_curType = SHOP_TYPE.HOTDEAL;
			targetTap = m_HotDealToggle;
			break;
		case NobDefine.SHOP_TYPE.COSTUMESHOP:
			m_curType = SHOP_TYPE.COSTUMESHOP;
			targetTap = m_CostumeShopToggle;
			break;
		default:
			targetTap = m_ContractToggle;
			m_curType = SHOP_TYPE.CONTRACT;
			break;
		}
		// Selects the chosen tab; the earlier reset of isToggleSound keeps this selection from
		// playing a tap sound.
		targetTap.NobOnClick (false);

		// Refreshes today's hot deals on every Show. The reply hides the hot deal tab when the
		// list is empty and redraws the rows.
		SendGetTodayHotDealList ();

		// The seasonal package popup is offered only after the tutorial ends. The view must exist,
		// be showable and be the multi-data subtype, since the `as` cast yields null for any other
		// view, and it must be buyable.
		if(Singleton<WorldData>.Instance.m_playerData.TutorialStep == TUTORIAL_STEP.TutorialEnd)
		{
			SpecialPackageViewBase spv = WindowSpecialPackage.instance.GetView(WindowSpecialPackage.type.Seasonal_3_2);
			if(spv != null && spv.isShowAble())
			{
				var sp = spv as SpecialPackageViewRefShopTableMultyData;
				if(sp != null && sp.isBuyable())
				{
					WindowSpecialPackage.instance.ShowByType(WindowSpecialPackage.type.Seasonal_3_2);
				}
			}
		}
    }
	#endregion

	/// <summary>
	/// Both badges reflect the same GetFreeShopItem result.
	/// </summary>
	public void SetFreeIcon()
	{
		NGUITools.SetActive(m_NewIcon, Singleton<WorldData>.Instance.m_playerData.GetFreeShopItem());
		NGUITools.SetActive(m_lobbyNewIcon, Singleton<WorldData>.Instance.m_playerData.GetFreeShopItem());
	}

	public void SetMainLoobyNewIcon(bool b)
	{
		NGUITools.SetActive(m_lobbyNewIcon.gameObject, b);
	}

	/// <summary>
	/// Uses NGUI EventDelegate with the target method named "setShopList"; parameters[0] exists
	/// because setShopList takes exactly one argument, and it is filled with the given GameObject.
	/// </summary>
	void uiToggleOnChange(NoblessToggle toggle, GameObject obj)
	{
		EventDelegate.Parameter p = new EventDelegate.Parameter ();
		p.obj = obj;
		EventDelegate ed = new EventDelegate (this, "setShopList");
		ed.parameters [0] = p;
		EventDelegate.Add (toggle.onChange, ed);
	}

	/// <summary>
	/// Builds one ShopData per table entry, in the dictionary's enumeration order, which becomes
	/// the row order within each tab. It then draws the contract tab; it runs only from
	/// InitComponent, and a second call would duplicate entries.
	/// </summary>
	void setShopData()
	{
		foreach (var item in Singleton<WorldData>.Instance.m_tableLoader.ShopDic)
		{
			ShopData shopData = new ShopData (item.Value.tableIndex);
			shopDataList.Add (shopData);
		}
		
		setShopList (m_ContractToggle.gameObject);
	}

	/// <summary>
	/// Linear search that returns the first list entry with the table index, or null.
	/// </summary>
	ShopData getShopData(int tableIdx)
	{
		for (int i=0; i<shopDataList.Count; i++) {
			if(shopDataList[i].tableIndex == tableIdx)
				return shopDataList[i];
		}

		return null;
	}

	/// <summary>
	/// Maps the toggle to a category, sets the top-bar currency, rebuilds the rows and scrolls back
	/// to the top. An unknown toggle is logged and m_curType keeps its previous value.
	/// </summary>
	void setShopList(GameObject obj)
	{
		NoblessToggle toggle = obj.GetComponent<NoblessToggle> ();
		if(isToggleSound)
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0, 1);

		if(!isToggleSound)
			isToggleSound = true;

		NobDefine.SHOP_TYPE preType = m_curType;
		if (toggle == m_ActionPointToggle) {
			m_curType = SHOP_TYPE.ACTIONPOINT;
		} else if(toggle == m_ContractToggle)
		{
			m_curType = SHOP_TYPE.CONTRACT;
		} else if(toggle == m_GoldToggle)
		{
			m_curType = SHOP_TYPE.GOLD;
		} else if(toggle == m_HonorToggle)
		{
			m_curType = SHOP_TYPE.FRIENDPOINT;
		} else if(toggle == m_PackageToggle)
		{
			m_curType = SHOP_TYPE.PACKAGE;
		} else if(toggle == m_CashToggle)
		{
			m_curType = SHOP_TYPE.Ruby;
		} else if(toggle == m_GuildRaidToggle)
		{
			m_curType = SHOP_TYPE.GUILD_RAID_POINT;
			// The guild raid tab needs the player's purchase counts, which are fetched only if
			// they have not been received yet.
			if(!Singleton<WorldData>.Instance.m_playerData.isRecivedHotDealData())
				SendGetMyHotDealData();
		} else if(toggle == m_EventToggle)
		{
			m_curType = SHOP_TYPE.SPICALSHOP;
		} else if(toggle == m_HotDealToggle)
		{
			m_curType = SHOP_TYPE.HOTDEAL;
			// The hot deal tab always refetches today's list; its reply redraws again once the
			// data arrives.
			SendGetTodayHotDealList();
		} else if(toggle == m_CostumeShopToggle)
		{
			m_curType = SHOP_TYPE.COSTUMESHOP;
		} else {
			Debuger.LogError("undefined toggle : " + toggle.name);
		}

		// The top-bar currency changes only while the window object is active. Contract and action
		// point tabs show Point_Social, guild raid shows Point_Guild, SPECIAL_EVENT_COIN shows the
		// event coin, and every other tab shows Gold.
		if(this.transform.gameObject.activeSelf == true)
		{
			if(m_curType == NobDefine.SHOP_TYPE.CONTRACT || m_curType == NobDefine.SHOP_TYPE.ACTIONPOINT)
			{
				LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Point_Social);
			}
			else if (m_curType == NobDefine.SHOP_TYPE.GUILD_RAID_POINT)
			{
				LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Point_Guild);
			}
			else if (m_curType == NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN)
			{
				LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Special_Event_Coin);
			}
			else
			{
				LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Gold);
			}
		}	

		setShopItemRenderer ();
		m_grid.Reposition ();

		// Resets the scroll position to the start so a new tab's list opens at its first row.
		m_scrollview.SetDragAmount (0, 0, false);
	}

	void SendGetTodayHotDealList()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.HOT_DEAL_SHOP_LIST;

		Singleton<NetWork.NetworkManager>.Instance.Send(request, OnReciveGetTodayHotDealList);
	}
	
	/// <summary>
	/// Replaces today's hot deal list with the server's shop ids.
	/// </summary>
	void OnReciveGetTodayHotDealList(noblesse.Response res)
	{
		Singleton<WorldData>.Instance.m_playerData.m_TodayHotDealList.Clear();
		for(int i=0;i<res.hot_deal_shop_list.shop_id.Count;i++)
			Singleton<WorldData>.Instance.m_playerData.m_TodayHotDealList.Add(res.hot_deal_shop_list.shop_id[i]);

		// The hot deal tab is hidden when today's list is empty, except while it is the selected
		// tab.
		if(m_curType != NobDefine.SHOP_TYPE.HOTDEAL)
			m_HotDealToggle.gameObject.SetActive(Singleton<WorldData>.Instance.m_playerData.m_TodayHotDealList.Count == 0 ? false : true);


		// Exactly one redraw follows: either the purchase-data reply redraws, or the rows are
		// redrawn here when that data is already present.
		if(!Singleton<WorldData>.Instance.m_playerData.isRecivedHotDealData()) {
			SendGetMyHotDealData();
		}
		else {
			setShopItemRenderer();
			m_grid.Reposition();
			m_scrollview.SetDragAmount (0, 0, false);
		}
	}

	void SendGetMyHotDealData()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.MY_HOT_DEAL_BUY_LIST;
		
		Singleton<NetWork.NetworkManager>.Instance.Send(request, OnReciveGetMyHotDealData);
	}

	/// <summary>
	/// Stores the player's hot deal purchase records and redraws. An empty reply is passed on as a
	/// single SetHotDealData(null) call.
	/// </summary>
	void OnReciveGetMyHotDealData(noblesse.Response res)
	{
		if(res.my_hot_deal_buy_list.buy_info_list.Count == 0)
			Singleton<WorldData>.Instance.m_playerData.SetHotDealData(null);

		for(int i=0;i<res.my_hot_deal_buy_list.buy_info_list.Count;i++)
		{
			NobDefine.HotDealData data = NobDefine.HotDealData.Convert(res.my_hot_deal_buy_list.buy_info_list[i]);
			Singleton<WorldData>.Instance.m_playerData.SetHotDealData(data);
		}

		setShopItemRenderer();
		m_grid.Reposition();
		m_scrollview.SetDragAmount (0, 0, false);
	}

	/// <summary>
	/// Refreshes the tab label colors and the info labels, then either draws the costume tab or
	/// rebuilds the grid rows for m_curType.
	/// </summary>
	public void setShopItemRenderer()
	{
		m_ContractToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_CashToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_GoldToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_ActionPointToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_HonorToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_PackageToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_GuildRaidToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_EventToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_HotDealToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_CostumeShopToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();

		// The warning label shows on the hot deal tab and on the real-money categories (Ruby,
		// PACKAGE), but never on the iOSQA target server.
		if(BuildDefine.TargetServer == NobDefine.TargetServer.iOSQA)
			NGUITools.SetActive(m_warringMsgLabel.gameObject, false);
		else
			NGUITools.SetActive(m_warringMsgLabel.gameObject, m_curType == NobDefine.SHOP_TYPE.HOTDEAL || GetIsBuyRealMoneyType(m_curType));

		// The probability notice appears only on the contract tab.
		NGUITools.SetActive(m_probabilityMsgLabel.gameObject, m_curType.Equals(NobDefine.SHOP_TYPE.CONTRACT));

		m_Tap_CostumeShop.gameObject.SetActive (m_curType == NobDefine.SHOP_TYPE.COSTUMESHOP);

		if (m_curType == NobDefine.SHOP_TYPE.COSTUMESHOP) {
						m_Tap_CostumeShop.Draw ();
				} 
		else {
			// Row filter, checked in this order. On the hot deal tab, entries in today's list are
			// taken even if hidden. On the event tab, eventIdList entries are taken. Otherwise the
			// entry must have isShowShop and a goodsType matching the tab, where the package tab
			// also accepts SPICAL_PACKAGE. On the hot deal tab a visible entry typed HOTDEAL that
			// is not in today's list still passes through the last check.
			List<ShopData> curShopListType = new List<ShopData> ();
			for (int i=0; i<shopDataList.Count; i++) {
				ShopData d = shopDataList [i];
				if (m_curType == NobDefine.SHOP_TYPE.HOTDEAL && Singleton<WorldData>.Instance.m_playerData.m_TodayHotDealList.Contains (d.tableIndex)) {
					curShopListType.Add (d);
				} else if (m_curType == NobDefine.SHOP_TYPE.SPICALSHOP && eventIdList.Contains (d.tableIndex)) {
					curShopListType.Add (d);
				} else if (d.tableData.isShowShop) {
					if (m_curType == NobDefine.SHOP_TYPE.PACKAGE) {
						if (d.tableData.goodsType == NobDefine.SHOP_TYPE.PACKAGE || d.tableData.goodsType == NobDefine.SHOP_TYPE.SPICAL_PACKAGE)
							curShopListType.Add (d);
					} else if (d.tableData.goodsType == m_curType) {
						curShopListType.Add (d);
					}
				}
			}
			if (curShopListType == null) {
				Debuger.Log (m_curType + "is null");
				return;
			}

			// In a CBT build the Ruby tab is emptied, so all of its rows end up hidden.
			if (ContentsDefine.isCBT && m_curType.Equals (NobDefine.SHOP_TYPE.Ruby))
				curShopListType.Clear ();

			// Row i reuses grid child i when it exists and creates it otherwise. For example,
			// after an 8-row tab a 5-row tab rebinds children 0 to 4 and hides 5 to 7, which keep
			// their old data.
			int endIdx = curShopListType.Count;
			for (int i=0; i<endIdx; i++) {
				ShopData shopData = curShopListType [i];
				if (m_grid.GetChild (i) == null) {
					GameObject child = Instantiate (childPrefab) as GameObject;
	
					child.transform.parent = m_grid.transform;
					child.transform.localPosition = Vector3.zero;
					child.transform.localScale = Vector3.one;
		
					// A newly created row is registered in shopInfoDataList and its button is
					// bound to onPurchaseItemRequest, which reads the row's ShopInfoData on click.
					ShopInfoData sid = child.GetComponent<ShopInfoData> ();
					shopInfoDataList.Add (sid);
					sid.Init ();
					sid.SetData (shopData);
					m_grid.Reposition ();

					NoblessButton btn = child.GetComponent<NoblessButton> ();
					btn.IsScaleChange = false;
					btn.setMethod (this.gameObject, "onPurchaseItemRequest");
				} else {
					m_grid.GetChild (i).GetComponent<ShopInfoData> ().SetData (shopData);
					NGUITools.SetActive (m_grid.GetChild (i).gameObject, true);
				}
			}
			// Hides every pooled child past the rows in use, so rows left from a longer tab do not
			// show.
			for (int i=endIdx; i<=this.m_grid.transform.childCount; i++) {
				if (m_grid.GetChild (i) != null) {
					NGUITools.SetActive (m_grid.GetChild (i).gameObject, false);
				}
			}
		}
	}

	/// <summary>
	/// Decides by shop category rather than by item: only the Ruby and PACKAGE tabs count as
	/// real-money tabs for the warning label.
	/// </summary>
	bool GetIsBuyRealMoneyType(NobDefine.SHOP_TYPE type)
	{
		if(type == NobDefine.SHOP_TYPE.Ruby || type == NobDefine.SHOP_TYPE.PACKAGE)
			return true;

		return false;
	}

    /// <summary>
    /// Forces the contract tab and refreshes the mileage gauge.
    /// </summary>
    void Open()
    {
        setShopList(m_ContractToggle.gameObject);
		MileageCheck ();
	}

	#region Button Method
	/// <summary>
	/// Row button handler: takes the clicked row's ShopData as the pending item, then applies the
	/// guest check.
	/// </summary>
	public void onPurchaseItemRequest(GameObject obj)
	{
		m_shopData = obj.GetComponent<ShopInfoData> ().ShopItemData;
		onPurchaseItemRequest (m_shopData);
	}

	/// <summary>
	/// The ShopData overload does not set m_shopData, yet PurchaseItemRequest reads m_shopData, so
	/// callers must set it first. A guest buying a real-money item gets a popup with two choices,
	/// linking the account or continuing to PurchaseItemRequest.
	/// </summary>
	public void onPurchaseItemRequest(ShopData shopData)
	{
		if(shopData.tableData.goodsBuyType == ITEM_TYPE.RealMoney && WorldData.curAccountType == noblesse.Define.AccountType.Guest)
		{
			string text = LanguageManager.GetText ("UiText_878");
			LobbyUIManager.Instance.m_lobbyPopupBox.Open (LOBBY_POPUP_TYPE.Common_Msg, false, gameObject, "showLinkAccount", text, string.Empty, gameObject, "PurchaseItemRequest");
		}
		else
		{
			PurchaseItemRequest();
		}
	}

	/// <summary>
	/// Closes the popup and opens Settings with the link-account tab flag raised.
	/// </summary>
	void showLinkAccount()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close ();
		EventLobbySetting.instance.isShowLinkAccountTab = true;
		LobbyUIManager.Instance.Open (NobDefine.UI_Type.Setting);
	}	

	/// <summary>
	/// Sets the pending item and goes straight to the buy flow, without the guest check.
	/// </summary>
	public void PurchaseItemRequestByData(ShopData shopData)
	{
		m_shopData = shopData;
		PurchaseItemRequest ();
	}

	/// <summary>
	/// Also used as the item-gacha retry callback in ProcessPurchaseItem. An item whose isBuyAble
	/// is false only shows a toast.
	/// </summary>
	void PurchaseItemRequest()
	{		
		LobbyUIManager.Instance.m_lobbyPopupBox.Close ();
		if (!m_shopData.isBuyAble) {
			CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_879"));
			return;
		}

		ShowBuyBox (m_shopData, string.Empty, string.Empty);
	}

	/// <summary>
	/// Returns true when the balance of the item's buy currency is below goodsBuyValue. Ruby opens
	/// the lack-goods popup; Gold, Point_Social, Point_Guild and Special_Event_Coin show a toast
	/// naming the currency. Any other buy type, such as RealMoney, returns false. For example, a
	/// 300 Gold price with 250 Gold held returns true.
	/// </summary>
	bool ShopItemPriceEmpty(ShopData data)
	{
		bool b = false;
		
		PlayerData pd = Singleton<WorldData>.Instance.m_playerData;
		switch(data.tableData.goodsBuyType)
		{
		case NobDefine.ITEM_TYPE.Ruby:
			if(pd.m_CurrencyData.GetCurrency(ITEM_TYPE.Ruby) < data.tableData.goodsBuyValue)
			{
				b = true;
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject , "RequestEmptyCurrency", "", "", null, "Close");
			}
			break;
		case NobDefine.ITEM_TYPE.Gold:
			if(pd.m_CurrencyData.GetCurrency(ITEM_TYPE.Gold) < data.tableData.goodsBuyValue)
			{
				b = true;
				CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate( string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.2")) ) );
			}
			break;
		case NobDefine.ITEM_TYPE.Point_Social:
			if(pd.m_CurrencyData.GetCurrency(ITEM_TYPE.Point_Social) < data.tableData.goodsBuyValue)
			{
				b = true;
				CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate( string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.4")) ) );
			}
			break;
		case NobDefine.ITEM_TYPE.Point_Guild:
			if(pd.m_CurrencyData.GetCurrency(ITEM_TYPE.Point_Guild) < data.tableData.goodsBuyValue)
			{
				b = true;
				CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate( string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.5")) ) );
			}
			break;
		case NobDefine.ITEM_TYPE.Special_Event_Coin:
			if(pd.m_CurrencyData.GetCurrency(ITEM_TYPE.Special_Event_Coin) < data.tableData.goodsBuyValue)
			{
				b = true;
				CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate( string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.8")) ) );
			}
			break;
		}

		return b;
	}

	/// <summary>
	/// Retry path for character gacha. It applies the same full-mileage warning as ShowBuyBox but
	/// goes directly to StartPurchaseItem without the buy box.
	/// </summary>
	public void CheckPurchaseItem()
	{
		if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (NobDefine.ITEM_TYPE.Mileage) >= Constant.MileagePoint_S && m_shopData.tableData.getMileageValue > 0)
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText ("UiText_5482"), 26, gameObject, "StartPurchaseItem", null, "CloseWindow", UIWidget.Pivot.Center);
		else
			StartPurchaseItem();
	}

	/// <summary>
	/// Runs the local checks in order (inventory room, price or free use, package limit) before
	/// sending either a store purchase or a BUY_SHOP request for m_shopData.
	/// </summary>
	public void StartPurchaseItem()
	{
		CommonMsgBox.close();
		LobbyUIManager.Instance.m_lobbyPopupBox.Close ();
		if (m_shopData == null)
			return;

		// 인벤토리 확인
		switch (m_shopData.tableData.InventoryType) {
		case INVENTORY_TYPE.None:
			break;
		case INVENTORY_TYPE.Character:
			// Blocks when the current count plus invenCheckValue would exceed the maximum. For
			// example, 98 heroes plus 10 against a maximum of 100 gives 108, so the purchase is
			// blocked.
			if (Singleton<WorldData>.Instance.m_playerData.GetCharCount () + m_shopData.tableData.invenCheckValue > Singleton<WorldData>.Instance.m_playerData.MaxCharCount) {
				CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_610"));
				return;
			}
			break;
		case INVENTORY_TYPE.Item:
			if (Singleton<WorldData>.Instance.m_playerData.GetInvenCount (INVENTORY_TYPE.Item) + m_shopData.tableData.invenCheckValue > Singleton<WorldData>.Instance.m_playerData.MaxItemCount) {
				CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_611"));
				return;
			}
			break;
		case INVENTORY_TYPE.SubItem:
			if (Singleton<WorldData>.Instance.m_playerData.GetInvenCount (INVENTORY_TYPE.SubItem) + m_shopData.tableData.invenCheckValue > Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount) {
				CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_611"));
				return;
			}
			break;
		default:
			Debuger.LogError("undefined type : " + m_shopData.tableData.InventoryType);
			break;
		}


				
		// A free gacha use sends the free entry's index and skips the price check; a paid purchase
		// stops here if the balance is short.
		int shopIdx = m_shopData.tableIndex;
		if (m_shopData.tableData.freeIndex != 0 && m_shopData.isFreeGacha) {
			shopIdx = m_shopData.tableData.freeIndex;			
		} else {
			if (ShopItemPriceEmpty (m_shopData))
				return;
		}

		// A package without a purchase record is allowed; one with a record is blocked once
		// buy_cnt reaches buyMax.
		if(m_shopData.tableData.goodsType == SHOP_TYPE.SPICAL_PACKAGE || m_shopData.tableData.goodsType == SHOP_TYPE.PACKAGE) {
			WindowSpecialPackage.PackageInfo info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(m_shopData.tableIndex);
			if(info != null) {
				if(info.buy_cnt >= m_shopData.tableData.buyMax){
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText ("UiText_880"));
					return;
				}
			}
		}
		
		// Real-money path: blocked in the editor, the SKU is chosen per platform and Android
		// market, and an unknown market or an empty or "0" SKU aborts with a message.
		if (m_shopData.tableData.goodsBuyType == ITEM_TYPE.RealMoney) {
			if(WorldData.isEditor)
			{
				CommonMsgBox.ShowToastMessage("undefined market : " + PmangPlus.Unity.PmangPlusSettings.AndroidMarket);
				return;
			}

			string sku = string.Empty;
			if(SDKManager.isAndroid)
			{
				switch(PmangPlus.Unity.PmangPlusSettings.AndroidMarket)
				{
				case PmangPlus.Unity.Constants.Android.Market.GOOGLEPLAY: 
					sku = m_shopData.tableData.sku_android; 
					break;
				case PmangPlus.Unity.Constants.Android.Market.ONESTORE: 
					sku = m_shopData.tableData.sku_oneStore; 
					break;
				default:
					CommonMsgBox.ShowToastMessage("undefined market : " + PmangPlus.Unity.PmangPlusSettings.AndroidMarket);
					return;
				}
			}
			else
			{
				sku = m_shopData.tableData.sku_ios;
			}

			if(string.IsNullOrEmpty(sku) || sku.Equals("0"))
			{
				CommonMsgBox.ShowMsgBox(LanguageManager.GetText ("UiText_881") + "market : " + PmangPlus.Unity.PmangPlusSettings.AndroidMarket + ", tidx : " + m_shopData.tableIndex, null, "CloseWindow", UIWidget.Pivot.Center);
				return;
			}

			Debuger.Log("sku : " + sku);
			// A waiting box is shown before calling the store plugin. Success and failure both go
			// to OnRecivePurchase, which branches on the response code.
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText ("UiText_882"), null, "CloseWindow", UIWidget.Pivot.Center);
			PmangPlus.Unity.PPPlugController.Instance.Purchase (sku, new PmangPlus.Unity.PPEventHandler (OnRecivePurchase, OnRecivePurchase));
		}
		else
		{
			noblesse.Request request = new noblesse.Request ();
			request.command = noblesse.Request.Command.BUY_SHOP;
			request.buy_shop = new noblesse.Request.BuyShop ();

			request.buy_shop.event_info = new noblesse.Common.EventQuestAction ();


			// Hero gacha and contract purchases report the pending HERO_GACHA event-quest actions,
			// when there are any, so the server can update those quests with the purchase.
			if(m_shopData.tableData.goodsType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO || m_shopData.tableData.goodsType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO || m_shopData.tableData.goodsType ==  NobDefine.SHOP_TYPE.CONTRACT)
			{
				List<noblesse.Common.EventQuestAction.UpdateAction>  updateactionlist = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_HERO_GACHA);
			
					if(updateactionlist.Count == 0)
					{
						request.buy_shop.event_info.event_update = false;
					}
					else
					{
						request.buy_shop.event_info.event_update = true;

						request.buy_shop.event_info.update_list.AddRange(updateactionlist);
					}

			}
			else
			{
				request.buy_shop.event_info.event_update = false;
			}

			
			// Either the entry's own index or, for a free use, the free index chosen above.
			request.buy_shop.shop_id = shopIdx;

			// Fills a placeholder receipt whose transaction_id contains "dummy". The reply
			// handlers use that marker to skip finishing a store transaction.
			if (request.buy_shop.receipt == null) {
				noblesse.Common.Receipt receipt = new noblesse.Common.Receipt ();
				receipt.already_purchase = false;
				receipt.payload = "dummy";
				receipt.pay_id = "0";
				receipt.pay_type = 0;
				receipt.product_id = request.buy_shop.shop_id.ToString ();
				receipt.purchaseToken = "dummy";
				receipt.transaction_id = "dummy";
				
				request.buy_shop.receipt = receipt;
			}
				
			// One handler serves both outcomes and branches on res.result.
			Singleton<NetWork.NetworkManager>.Instance.Send(request, OnRecivePurchaseItem, OnRecivePurchaseItem);
		}
	}

	/// <summary>
	/// Parses the plugin JSON and copies the top-level response_code into the "value" object,
	/// because Convert reads response_code from the node it is given.
	/// </summary>
	void OnRecivePurchase(string msg)
	{
		Debuger.Log (msg);
		JSONNode node = JSONNode.Parse (msg);
		int response_code = node ["response_code"].AsInt;
	
		
		PPPurchaseData data = new PPPurchaseData ();
		node ["value"].Add ("response_code", new JSONData (response_code));

		data.Convert (node ["value"]);

		SendPurchase (data);
	}

	/// <summary>
	/// On response code 0, builds a receipt from the store data and sends it to the server. A
	/// SPICAL_PACKAGE item goes through PACKAGE_ITEM_SHOP; anything else goes through BUY_SHOP. A
	/// nonzero code shows a message chosen by result_code.
	/// </summary>
	void SendPurchase(PPPurchaseData purchaseData)
	{
		if (purchaseData.response_code.Equals (0)) {
			int payType = 0;
			if (SDKManager.isAndroid)
			{
				switch(PmangPlus.Unity.PmangPlusSettings.AndroidMarket)
				{
				// The pay type sent in the receipt depends on the Android market, and a market
				// other than these two aborts before any request is sent. Every other platform
				// uses the value in the else branch.
				case PmangPlus.Unity.Constants.Android.Market.GOOGLEPLAY:	payType = 1;	break;
				case PmangPlus.Unity.Constants.Android.Market.ONESTORE:		payType = 13;	break;
				default:
					CommonMsgBox.ShowToastMessage("undefined market : " + PmangPlus.Unity.PmangPlusSettings.AndroidMarket);
					return;
				}
			}
			
			else
				payType = 11;
			
			// The shop entry is found from the store's product id, not from m_shopData; with no
			// matching entry the purchase is only logged.
			ShopTableData shopData = Singleton<WorldData>.Instance.m_tableLoader.GetShopDataBySKU (purchaseData.store_product_id);

			if (shopData == null) {
				UnityEngine.Debug.LogError (purchaseData.store_product_id + " not found table");
				return;
			}

			int shopIdx = shopData.tableIndex;

			noblesse.Request request = new noblesse.Request ();

			noblesse.Common.Receipt receipt = new noblesse.Common.Receipt ();
			receipt.product_id = purchaseData.store_product_id;
			receipt.pay_id = purchaseData.pay_id;
			receipt.pay_type = payType;
			receipt.payload = purchaseData.developer_payload;
			receipt.purchaseToken = purchaseData.purchase_token;
			receipt.transaction_id = purchaseData.transaction_id;

			if(shopData.goodsType == SHOP_TYPE.SPICAL_PACKAGE) {
				request.command = noblesse.Request.Command.PACKAGE_ITEM_SHOP;
				request.package_item_shop = new noblesse.Request.PackageItemShop();

				// The package id comes from the package table by shop id; when none is found, a
				// toast shows the shop index and nothing is sent.
				PackageInfoTableData info = Singleton<WorldData>.Instance.m_tableLoader.GetPackageInfoTableDataByShopID(shopIdx);
				if(info == null) {
					CommonMsgBox.ShowToastMessage( string.Format(LanguageManager.GetText ("UiText_883"), shopIdx));
					return;
				}

				request.package_item_shop.package_item = info.package_id;
				request.package_item_shop.receipt = receipt;
			
				Singleton<NetWork.NetworkManager>.Instance.Send(request, OnRecivePurchaseSpicalPackageItem, OnRecivePurchaseSpicalPackageItem);
			}else {
				request.command = noblesse.Request.Command.BUY_SHOP;
				request.buy_shop = new noblesse.Request.BuyShop ();

				request.buy_shop.event_info = new noblesse.Common.EventQuestAction ();


				if(shopData.goodsType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO || shopData.goodsType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO || shopData.goodsType ==  NobDefine.SHOP_TYPE.CONTRACT)
				{
					List<noblesse.Common.EventQuestAction.UpdateAction>  updateactionlist = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_HERO_GACHA);
					
					if(updateactionlist.Count == 0)
					{
						request.buy_shop.event_info.event_update = false;
					}
					else
					{
						request.buy_shop.event_info.event_update = true;
						
						request.buy_shop.event_info.update_list.AddRange(updateactionlist);
					}
					
				}
				else
				{
					request.buy_shop.event_info.event_update = false;
				}

				request.buy_shop.shop_id = shopIdx;
				request.buy_shop.receipt = receipt;

				// Unlike the in-game-currency path, failures here go to OnRecivePurchaseFailItem.
				Singleton<NetWork.NetworkManager>.Instance.Send(request, OnRecivePurchaseItem, OnRecivePurchaseFailItem);
			}
		} else {
			if(purchaseData.result_code.Equals(20000)) { //cancel
				CommonMsgBox.ShowMsgBox(LanguageManager.GetText ("UiText_884"), null, "CloseWindow", UIWidget.Pivot.Center);
			}else if(purchaseData.result_code.Equals(20022))
			{
				// This result code shows a native popup whose callback exits the game.
				NativeManager.sharedInstance().ShowPopup("INFO", LanguageManager.GetText ("UiText_885"), WorldData.ExitGame);
			}else if(purchaseData.result_code.Equals(20001))
			{
				CommonMsgBox.ShowMsgBox(LanguageManager.GetText ("UiText_791"), null, "CloseWindow", UIWidget.Pivot.Center);
			}else
			{
				string msgRetry = "(1)" + LanguageManager.GetText ("UiText_792");
				msgRetry += "response_code : {0}\n";
				msgRetry += "result_code : {1}\n";
				msgRetry += "result_msg : {2}\n";
				msgRetry += "store_product_id : {3}\n";

				// The market line is appended only on Android, but Format always gets five
				// arguments; string.Format ignores the unused fifth one.
				if(SDKManager.isAndroid)
					msgRetry += "market : {4}\n";
				
				msgRetry = string.Format(msgRetry, purchaseData.response_code, purchaseData.result_code, purchaseData.result_msg, purchaseData.store_product_id, PmangPlus.Unity.PmangPlusSettings.AndroidMarket.ToString());
				CommonMsgBox.ShowMsgBox(msgRetry, null, "CloseWindow", UIWidget.Pivot.Center);
			}
		}
	}

	/// <summary>
	/// Success hands the server's use_value, add_mileage, rewards and receipt to
	/// ProcessPurchaseItem. Most failures return early, but the result-206 branch falls through to
	/// the package refresh below.
	/// </summary>
	void OnRecivePurchaseItem(noblesse.Response res)	
	{
		if (res.result == noblesse.Response.Result.SUCCESS) {
			ShopTableData shopData = Singleton<WorldData>.Instance.m_tableLoader.GetShopData (res.buy_shop.shop_id);
			ProcessPurchaseItem (shopData, res.buy_shop.use_value, res.buy_shop.add_mileage, res.buy_shop.reward_list, res.buy_shop.receipt);
		} else if(res.result == noblesse.Response.Result.DUPLICATED_PAY_ID) {
			// For DUPLICATED_PAY_ID the store transaction is still finished so the store stops
			// re-delivering it. Dummy receipts are skipped.
			if(res.buy_shop.receipt != null && !res.buy_shop.receipt.transaction_id.Contains("dummy"))
			{
				string tidStr = res.buy_shop.receipt.transaction_id.Replace("\"", "");
				string payid = res.buy_shop.receipt.pay_id.Replace("\"", "");
				Debuger.Log(tidStr + ":" + payid);
				PmangPlus.Unity.PPPlugController.Instance.FinishPurchase (tidStr,payid,null);
			}
			
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText ("UiText_886"));
			return;
		}else if(res.result == noblesse.Response.Result.INVEN_MAX_HERO) {

			CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate( string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.4")) ) );
			return;
		} else if (res.result == noblesse.Response.Result.CASH_LACK) {
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject , "RequestEmptyCurrency", "", "", null, "Close");
			return;
		} else if ((int)res.result == 206) {
			string msg = LanguageManager.GetText ("UiText_887");
			CommonMsgBox.ShowMsgBox(msg, null, "CloseWindow", UIWidget.Pivot.Center);
		}else {
			string msg = "(2)" + LanguageManager.GetText ("UiText_792");
			msg += "command : " + res.command + "\n";
			msg += "result : " + res.result + "\n";
			msg += "pay_id : " + PPPurchaseData.lastData.pay_id + "\n";
			msg += "store_product_id : " + PPPurchaseData.lastData.store_product_id;
			CommonMsgBox.ShowMsgBox(msg, null, "CloseWindow", UIWidget.Pivot.Center);
			return;
		}

		// After a package purchase the player's package purchase counts are refetched, so buyMax
		// checks and the package buttons stay current.
		ShopTableData purchasedData = Singleton<WorldData>.Instance.m_tableLoader.GetShopData (res.buy_shop.shop_id);
		if (purchasedData != null) {
			if (purchasedData.goodsType == SHOP_TYPE.SPICAL_PACKAGE || purchasedData.goodsType == SHOP_TYPE.PACKAGE)
				GetPakageInfo ();
		}
	}

	/// <summary>
	/// On success the package id is resolved to its package table entry and then to the referenced
	/// shop entry. ProcessPurchaseItem gets a null reward list, so its reward section is skipped.
	/// Package info is refetched on every path except the two missing-table returns.
	/// </summary>
	void OnRecivePurchaseSpicalPackageItem(noblesse.Response res)
	{
		if(res.result == noblesse.Response.Result.SUCCESS) {

			Debuger.Log("res.package_item_shop.package_item : " + res.package_item_shop.package_item);

			NobTableData.PackageInfoTableData info = Singleton<WorldData>.Instance.m_tableLoader.GetPackageInfoTableData(res.package_item_shop.package_item);
			if(info == null) {
				Debuger.LogError("infoData not found : " + res.package_item_shop.package_item);
				return;
			}

			NobTableData.ShopTableData shopData = Singleton<WorldData>.Instance.m_tableLoader.GetShopData(info.ref_shop_id);
			if(shopData == null) {
				Debuger.LogError("ShopTableData not found : " + res.package_item_shop.package_item);
				return;
			}
			GetPakageInfo();
			ProcessPurchaseItem(shopData, info.buy_value, shopData.getMileageValue, null, res.package_item_shop.receipt);
		}else if(res.result == noblesse.Response.Result.DUPLICATED_PAY_ID) {
			if(res.package_item_shop.receipt != null && !res.package_item_shop.receipt.transaction_id.Contains("dummy"))
			{
				string tidStr = res.package_item_shop.receipt.transaction_id.Replace("\"", "");
				string payid = res.package_item_shop.receipt.pay_id.Replace("\"", "");
				Debuger.Log(tidStr + ":" + payid);
				PmangPlus.Unity.PPPlugController.Instance.FinishPurchase (tidStr,payid,null);
			}
			
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText ("UiText_886"));

			GetPakageInfo();

		}else {
			string msg = "(3)" + LanguageManager.GetText ("UiText_792");
			msg += "command : " + res.command + "\n";
			msg += "result : " + res.result + "\n";
			msg += "pay_id : " + PPPurchaseData.lastData.pay_id + "\n";
			msg += "store_product_id : " + PPPurchaseData.lastData.store_product_id;
			CommonMsgBox.ShowMsgBox(msg, null, "CloseWindow", UIWidget.Pivot.Center);
			GetPakageInfo();
		}
	}

	/// <summary>
	/// Requests the player's package purchase counts; OnRecivePackageInfo stores them.
	/// </summary>
	void GetPakageInfo()
	{
		noblesse.Request request = new noblesse.Request ();
		request.command = noblesse.Request.Command.GET_BUY_PACKAGE_ITEM;	
		Singleton<NetWork.NetworkManager>.Instance.Send(request, OnRecivePackageInfo);
	}

	/// <summary>
	/// Stores each package record, refreshes the lobby package buttons when they exist, and redraws
	/// the rows so package limits show.
	/// </summary>
	void OnRecivePackageInfo(noblesse.Response res)
	{
		int len = res.get_buy_package_item.package_list.Count;
		Debuger.Log("buyed package cnt " + len);
		for(int i = 0; i < len ; ++i) {
			
			WindowSpecialPackage.PackageInfo info = WindowSpecialPackage.PackageInfo.Convert(res.get_buy_package_item.package_list[i]);
			
			Singleton<WorldData>.Instance.m_playerData.SetPackageInfo(info);
			
		}

		if(WindowSpecialPackage.m_dicLobbyBtns != null) {
			foreach(var item in WindowSpecialPackage.m_dicLobbyBtns) {
				item.Value.Refresh();
			}
		}
		setShopItemRenderer();
	}

	/// <summary>
	/// Applies a completed purchase to local state in this order: event quest credit, free-gacha
	/// timers, currency spent, mileage, rewards and popups, store receipt, gift box refresh, hot
	/// deal counters, costume, and finally the badges and rows.
	/// </summary>
	public void ProcessPurchaseItem(ShopTableData data, int use_value, int add_mileage, List<noblesse.Common.ItemInfo> m_reward_list, noblesse.Common.Receipt receipt)
	{			
		
		if(data.goodsType.Equals(SHOP_TYPE.GACHA_HIGH_HERO) || data.goodsType.Equals(SHOP_TYPE.GACHA_HIGH_ITEM)
		   || data.goodsType.Equals(SHOP_TYPE.GACHA_NORMAL_HERO) || data.goodsType == SHOP_TYPE.GACHA_NORMAL_ITEM || data.goodsType.Equals(NobDefine.SHOP_TYPE.CONTRACT))
		{
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(data.invenCheckValue);
		}					

		// <--- 무료 재화 관련 처리
		if(data.goodsType == SHOP_TYPE.GACHA_HIGH_HERO || data.goodsType == SHOP_TYPE.GACHA_HIGH_ITEM
		   || data.goodsType == SHOP_TYPE.GACHA_NORMAL_HERO || data.goodsType == SHOP_TYPE.GACHA_NORMAL_ITEM) {
			
			// Free-gacha bookkeeping applies only to the four gacha categories. It updates the
			// list entry whose index is the free index, and its row, so that row stops offering
			// the free use.
			m_shopData.tableIndex = data.freeIndex;				
			for(int i = 0; i<shopDataList.Count; i++) {					
				if(shopDataList[i].tableIndex == data.freeIndex) {						
					NobDefine.SHOP_TYPE shopType = data.goodsType;						
					noblesse.Common.FreeGachaInfo freeGachaInfo = Singleton<WorldData>.Instance.m_playerData.GetFreeGachaInfo(shopType);
					
					freeGachaInfo.current_cnt++;
					if(shopType == SHOP_TYPE.GACHA_NORMAL_HERO) {
						// The next free time is counted in seconds since the app started. For
						// example, freeTime 0.5 gives 1800 s after the current
						// realtimeSinceStartup. Only normal and high hero gacha get timers.
						freeGachaInfo.remain_time = (int)(data.freeTime*3600) + (int)Time.realtimeSinceStartup;
						Singleton<WorldData>.Instance.m_playerData.Normal_NextChargeTime = (int)(data.freeTime*3600) + (int)Time.realtimeSinceStartup;
					} else if(shopType == SHOP_TYPE.GACHA_HIGH_HERO) {
						freeGachaInfo.remain_time = (int)(data.freeTime*3600) + (int)Time.realtimeSinceStartup;
						Singleton<WorldData>.Instance.m_playerData.High_NextChargeTime = (int)(data.freeTime*3600) + (int)Time.realtimeSinceStartup;
					}
					
					shopDataList[i].isFreeGacha = false;
					shopDataList[i].remainFreeCount -= 1;
					GetShopInfoData(shopDataList[i].tableIndex).ShopItemData.isFreeGacha = false;
					break;
				}
			}
		}
		// --- > 무료 재화 관련 처리

		// 구매한 아이템 처리
		if(data.goodsBuyType != NobDefine.ITEM_TYPE.RealMoney && data.goodsType != NobDefine.SHOP_TYPE.GACHA_HIGH_HERO && data.goodsType != NobDefine.SHOP_TYPE.GACHA_HIGH_ITEM
		   && data.goodsType != NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO && data.goodsType != NobDefine.SHOP_TYPE.GACHA_NORMAL_ITEM) {
			if(data.goodsBuyType == ITEM_TYPE.Ruby) {
				SDKManager.Instance.LogSpendCredits("shop", data.goodsType.ToString(), use_value);
			}
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency (data.goodsBuyType, -use_value);
		}
					
		// Mileage is capped at the S threshold. For example, with mileage 100 below S and 500
		// added, the total would pass S, so mileage is set to S exactly.
		if(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.Mileage) + add_mileage > Constant.MileagePoint_S) {
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.SetCurrency (ITEM_TYPE.Mileage, Constant.MileagePoint_S);
		} else {
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency (ITEM_TYPE.Mileage, add_mileage);
		}
		// The reward panel is closed and the gauge is recomputed because the mileage total has
		// just changed.
		OnClickMileageClose ();
		MileageCheck ();
		
		if(m_reward_list != null) {

			List<CharTableData> reward_list = new List<CharTableData>();
			List<ItemData> reward_item_list = new List<ItemData>();
			bool bPresent = false;
			bool bCharGacha = false;
			bool bItemGacha = false;

			for(int i = 0; i < m_reward_list.Count ; i++) {

				// A reward carrying a uid is already owned and is added at once. A character or
				// item without a uid, an item delivered by mail, or an unknown item sets bPresent,
				// meaning it went to the gift box.
				if(m_reward_list[i].is_character) {
					if(m_reward_list[i].item_uid != 0) {
						bCharGacha = true;
						CharData charData = new CharData(m_reward_list[i]);
						Singleton<WorldData>.Instance.m_playerData.AddCharData(m_reward_list[i].item_uid, charData, true);
						reward_list.Add(charData.tableData);

						// The single or ten-pull chat type depends on the whole reward list's
						// count. A system chat message is sent only above
						// LIMIT_SYSTEM_MESSAGE_GRADE.
						NobDefine.CHAT_GETPAPH charChatType = m_reward_list.Count == 1 ? NobDefine.CHAT_GETPAPH.Gacha_High_Hero : NobDefine.CHAT_GETPAPH.Gacha_High_Hero10;
						if(charData.tableData.value > Constant.LIMIT_SYSTEM_MESSAGE_GRADE) {
							Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(charChatType, true, charData.tableIndex, null, string.Empty);
						}

						Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_HERO_GET,1, true);
						Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_HERO_GACHA,1);
					} else {
						bPresent = true;
					}
				} else {
					if(m_reward_list[i].item_uid != 0) {
						bItemGacha = true;
						ItemData itemdata = new ItemData(m_reward_list[i]);
						Singleton<WorldData>.Instance.m_playerData.AddItemData(itemdata);
						reward_item_list.Add(itemdata);

						NobDefine.CHAT_GETPAPH itemChatType = m_reward_list.Count == 1 ? NobDefine.CHAT_GETPAPH.Gacha_High_Item : NobDefine.CHAT_GETPAPH.Gacha_High_Item10;
						if((int)itemdata.tableData.grade > Constant.LIMIT_SYSTEM_MESSAGE_GRADE) {
							Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(itemChatType, false, itemdata.tableIndex, itemdata, string.Empty);
						}
					
						if(itemdata.tableData.inventoryType == NobDefine.INVENTORY_TYPE.Item) {
							Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_EQUIP_GET,1);
							Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_EQUIP_GACHA,1);
						}
					} else if(data.goodsType == NobDefine.SHOP_TYPE.COSTUMESHOP)
					{
						LobbyUIManager.Instance.m_lobbyPopupBox.Close();
						CommonMsgBox.ShowToastMessage(LanguageManager.GetText ("UiText_888"));
						//상점에서 샀을 때는 코스튬은 보상받았습니다 메세지만 띄운다.

					}
					else {
						ItemTableData itemTableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_reward_list[i].item_id);
						if(!data.isGetByMail && itemTableData != null) {
							// Stamina and ticket items go to action points; anything else is added
							// as currency, with a sound for Gold, PVP points or Ruby.
							if(itemTableData.category == NobDefine.ITEM_CATEGORY.Stamina || itemTableData.category == NobDefine.ITEM_CATEGORY.Ticket) {
                                SoundManager.Instance.PlayUISound("ui_stamina", 0, 1);
								Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData (itemTableData.type, m_reward_list[i].item_cnt);
							} else {
								if(itemTableData.type.Equals(NobDefine.ITEM_TYPE.Ruby)) {
									// Receiving Ruby removes the Daily_RubyBonus account buff if
									// the player has it.
									AccountBuffData accountbuff = Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(AccountBuffIndex.Daily_RubyBonus);
									if(accountbuff != null) {
										Singleton<WorldData>.Instance.m_playerData.RemoveAccountBuff(AccountBuffIndex.Daily_RubyBonus);
									}
								}

                                if (itemTableData.type == NobDefine.ITEM_TYPE.Gold) {
                                    SoundManager.Instance.PlayUISound("ui_gold", 0, 1);
                                }else if(itemTableData.type ==NobDefine.ITEM_TYPE.Point_PVP) {
                                    SoundManager.Instance.PlayUISound("ui_point", 0, 1);
                                }else if(itemTableData.type == NobDefine.ITEM_TYPE.Ruby) {
                                    SoundManager.Instance.PlayUISound("ui_cash", 0, 1);
                                }

								Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency (itemTableData.type, m_reward_list[i].item_cnt);
							}

							LobbyUIManager.Instance.m_lobbyPopupBox.Close();
							CommonMsgBox.ShowToastMessage(LanguageManager.GetText ("UiText_888"));
						} else {
							bPresent = true;
						}
					}
				}
			}
		
			// These outcomes are exclusive. A gift box delivery wins over the gacha popups, and
			// character gacha wins over item gacha.
			if(bPresent)
			{			
				EventLobbyPresent.instance.IsRefresh = true;
				LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
				EventLobbyPresent.instance.UpdatePresentList();
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText ("UiText_889"));
			}	
			else if(bCharGacha) 
			{
				Singleton<CollectionManager>.Instance.SendSetCollection(reward_list);

				PopupGacha.instance.Close();
				PopupGacha.instance.Show();

				// The character popup handles exactly 1 or 10 results; any other count is logged
				// as a handled exception and no result popup is shown. Its retry calls
				// CheckPurchaseItem.
				if(reward_list.Count == 1)
					PopupGacha.instance.CharGacha(CheckPurchaseItem, reward_list[0]);
				else if(reward_list.Count == 10)
					PopupGacha.instance.CharGacha10(CheckPurchaseItem, reward_list);
				else
				{
					Exception e = new Exception("char count missmatch : " + reward_list.Count);
					SDKManager.Instance.LogHandledException(e);
				}
			}
			else if(bItemGacha) 
			{
				PopupGacha.instance.Close();
				PopupGacha.instance.Show();


				// Any item count other than 1 goes to the ten-item popup, whose retry calls
				// PurchaseItemRequest.
				if(reward_item_list.Count == 1)
					PopupGacha.instance.ItemGacha(PurchaseItemRequest, reward_item_list[0]);
				else
					PopupGacha.instance.ItemGacha10(PurchaseItemRequest, reward_item_list);
			}
		}

		// Only real store receipts are finished with the plugin, with quotes stripped from the
		// ids. The purchase is logged with the Android price in KRW or the iOS price in USD, and
		// the message depends on already_purchase.
		if(receipt != null && !receipt.transaction_id.Contains("dummy"))
		{
			//결제된 상품의 정보를 담고 있는 문자열 필수 값 결제 완료 신호를 보내기 위한 필수 값 
			PmangPlus.Unity.PPPlugController.Instance.FinishPurchase(receipt.transaction_id.Replace("\"", ""), receipt.pay_id.Replace("\"", ""), null);
			string nextMsg = LanguageManager.GetText ("UiText_890");
			if(receipt.already_purchase)
				nextMsg = LanguageManager.GetText ("UiText_891");

			string sku = receipt.product_id;
			Debuger.Log("sku : " + sku);
			ShopTableData iapData = null;
			iapData = Singleton<WorldData>.Instance.m_tableLoader.GetShopDataBySKU(sku);
			if(iapData != null) {
				float value = SDKManager.isAndroid ? iapData.goodsBuyValue : iapData.goodsBuyValueiOS;
				SDKManager.Instance.LogPurchase(sku, value, SDKManager.isAndroid ? "KRW" : "USD");
			}else {
				Debuger.Log("not found shopdata from sku : " + sku);
				Debuger.Log("tid : " + receipt.transaction_id.Replace("\"", "") + "\n payid : " + receipt.pay_id.Replace("\"", ""));
			}
			CommonMsgBox.close();
			LobbyUIManager.Instance.m_lobbyPopupBox.Close();
			CommonMsgBox.ShowToastMessage(nextMsg);
		}

		// A package purchase marks the gift box for refresh and lights the post icon.
		if(data.goodsType.Equals(SHOP_TYPE.PACKAGE) || data.goodsType.Equals(SHOP_TYPE.SPICAL_PACKAGE))
		{
			EventLobbyPresent.instance.IsRefresh = true;
			LobbyUIManager.Instance.topMenu.SetPostIcon(true);
			EventLobbyPresent.instance.UpdatePresentList();
		}

		// && binds tighter than ||, so the buyMax check applies only to Point_Guild purchases;
		// HOTDEAL and SPECIAL_EVENT_COIN items are always counted.
		if(data.goodsType == NobDefine.SHOP_TYPE.HOTDEAL || data.goodsType == NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN ||
		   data.goodsBuyType == NobDefine.ITEM_TYPE.Point_Guild && data.buyMax != 0)
		{
			NobDefine.HotDealData d = Singleton<WorldData>.Instance.m_playerData.GetHotDealData(data.tableIndex);
			// Without a record, a new one is created, counted and stored, so the first purchase
			// leaves buyCnt at 1 if the field starts at zero.
			if(d == null)
				d = new NobDefine.HotDealData() { shopTableIdx = data.tableIndex, shopData = new ShopData(data.tableIndex) };

			d.buyCnt += 1;
			Singleton<WorldData>.Instance.m_playerData.SetHotDealData(d);
		}

		if (data.goodsType.Equals (NobDefine.SHOP_TYPE.COSTUMESHOP))
		{
			int costumeIdx = 0;
		
			// Takes the first reward with a nonzero costume_index. The costume tab is synced only
			// when that tab is showing and an index was found.
			for(int i=0; i< m_reward_list.Count ; i++ )
					{
						if(m_reward_list[i].costume_index != 0)
						{
							costumeIdx = m_reward_list[i].costume_index;
							break;	
						}
					}

			if(m_curType == NobDefine.SHOP_TYPE.COSTUMESHOP)
			{
				Debuger.Log("코스튬 샵에서 구매한 CostumeIdx  : " + costumeIdx );
				if(costumeIdx > 0)
				{
					SetPurchaseCostume(costumeIdx);
				}

			}


		}
			

		SetFreeIcon();
		setShopItemRenderer();
	}


	/// <summary>
	/// Remembers the bought costume index and requests COSTUME_INFO to learn its uid.
	/// </summary>
	public void SetPurchaseCostume(int costumeIdx)
	{
		puchaseCostumeData = new CostumeShopData(0);
		puchaseCostumeData.costumeIdx = costumeIdx;
		RequestCostumeShopData();
	}
	
	public void RequestCostumeShopData()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.COSTUME_INFO;
		Singleton<NetWork.NetworkManager>.Instance.Send(request, OnReciveCostuemShopData);
	}
	
	/// <summary>
	/// Finds the bought costume's uid and marks it not buyable. If the costume tab is visible, it
	/// updates that entry and adds it to the owned list; otherwise it replaces the purchase list
	/// from the reply.
	/// </summary>
	public void OnReciveCostuemShopData(noblesse.Response res)
	{
		if(res.result == noblesse.Response.Result.SUCCESS && res.costume_info != null)
		{
			List<noblesse.Common.CostumeData> dataList = res.costume_info.costume_list;
			if(m_Tap_CostumeShop != null)
			{
				for(int i=0; i<dataList.Count; i++)
				{
					if(puchaseCostumeData != null && puchaseCostumeData.costumeIdx == dataList[i].index)
					{
						puchaseCostumeData.uID = dataList[i].uid;
						puchaseCostumeData.isBuyAble = false;
						break;
					}
				}

				if(m_Tap_CostumeShop.gameObject.activeSelf)
				{
					CostumeShopData data = m_Tap_CostumeShop.UpdateCostumeShopData(puchaseCostumeData);
					Singleton<WorldData>.Instance.m_playerData.OwnCostumeList.Add(data);
				}
				else 
				{
					Singleton<WorldData>.Instance.m_playerData.SetCostumePurchaseList(dataList);
				}
			}
			
			puchaseCostumeData = null;
		}
	}


	
	/// <summary>
	/// Returns the first row whose current data has the index, including hidden rows, or null.
	/// </summary>
	ShopInfoData GetShopInfoData(int tableIndex)
	{
		for(int i = 0; i < shopInfoDataList.Count; i++) {
			if(shopInfoDataList[i].ShopItemData.tableIndex == tableIndex)
				return shopInfoDataList[i];
		}
		return null;
	}

	/// <summary>
	/// Failure handler for real-money BUY_SHOP requests. The "(1)" to "(4)" prefixes on the generic
	/// message show which path produced it.
	/// </summary>
	void OnRecivePurchaseFailItem(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.DUPLICATED_PAY_ID) {
			if(res.buy_shop.receipt != null && !res.buy_shop.receipt.transaction_id.Contains("dummy"))
			{
				string tidStr = res.buy_shop.receipt.transaction_id.Replace("\"", "");
				string payid = res.buy_shop.receipt.pay_id.Replace("\"", "");
				Debuger.Log(tidStr + ":" + payid);
				PmangPlus.Unity.PPPlugController.Instance.FinishPurchase (tidStr,payid,null);
			}
			
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText ("UiText_886"));
		}else if((int)res.result == 206) {
			string msg = LanguageManager.GetText ("UiText_887");
			CommonMsgBox.ShowMsgBox(msg, null, "CloseWindow", UIWidget.Pivot.Center);
		} else {
			string msg = "(4)" + LanguageManager.GetText ("UiText_792");
			msg += "command : " + res.command + "\n";
			msg += "result : " + res.result + "\n";
			msg += "pay_id : " + PPPurchaseData.lastData.pay_id + "\n";
			msg += "store_product_id : " + PPPurchaseData.lastData.store_product_id;
			CommonMsgBox.ShowMsgBox(msg, null, "CloseWindow", UIWidget.Pivot.Center);
		}
	}

	/// <summary>
	/// Parsed store plugin result. Error messages read the static lastData for pay_id and
	/// store_product_id.
	/// </summary>
	public class PPPurchaseData
	{
		public int response_code = 0;
		public string store_product_id = null;
		public bool is_already_purchased = false;
		public int purchased_time = 0;
		public string developer_payload = null;
		public string user_payload = null;
		public string pay_id = null;
		public string purchase_token = null;
		public string transaction_id = null;
		public string store_product_type = null;
		public int result_code = 0;
		public string result_msg = null;
		public string error_message = null;

		public static PPPurchaseData lastData = new PPPurchaseData();

		/// <summary>
		/// With response_code 0, reads the purchase fields; with any other code, reads result_code
		/// and the error fields. pay_id and transaction_id go through ToString, so double quotes
		/// are stripped from them.
		/// </summary>
		public void Convert(JSONNode node)
		{
			Debuger.Log("PPPurchaseData : " + node.ToString());
			response_code = node ["response_code"].AsInt;

			if(response_code.Equals(0)){
				store_product_id = node ["store_product_id"];
				is_already_purchased = node ["is_already_purchased"].AsBool;
				purchased_time = node ["purchased_time"].AsInt;
				developer_payload = node ["developer_payload"];
				user_payload = node ["user_payload"];
				pay_id = node ["pay_id"].ToString().Replace("\"", "");
				purchase_token = node ["purchase_token"];
				transaction_id = node ["transaction_id"].ToString().Replace("\"", "");
				store_product_type = node ["store_product_type"];

				// Missing ids are reported as a handled exception, but parsing still continues and
				// the data is still used.
				if(string.IsNullOrEmpty(transaction_id) || string.IsNullOrEmpty(purchase_token) || string.IsNullOrEmpty(pay_id))
				{
					Debuger.Log("node: " + node.ToString());
					Debuger.Log("transaction_id : " + transaction_id);
					Debuger.Log("purchase_token : " + purchase_token);
					Debuger.Log("pay_id : " + pay_id);
					string msg = "pay data not found!?, pid : " + pay_id + ", tid : " + transaction_id + ", pt : " + purchase_token + ", full" + node.ToString();
					Exception e = new Exception(msg);
					SDKManager.Instance.LogHandledException(e);
				}
			}else {
				result_code = node ["result_code"].AsInt;
				store_product_id = node ["error_params"]["store_product_id"].ToString();
				result_msg = node ["result_msg"].ToString();
				error_message = node ["error_message"].ToString();
			}

			// Every Convert call replaces lastData, so error text always shows the most recently
			// parsed result.
			lastData = this;
		}
	}
	/// <summary>
	/// Asks the store plugin to replay purchases that were paid but not finished; not available in
	/// the editor.
	/// </summary>
	public void OnClickUnfinishedPurchase()
	{
		if(WorldData.isEditor)
		{
			CommonMsgBox.ShowToastMessage("unable editor");
			return;
		}
		PmangPlus.Unity.PPPlugController.Instance.RetryUnfinishedPurchase ( new PmangPlus.Unity.PPEventHandler (OnReciveUnfinishedPurchase, OnReciveUnfinishedPurchase) );
	}

	void OnReciveUnfinishedPurchase(string msg)
	{
		Debuger.Log("OnReciveUnfinishedPurchase : " + msg);
		JSONNode node = JSONNode.Parse (msg);
		int response_code = node ["response_code"].AsInt;
		int result_code = node ["value"]["result_code"].AsInt;
		// An empty "value" means nothing is pending; the toast is skipped when the call came from
		// the lobby.
		if (msg.Contains ("\"value\":[],") || string.IsNullOrEmpty (node ["value"].ToString ())) {
			if(!isCallByLobby)
				CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_892"));

			return;
		}
		//purchase success
		if(response_code.Equals(0) || (result_code == 20022))
		{
			int cnt = node ["value"].Count;
			if(cnt <= 0)
			{
				if(!isCallByLobby)
					CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_892"));
				return;
			}
			
			for(int i = 0; i < cnt ; i++)
			{
				JSONNode data = node ["value"][i];
				if(data.ToString() == "\"0\"")
				{
					Debuger.Log("empty");
					continue;
				}

				Debuger.Log(i + " OnReciveUnfinishedPurchase : " + data.ToString());
				data.Add("response_code", new JSONData(response_code));
				data["is_already_purchased"].Value = "true";
				
				PPPurchaseData purchaseData = new PPPurchaseData();
				purchaseData.Convert(data);
				if(isCallByLobby)
					NativeManager.sharedInstance().ShowPopup("info", LanguageManager.GetText ("UiText_886"), null);
				SendPurchase(purchaseData);
				break;
			}
		}else {
			PPPurchaseData purchaseData = new PPPurchaseData();
			JSONNode tempNode = node ["value"];
			tempNode.Add("response_code", new JSONData(response_code));
			purchaseData.Convert(node);
			SendPurchase (purchaseData);
		}
	}
	#endregion

	/// <summary>
	/// Maps the Mileage currency onto three equal slider segments split at the B, A and S
	/// thresholds. It lights the highest tier reached, enables only that tier's button, and stores
	/// that tier's entry in m_MileageData.
	/// </summary>
	void MileageCheck()
	{
		float value = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (NobDefine.ITEM_TYPE.Mileage);
		m_sliderMileage.value = value / Constant.MileagePoint_S;

		if (value >= Constant.MileagePoint_S) {
			m_sliderMileage.value = 1f;
			m_spMainMileageBox_S.color = Color.white;
			m_spMainMileageBox_A.color = Color.white;
			m_spMainMileageBox_B.color = Color.white;
			m_btnMileage_B.functionName = string.Empty;
			m_btnMileage_A.functionName = string.Empty;
			m_btnMileage_S.functionName = "OnClickMileageChange";
			m_MileageData = new ShopData(Constant.S_ClassIndex);
			m_spMileageLight.transform.parent = m_spMainMileageBox_S.transform;
			m_spMileageLight.transform.localPosition = Vector3.zero;
			m_spMileageLight.gameObject.SetActive(true);
		} else if (value >= Constant.MileagePoint_A) {
			// Within a segment, every 10000 points above the lower threshold advance the slider by
			// a share of 0.33. For example, with an A-to-S gap of 30000 and value A+15000,
			// pointRate is 1.5, MileageNeedRank is 3 and the slider reads 0.66 + 1.5 × 0.11 =
			// 0.825.
			float pointRate = (value - Constant.MileagePoint_A) / 10000;
			int MileageNeedRank = (Constant.MileagePoint_S - Constant.MileagePoint_A) / 10000;
			m_sliderMileage.value = 0.66f + pointRate * (0.33f / MileageNeedRank);
			m_spMainMileageBox_S.color = Color.gray;
			m_spMainMileageBox_A.color = Color.white;
			m_spMainMileageBox_B.color = Color.white;
			m_btnMileage_B.functionName = string.Empty;
			m_btnMileage_A.functionName = "OnClickMileageChange";
			m_btnMileage_S.functionName = string.Empty;
			m_MileageData = new ShopData(Constant.A_ClassIndex);
			m_spMileageLight.transform.parent = m_spMainMileageBox_A.transform;
			m_spMileageLight.transform.localPosition = Vector3.zero;
			m_spMileageLight.gameObject.SetActive(true);
		} else if (value >= Constant.MileagePoint_B) {
			float pointRate = (value - Constant.MileagePoint_B) / 10000;
			int MileageNeedRank = (Constant.MileagePoint_A - Constant.MileagePoint_B) / 10000;
			m_sliderMileage.value = 0.33f + pointRate * (0.33f / MileageNeedRank);
			m_spMainMileageBox_S.color = Color.gray;
			m_spMainMileageBox_A.color = Color.gray;
			m_spMainMileageBox_B.color = Color.white;
			m_btnMileage_B.functionName = "OnClickMileageChange";
			m_btnMileage_A.functionName = string.Empty;
			m_btnMileage_S.functionName = string.Empty;
			m_MileageData = new ShopData(Constant.B_ClassIndex);
			m_spMileageLight.transform.parent = m_spMainMileageBox_B.transform;
			m_spMileageLight.transform.localPosition = Vector3.zero;
			m_spMileageLight.gameObject.SetActive(true);
		} else {
			m_sliderMileage.value = value * 0.000033f;
			m_spMainMileageBox_S.color = Color.gray;
			m_spMainMileageBox_A.color = Color.gray;
			m_spMainMileageBox_B.color = Color.gray;
			m_btnMileage_B.functionName = string.Empty;
			m_btnMileage_A.functionName = string.Empty;
			m_btnMileage_S.functionName = string.Empty;
			m_MileageData = null;
			m_spMileageLight.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Makes the reached tier's reward the pending item and opens the buy box with the exchange
	/// text and warning lines.
	/// </summary>
	void OnClickMileageChange()
	{
		if (m_MileageData == null) {
			CommonMsgBox.ShowToastMessageByStringKey ("00112");
			return;
		}

		m_shopData = m_MileageData;

		string text = LanguageManager.GetText ("00114");
		string m_Warring = LanguageManager.GetText ("00115") + "\n" + LanguageManager.GetText ("00116");
		ShowBuyBox (m_MileageData, text, m_Warring);
	}

	/// <summary>
	/// Highlights only the highest tier reached, with a white box, no dark overlay and the BTN_012
	/// button sprite; the other tiers stay gray and darkened. Then it shows the panel.
	/// </summary>
	void OnClickMileageGoodsList()
	{
		float value = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (NobDefine.ITEM_TYPE.Mileage);

		if (value >= Constant.MileagePoint_S) {
			m_spMileageBox_B.color = Color.gray;
			m_spMileageBox_A.color = Color.gray;
			m_spMileageBox_S.color = Color.white;
			m_trMileageDark_B.gameObject.SetActive (true);
			m_trMileageDark_A.gameObject.SetActive (true);
			m_trMileageDark_S.gameObject.SetActive (false);
			m_btnMileage_B.GetComponent<UISprite> ().spriteName = "BTN_014";
			m_btnMileage_A.GetComponent<UISprite> ().spriteName = "BTN_014";
			m_btnMileage_S.GetComponent<UISprite> ().spriteName = "BTN_012";
		} else if (value >= Constant.MileagePoint_A && value < Constant.MileagePoint_S) {
			m_spMileageBox_B.color = Color.gray;
			m_spMileageBox_A.color = Color.white;
			m_spMileageBox_S.color = Color.gray;
			m_trMileageDark_B.gameObject.SetActive (true);
			m_trMileageDark_A.gameObject.SetActive (false);
			m_trMileageDark_S.gameObject.SetActive (true);
			m_btnMileage_B.GetComponent<UISprite> ().spriteName = "BTN_014";
			m_btnMileage_A.GetComponent<UISprite> ().spriteName = "BTN_012";
			m_btnMileage_S.GetComponent<UISprite> ().spriteName = "BTN_014";
		} else if (value >= Constant.MileagePoint_B && value < Constant.MileagePoint_A) {
			m_spMileageBox_B.color = Color.white;
			m_spMileageBox_A.color = Color.gray;
			m_spMileageBox_S.color = Color.gray;
			m_trMileageDark_B.gameObject.SetActive (false);
			m_trMileageDark_A.gameObject.SetActive (true);
			m_trMileageDark_S.gameObject.SetActive (true);
			m_btnMileage_B.GetComponent<UISprite> ().spriteName = "BTN_012";
			m_btnMileage_A.GetComponent<UISprite> ().spriteName = "BTN_014";
			m_btnMileage_S.GetComponent<UISprite> ().spriteName = "BTN_014";
		} else {
			m_spMileageBox_B.color = Color.gray;
			m_spMileageBox_A.color = Color.gray;
			m_spMileageBox_S.color = Color.gray;
			m_trMileageDark_B.gameObject.SetActive (true);
			m_trMileageDark_A.gameObject.SetActive (true);
			m_trMileageDark_S.gameObject.SetActive (true);
			m_btnMileage_B.GetComponent<UISprite> ().spriteName = "BTN_014";
			m_btnMileage_A.GetComponent<UISprite> ().spriteName = "BTN_014";
			m_btnMileage_S.GetComponent<UISprite> ().spriteName = "BTN_014";
		}

		NGUITools.SetActive (m_MileageGoodsListUI.gameObject, true);
	}

	public void OnClickMileageClose()
	{
		NGUITools.SetActive (m_MileageGoodsListUI.gameObject, false);
	}

	public ShopData GetShopData()
	{
		return m_shopData;
	}

	public void SetShopData(ShopData shopData)
	{
		m_shopData = shopData;
	}

    /// <summary>
    /// Sets the navigation type before opening the shop, so Show opens the tab for the missing
    /// currency.
    /// </summary>
    public void EmptyCurrency(NobDefine.SHOP_TYPE shopType)
	{
		PopupGacha.instance.Close ();
		LobbyUIManager.Instance.m_lobbyPopupBox.m_naviShopType = shopType;
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.Shop);
		LobbyUIManager.Instance.ClearDarkData ();
    }

	/// <summary>
	/// Warning text kept for OnShopItemBuyBox, which is invoked by name without arguments.
	/// </summary>
	string m_msg = string.Empty;
	/// <summary>
	/// Checks m_shopData rather than data, so callers set m_shopData to data first. A free gacha
	/// with a free index and remaining uses is replaced by its free entry. Items that grant mileage
	/// get a warning first when mileage is already at S.
	/// </summary>
	void ShowBuyBox(ShopData data, string msg, string warringMsg)
	{
		m_msg = warringMsg;

		if (data.isFreeGacha && data.tableData.freeIndex != 0 && data.remainFreeCount > 0) {
			m_shopData = new ShopData(data.tableData.freeIndex);
		}

		if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (NobDefine.ITEM_TYPE.Mileage) >= Constant.MileagePoint_S && m_shopData.tableData.getMileageValue > 0)
			OnFullMileageWarringBox ();
		else
			OnShopItemBuyBox ();
	}

	/// <summary>
	/// Confirming the warning continues to the normal buy box.
	/// </summary>
	void OnFullMileageWarringBox()
	{
		CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText ("UiText_5482"), 26, gameObject, "OnShopItemBuyBox", null, "CloseWindow", UIWidget.Pivot.Center);
	}

	void OnShopItemBuyBox()
	{
		CommonMsgBox.close();
		// Confirming the buy popup calls StartPurchaseItem, which reads m_shopData.
		LobbyUIManager.Instance.m_lobbyPopupBox.Open (LOBBY_POPUP_TYPE.Purchase_ShopItem, false, gameObject, "StartPurchaseItem", m_msg , "", null, "Close");
	}

	/// <summary>
	/// Returns the GameObject of the first row whose current data has the index, including hidden
	/// rows, or null.
	/// </summary>
	public GameObject FindSlotByTableIndex(int index)
	{
		for (int i = 0; i < shopInfoDataList.Count; i++) {
			if (shopInfoDataList [i].ShopItemData.tableIndex.Equals (index))
				return shopInfoDataList [i].gameObject;
		}
		return null;
	}

	void ShowLootBoxArticle()
	{
		LobbyUIManager.Instance.ShowLootBoxArticle();
	}
}
