/*
 * Builds and refreshes a scrolling list of costume shop entries, one slot object per entry of an
 * index-keyed dictionary. Init caches the scroll view and its grid and must run before CreateSlot
 * or UpdataeSlot. CreateSlot instantiates a slot prefab for each entry beyond those already shown,
 * points its button at the caller's handler and fills it from the entry at the same position,
 * while UpdataeSlot refills the existing slots. CostumeShopSlot caches its child widgets in Init,
 * SetData fills name, icon, price, ribbon and rank from table rows, and Clicked tints it for
 * selection.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System;

public class CostumeShopInvenScrollUI : MonoBehaviour
{
    Transform           m_transform;
    public UIScrollView m_scrollView;
    Transform           m_grid;
    public List<CostumeShopSlot> SlotDataList { get { return m_slotDataList; } }
    /// <summary>
    /// Slots in creation order: slot i was filled from the i-th dictionary value and has SlotNum
    /// i+1.
    /// </summary>
    List<CostumeShopSlot>        m_slotDataList;
    Dictionary<int, CostumeShopData> m_CostumeShopGoods;
    bool           m_isInit = true;

    public Dictionary<int, CostumeShopData> CostumeShopGoods
    {
        get
        {
            return m_CostumeShopGoods;
        }

        set
        {
            m_CostumeShopGoods = value;
        }
    }

    /// <summary>
    /// Creates a new empty slot list, so calling it again forgets slots already under the grid
    /// without destroying them.
    /// </summary>
    public void Init()
    {
        m_transform     = transform;
        m_slotDataList  = new List<CostumeShopSlot>();
        m_scrollView    = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
        m_grid          = m_transform.FindChild("ScrollView/Grid").transform;        
    }

    /// <summary>
    /// Only appends: the loop starts at the current slot count, so with 4 slots and 6 entries it
    /// builds slots 5 and 6 and leaves the first four as they were. A null dictionary creates
    /// nothing but still shows the scroll view and honours IsScrollReset.
    /// </summary>
    public void CreateSlot(Dictionary<int, CostumeShopData> costumeGoodsList, GameObject target, string functionName, bool IsScrollReset = false)
    {
        m_scrollView.gameObject.SetActive(true);

        if (costumeGoodsList != null)
        {
            m_CostumeShopGoods = costumeGoodsList;

            CostumeShopSlot     CheckSlot = null;
            var prefab  = ResourcesLoader.Load("UI/CostumeShop/Child_CostumeShop");
            int nSize   = m_slotDataList.Count; // UI Slot Count.
            for (int i = nSize;  i < m_CostumeShopGoods.Count; i++)
            {
                var copyObj = Instantiate(prefab) as GameObject;
                copyObj.AddComponent<UIDragScrollView>();
                NoblessButton btn   = copyObj.GetComponent<NoblessButton>();
                btn.IsScaleChange   = false;
                btn.setMethod(target, functionName, string.Empty, string.Empty);
                // Setting parent keeps the world transform, so local position and scale are reset
                // to neutral values afterwards.
                copyObj.transform.parent        = m_grid.transform;
                copyObj.transform.localPosition = Vector3.zero;
                copyObj.transform.localScale    = Vector3.one;

                CostumeShopSlot slotData    = copyObj.GetComponent<CostumeShopSlot>();
                slotData.Init();
                slotData.SlotNum = i+1;
                // Entries are matched to slots by position in the dictionary's value enumeration,
                // not by key.
                slotData.SetData(m_CostumeShopGoods.Values.ToList()[i] );

                // Only the slot at index 0 is picked; when this call creates no slot at index 0,
                // CheckSlot stays null and SetClickedSlot leaves the highlight unchanged.
                if (i == 0)                 
                    CheckSlot = slotData;

                m_slotDataList.Add(slotData);
            }
                
            SetClickedSlot(CheckSlot);
        }

        if (IsScrollReset == true)
        {
            ScrolRePostion();
        }
    }

    /// <summary>
    /// Refills existing slots by position and creates none, so the new dictionary needs at least as
    /// many entries as there are slots. The view scrolls back to the start even when the dictionary
    /// is null.
    /// </summary>
    public void UpdataeSlot(Dictionary<int, CostumeShopData> costumeGoodsList)
    {
        if (costumeGoodsList != null)
        {
            m_CostumeShopGoods = costumeGoodsList;

            int nSize = m_slotDataList.Count; // UI Slot Count.
            for (int i = 0; i < nSize; i++)
            {
                CostumeShopSlot slotData = m_slotDataList[i].GetComponent<CostumeShopSlot>();
                slotData.SetData(m_CostumeShopGoods.Values.ToList()[i]);
            }
        }

        ScrolRePostion();
    }

    public void Close()
    {
        ScrolRePostion();
    }

    void ScrolRePostion()
    {
        m_scrollView.SetDragAmount(0, 0, false);
        m_scrollView.ResetPosition();
    }

    /// <summary>
    /// Highlights every slot whose data has the same tableIndex as the given slot and dims the
    /// rest; each slot must already have data.
    /// </summary>
    public void SetClickedSlot(CostumeShopSlot slot)
    {
        if (slot == null)
            return;
        
        for(int i = 0; i < m_slotDataList.Count; ++i)
        {                         
            m_slotDataList[i].Clicked((m_slotDataList[i].CostumeShopDatas.tableIndex == slot.CostumeShopDatas.tableIndex ? true : false));
        }
    }
}


public class CostumeShopSlot : MonoBehaviour
{
    int         nSlotNum;
    Transform   m_transform;
    bool        m_isInit = true;
    UILabel     m_nameLabel;
    UISprite    m_icon;
    UISprite    m_priceIcon;
    UILabel     m_priceLabel;
    GameObject  m_LimitTerm;
    UISprite    m_Rank;

    //Equip
    UISprite m_checkSprie;
  
    GameObject m_CompleteBuy;

    //무료충전소 table Key Value
    System.DateTime FreePurchaseTime;
    bool isPackage;

    CostumeShopData m_CostumeShopData;

    public int SlotNum
    {
        get
        {
            return nSlotNum;
        }

        set
        {
            nSlotNum = value;
        }
    }
    public CostumeShopData CostumeShopDatas
    {
        get
        {
            return m_CostumeShopData;
        }
        set
        {
            m_CostumeShopData = value;
        }
    }

    /// <summary>
    /// Caches child widgets and hides the price icon and purchased marker; must run before SetData.
    /// </summary>
    public void Init()
    {
        m_transform = transform;
        m_transform.gameObject.SetActive(true);
        m_nameLabel = m_transform.FindChild("Name").GetComponent<UILabel>();
        m_icon = m_transform.FindChild("Icon").GetComponent<UISprite>();
        m_priceIcon = m_transform.FindChild("Price/Price_Icon").GetComponent<UISprite>();
        NGUITools.SetActive(m_priceIcon.gameObject, false);
        m_priceLabel = m_transform.FindChild("Price/Price_Label").GetComponent<UILabel>();
        m_LimitTerm = m_transform.FindChild("Ribon").gameObject;
        m_Rank = m_transform.FindChild("Rank").GetComponent<UISprite>();

        m_checkSprie = m_transform.GetComponent<UISprite>();

        m_CompleteBuy = m_transform.FindChild("CompleteBuy").gameObject;
        NGUITools.SetActive(m_CompleteBuy, false);
    }

    /// <summary>
    /// Caps the grade at 6 and prefixes it: grade 3 gives "Rank03", grade 9 gives "Rank06".
    /// </summary>
    string SetRankImage(int value)
    {
        if (value > 6)
        {
            value = 6;
        }
        string imageName = Util.CombineString("Rank0",value.ToString());
        return imageName;
    }

    public void Clicked(bool bClick)
    {
        Color DefclickColor = new Color(0.39215686f, 0.39215686f, 0.39215686f);
        Color clickColor = new Color(0.9411765f, 0.8235294f, 0.0f);
        m_checkSprie.color = (bClick ? clickColor : DefclickColor);
    }

    public void SetData(CostumeShopData shopData)
    {
        m_CostumeShopData = shopData;

        // Looks up the costume row by the entry's costumeIdx, then the character row by that
        // costume's equip group, whose name becomes the slot title.
        NobTableData.CostumeTableData   costumeData   = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(m_CostumeShopData.costumeIdx);
        NobTableData.CharTableData      characterData = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(costumeData.equipGroupIndex);
        NobTableData.ShopTableData      StoreData     = shopData.tableData;

        m_icon.spriteName = StoreData.goodsIcon;
        m_icon.MakePixelPerfect();
        m_icon.width  = 128;
        m_icon.height = 128;

        // The purchased marker shows exactly when the entry cannot be bought.
        NGUITools.SetActive(m_CompleteBuy, !shopData.isBuyAble);

        string tempPrice = StoreData.goodsBuyValue.ToString();
        m_nameLabel.text = characterData.name;
        NGUITools.SetActive(m_priceIcon.gameObject, StoreData.goodsBuyType == NobDefine.ITEM_TYPE.Ruby);
        // Real-money prices get a won sign; Android shows goodsBuyValue, other platforms
        // goodsBuyValueiOS, e.g. 1100 becomes "￦1100".
        if (StoreData.goodsBuyType == NobDefine.ITEM_TYPE.RealMoney)
        {
            tempPrice = SDKManager.isAndroid ? Util.CombineString("￦", tempPrice) : Util.CombineString("￦", shopData.tableData.goodsBuyValueiOS.ToString());
        }
        m_priceLabel.text = tempPrice;

        // Hidden first so a refilled slot drops a ribbon left from earlier data; shown only for
        // LIMIT period costumes.
        NGUITools.SetActive(m_LimitTerm, false);
        if (costumeData.type == NobDefine.COSTUMESHOP_PERIOD_TYPE.LIMIT)
        {
            NGUITools.SetActive(m_LimitTerm, true);
        }

        m_Rank.atlas            = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("NoblessLobby");
        m_Rank.spriteName      = SetRankImage(costumeData.grade);
        m_Rank.MakePixelPerfect();
    }
}
