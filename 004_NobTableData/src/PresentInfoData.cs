/*
 * Shows one present-box post in a slot and claims it from the server. Init caches the child
 * widgets, and it has to run before setData, which writes to them. StartPresentReceive sends a
 * GET_POST_ITEM request for this post's uid. OnPresentReceive then removes the spent posts, adds
 * each reward to PlayerData and redraws the present list. A character choice box goes through
 * GetChoiceItem instead, and OnChoiceItemReceive adds the picked character and removes the post.
 */
using UnityEngine;
using System.Collections.Generic;
using NetWork;
using noblesse;

/// <summary>
/// One post of the present box. Its receive button collects just this post; a character choice box
/// opens the character select screen instead, and an improve voucher opens the improve window,
/// which spend the post themselves (GetChoiceItem, WindowImprove).
/// </summary>
public class PresentInfoData : MonoBehaviour
{
	/// <summary>
	/// The post this slot stands for, or null once emptied. Its dataIndex is sent as the post uid
	/// in both requests.
	/// </summary>
	public PresentData m_presentData;

	UISprite m_spIcon;
	UILabel m_lbName;
	UILabel m_lbCount;
	UILabel m_lbSender;
	UILabel m_lbMessage;

	public void Init()
	{
		// Each child is looked up by its exact name under this object, so renaming one in the
		// prefab breaks the lookup.
		m_spIcon = transform.FindChild("Icon").GetComponent<UISprite>();
		m_lbName = transform.FindChild("Name").GetComponent<UILabel>();
		m_lbCount = transform.FindChild("Count").GetComponent<UILabel>();
		m_lbSender = transform.FindChild("Sender").GetComponent<UILabel>();
		m_lbMessage = transform.FindChild("Message").GetComponent<UILabel>();
	}

	/// <summary>
	/// null empties the slot.
	/// </summary>
	public void setData(PresentData data)
	{
		m_presentData = data;
		if (data == null)
		{
			m_spIcon.spriteName = string.Empty;
			m_lbName.text = m_lbCount.text = m_lbSender.text = m_lbMessage.text = string.Empty;
			return;
		}

		// A Character post names a row of the character table. Every other category names a row of
		// the item table, by the same tableIndex.
		if (data.category == NobDefine.ITEM_CATEGORY.Character)
		{
			NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(data.tableIndex);
			m_spIcon.spriteName = charData.basePath;
			m_lbName.text = charData.name;
		}
		else
		{
			NobTableData.ItemTableData itemData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(data.tableIndex);
			m_spIcon.spriteName = itemData.iconName;
			m_lbName.text = itemData.name;
		}
		m_lbCount.text = Util.CombineString("x", Util.NumToCommaStr(data.count));
		m_lbSender.text = data.send_nick;
		m_lbMessage.text = data.sendMsg;
	}

