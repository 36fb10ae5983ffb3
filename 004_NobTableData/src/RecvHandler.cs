/*
 * Decodes chat-server packets and applies them to the chat state. Each case reads the body in the
 * exact order and field widths the sender wrote, so a case that skips a field misreads every field
 * after it. Unlisted commands are ignored. Login and ping replies set TCPNetwork.m_pingCheck,
 * which PingCheck uses to judge whether the link is alive.
 */
using UnityEngine;
using System;
using NobDefine;



public class RecvHandler : Singleton<RecvHandler>
{
	public void ProcPacket(PacketHandle recv)
	{
		if(recv == null)
		{
			return;
		}

		switch(recv.m_cmd)
		{
		case PACKET_RECV_CMD.Login_Response:{
				ushort channelNum;
				recv.m_body.Read(out channelNum);
				BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixChatChannel, channelNum);

				Singleton<TCPNetwork>.Instance.m_pingCheck = true;

				// The server's channel is saved to prefs first. Unless m_curChannel is 999, the
				// client keeps its own channel and asks the server to switch when the two differ;
				// at 999 it shows the server's channel.
				if(Singleton<ChattingManager>.Instance.m_curChannel != 999)
				{
					if((ushort)Singleton<ChattingManager>.Instance.m_curChannel != channelNum)
					{
						Singleton<SendHandler>.Instance.CS_CHANGE_CHANNEL_NUM((ushort)Singleton<ChattingManager>.Instance.m_curChannel);
					}
				}
				else
				{
					Singleton<ChattingManager>.Instance.ShowCurChannelMsg(channelNum);
				}
			}
			break;
		case PACKET_RECV_CMD.Ping_Response:{
				Singleton<TCPNetwork>.Instance.m_pingCheck = true;
			}
			break;
		case PACKET_RECV_CMD.Normal_Chat_Response:{
				byte chat_type;
				recv.m_body.Read(out chat_type);

				int charcterTableIndex = 0;
				recv.m_body.Read(out charcterTableIndex);
				int category;
				recv.m_body.Read(out category);
				int getType;
				recv.m_body.Read(out getType);

				String nickName;
				// Strings arrive in fixed-width fields of 33, 256 and later 64 bytes, matching
				// what SendHandler.CS_CHAT_MSG writes.
				recv.m_body.ReadUTF8(out nickName, 33);
				String strMsg;
				recv.m_body.ReadUTF8(out strMsg, 256);

				ItemData itemData = null;
				if(category == (int)NobDefine.ITEM_CATEGORY.Equip)
				{
					itemData = new ItemData(charcterTableIndex);
					// For equipment, charcterTableIndex is used as the item id. Option ids with no
					// table entry are skipped, so optionList can hold fewer than
					// MAX_ITEM_OPTION_COUNT entries.
					for(int i=0; i < NobDefine.Constant.MAX_ITEM_OPTION_COUNT; i++)
					{
						int option_table_idx =0 ;
						recv.m_body.Read(out option_table_idx);
						
						NobTableData.ItemOptionTableData itemOptionTableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemOptionData(option_table_idx);
						if(itemOptionTableData != null)
						{
							itemData.optionList.Add(itemOptionTableData);
						}
					}
				}
				else
				{
					// The sender writes the option slots for every category, so they are read past
					// here to keep the mail info below at its offset.
					for(int i=0; i < NobDefine.Constant.MAX_ITEM_OPTION_COUNT; i++)
					{
						int option_table_idx =0 ;
						recv.m_body.Read(out option_table_idx);
					}
				}

				String mailInfo;
				recv.m_body.ReadUTF8(out mailInfo, 64);

				// The fixed-width nickname is cut at the first '\0', so only the text before it is
				// kept.
				string[] wordSplitNote = nickName.Split(new char[]{'\0'});
				ChatMsgStruct chatMsgStruct = new ChatMsgStruct((NobDefine.CHAT_TYPE)chat_type, strMsg,  wordSplitNote[0], (NobDefine.CHAT_GETPAPH)getType, (NobDefine.ITEM_CATEGORY)category, charcterTableIndex, itemData, mailInfo);
				Singleton<ChattingManager>.Instance.Add(chatMsgStruct, true);

			}
			break;
		case PACKET_RECV_CMD.System_Chat_Response:{
				String strMsg;
				// System notices are read with ReadUnicode rather than ReadUTF8, and they are
				// shown as NoticeChat with no sender or item.
				recv.m_body.ReadUnicode(out strMsg, 256);
				string[] colonSplitNote = strMsg.Split(new char[]{'\0'});
				string wordSplitNote = colonSplitNote[0];
				ChatMsgStruct noticeChatMsgStruct = new ChatMsgStruct(NobDefine.CHAT_TYPE.NoticeChat, wordSplitNote, string.Empty, NobDefine.CHAT_GETPAPH.NONE, NobDefine.ITEM_CATEGORY.NONE, 0, null, string.Empty);
				Singleton<ChattingManager>.Instance.Add(noticeChatMsgStruct, true);
			}
			break;
		default:
			break;
		}
	}
}
