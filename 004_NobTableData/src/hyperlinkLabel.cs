/*
 * Renders one chat line and makes the underlined part of system announcements clickable. SetData
 * stores the message and calls SetMsgData, which picks the labels and layout by chat type. For
 * system lines it builds the text from localized templates, underlines the acquisition path and
 * the graded reward name, and fits the notice label's BoxCollider over the last underlined span. A
 * hyperlinkLabel added to the notice label receives the click, copies the parent row's message and
 * opens the character or item popup through CommonMsgBox.
 */
using UnityEngine;
using System.Text;

#region ChatMsgStruct
/// <summary>
/// Data for one chat message. The constructor gives every field except type and text a default, so
/// ordinary chat needs only two arguments.
/// </summary>
public struct ChatMsgStruct
{
    public NobDefine.CHAT_TYPE      chatType;               
    public string                   chatSendUser;           
    public NobDefine.CHAT_GETPAPH   nItemGetPath;           
    public NobDefine.ITEM_CATEGORY  nItemCategory;          
    public int                      nItemID;                
    public string                   chatMsg;               
    public ItemData                 nItemData;              
    public string                   nMailInfo;              

    public ChatMsgStruct(NobDefine.CHAT_TYPE type, string msg, string sendUser = "",
        NobDefine.CHAT_GETPAPH getPath = NobDefine.CHAT_GETPAPH.NONE, NobDefine.ITEM_CATEGORY category = NobDefine.ITEM_CATEGORY.NONE, int itemID = 0, ItemData itemData = null, string mailInfo = "")
    {
        chatType = type;
        chatSendUser = sendUser;
        nItemGetPath = getPath;
        nItemCategory = category;
        nItemID = itemID;
        chatMsg = msg;
        nItemData = itemData;
        nMailInfo = mailInfo;
    }
}
#endregion

public class hyperlinkLabel : MonoBehaviour
{
    /// <summary>
    /// Public so that the hyperlinkLabel on the notice label can copy it from this parent row in
    /// OnClick.
    /// </summary>
    public ChatMsgStruct    m_cms;
    /// <summary>
    /// Plain form returned by GetMessage; each SetMsgData call rebuilds it for the chat type.
    /// </summary>
    private string          m_showMessage;
    /// <summary>
    /// Sender label width after natural sizing; system lines shift the notice label right by this
    /// amount.
    /// </summary>
    private float           systemWidth;
    private UISprite        sp_nickNameBG;
    private UILabel         lb_sendName;
    private UILabel         lb_sendMsg;
    private UILabel         lb_noticeMsg;
    
    /// <summary>
    /// Must run before SetData; each child path has to exist, or GetComponent is called on null and
    /// throws.
    /// </summary>
    public void Init()
    {
        sp_nickNameBG = transform.FindChild("sendUser/Sprite").GetComponent<UISprite>();
        lb_sendName = transform.FindChild("sendUser").GetComponent<UILabel>();
        lb_sendMsg = transform.FindChild("sendMsg").GetComponent<UILabel>();
        lb_noticeMsg = transform.FindChild("noticeMsg").GetComponent<UILabel>();
    }

    public string GetMessage()
    {
        return m_showMessage;
    }

    public void SetData(ChatMsgStruct cms, Vector3 pos)
    {
        m_cms = cms;
        SetMsgData(m_cms, pos);

        // System lines left-align the sender at -530 without the nickname background; other types
        // centre it at -440 with the background.
        lb_sendName.pivot = (cms.chatType == NobDefine.CHAT_TYPE.SystemChat) ? UIWidget.Pivot.Left : UIWidget.Pivot.Center;
        lb_sendName.transform.localPosition = (cms.chatType == NobDefine.CHAT_TYPE.SystemChat) ? new Vector3(-530f, 0f, 0f) : new Vector3(-440f, 0f, 0f);

        NGUITools.SetActive(sp_nickNameBG.gameObject, (cms.chatType == NobDefine.CHAT_TYPE.SystemChat) ? false : true);

        NGUITools.SetActive(this.gameObject, true);
    }

