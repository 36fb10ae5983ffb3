/// <summary>
/// Decodes each packet that GarmunTCPNetwork.ProcessQueue dequeues, choosing the case by header
/// command; a null handle or an unlisted command is ignored. A login result or pong sets
/// m_pingCheck, which PingCheck needs before it sends another ping instead of reconnecting. A chat
/// message is read in the order and fixed widths that GarmunSendHandle.CS_CHAT_MSG writes: a type
/// byte, three ints, a 33-byte nickname, a 256-byte message, four option ints and a 64-byte mail
/// field. A notice is 256 bytes of UTF-16 cut at the first NUL. Both become a ChatMsgStruct passed
/// to ChattingManager.Add.
/// </summary>
public class GarmunRecvHandle : Singleton<GarmunRecvHandle>
{
	public void ProcPacket(PacketHandle recv)
	{
		if (recv == null)
			return;

		switch(recv.m_cmd)
		{
		case GarmunPacketProtocol.SC_LOGIN_RESULT:			// 채팅서버 로그인 결과
			{
				ushort bResult = 0;
				recv.m_body.Read(out bResult);
				
				Singleton<GarmunTCPNetwork>.Instance.m_pingCheck = true;
			}
			break;
			
		case GarmunPacketProtocol.SC_PONG:
			Singleton<GarmunTCPNetwork>.Instance.m_pingCheck = true;
			break;

		case GarmunPacketProtocol.SC_CHAT_MSG:		// 받은 채팅 메세지
			{
				byte chatType = 0;
				int itemID = 0, itemCategory = 0, giveType = 0;
				string nickName = "", chatMsg = "";

				recv.m_body.Read(out chatType);
				recv.m_body.Read(out itemID);
				recv.m_body.Read(out itemCategory);
				recv.m_body.Read(out giveType);
				recv.m_body.ReadUTF8(out nickName, 33);
				recv.m_body.ReadUTF8(out chatMsg, 256);

				ItemData itemData = null;
				// The sender always writes the four option indices. They are applied only for
				// equipment items and are read past for other categories, so the mail field
				// lines up.
				if (itemCategory == (int)NobDefine.ITEM_CATEGORY.Equip)
				{
					itemData = new ItemData(itemID);
					for (int i = 0; i < 4; i++) {
						int optionIndex = 0;
						recv.m_body.Read(out optionIndex);
						NobTableData.ItemOptionTableData tmpData = Singleton<WorldData>.Instance.m_tableLoader.GetItemOptionData(optionIndex);
						if (tmpData != null) {
							itemData.optionList.Add(tmpData);
						}
					}
				}
				else
				{
					for (int i = 0; i < 4; i++) {
						int optionIndex = 0;
						recv.m_body.Read(out optionIndex);
					}
				}

				string mail = "";
				recv.m_body.ReadUTF8(out mail, 64);

				// Drops the NUL padding of the fixed 33-byte field: "abc" followed by 30 zero
				// bytes splits into "abc" and empty pieces, and [0] is "abc".
				string[] tempSplit = nickName.Split( new char[] {'\0'});

				ChatMsgStruct chatMsgStruct = new ChatMsgStruct((NobDefine.CHAT_TYPE)chatType, chatMsg, tempSplit[0], (NobDefine.CHAT_GETPAPH)giveType, (NobDefine.ITEM_CATEGORY)itemCategory, itemID, itemData, mail);
				Singleton<ChattingManager>.Instance.Add(chatMsgStruct, true);
			}
			break;

		case GarmunPacketProtocol.SC_NOTICE_MSG:	// 받은 공지 메세지
			{
				string chatMsg;
				recv.m_body.ReadUnicode(out chatMsg, 256);

				chatMsg = chatMsg.Split( new char[] {'\0'})[0];
				ChatMsgStruct chatMsgStruct = new ChatMsgStruct(NobDefine.CHAT_TYPE.NoticeChat, chatMsg, string.Empty, NobDefine.CHAT_GETPAPH.NONE, NobDefine.ITEM_CATEGORY.NONE, 0, null, string.Empty);
				
				Singleton<ChattingManager>.Instance.Add(chatMsgStruct, true);
			}
			break;
		}
	}
}
