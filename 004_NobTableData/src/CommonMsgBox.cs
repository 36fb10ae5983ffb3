/*
 * Runs a scene-wide singleton that owns several UI overlays under one transform: a text message
 * box, an image message box, a skill or buff tooltip, a toast, a reward box, and links to the
 * character and item info popups found under InfoPopup.instance. Static Show methods forward to
 * the instance, which fills the panel, moves the shared dark layer under it, activates it and sets
 * IsShow. CloseWindow later hides only the first open panel in a fixed order. Awake must run Init
 * before any static call, because every static entry point dereferences instance. InitInfo must
 * also have run before the tooltip and popup paths, because they use the popup fields.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using noblesse;
using NobTableData;
using NetWork;

/// <summary>
/// The component holds the references for every panel. IsShow is the one flag that all the show and
/// close paths read and write.
/// </summary>
public class CommonMsgBox : MonoBehaviour
{
    /// <summary>
    /// Set by the first Init and cleared in OnDestroy. Static callers other than close and
    /// ShowToastMessage do not check it for null.
    /// </summary>
    public static CommonMsgBox instance;
    
    private Transform m_transform;                                      // 트랜스폼

	/// <summary>
	/// A single dim layer shared by every panel. Each show method reparents it under the panel it
	/// opens, so it ends up under whichever panel was opened last.
	/// </summary>
	public Transform m_dark;
    /// <summary>
    /// Created at init by adding a TweenAlpha to the "White" child. SetWhiteAlpha and showWhite
    /// drive it independently of IsShow.
    /// </summary>
    TweenAlpha m_white;					// white
    /// <summary>
    /// True while some overlay counts as open. CloseWindow and TipClose return early when it is
    /// false, and some close branches set it back to true when the character popup is still open.
    /// </summary>
    bool IsShow = false;                                                // 창이 표시중인지 여부
    /// <summary>
    /// Guards Init so that a second call does not find children again or add another TweenAlpha.
    /// </summary>
    bool m_isInit = false;                                              // 초기화 여부

    //---[[messaging start]]-----
    private Transform   m_messagingPanel;                               // 메시지 박스 패널
    private Transform   m_messagingArea;                                // 메시지 박스 백
    private UILabel     m_messagingLabel;                               // 메시지 박스 레이블
    private NoblessButton m_messagingButtonOk;                          // 확인 버튼
    private NoblessButton m_messagingButtonClose;                       // 닫기 버튼
    private NoblessButton m_messagingButtonAlone;                       // 하나짜리 버튼 (확인 + 닫기)
    //---[[messaging end]]-------

    //---[[image messaging start]]-----
    private Transform   m_messagingImagePanel;                          // 메시지 박스 패널
    private Transform   m_messagingImageArea;                           // 메시지 박스 백
    private UISprite    m_messagingImageIcon;                           // 메시지 박스 아이콘
    private UILabel     m_messagingImageLabel;                          // 메시지 박스 레이블
    private NoblessButton m_messagingImageButtonOk;                         // 확인 버튼
    private NoblessButton m_messagingImageButtonClose;                      // 닫기 버튼
    private NoblessButton m_messagingImageButtonAlone;                      // 하나짜리 버튼 (확인 + 닫기)
    //---[[image messaging end]]-------

    //---[[tooltip start]]-------------
    Transform   m_tooltipPanel;                                         // 툴팁 박스 패널
    UILabel     m_lbOption;                                             // 툴팁 옵션 설명    
    UILabel     m_lbChain;                                              // 툴팁 체인 설명
    UILabel     m_tooltipName;                                          // 툴팁 이름 표시
    Transform   m_trBlock_1;                                             // 블록 보여주기
    UILabel     m_lbBlock_1;                                            // 블록 갯수 레이블1
    /// <summary>
    /// Filled with exactly five sprites, block0 to block4. The bubble counts used to color them
    /// must therefore stay at five or below.
    /// </summary>
    List<UISprite> m_spblocks_1;                                            // 스프라이트리스트1
    Transform   m_trBlock_2;                                             // 블록 보여주기
    UILabel     m_lbBlock_2;                                            // 블록 갯수 레이블2
    /// <summary>
    /// The second row of five sprites. It is used both for the use count and, when only one count
    /// exists, for the single row shown.
    /// </summary>
    List<UISprite> m_spblocks_2;                                            // 스프라이트리스트2
    //---[[tooltip end]]---------------

    //---[[toast message  start]]------
    private Transform m_toastPanel;
    private Transform m_toastMessage;
    private UILabel m_toastText;
    private TweenAlpha m_toastTweenAlpha;
    private TweenPosition m_toastTweenPosition;

    //---[[toast message  end]]--------

    //---[[ send present box start]]-------------
    Transform m_sendPresentPanel;
    UISprite m_outBackground;
    UISprite m_inBackground;
    UIGrid m_grid;
    /// <summary>
    /// Holds exactly MAX_FIRST_REWARD_SLOT_COUNT slots, created once in InitComponent and reused on
    /// every reward display.
    /// </summary>
    List<SlotData> m_listRewardSlot;
    NoblessButton m_BtnOk;
    UILabel m_lb_RewardType;
    //---[[ send present box  end]]-------------

    
    public CharInfoPopup m_CharInfoPopup;                               // 캐릭터 상세정보 표시용 변수
	private ItemInfoPopup m_ItemInfoPopup;								// 아이템 상세정보 표시용 변수
	private ItemInfoPopup_Chat m_ItemInfoPopup_Chat;                      // 아이템 상세정보 표시용 변수 - 채팅용

    void Awake()
    {
        // Runs in Awake so that instance is set before other objects call the static methods from
        // their Start or later.
        Init();
    }

    public void Init()
    {
        // Only the first call assigns instance. A second CommonMsgBox in the scene that calls Init
        // would overwrite instance, because each object has its own m_isInit.
        if (!m_isInit)
        {
            instance = this;
            InitComponent();

            m_isInit = true;
        }
    }

    void OnDestroy()
    {
        // Clears the static so that ShowToastMessage and close see null after destruction instead
        // of a destroyed object.
        instance = null;
    }

    private void InitComponent()
    {
        m_transform = this.transform;
        // The panel depth is set to 300. The toast panel below gets the same value.
        m_transform.GetComponent<UIPanel>().depth = 300;
        // This layer is replaced at the end of InitComponent by the UI camera's layer, so only the
        // later call decides the final layer.
        LayerManager.ChangeLayers(m_transform.gameObject, 10);
        m_dark = m_transform.FindChild("dark");
		if (null != m_dark)
        {
			// The dark layer starts hidden and is shown again only by the show methods.
			NGUITools.SetActive(m_dark.gameObject, false);
        }

        // Unlike the optional panels below, "White" and "MessagingPanel" are dereferenced without
        // a null check. The prefab must contain them, or init throws.
        m_white = m_transform.FindChild("White").gameObject.AddComponent<TweenAlpha>();
        NGUITools.SetActive(m_white.gameObject, false);
        m_messagingPanel = m_transform.FindChild("MessagingPanel");
        m_messagingArea = m_messagingPanel.FindChild("MessagingArea");
        m_messagingLabel = m_messagingPanel.FindChild("MessagingArea/Text").GetComponent<UILabel>();
        m_messagingButtonOk = m_messagingPanel.FindChild("BtnMessagingOk").GetComponent<NoblessButton>();
        m_messagingButtonClose = m_messagingPanel.FindChild("BtnMessagingClose").GetComponent<NoblessButton>();
        m_messagingButtonAlone = m_messagingPanel.FindChild("BtnMessagingAlone").GetComponent<NoblessButton>();
        NGUITools.SetActive(m_messagingPanel.gameObject, false);

        // The image box, tooltip, toast and reward panels are optional. When a child is missing,
        // its fields stay null and the matching show method would fail.
        m_messagingImagePanel = m_transform.FindChild("ImageMessagingPanel");

        if (null != m_messagingImagePanel)
        {
            m_messagingImageArea = m_messagingImagePanel.FindChild("MessagingArea");
            m_messagingImageIcon = m_messagingImagePanel.FindChild("MessagingArea/Image").GetComponent<UISprite>();
            m_messagingImageLabel = m_messagingImagePanel.FindChild("MessagingArea/Text").GetComponent<UILabel>();
            m_messagingImageButtonOk = m_messagingImagePanel.FindChild("BtnMessagingOk").GetComponent<NoblessButton>();
            m_messagingImageButtonClose = m_messagingImagePanel.FindChild("BtnMessagingClose").GetComponent<NoblessButton>();
            m_messagingImageButtonAlone = m_messagingImagePanel.FindChild("BtnMessagingAlone").GetComponent<NoblessButton>();
            NGUITools.SetActive(m_messagingImagePanel.gameObject, false);

        }

        m_tooltipPanel = m_transform.FindChild("ToolTipPanel");

        if (null != m_tooltipPanel)
        {
            NoblessButton btn = m_tooltipPanel.GetComponent<NoblessButton>();
            // Any press on the tooltip panel calls TipClose on this object. Setting the press time
            // to zero and disabling scale change makes it close at once without animating.
            btn.setMethod(gameObject, string.Empty, "TipClose", string.Empty);
            btn.pressEventTime = 0.0f;
            btn.IsScaleChange = false;
            m_lbOption = m_tooltipPanel.FindChild("MessagingBackground/lb_Option").GetComponent<UILabel>();
            m_lbChain = m_tooltipPanel.FindChild("MessagingBackground/lb_Chain").GetComponent<UILabel>();
            m_tooltipName = m_tooltipPanel.FindChild("MessagingBackground/Background_Name/Name").GetComponent<UILabel>();

            m_trBlock_1 = m_tooltipPanel.FindChild("MessagingBackground/Slider_1").transform;
            m_lbBlock_1 = m_tooltipPanel.FindChild("MessagingBackground/Slider_1/Label").GetComponent<UILabel>();
            m_spblocks_1 = new List<UISprite>();
            // The loop fetches block0 to block4 by name. The count of five here sets the upper
            // bound the bubble counts in _ShowSkillTipBox must respect.
            for (int i = 0; i < 5; i++)
            {
                m_spblocks_1.Add(m_tooltipPanel.FindChild("MessagingBackground/Slider_1/block" + i).GetComponent<UISprite>());
            }
            m_trBlock_2 = m_tooltipPanel.FindChild("MessagingBackground/Slider_2").transform;
            m_lbBlock_2 = m_tooltipPanel.FindChild("MessagingBackground/Slider_2/Label").GetComponent<UILabel>();
            m_spblocks_2 = new List<UISprite>();
            for (int i = 0; i < 5; i++)
            {
                m_spblocks_2.Add(m_tooltipPanel.FindChild("MessagingBackground/Slider_2/block" + i).GetComponent<UISprite>());
            }
            

            NGUITools.SetActive(m_tooltipPanel.gameObject, false);
        }

        m_toastPanel = m_transform.FindChild("ToastMessagePanel");
        if (null != m_toastPanel)
        {
            // All labels under the toast panel, including inactive ones, are hidden first. Then
            // only "Message" is reactivated, so it is the sole label that can appear.
            UILabel[] allLabels = m_toastPanel.GetComponentsInChildren<UILabel>(true);
            for (int i = 0; i < allLabels.Length; i++) 
	        {
                allLabels[i].gameObject.SetActive(false);
	        }
            
            m_toastMessage = m_toastPanel.FindChild("Message");
            m_toastText = m_toastMessage.GetComponent<UILabel>();
            m_toastTweenAlpha = m_toastMessage.GetComponent<TweenAlpha>();
            m_toastTweenPosition = m_toastMessage.GetComponent<TweenPosition>();
            m_toastMessage.gameObject.SetActive(true);
            m_toastPanel.GetComponent<UIPanel>().depth = 300;

            NGUITools.SetActive(m_toastPanel.gameObject, false);
        }

        m_sendPresentPanel = m_transform.FindChild("SendPresentPanel");
        if (null != m_sendPresentPanel)
        {
            m_listRewardSlot = new List<SlotData>();

            m_grid = m_transform.FindChild("SendPresentPanel/SlotGrid").GetComponent<UIGrid>();
            
            m_BtnOk = m_transform.FindChild("SendPresentPanel/Btn_Ok").GetComponent<NoblessButton>();
            m_BtnOk.setMethod(this.gameObject, "CloseSendPresentBox", string.Empty, string.Empty);

            // Slots are instantiated once up front rather than per display. Parent, position and
            // scale are set explicitly because assigning transform.parent keeps the world
            // transform, which would leave the slot offset and scaled.
            for (int i = 0; i < NobDefine.Constant.MAX_FIRST_REWARD_SLOT_COUNT; i++)
            {
                GameObject newitem = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
                newitem.name = "slot";

                newitem.transform.parent = m_grid.transform;
                newitem.transform.localPosition = Vector3.zero;
                newitem.transform.localScale = Vector3.one;
                SlotData tmpSlot = newitem.GetComponent<SlotData>();
                // Each slot starts empty and hidden. _ShowSendPresentBox fills and reveals only as
                // many as the reward list has entries.
                tmpSlot.Init(true, null, "empty", false);
        
                m_listRewardSlot.Add(tmpSlot);
        
                NGUITools.SetActive(newitem, false);            
            }

            m_lb_RewardType = m_transform.FindChild("SendPresentPanel/Lb_RewardType").GetComponent<UILabel>();
            
            NGUITools.SetActive(m_sendPresentPanel.gameObject, false);
        }

        // This runs after the slots are created, so they are already children of this object when
        // the layer is changed.
        LayerManager.ChangeLayers(this.gameObject, Singleton<WorldData>.Instance.m_currentUi.UICamera.gameObject.layer);

        if (null != InfoPopup.instance)
        {
            // The info popup links are set only if InfoPopup.instance already exists. Otherwise
            // the popup fields stay null until InitInfo is called again from elsewhere.
            InitInfo();
        }  
        
        // IsShow is false at this point, so CloseWindow only resets the message label position and
        // returns. This call gives a known starting state rather than closing anything.
        close();
    }

    public void InitInfo()
    {
        // Each popup is found by child name under InfoPopup.instance, initialised, then hidden. A
        // missing child would throw at GetComponent.
        m_CharInfoPopup = ((InfoPopup.instance).transform.FindChild("CharInfoPopup")).GetComponent<CharInfoPopup>();
        m_CharInfoPopup.Init(false);
        m_CharInfoPopup.gameObject.SetActive(false);


        m_ItemInfoPopup = ((InfoPopup.instance).transform.FindChild("ItemInfoPopup")).GetComponent<ItemInfoPopup>();
        m_ItemInfoPopup.Init();
        m_ItemInfoPopup.gameObject.SetActive(false);

        m_ItemInfoPopup_Chat = ((InfoPopup.instance).transform.FindChild("ItemInfoPopup_Chat")).GetComponent<ItemInfoPopup_Chat>();
        m_ItemInfoPopup_Chat.Init();
        m_ItemInfoPopup_Chat.gameObject.SetActive(false);
    }


	//static 함수
	public static void ShowMsgBox(ButtonType btnType, string msg, int fontSize = 26, GameObject btn1Target = null, string btn1Func = "CloseWindow", GameObject btn2Target = null, string btn2Func = "CloseWindow", UIWidget.Pivot pivot = UIWidget.Pivot.Center)
	{
		// A null target is swapped for this object only when the default "CloseWindow" is kept.
		// With a custom function name and a null target, the null is passed through unchanged.
		if ((null == btn1Target) && btn1Func.Equals("CloseWindow")) {
			btn1Target = instance.gameObject;
		}
		if ((null == btn2Target) && btn2Func.Equals("CloseWindow")) {
			btn2Target = instance.gameObject;
		}

		instance._ShowMsgBox (btnType, msg, fontSize, btn1Target, btn1Func, btn2Target, btn2Func, pivot);
	}

	public static void ShowMsgBox(string msg, GameObject target = null, string functionName = "CloseWindow", UIWidget.Pivot pivot = UIWidget.Pivot.Center)
	{
		if (null == target && functionName.Equals("CloseWindow")) {
			target = instance.gameObject;
		}
        // Uses the global font size. The second target and function are null and empty, because
        // ONEBUTTON hides the OK and Close buttons that would use them.
        instance._ShowMsgBox(ButtonType.ONEBUTTON, msg, Global.global_fontSize, target, functionName, null, string.Empty, pivot);
	}

	//내부 함수
	void _ShowMsgBox(ButtonType btnType, string msg, int fontSize, GameObject btn1Target, string btn1Func, GameObject btn2Target, string btn2Func, UIWidget.Pivot pivot)
	{
        Debuger.Log(msg);
		// Returns without showing anything when the button reference is null, for example before
		// InitComponent has filled it, though the message has already been logged.
		if (null == m_messagingButtonOk)
			return;
		
		// ONEBUTTON shows only the lone button, wired to the first target and function. Any other
		// type shows OK and Close, wired to the first and second pairs respectively.
		if (btnType == ButtonType.ONEBUTTON) {
			NGUITools.SetActive(m_messagingButtonOk.gameObject, false);
			NGUITools.SetActive(m_messagingButtonClose.gameObject, false);
			NGUITools.SetActive (m_messagingButtonAlone.gameObject, true);
            m_messagingButtonAlone.setMethod(btn1Target, btn1Func, string.Empty, string.Empty);
		} else {
			NGUITools.SetActive(m_messagingButtonOk.gameObject, true);
			NGUITools.SetActive(m_messagingButtonClose.gameObject, true);
			NGUITools.SetActive (m_messagingButtonAlone.gameObject, false);
            m_messagingButtonOk.setMethod(btn1Target, btn1Func, string.Empty, string.Empty);
            m_messagingButtonClose.setMethod(btn2Target, btn2Func, string.Empty, string.Empty);
		}

		// Font size and pivot are set on every call and never reset. A later call without a pivot
		// argument gets Center again from the default parameter.
		m_messagingLabel.fontSize = fontSize;
		m_messagingLabel.pivot = pivot;
		m_messagingLabel.text = msg;

		NGUITools.SetActive(m_messagingPanel.gameObject, true);			

		// Because m_dark is moved here, a panel opened earlier loses the dim layer beneath it.
		m_dark.transform.parent = m_messagingPanel.transform;	// rendering change
		NGUITools.SetActive(m_dark.gameObject, true);
		IsShow = true;
	}
    public static void ShowNetworkErrorMsgBox(Response res)
    {
        // The command, the "ServerError : " prefix, the numeric result and the result's enum name
        // are combined in that order. The single button then calls "AppClose" on the
        // NetworkManager object instead of CloseWindow.
        ShowMsgBox(Util.CombineString(
            new string[] { 
                res.command.ToString(), 
                "ServerError : ", 
                ((int)(res.result)).ToString()+ string.Empty,
                res.result.ToString()
            })
            , Singleton<NetworkManager>.Instance.gameObject, "AppClose", UIWidget.Pivot.Center);
    }
	public void SetMessageBoxLabelPosition(Vector3 pos)
	{
		// Sets the label position until CloseWindow resets it to (0, -40, 0), which CloseWindow
		// does on every call, whether or not anything is open.
		m_messagingLabel.transform.localPosition = pos;
	}

    public static void ShowImageMsgBox(ButtonType btnType, string msg, int fontSize, string iconName, UIAtlas atlas, GameObject target = null, string functionName = "CloseWindow")
	{
		// Note that the argument order differs between this public method and the private one it
		// calls.
		instance._ShowImageMsgBox (btnType, target, functionName, msg, fontSize, iconName, atlas);
	}

	private void _ShowImageMsgBox(ButtonType btnType, GameObject target, string functionName, string msg, int fontSize, string iconName, UIAtlas atlas)
	{
		// In ONEBUTTON mode, target and functionName are ignored and the lone button always calls
		// CloseWindow here. Only the two-button mode's OK button uses the caller's target.
		if (btnType == ButtonType.ONEBUTTON) {
			NGUITools.SetActive(m_messagingImageButtonOk.gameObject, false);
			NGUITools.SetActive(m_messagingImageButtonClose.gameObject, false);
			NGUITools.SetActive (m_messagingImageButtonAlone.gameObject, true);
            m_messagingImageButtonAlone.setMethod(this.gameObject, "CloseWindow", string.Empty, string.Empty);
		} else {
			NGUITools.SetActive(m_messagingImageButtonOk.gameObject, true);
			NGUITools.SetActive(m_messagingImageButtonClose.gameObject, true);
			NGUITools.SetActive (m_messagingImageButtonAlone.gameObject, false);
            m_messagingImageButtonOk.setMethod(target, functionName, string.Empty, string.Empty);
            m_messagingImageButtonClose.setMethod(this.gameObject, "CloseWindow", string.Empty, string.Empty);
		}
				
		m_messagingImageLabel.fontSize = fontSize;
		m_messagingImageLabel.text = msg;
		// The box is sized from the text. For a label 60 high at font size 26, the area becomes 60
		// + 13 = 73. With an OK button 80 high, the background becomes 73 + 160 = 233 and the
		// pattern becomes 233 - 45 = 188.
		m_messagingImageArea.GetComponent<UISprite>().height = m_messagingImageLabel.height + m_messagingImageLabel.fontSize/2;
		m_messagingImagePanel.FindChild ("MessagingBackground").GetComponent<UISprite> ().height = m_messagingImageArea.GetComponent<UISprite> ().height + (m_messagingImageButtonOk.GetComponent<UISprite>().height) * 2;
		m_messagingImagePanel.FindChild ("MessagingBackground/SpritePatten").GetComponent<UISprite> ().height = m_messagingImagePanel.FindChild ("MessagingBackground").GetComponent<UISprite> ().height - 45;

		m_messagingImageIcon.atlas = atlas;
		m_messagingImageIcon.spriteName = iconName;
		//오브젝트 생성위치 조정
		float posX = m_messagingImageIcon.transform.localPosition.x;
		// The area height is an int, so the halving truncates. With an area height of 73, the
		// icon's y becomes 36.
		float posY = m_messagingImageArea.GetComponent<UISprite>().height / 2 ;
		m_messagingImageIcon.transform.localPosition = new Vector3(posX, posY, 0);

		// Must come after the heights above, because setImageBoxPosition reads the freshly set
		// area height. It also moves and shows m_dark for this box.
		this.setImageBoxPosition ();
		
		NGUITools.SetActive(m_messagingImagePanel.gameObject, true);
		
		IsShow = true;
    }

    //==========================================================================================================
    // 스킬 툴팁
    public static void ShowSkillTipBox(SkillData skillData, GameObject obj, bool isCharSkill = true)
    {
        instance._ShowSkillTipBox(skillData, obj, isCharSkill);
    }

    private void _ShowSkillTipBox(SkillData skillData, GameObject obj, bool isCharSkill)
    {
        // The tooltip is moved under the UI camera every time. Scale is reset because reparenting
        // keeps the world scale.
        m_tooltipPanel.transform.parent = Singleton<WorldData>.Instance.m_currentUi.UICamera.transform;
        m_tooltipPanel.transform.localScale = Vector3.one;
        
        // Enchant 0 shows the bare name. Enchant 3 shows the name followed by " +3".
        m_tooltipName.text = (skillData.enchant == 0) ? skillData.tableData.name : Util.CombineString(new string[] { skillData.tableData.name, " +", skillData.enchant.ToString() });
        m_lbOption.text = skillData.GetSkillDesc();
        if (skillData.tableData.type.Equals(NobDefine.SKILL_TYPE.Awaken))
        {
            // Takes the tens digit of the table index. For index 10512, 10512 / 10 = 1051, and
            // 1051 % 10 = 1, which picks the first text key. A digit of 2 picks the second key,
            // and any other digit clears the chain text.
            int keepNum = (skillData.tableIndex / 10) % 10;
            if (keepNum.Equals(1))
            {
                m_lbChain.text = LanguageManager.GetText("SkEng.9998");
            }
            else if (keepNum.Equals(2))
            {
                m_lbChain.text = LanguageManager.GetText("SkEng.9999");
            }
            else
            {
                m_lbChain.text = string.Empty;
            }
        }
        else
        {
            if (skillData.tableData.chainString != null)
            {
                // applyValue is scaled by 100 and formatted with no decimals, so 0.25 becomes
                // "25". The chain line appears only for character skills with a use count above
                // zero.
                string tmp = string.Format(skillData.tableData.chainString, (skillData.tableData.applyValue * 100).ToString("N0"));
                m_lbChain.text = (isCharSkill && skillData.tableData.useBubble > 0) ? string.Format(LanguageManager.GetText("UiText_322"), tmp) : string.Empty;
            }
            else
            {
                m_lbChain.text = string.Empty;
            }
        }
        
        
        // 버블 개수 표기
        if (skillData.tableData.stackBubble > 0 && skillData.tableData.useBubble > 0)
        {
            m_lbBlock_1.text = string.Format(LanguageManager.GetText("UiText_323"), skillData.tableData.stackBubble);
            for (int i = 0; i < (int)skillData.tableData.stackBubble; i++)
            {
                // Example: with a stack count of 3, blocks 0 to 2 turn red and blocks 3 and 4 turn
                // black in the loop that follows. Every block is repainted each time, so no color
                // carries over from the previous tooltip.
                m_spblocks_1[i].color = new Color(1.0f, 0.039f, 0.039f);
            }

            for(int i = (int)skillData.tableData.stackBubble; i < m_spblocks_1.Count; i++)
            {
                m_spblocks_1[i].color = Color.black;
            }

            m_trBlock_1.gameObject.SetActive(true);

            m_lbBlock_2.text = string.Format(LanguageManager.GetText("UiText_324"), skillData.tableData.useBubble);
            for (int i = 0; i < skillData.tableData.useBubble; i++)
            {
                m_spblocks_2[i].color = new Color(0.0f, 0.549f, 1.0f);
            }

            for (int i = (int)skillData.tableData.useBubble; i < m_spblocks_2.Count; i++)
            {
                m_spblocks_2[i].color = Color.black;
            }

            m_trBlock_2.gameObject.SetActive(true);
        }
        else if(skillData.tableData.stackBubble > 0 && skillData.tableData.useBubble == 0)
        {
            m_trBlock_1.gameObject.SetActive(false);

            m_lbBlock_2.text = string.Format(LanguageManager.GetText("UiText_323"), skillData.tableData.stackBubble);
            for (int i = 0; i < (int)skillData.tableData.stackBubble; i++)
            {
                m_spblocks_2[i].color = new Color(1.0f, 0.039f, 0.039f);
            }

            for (int i = (int)skillData.tableData.stackBubble; i < m_spblocks_2.Count; i++)
            {
                m_spblocks_2[i].color = Color.black;
            }

            m_trBlock_2.gameObject.SetActive(true);
        }
        else if (skillData.tableData.stackBubble == 0 && skillData.tableData.useBubble > 0)
        {
            m_trBlock_1.gameObject.SetActive(false);

            m_lbBlock_2.text = string.Format(LanguageManager.GetText("UiText_324"), skillData.tableData.useBubble);
            for (int i = 0; i < skillData.tableData.useBubble; i++)
            {
                m_spblocks_2[i].color = new Color(0.0f, 0.549f, 1.0f);
            }

            for (int i = (int)skillData.tableData.useBubble; i < m_spblocks_2.Count; i++)
            {
                m_spblocks_2[i].color = Color.black;
            }

            m_trBlock_2.gameObject.SetActive(true);
        }
        else
        {
            m_trBlock_1.gameObject.SetActive(false);
            m_trBlock_2.gameObject.SetActive(false);
        }
        //=======================

        if(skillData.tableData.type == NobDefine.SKILL_TYPE.GarmunSkill)
        {
            // 녹색 버블이 사용하는 효과는 1+1=하양(나머지)공식에 의해 1ID만큼 더해서 스킬을 호출한다 
            // 그러나 잘못된 기능으로 손모션에 밝기가 +15 되는 기능때문에 예외적으로 등록
            SkillTableData tabledata2 = Singleton<WorldData>.Instance.m_tableLoader.GetSkillTableData(skillData.tableIndex + 4);

            m_lbChain.text = (tabledata2 == null)    ? string.Empty 
                                                     : string.Format(LanguageManager.GetText("UiText_325"),tabledata2.desc);
        }

        // Estimates the number of lines from the printed height. A printed height of 104 with font
        // size 26 and spacing 0 gives 4 lines. The int overload then sets the background height to
        // 75 + 180 = 255 and the header y to 80 + 184 = 264.
        int lineCount = (int)(m_lbOption.printedSize.y / (m_lbOption.fontSize + m_lbOption.spacingY));
        // An int argument picks the lineCount overload, because an exact int match beats the
        // int-to-float conversion the other overload would need.
        this.setToolTipBoxPosition(m_tooltipPanel, obj, lineCount);
        IsShow = true;
        NGUITools.SetActive(m_tooltipPanel.gameObject, true);
        // m_CharInfoPopup is read without a null check, so InitInfo must have run before any
        // tooltip is shown.
        if (!m_CharInfoPopup.transform.gameObject.activeSelf)
            NGUITools.SetActive(m_tooltipPanel.gameObject, true);
    }

    // 계정 [버프 툴팁] 표시
    public static void ShowAccountBuffDesc(string desc, float leftTime, GameObject obj, int fontSize = 18)
    {
        instance._ShowAccountBuffDesc(desc, leftTime, obj, fontSize);
    }

    private void _ShowAccountBuffDesc(string desc, float leftTime, GameObject obj, int fontSize)
    {
        m_tooltipPanel.transform.parent = Singleton<WorldData>.Instance.m_currentUi.UICamera.transform;
        m_tooltipPanel.transform.localScale = Vector3.one;

        // The font size set here stays on m_lbOption. _ShowSkillTipBox does not reset it, so a
        // later skill tooltip keeps this size.
        m_lbOption.fontSize = fontSize;
        m_lbOption.text = desc;
        // The remaining time is truncated to whole seconds before formatting, so 3725.9 becomes
        // 3725.
        m_tooltipName.text = string.Format(LanguageManager.GetText("UiText_"), Util.GetTimeStringHHMMSS((int)leftTime));

        // A float literal cannot convert to int, so this calls the overload without lineCount,
        // with gapY = -50. The background keeps its current size and the box is shifted down by
        // 50.
        this.setToolTipBoxPosition(m_tooltipPanel, obj, -50f);
        IsShow = true;
        NGUITools.SetActive(m_tooltipPanel.gameObject, true);
        if (!m_CharInfoPopup.transform.gameObject.activeSelf)
            NGUITools.SetActive(m_tooltipPanel.gameObject, true);
    }
    
    //==========================================================================================================

    public static void close()
	{
        // Safe to call before init or after destroy, because it checks instance. Most other static
        // entry points do not.
        if (null != instance)
            instance.CloseWindow();
	}

	public void CloseWindow()
	{		
		// Runs before the IsShow check, so every call resets the label position, even when nothing
		// is open.
		instance.SetMessageBoxLabelPosition (new Vector3 (0, -40, 0));
        if (!IsShow) return;
		// IsShow is cleared first, and each branch below may set it back. Only the first open
		// panel in this else-if order is closed per call.
		IsShow = false;
        if (null != m_messagingPanel && m_messagingPanel.gameObject.activeSelf)
        {
            // Any iTween components on the three buttons are destroyed and their scale reset to
            // one, so the next message box opens with buttons at normal size instead of wherever
            // an interrupted tween left them.
            iTween[] tmpTweenOk = m_messagingButtonOk.gameObject.GetComponents<iTween>();
            iTween[] tmpTweenAlone = m_messagingButtonAlone.gameObject.GetComponents<iTween>();
            iTween[] tmpTweenClose = m_messagingButtonClose.gameObject.GetComponents<iTween>();

			if (tmpTweenOk.Length != 0)
			   for (int i = 0; i < tmpTweenOk.Length; i++)
				Destroy(tmpTweenOk[i]);
			if (tmpTweenAlone.Length != 0)
				for (int i = 0; i < tmpTweenAlone.Length; i++)
					Destroy(tmpTweenAlone[i]);
			if (tmpTweenClose.Length != 0)
				for (int i = 0; i < tmpTweenClose.Length; i++)
					Destroy(tmpTweenClose[i]);

			m_messagingButtonOk.transform.localScale = Vector3.one;
			m_messagingButtonAlone.transform.localScale = Vector3.one;
			m_messagingButtonClose.transform.localScale = Vector3.one;

			NGUITools.SetActive(m_messagingPanel.gameObject, false);
			if (null != m_dark)
            {
				// The dark layer is deactivated only in this text-box branch. The other branches
				// hide their panel but leave m_dark as it is.
				NGUITools.SetActive(m_dark.gameObject, false);
            }
        }
        else if (null != m_messagingImagePanel && m_messagingImagePanel.gameObject.activeSelf)
        {
            NGUITools.SetActive(m_messagingImagePanel.gameObject, false);
		}
        else if (null != m_tooltipPanel && m_tooltipPanel.gameObject.activeSelf)
        {
            if (m_tooltipPanel.gameObject.activeSelf)
            {
                // With the character popup open, IsShow goes back to true so that a following
                // close still reaches the popup.
                if (m_CharInfoPopup != null && m_CharInfoPopup.gameObject.activeSelf)
                {//팝업 창이 열려있으면 아이콘 다시보여주면 안됨                
                    IsShow = true;
                }
                else
                {
                    // ClearCharacter runs only when the lobby manager and its character manager
                    // exist, the gacha popup exists and is inactive, and the event lobby character
                    // exists with an inventory type that is neither Character_Info nor
                    // BloodStone_Info.
                    if (null != LobbyUIManager.Instance && null != LobbyUIManager.Instance.characterObjectManager
                        && null != PopupGacha.instance && !PopupGacha.instance.gameObject.activeSelf &&
                        null != EventLobbyCharacter.Instance &&
                        !(NobDefine.CharInven_Type.Character_Info == EventLobbyCharacter.Instance.GetInvenType() ||
                        NobDefine.CharInven_Type.BloodStone_Info == EventLobbyCharacter.Instance.GetInvenType()))
                    {//팝업이 열려있지 않으면 신수 아이콘 보여줌.
                        LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
                    }
                }
            }


            NGUITools.SetActive(m_tooltipPanel.gameObject, false);
		}
		else if (null != m_toastPanel && m_toastPanel.gameObject.activeSelf)
		{
            NGUITools.SetActive(m_toastPanel.gameObject, false);
		}
		else if (null != m_ItemInfoPopup && m_ItemInfoPopup.gameObject.activeSelf)
		{
			NGUITools.SetActive(m_ItemInfoPopup.gameObject, false);
            // If the character popup is still open under the item popup, IsShow stays true.
            // Example: with both open, the first close hides the item popup and the second close
            // hides the character popup.
            IsShow = (null != m_CharInfoPopup && m_CharInfoPopup.gameObject.activeSelf);
		}
        else if (null != m_ItemInfoPopup_Chat && m_ItemInfoPopup_Chat.gameObject.activeSelf)
        {
            NGUITools.SetActive(m_ItemInfoPopup_Chat.gameObject, false);
            IsShow = (null != m_CharInfoPopup && m_CharInfoPopup.gameObject.activeSelf);
        }
        else if (null != m_CharInfoPopup && m_CharInfoPopup.gameObject.activeSelf)
        {        
            // OnClose is called before deactivation, so the popup can run its own cleanup while
            // still active.
            m_CharInfoPopup.OnClose();
            NGUITools.SetActive(m_CharInfoPopup.gameObject, false);
        }
        else if (null != m_sendPresentPanel && m_sendPresentPanel.gameObject.activeSelf)
        {
            // Only the panel is hidden here. The reward slots stay filled until the next
            // _ShowSendPresentBox deactivates them.
            NGUITools.SetActive(m_sendPresentPanel.gameObject, false);           
        }
    }

    void TipClose()
    {
        // Called by the tooltip panel's own button. It hides only the tooltip and, unlike
        // CloseWindow, does not touch the lobby character.
        if (!IsShow)
        {
            return;
        }

        //팝업 창이 열려있으면 아이콘 다시보여주면 안됨
        if (!m_CharInfoPopup.transform.gameObject.activeSelf)
        {            
            IsShow = false;
        }
        else
        {
            // When the character popup remains open, its dim layer is reactivated and IsShow stays
            // true so that CloseWindow can still close it.
            NGUITools.SetActive(m_dark.gameObject, true);
        }

        if (null != m_tooltipPanel)
        {
            NGUITools.SetActive(m_tooltipPanel.gameObject, false);
        }
        
    }

    /// <summary>
    /// 열려있는 창의 유형을 파악하여 비/활성화 시키는 작업을 시도하는 함수
    /// </summary>
    /// <param name="boxType">상자의 종류</param>
    private void setPanel(NobDefine.MSGBOX_TYPE boxType)
    {
        // Each panel that exists is set active only when it matches boxType, so at most one of
        // these ends up active. Null panels are skipped.
        if (null != m_messagingPanel)
        {
			NGUITools.SetActive(m_messagingPanel.gameObject, boxType == NobDefine.MSGBOX_TYPE.TEXTMSGBOX);
        }

        if (null != m_messagingImagePanel)
        {
			NGUITools.SetActive(m_messagingImagePanel.gameObject, boxType == NobDefine.MSGBOX_TYPE.IMAGEMSGBOX);
        }

        if (null != m_tooltipPanel)
        {
			NGUITools.SetActive(m_tooltipPanel.gameObject, boxType == NobDefine.MSGBOX_TYPE.TOOLTIPBOX);
        }

        if (null != m_toastPanel)
        {
			NGUITools.SetActive(m_toastPanel.gameObject, boxType == NobDefine.MSGBOX_TYPE.TOASTMESSAGE);
        }

        if (null != m_CharInfoPopup)
        {
			NGUITools.SetActive(m_CharInfoPopup.gameObject, boxType == NobDefine.MSGBOX_TYPE.CharInfo);
        }

		if (null != m_ItemInfoPopup)
        {
			NGUITools.SetActive(m_ItemInfoPopup.gameObject, boxType == NobDefine.MSGBOX_TYPE.ItemInfo);
        }

        if (null != m_sendPresentPanel)
        {
			NGUITools.SetActive(m_sendPresentPanel.gameObject, boxType == NobDefine.MSGBOX_TYPE.SendPresent);
        }

        if (null != m_ItemInfoPopup_Chat)
        {
            NGUITools.SetActive(m_ItemInfoPopup_Chat.gameObject, boxType == NobDefine.MSGBOX_TYPE.ChatItemInfo);
        }
    }

	protected void setImageBoxPosition()
	{
		float width = m_messagingImageArea.GetComponent<UISprite>().width;
		float height = m_messagingImageArea.GetComponent<UISprite>().height;
		// Example with a default screen width of 1280 and an area width of 400: maxWidth is 640, x
		// is 200, and the background's x is clamped to the range -430 to 430.
		float maxWidth = NobDefine.Constant.DEFAULT_SCREEN_WIDTH / 2f;
		float x = width / 2;
		float posX = Mathf.Clamp (m_messagingImagePanel.FindChild("MessagingBackground").localPosition.x, -maxWidth + x + 10.0f, maxWidth - x - 10.0f);
		// The y value uses the text box area's y offset and the image area's half height. With an
		// area y of -40 and a height of 73, this gives 100 - 40 - 36.5 = 23.5.
		float posY = 100 - Mathf.Abs(m_messagingArea.transform.localPosition.y) - height / 2;
		Debuger.Log ("posX = " + posX + ", posY = " + posY);
		m_messagingImagePanel.localPosition = new Vector3(posX, posY, 0);
		
		m_dark.transform.parent = m_messagingImagePanel.transform;	// rendering change
		NGUITools.SetActive(m_dark.gameObject, true);		
	}

    protected void setToolTipBoxPosition(Transform tooltip, GameObject obj, int lineCount, float gapY = 0.0f)
    {
        if (null == tooltip)
            return;

        UISprite messageBackground = tooltip.FindChild("MessagingBackground").GetComponent<UISprite>();
        Transform tooltipHeader = tooltip.FindChild("MessagingBackground/Background_Name").transform;
        if (null == messageBackground)
            return;

        // The tooltip is first placed at the anchor's world position. The clamps below then work
        // in local coordinates under the UI camera.
        Vector3 tempVec = obj.transform.position;

        tooltip.position = tempVec;

        messageBackground.width = 720;
        // Width is fixed at 720, and height and header y grow per line. With 2 lines, the height
        // is 75 + 90 = 165 and the header y is 80 + 92 = 172.
        messageBackground.height = (75 + (45 * lineCount));
        tooltipHeader.localPosition = new Vector3(-176, 80 + (46 * lineCount), 0);


        float maxWidth = NobDefine.Constant.DEFAULT_SCREEN_WIDTH / 2f;
        float width = (float)messageBackground.width / 2;
        float maxHeight = NobDefine.Constant.DEFAULT_SCREEN_HEIGHT / 2f;
        float height = (float)messageBackground.height / 2;
        // Keeps a 10-unit margin at each side. With a screen width of 1280, the half-width of 360
        // limits x to the range -270 to 270.
        float posX = Mathf.Clamp(tooltip.localPosition.x, -maxWidth + width + 10.0f, maxWidth - width - 10.0f);
        float posY = tooltip.localPosition.y + (messageBackground.height / 2f) + 65;

        // Because the minimum equals the value itself, this clamp can only lower posY, capping it
        // so the box's top stays 110 below half the screen height. gapY is added after the cap, so
        // a positive gap can exceed it.
        posY = Mathf.Clamp(posY, posY, maxHeight - height - 110);
        posY += gapY;

        tooltip.localPosition = new Vector3(posX, posY, 0);

        // The dark layer gets a click handler only once, wired to CloseWindow. Later calls only
        // re-enable it, so tapping the dim area closes the open overlay.
        if (null == m_dark.gameObject.GetComponent<NoblessButton>())
        {
            NoblessButton btn = m_dark.gameObject.AddComponent<NoblessButton>();
            btn.setMethod(this.gameObject, "CloseWindow", string.Empty, string.Empty);
        }
        else
        {
            m_dark.gameObject.GetComponent<NoblessButton>().enabled = true;
        }
    }

    /// <summary>
    /// Same placement as the overload above, but the current background size is kept instead of
    /// being recomputed from a line count.
    /// </summary>
    protected void setToolTipBoxPosition(Transform tooltip, GameObject obj, float gapY = 0.0f)
    {
        if (null == tooltip)
            return;

        UISprite messageBackground = tooltip.FindChild("MessagingBackground").GetComponent<UISprite>();
        if (null == messageBackground)
            return;

        Vector3 tempVec = obj.transform.position;
        
        tooltip.position = tempVec;

        // A background of 600 by 200 gives half sizes of 300 and 100. The y value is raised by 100
        // + 65 from the anchor, then capped by maxHeight - 100 - 110.
        float width = (float)messageBackground.width;
        float height = (float)messageBackground.height;

        float maxWidth = NobDefine.Constant.DEFAULT_SCREEN_WIDTH / 2f;
        float x = (float)width / 2;
        float maxHeight = NobDefine.Constant.DEFAULT_SCREEN_HEIGHT / 2f;
        float y = (float)height / 2;
        float posX = Mathf.Clamp(tooltip.localPosition.x, -maxWidth + x + 10.0f, maxWidth - x - 10.0f);
        float posY = tooltip.localPosition.y + (height / 2) + 65;

        posY = Mathf.Clamp(posY, posY, maxHeight - y - 110);
        posY += gapY;

        tooltip.localPosition = new Vector3(posX, posY, 0);

        if (null == m_dark.gameObject.GetComponent<NoblessButton>())
        {
            NoblessButton btn = m_dark.gameObject.AddComponent<NoblessButton>();
            btn.setMethod(this.gameObject, "CloseWindow", string.Empty, string.Empty);
        }
        else
        {
            m_dark.gameObject.GetComponent<NoblessButton>().enabled = true;
        }
    }

    public static void ShowToastMessageByStringKey(string key)
    {
        // Unlike ShowToastMessage, this method has no instance null check.
        string txt = LanguageManager.GetText(key);
        instance._ShowToastMessage(txt);
    }

    public static void ShowToastMessage(string text)
    {
        if (null == instance)
        {
            Debuger.Log("instance null : " + text);
            return;
        }

        instance._ShowToastMessage(text);
    }
  
    public void _ShowToastMessage(string text)
    {
        Debuger.Log("text : " + text);
        NGUITools.SetActive(m_toastPanel.gameObject, true);

        // Cancels a pending hide from an earlier toast, so a new message is not hidden early by
        // the previous timer.
        CancelInvoke("HideToast");
        m_toastText.text = text;
        m_toastTweenAlpha.ResetToBeginning();
        m_toastTweenAlpha.PlayForward();        
        m_toastTweenPosition.ResetToBeginning();
        m_toastTweenPosition.PlayForward();
        
        // The toast hides after the position tween's duration, measured from the latest call. With
        // a duration of 2, a call at 0 s and another at 1.5 s hide the toast at 3.5 s.
        Invoke("HideToast", m_toastTweenPosition.duration);
    }
    
    /// <summary>
    /// Only the panel is deactivated. The message object inside stays active for the next toast,
    /// and IsShow is never touched by toasts.
    /// </summary>
    public void HideToast()
    {
        NGUITools.SetActive(m_toastPanel.gameObject, false);
    }

    void OnFinishToastAni()
    { 
        
    }

    public bool GetIsShow()
    {
        // Callers can use this to tell whether any overlay is treated as open, including the
        // character popup kept open by the close branches.
        return IsShow;
    }

    public void ShowCharInfoPopup(CharData data, MonsterData monData = null, bool IsModelingShow = false)
    {
        // The check covers InfoPopup.instance, not m_CharInfoPopup, so InitInfo must have filled
        // the field before this runs.
        if (InfoPopup.instance == null)
        {
            Debuger.Log("infopopup null");
            return;
        }
        NGUITools.SetActive(m_CharInfoPopup.gameObject, true);
        // The popup is activated before SetCharData, so its data is applied while it is active,
        // with a fixed offset of (-250, -320, 0).
        m_CharInfoPopup.SetCharData(data,new Vector3(-250f, -320f, 0f), monData, IsModelingShow);
        // The top menu's dark image is turned on here. Nothing in this class turns it off, so
        // whoever handles closing the popup must do it.
        LobbyUIManager.Instance.topMenu.OnTopDarkImageActive(true);
        IsShow = true;

        m_dark.transform.parent = m_CharInfoPopup.transform;	// rendering change
        NGUITools.SetActive(m_dark.gameObject, true);
    }

    public void ShowAwakeCharInfoPopup(CharData NotAwakenCharData, CharData AwakeCharData, Vector3 pos, bool IsModelingShow)
    {
        if (InfoPopup.instance == null)
        {
            Debuger.Log("infopopup null");
            return;
        }
        NGUITools.SetActive(m_CharInfoPopup.gameObject, true);
        m_CharInfoPopup.SetAwakeCharData(NotAwakenCharData, AwakeCharData, pos, IsModelingShow);
        LobbyUIManager.Instance.topMenu.OnTopDarkImageActive(true);
        IsShow = true;

        m_dark.transform.parent = m_CharInfoPopup.transform;	// rendering change
		NGUITools.SetActive(m_dark.gameObject, true);
    }

	public void CloseCharInfoPopup()
    {
        // Goes through CloseWindow's order, so an item popup open on top is closed before the
        // character popup.
        close();
    }

    public void ShowItemRewardInfoPopup(NobTableData.RewardTableData data)
    {
        if (InfoPopup.instance == null)
        {
            Debuger.Log("infopopup null");
            return;
        }

		// The data is set before activation, which is the reverse of the character popup's order.
		m_ItemInfoPopup.SetData (data);
        
        IsShow = true;

        m_dark.transform.parent = m_ItemInfoPopup.transform;
		NGUITools.SetActive(m_dark.gameObject, true);

		NGUITools.SetActive(m_ItemInfoPopup.gameObject, true);
    }

	public void CloseItemRewardInfoPopup()
	{
		close ();
	}

    public void DrawChattingItemInfoPopup(ItemData itemData)
    {
        if (InfoPopup.instance == null)
        {
            Debuger.Log("infopopup null");
            return;
        }

        m_ItemInfoPopup_Chat.SetData(itemData);

        IsShow = true;

        m_dark.transform.parent = m_ItemInfoPopup_Chat.transform;
        NGUITools.SetActive(m_dark.gameObject, true);

        NGUITools.SetActive(m_ItemInfoPopup_Chat.gameObject, true);
    }

    public void CloseChattingItemInfoPopup()
    {
        close();
    }

    public bool isShowInfoPopup()
    {
        // Reads both popup fields without null checks, so InitInfo must have filled them first.
        return (m_ItemInfoPopup.gameObject.activeSelf || m_CharInfoPopup.gameObject.activeSelf);
    }

    //================================================================================================
    //보상 획득 안내창
    public static void ShowSendPresentBox(List<RewardTableData> rData, string titleName)
    {
        // Converts each reward row into a SendData that uses the row's maxAmount as the shown
        // amount.
        List<SendData> tmpList = new List<SendData>();
        for(int i = 0; i < rData.Count; ++i)
        {
            SendData data = new SendData();
            data.tableIndex = rData[i].itemIndex;
            data.category = rData[i].category;
            data.amount = rData[i].maxAmount;
            tmpList.Add(data);
        }
        instance._ShowSendPresentBox(tmpList, titleName);
    }

    private void _ShowSendPresentBox(List<SendData> rData, string titleName)
    {
        m_lb_RewardType.text = titleName;

        // All slots are hidden first, so a shorter list does not leave slots visible from a
        // previous, longer one.
        for (int i = 0; i < NobDefine.Constant.MAX_FIRST_REWARD_SLOT_COUNT; i++)
        {
            NGUITools.SetActive(m_listRewardSlot[i].gameObject, false);
        }

        // Shifts the grid left by 60 for each reward beyond the first. Three rewards give x = -120
        // and one reward gives 0. The list must not be longer than the slot count, because slots
        // are indexed directly.
        m_grid.transform.localPosition = new Vector3(-60 * (rData.Count - 1), 0f, 0f);
        
        for (int i = 0; i < rData.Count; i++)
        {
            // Character rewards get a CharData without an amount. Every other category gets an
            // ItemData carrying the amount.
            if (rData[i].category.Equals(NobDefine.ITEM_CATEGORY.Character))
            {
                CharData tmpCharData = new CharData(rData[i].tableIndex);
                m_listRewardSlot[i].SetCharData(tmpCharData, false, false, false, false);
            }
            else
            {
                ItemData tmpItemData = new ItemData(rData[i].tableIndex);
                tmpItemData.amount = rData[i].amount;
                m_listRewardSlot[i].SetItemData(tmpItemData, false, false, true);
            }

            NGUITools.SetActive(m_listRewardSlot[i].gameObject, true);
            // Activation and IsShow happen inside the loop. With an empty list, the panel stays
            // hidden while m_dark below is still moved and shown.
            NGUITools.SetActive(m_sendPresentPanel.gameObject, true);

            IsShow = true;
        }

        m_dark.transform.parent = m_sendPresentPanel.transform;	// rendering change
        NGUITools.SetActive(m_dark.gameObject, true);
    }


    private void CloseSendPresentBox()
    {
        // Wired to the panel's OK button. It hides only the panel, leaving IsShow and the dark
        // layer to a later CloseWindow.
        NGUITools.SetActive(m_sendPresentPanel.gameObject, false);
    }

    //=================================================================================================

	public void showWhite(bool b)
	{
		m_white.gameObject.SetActive (b);
	}

	public void SetWhiteAlpha(float start, float finish, float time, float delay, EventDelegate onfinish)
	{
		// All tween parameters are set before ResetToBeginning, so each call restarts from the new
		// start alpha. The finish callback is replaced, not added to.
		m_white.from = start;
		m_white.to = finish;
		m_white.duration = time;
		m_white.delay = delay;
		m_white.SetOnFinished( onfinish );
		m_white.ResetToBeginning();
		m_white.PlayForward ();
	}
}