    public void SetMsgData(ChatMsgStruct cms, Vector3 pos)
    {
        // An empty sender hides the name label, but it is still sized and measured below.
        NGUITools.SetActive(lb_sendName.gameObject, cms.chatSendUser == string.Empty ? false : true);

        lb_sendName.text = cms.chatSendUser;
        lb_sendName.AssumeNaturalSize();
        systemWidth = lb_sendName.width;

        // Default plain text, which the system, GarmunChat and notice branches replace.
        m_showMessage = Util.CombineString(cms.chatSendUser, " : ", cms.chatMsg);

        if(cms.chatType == NobDefine.CHAT_TYPE.NormalChat)
        {
            lb_sendMsg.transform.localPosition = new Vector3(-320f, 10f, 0f);
            lb_sendMsg.text = Util.CombineString("[FFFFFF]", cms.chatMsg, "[-]");

            NGUITools.SetActive(lb_sendMsg.gameObject, true);
            NGUITools.SetActive(lb_noticeMsg.gameObject, false);
        }
        else if (cms.chatType == NobDefine.CHAT_TYPE.SystemChat)
        {
            // The same collider is disabled for notices, so it has to be re-enabled for every
            // system line.
            lb_noticeMsg.GetComponent<BoxCollider>().enabled = true;
            string perHeader = GetSystemString(cms);
            // The click receiver is added only once, even when the row is reused.
            if (lb_noticeMsg.GetComponent<hyperlinkLabel>() == null)
                lb_noticeMsg.gameObject.AddComponent<hyperlinkLabel>();

            // The notice starts at -496 plus the sender width; e.g. a 120-wide name puts it at x =
            // -376.
            lb_noticeMsg.transform.localPosition = new Vector3(-496f, 0f, 0f) + new Vector3(systemWidth, 0f, 0f);
            lb_noticeMsg.text = perHeader;
            m_showMessage = Util.CombineString(cms.chatSendUser, " ", perHeader);
            NGUITools.SetActive(lb_sendMsg.gameObject, false);
            NGUITools.SetActive(lb_noticeMsg.gameObject, true);
            // lb_sendMsg was just deactivated, so the collider is always fitted to the notice
            // label.
            setCollder(lb_sendMsg.gameObject.activeSelf ? lb_sendMsg : lb_noticeMsg);
        }
        else if (cms.chatType == NobDefine.CHAT_TYPE.GarmunChat)
        {
            // Text up to the first ']' is dropped, e.g. "[G]hi" shows "hi". With no ']', IndexOf
            // gives -1 and the whole message is kept.
            int index = cms.chatMsg.IndexOf(']');
            lb_sendMsg.transform.localPosition = new Vector3(-320f, 10f, 0f);
            lb_sendMsg.text = string.Format("[0054FF]{0}[-]", cms.chatMsg.Substring(index + 1));
            m_showMessage = Util.CombineString(cms.chatSendUser, " : ", cms.chatMsg.Substring(index + 1));
            NGUITools.SetActive(lb_sendMsg.gameObject, true);
            NGUITools.SetActive(lb_noticeMsg.gameObject, false);
        }
        else if (cms.chatType == NobDefine.CHAT_TYPE.NoticeChat)
        {
            // Notices are not clickable, so the shared collider is turned off.
            lb_noticeMsg.GetComponent<BoxCollider>().enabled = false;
            lb_noticeMsg.transform.localPosition = new Vector3(-554f, 0f, 0f);
            lb_noticeMsg.text = Util.CombineString("[FFC70AFF]", cms.chatMsg, "[-]");

            m_showMessage = Util.CombineString(cms.chatSendUser, "[FFC70AFF]", cms.chatMsg, "[-]");
            NGUITools.SetActive(lb_sendMsg.gameObject, false);
            NGUITools.SetActive(lb_noticeMsg.gameObject, true);
        }
        else
        {
            Debuger.LogError("undeifned chat type" + cms.chatType + "msg :: " + cms.chatMsg);
        }
    }

