/*
 * Builds request bodies and hands each, with its command number, to GarmunTCPNetwork.Send, which
 * drops it while disconnected. The login, ping and game-end requests carry empty bodies, and the
 * channel change carries one ushort.
 */
using UnityEngine;
using NobDefine;

public class GarmunSendHandle : Singleton<GarmunSendHandle>
{
	public void CS_LOGIN()
	{
		PacketBody packet = new PacketBody();
		Singleton<GarmunTCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_LOGIN, packet);
	}

	public void CS_PING()
	{
		PacketBody packet = new PacketBody();
		Singleton<GarmunTCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_PING, packet);
	}

	public void CS_CHAT_MSG(int type, int itemID, int itemCategory, int giveType, string nickName, string msg, ItemData itemData = null, string mailInfo = "")
	{
		PacketBody packet = new PacketBody();
		packet.Write((byte)type);
		packet.Write(itemID);
		packet.Write(itemCategory);
		packet.Write(giveType);
		packet.WriteUTF8(nickName, 33);
		packet.WriteUTF8(msg, 256);

		// Always writes exactly four option ints so the receiver's fixed layout holds: missing
		// options or a null itemData become 0, and options past the fourth are not sent.
		for (int i = 0; i < 4; i++)
		{
			if (itemData == null || i >= itemData.optionList.Count) {
				packet.Write(0);
			}
			else {
				packet.Write(itemData.optionList[i].tableIndex);
			}
		}

		packet.WriteUTF8(mailInfo, 64);

		Singleton<GarmunTCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_CHAT_MSG, packet);
	}

	public void CS_CHANGE_CHANNEL_NUM(ushort channelNum)
	{
		PacketBody packet = new PacketBody();
		packet.Write(channelNum);
		Singleton<GarmunTCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_CHANGE_CHANNEL_NUM, packet);
	}

	public void CS_GAME_END()
	{
		PacketBody packet = new PacketBody();
		Singleton<GarmunTCPNetwork>.Instance.Send(GarmunPacketProtocol.CS_GAME_END, packet);
	}
}