	/// <summary>
	/// The slot is handed to the character screen before that screen opens, so the later pick can
	/// call GetChoiceItem on this slot.
	/// </summary>
	void StartPresentReceive()
	{
		if (m_presentData.category == NobDefine.ITEM_CATEGORY.ChoiceItem)
		{
			EventLobbyCharacter.Instance.m_onCharacterSelect.SetCharacterSelectPresentInfo(this);
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);
			EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Select);
			return;
		}
		if (m_presentData.category == NobDefine.ITEM_CATEGORY.ImproveItem)
		{
			// The post is stored before Open so the improve window can find the voucher it spends.
			LobbyUIManager.Instance.m_savePresentData = m_presentData;
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Improve);
			return;
		}

		Request req = new Request();
		req.command = Request.Command.GET_POST_ITEM;
		req.get_post_item = new Request.GetPostItem();
		// The three point send types map to their own server post types, and every other send type
		// is claimed as REGULAR.
		switch (m_presentData.sendType)
		{
		case NobDefine.PRESENT_TYPE.FriendPoint:
			req.get_post_item.type = noblesse.Define.GetPostType.SOCIAL_POINT;
			break;
		case NobDefine.PRESENT_TYPE.ActionPoint:
			req.get_post_item.type = noblesse.Define.GetPostType.ACTIVE_POINT;
			break;
		case NobDefine.PRESENT_TYPE.GoodsPoint:
			req.get_post_item.type = noblesse.Define.GetPostType.GOODS_POINT;
			break;
		default:
			req.get_post_item.type = noblesse.Define.GetPostType.REGULAR;
			break;
		}
		// Only this post's uid is added, so one button claims one post.
		req.get_post_item.get_uids.Add(m_presentData.dataIndex);
		Singleton<NetworkManager>.Instance.Send(req, OnPresentReceive, null, true);
	}

	/// <summary>
	/// Spends a character choice box on the character picked in OnCharacterSelect.
	/// </summary>
	public void GetChoiceItem(int charTableIndex)
	{
		Request req = new Request();
		req.command = Request.Command.GET_POST_CHOICE_ITEM;
		req.get_post_choice_item = new Request.GetPostChoiceItem();
		req.get_post_choice_item.post_uid = m_presentData.dataIndex;
		// The character picked on the select screen, given by its character table index.
		req.get_post_choice_item.choice_id = charTableIndex;
		Singleton<NetworkManager>.Instance.Send(req, OnChoiceItemReceive, null, true);
	}

	void OnPresentReceive(Response res)
	{
		// On failure the result's enum name is shown and the local post list is left untouched.
		if (res.result != Response.Result.SUCCESS)
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
			return;
		}

		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		// The reply's claimed and deleted uids are both removed, even when they include posts
		// other than the one sent.
		for (int i = 0; i < res.get_post_item.get_uids.Count; i++)
			playerData.RemovePostData(res.get_post_item.get_uids[i]);
		for (int i = 0; i < res.get_post_item.del_uids.Count; i++)
			playerData.RemovePostData(res.get_post_item.del_uids[i]);

		List<noblesse.Common.ItemInfo> itemList = res.get_post_item.reward_list;
		for (int i = 0; i < itemList.Count; i++)
		{
			// Characters and bloodstones come with their own uid; everything else is a count.
			if (itemList[i].is_character)
			{
				playerData.AddCharData(itemList[i].item_uid, new CharData(itemList[i]), true);
				continue;
			}
			// A nonzero uid marks an owned item instance. A uid of 0 means counted goods, added by
			// the table type of the item.
			if (itemList[i].item_uid != 0)
			{
				playerData.AddItemData(new ItemData(itemList[i]));
				continue;
			}
			NobTableData.ItemTableData item = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(itemList[i].item_id);
			// Stamina and Ticket rows go to action points, and every other category goes to
			// currency, each by item.type and item_cnt.
			if (item.category == NobDefine.ITEM_CATEGORY.Stamina || item.category == NobDefine.ITEM_CATEGORY.Ticket)
				playerData.m_ActionPointData.UpdateActionPointData(item.type, itemList[i].item_cnt);
			else
				playerData.m_CurrencyData.UpdateCurrency(item.type, itemList[i].item_cnt);
		}

		CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_612"));
		// The post icon stays lit while any post remains.
		LobbyUIManager.Instance.topMenu.SetPostIcon(playerData.GetPostCount() != 0);

		EventLobbyPresent.instance.IsRefresh = true;
		EventLobbyPresent.instance.UpdatePresentList();
		EventLobbyPresent.instance.UpdateUI();
	}

	void OnChoiceItemReceive(Response res)
	{
		if (res.result != Response.Result.SUCCESS)
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
			return;
		}

		noblesse.Common.ItemInfo info = res.get_post_choice_item.item_info;
		Singleton<WorldData>.Instance.m_playerData.AddCharData(info.item_uid, new CharData(info), true);
		// The post is removed by this slot's own dataIndex, since the choice reply carries no uid
		// list.
		Singleton<WorldData>.Instance.m_playerData.RemovePostData(m_presentData.dataIndex);
		// The present window, reserved by OnCharacterSelect, asks for the list again when it opens.
		EventLobbyPresent.instance.IsRefresh = true;
		CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_612"));
	}
}