    /// <summary>
    /// Opens the detail popup for the linked reward. It does nothing while DungeonManager.Instance
    /// exists, when the id is zero or when the message is not a system line.
    /// </summary>
    private void show()
    {
        if (null != DungeonManager.Instance)
            return;

        if (0 == m_cms.nItemID)
        {
            Debuger.Log("nItemID is 0, error");
            return;
        }

        if (m_cms.chatType != NobDefine.CHAT_TYPE.SystemChat)
            return;

        // Characters open the character popup built from table data. Every other category opens
        // the item popup with the ItemData carried in the message, which is null unless the sender
        // supplied one.
        if (m_cms.nItemCategory == NobDefine.ITEM_CATEGORY.Character)
        {
            NobTableData.CharTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_cms.nItemID);
            var cData = new CharData(data.tableIndex);
            CommonMsgBox.instance.ShowCharInfoPopup(cData);
        }
        else
        {
            CommonMsgBox.instance.DrawChattingItemInfoPopup(m_cms.nItemData);
        }
    }

    /// <summary>
    /// Builds the coloured, localized name of how the reward was obtained. An unknown path is
    /// logged and gives an empty string.
    /// </summary>
    private string GetPathTitle(ChatMsgStruct cms)
    {
        string pathValue = string.Empty;
        switch (cms.nItemGetPath)
        {
            // Shop and SubItem paths share one colour tag; character and item evolution paths use
            // another.
            case NobDefine.CHAT_GETPAPH.Gacha_Normal_Hero:    pathValue = string.Format("[FF8A00]{0}[-]", LanguageManager.GetText("ShopItem.001")); break;
            case NobDefine.CHAT_GETPAPH.Gacha_High_Hero:      pathValue = string.Format("[FF8A00]{0}[-]", LanguageManager.GetText("ShopItem.002")); break;
            case NobDefine.CHAT_GETPAPH.Gacha_High_Hero10:    pathValue = string.Format("[FF8A00]{0}[-]", LanguageManager.GetText("ShopItem.003")); break;
            case NobDefine.CHAT_GETPAPH.Gacha_Normal_Item:    pathValue = string.Format("[FF8A00]{0}[-]", LanguageManager.GetText("ShopItem.004")); break;
            case NobDefine.CHAT_GETPAPH.Gacha_High_Item:      pathValue = string.Format("[FF8A00]{0}[-]", LanguageManager.GetText("ShopItem.005")); break;
            case NobDefine.CHAT_GETPAPH.Gacha_High_Item10:    pathValue = string.Format("[FF8A00]{0}[-]", LanguageManager.GetText("ShopItem.006")); break;
            case NobDefine.CHAT_GETPAPH.Character_Combine:    pathValue = string.Format("[1DFFF5FF]{0}[-]", LanguageManager.GetText("UiText_328")); break;
            case NobDefine.CHAT_GETPAPH.Character_Evolution:  pathValue = string.Format("[1DFFF5FF]{0}[-]", LanguageManager.GetText("UiText_329")); break;
            case NobDefine.CHAT_GETPAPH.Character_Awaken:     pathValue = string.Format("[1DFFF5FF]{0}[-]", LanguageManager.GetText("UiText_330")); break;
            case NobDefine.CHAT_GETPAPH.Character_Convert:    pathValue = string.Format("[1DFFF5FF]{0}[-]", LanguageManager.GetText("UiText_331")); break;
            case NobDefine.CHAT_GETPAPH.Item_Evolution:       pathValue = string.Format("[1DFFF5FF]{0}[-]", LanguageManager.GetText("UiText_332")); break;
            case NobDefine.CHAT_GETPAPH.SubItem_Upgrade:      pathValue = string.Format("[FF8A00]{0}[-]", LanguageManager.GetText("soulweapon_03")); break;
            case NobDefine.CHAT_GETPAPH.SubItem_mix:          pathValue = string.Format("[FF8A00]{0}[-]", LanguageManager.GetText("soulweapon_04")); break;
            case NobDefine.CHAT_GETPAPH.PresentReceive:
                {
                    // nMailInfo is split on '/'. The first part is compared with the first 16
                    // characters of Tower_Dungeon_Reward's name, "Tower_Dungeon_Re"; otherwise the
                    // string must have a second part to parse as an item index.
                    string[] arr = cms.nMailInfo.Split('/');
                    if (arr[0] == NobDefine.PRESENT_CATEGORY.Tower_Dungeon_Reward.ToString().Substring(0, 16))
                    {
                        pathValue = string.Format("[FF8A00]{0}[-]", LanguageManager.GetText("UiText_333"));
                    }
                    else
                    {
                        int index = 0;
                        int.TryParse(arr[1], out index);
                        // A zero or unparsable index leaves the title empty. An index missing from
                        // the item table shows the generic UiText_334 text instead of a name.
                        if (index != 0)
                        {
                            if (Singleton<WorldData>.Instance.m_tableLoader.GetItemData(int.Parse(arr[1])) == null)
                            {
                                pathValue = string.Format("[FF8A00]{0}[-]", LanguageManager.GetText("UiText_334"));
                            }
                            else
                            {
                                pathValue = Util.CombineString("[FF8A00]", Singleton<WorldData>.Instance.m_tableLoader.GetItemData(int.Parse(arr[1])).name, "[-]");
                            }
                        }
                    }
                }
                break;
            default: Debuger.Log("undefined type : " + cms.nItemGetPath); break;
        }

        return pathValue;
    }

    /// <summary>
    /// Fills UiText_335 with a grade and a name. Ids not found in the character table are read as
    /// items and coloured by ITEM_GRADE SS, S, A or B; characters are coloured when their value is
    /// 4, 5 or 6. Any other grade stays uncoloured.
    /// </summary>
    private string GetRewardItemData(ChatMsgStruct cms)
    {
        string itemGradeName = string.Empty;
        if (Singleton<WorldData>.Instance.m_tableLoader.GetCharData(cms.nItemID) == null)              
        {
            NobTableData.ItemTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(cms.nItemID);
            // The enum's numeric value fills the template's first slot.
            itemGradeName = string.Format(LanguageManager.GetText("UiText_335"), (int)data.grade, data.name);

            if (data.grade == NobDefine.ITEM_GRADE.SS)                                   
            {
                itemGradeName = string.Format("[FF0000]{0}[-]", itemGradeName);
            }
            else if (data.grade == NobDefine.ITEM_GRADE.S)
            {
                itemGradeName = string.Format("[FFC70A]{0}[-]", itemGradeName);
            }
            else if (data.grade == NobDefine.ITEM_GRADE.A)                                   
            {
                itemGradeName = string.Format("[F84C24]{0}[-]", itemGradeName);
            }
            else if (data.grade == NobDefine.ITEM_GRADE.B)
            {
                itemGradeName = string.Format("[CC33CC]{0}[-]", itemGradeName);
            }
        }
        else
        {
            NobTableData.CharTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(cms.nItemID);
            itemGradeName = string.Format(LanguageManager.GetText("UiText_335"), data.value, data.name);

            if (data.value == 5)                                
            {
                itemGradeName = string.Format("[FFC70A]{0}[-]", itemGradeName);
            }
            else if (data.value == 6)                                
            {
                itemGradeName = string.Format("[F84C24]{0}[-]", itemGradeName);
            }
            else if (data.value == 4)                                
            {
                itemGradeName = string.Format("[FFC70A]{0}[-]", itemGradeName);
            }
        }

        return itemGradeName;
    }

    /// <summary>
    /// Picks the announcement template by acquisition path, fills it with the underlined path title
    /// and the graded name, and runs JosaTranslator over the result. The graded name is then found
    /// in the translated text and wrapped in [u] tags. If it cannot be found, or the path is
    /// unknown, the result is empty.
    /// </summary>
    private string GetSystemString(ChatMsgStruct cms)
    {
        string tempString = string.Empty;
        switch (cms.nItemGetPath)
        {
            case NobDefine.CHAT_GETPAPH.Gacha_Normal_Hero:    tempString = LanguageManager.GetText("00191"); break;
            case NobDefine.CHAT_GETPAPH.Gacha_High_Hero:      tempString = LanguageManager.GetText("00191"); break;
            case NobDefine.CHAT_GETPAPH.Gacha_High_Hero10:    tempString = LanguageManager.GetText("00191"); break;
            case NobDefine.CHAT_GETPAPH.Gacha_Normal_Item:    tempString = LanguageManager.GetText("00191"); break;
            case NobDefine.CHAT_GETPAPH.Gacha_High_Item:      tempString = LanguageManager.GetText("00191"); break;
            case NobDefine.CHAT_GETPAPH.Gacha_High_Item10:    tempString = LanguageManager.GetText("00191"); break;
            case NobDefine.CHAT_GETPAPH.Character_Combine:    tempString = LanguageManager.GetText("00192"); break;
            case NobDefine.CHAT_GETPAPH.Character_Evolution:  tempString = LanguageManager.GetText("00192"); break;
            case NobDefine.CHAT_GETPAPH.Character_Awaken:     tempString = LanguageManager.GetText("00192"); break;
            case NobDefine.CHAT_GETPAPH.Character_Convert:    tempString = LanguageManager.GetText("00193"); break;
            case NobDefine.CHAT_GETPAPH.Item_Evolution:       tempString = LanguageManager.GetText("00192"); break;
            case NobDefine.CHAT_GETPAPH.PresentReceive:       tempString = LanguageManager.GetText("00193"); break;
            case NobDefine.CHAT_GETPAPH.SubItem_mix:          tempString = LanguageManager.GetText("00193"); break;
            case NobDefine.CHAT_GETPAPH.SubItem_Upgrade:      tempString = LanguageManager.GetText("00193"); break;
            default:                   Debuger.Log("undefined type : " + cms.nItemGetPath); break;
        }

        string returnString = JosaTranslator.Instance().Translate(string.Format(tempString
            , Util.CombineString("[u]", GetPathTitle(cms), "[/u]"), GetRewardItemData(cms)));
        // GetRewardItemData is called again here and below, and every call must return the same
        // string for the search and the substring length to line up.
        int itemGradeNameIndex = returnString.IndexOf(GetRewardItemData(cms));

        if (itemGradeNameIndex >= 0)
        {
            string gradeName = returnString.Substring(itemGradeNameIndex, GetRewardItemData(cms).Length);
            // Replace wraps every occurrence of the name, not only the one that was found.
            returnString = returnString.Replace(gradeName, Util.CombineString("[u]", gradeName, "[/u]"));
            return returnString;
        }

        return string.Empty;
    }

    /// <summary>
    /// Runs on the notice label's hyperlinkLabel. It copies the message from the parent row's
    /// hyperlinkLabel, so show works with the data given to SetData.
    /// </summary>
    void OnClick()
    {
        UILabel templabel = GetComponent<UILabel>();
        hyperlinkLabel phl = templabel.transform.parent.GetComponent<hyperlinkLabel>();
        m_cms = phl.m_cms;
        show();
    }

    /// <summary>
    /// Fits the BoxCollider over the last underlined span of the label text; nothing changes when
    /// either tag is missing.
    /// </summary>
    void setCollder(UILabel label)
    {
        int index = label.text.LastIndexOf("[u");

        if (-1 == index)
            return;

        int lastIndex = label.text.LastIndexOf("[/u");

        if (-1 == lastIndex)
            return;

        // targetString runs from the last "[u" up to, but not including, the bracket that closes
        // the last "[/u". For "ab[u]x[/u]" it gives "[u]x[/u".
        int endIndex = label.text.IndexOf("]", lastIndex);

        string targetString = label.text.Substring(index, endIndex - index);
        StringBuilder itemgradeName = new StringBuilder(targetString);
        BoxCollider c = label.GetComponent<BoxCollider>();
        // IndexOf finds the first copy of the span, which is the last tag pair only when the span
        // appears once.
        int itemGradeNameIndex = label.text.IndexOf(itemgradeName.ToString());

        // Loads this label's font settings so that CalculatePrintedSize measures with them.
        label.UpdateNGUIText();
        // The centre is the printed width before the span plus half the span's width; e.g. 200
        // before and 80 wide gives x = 240.
        c.center = new Vector3(NGUIText.CalculatePrintedSize(label.text.Substring(0, itemGradeNameIndex)).x + NGUIText.CalculatePrintedSize(itemgradeName.ToString()).x / 2.0f, 0f, 0f);
        c.size = new Vector3(NGUIText.CalculatePrintedSize(itemgradeName.ToString()).x, NGUIText.CalculatePrintedSize(itemgradeName.ToString()).y, 0f);
    }

    /// <summary>
    /// Hides the row; its fields keep their last values until the next SetData. Unity also calls a
    /// method named Reset in the editor when the component is reset.
    /// </summary>
    public void Reset()
    {
        NGUITools.SetActive(this.gameObject, false);
    }
}
