/*
 * Builds outgoing chat-server packets and hands them to TCPNetwork.Send, which drops them when not
 * connected. Login, ping and game-end requests carry empty bodies.
 */
using UnityEngine;
using NobDefine;
using System;

public class SendHandler : Singleton<SendHandler>
{
	public void CS_LOGIN()
	{
		PacketBody body = new PacketBody();
		Singleton<TCPNetwork>.Instance.Send(PACKET_SEND_CMD.Login_Request, body);
	}

	public void CS_PING ()
	{
		PacketBody body = new PacketBody();
		Singleton<TCPNetwork>.Instance.Send(PACKET_SEND_CMD.Ping_Request, body);
	}

	/// <summary>
	/// Writes fields in the order RecvHandler reads a chat response: a type byte, three ints, 33-
	/// and 256-byte strings, exactly MAX_ITEM_OPTION_COUNT option ints, then 64 bytes of mail info.
	/// </summary>
	public void CS_CHAT_MSG (int type, int itemID, int itemCategory, int giveType, string nickName, string msg, ItemData itemData = null, string mailInfo = "")
	{
		PacketBody body = new PacketBody();
		body.Write((byte)type);
		body.Write(itemID);
		body.Write(itemCategory);
		body.Write(giveType);
		body.WriteUTF8(nickName, 33);
		body.WriteUTF8(msg, 256);

		for(int i =0; i < NobDefine.Constant.MAX_ITEM_OPTION_COUNT; i++)
		{
			// Missing options are written as 0, and any beyond the count are dropped, which keeps
			// the option block a fixed size.
			if(itemData == null || i >= itemData.optionList.Count)
			{
				body.Write(0);
			}
			else
			{
				body.Write(itemData.optionList[i].tableIndex);
			}
		}

		body.WriteUTF8(mailInfo, 64);

		Singleton<TCPNetwork>.Instance.Send(PACKET_SEND_CMD.Normal_Chat_Request, body);
	}

	public void CS_CHANGE_CHANNEL_NUM (ushort channelNum)
	{
		PacketBody body = new PacketBody();
		body.Write(channelNum);
		Singleton<TCPNetwork>.Instance.Send(PACKET_SEND_CMD.ChangeChannelNum_Request, body);
	}
	
	public void CS_GAME_END()
	{
		PacketBody body = new PacketBody();
		
		Singleton<TCPNetwork>.Instance.Send(PACKET_SEND_CMD.Game_End_Request, body);
	}
}
