using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using CHAT_TYPE = NobDefine.CHAT_TYPE;

namespace Noblesse.Tests;

/// <summary>World chat and guild chat: the chat window's own sending over the client's sockets to the chat
/// stand-ins, relayed to a second client of the same code, and where the client keeps what it gets.</summary>
public class ChatTests
{
	static void Until(Func<bool> done)
	{
		for (int i = 0; i < 200 && !done(); i++)
		{
			EngineHost.Run(0.05f);
			Thread.Sleep(10);
		}
		Assert.True(done());
	}

	// The chat window as DungeonUIManager makes it from its prefab; Show draws it, which connects the world chat.
	static WindowChatting OpenChatWindow()
	{
		GameObject go = UnityEngine.Object.Instantiate(ResourcesLoader.Load("UI/Chatting/window(chat)")) as GameObject;
		WindowChatting window = go.GetComponent<WindowChatting>();
		window.UiInit();
		window.Show();
		EngineHost.Run(0.1f);
		return window;
	}

	// The player picks the window's tab and types a line.
	static void Type(WindowChatting window, string tab, string text)
	{
		EngineHost.Tap(window.transform.FindChild(tab).gameObject);
		UIInput input = window.transform.FindChild("InputField").GetComponent<UIInput>();
		input.value = text;
		input.Submit();
	}

	static int Stored(CHAT_TYPE type, string msg)
	{
		return WorldData.dic_Chat.Values.Count(c => c.chatType == type && c.chatSendUser == "Alpha" && c.chatMsg.TrimEnd('\0') == msg);
	}

	[Fact]
	public void WorldChatReachesTheOtherPlayer()
	{
		string dir = GameRun.NewDataDir();
		EngineHost.PersistentDataPath = dir;
		using (GameRun.Servers(dir, null))
		{
			Singleton<WorldData>.Instance.m_playerData.NickName = "Alpha";
			Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunData();
			TCPNetwork net = Singleton<TCPNetwork>.Instance;
			net.m_pingCheck = false;
			WindowChatting window = OpenChatWindow();
			TCPNetwork other = new GameObject("other player").AddComponent<TCPNetwork>();
			other.start_network();
			try
			{
				// The login answer puts the player in channel 1.
				Until(() => net.m_pingCheck);
				Assert.Equal(1, Singleton<ChattingManager>.Instance.m_curChannel);

				Type(window, "Toggle_Normal", "hello world");
				Until(() => { other.ProcessQueue(); return Stored(CHAT_TYPE.NormalChat, "hello world") == 2; });
				Assert.Equal("Alpha : hello world", window.GetLastMessage().TrimEnd('\0'));

				// A live link answers the ping: the flag comes back.
				net.PingCheck();
				Assert.False(net.m_pingCheck);
				Until(() => net.m_pingCheck);
			}
			finally
			{
				other.Disconnect();
				net.Disconnect();
				UnityEngine.Object.Destroy(window.gameObject);
			}
		}
	}

	[Fact]
	public void GuildChatReachesTheOtherMember()
	{
		string dir = GameRun.NewDataDir();
		EngineHost.PersistentDataPath = dir;
		using (GameRun.Servers(dir, null))
		{
			PlayerData player = Singleton<WorldData>.Instance.m_playerData;
			player.NickName = "Alpha";
			player.m_guildData.RegisterGuild = 7;
			player.m_guildData.AddGarmunData(new GarmunData(new noblesse.Common.GuildInfo { guild_uid = 7, guild_name = "Lions" }));
			GarmunTCPNetwork net = Singleton<GarmunTCPNetwork>.Instance;
			net.m_pingCheck = false;
			WindowChatting window = OpenChatWindow();
			// The guild screen connects the guild chat (EventLobbyGarmun); so does the other member's.
			net.start_network();
			GarmunTCPNetwork other = new GameObject("other member").AddComponent<GarmunTCPNetwork>();
			other.start_network();
			try
			{
				Until(() => net.m_pingCheck);

				Type(window, "Toggle_Garmun", "hi guild");
				Until(() => { other.ProcessQueue(); return Stored(CHAT_TYPE.GarmunChat, "[Lions]hi guild") == 2; });
				Assert.Equal("Alpha : hi guild", window.GetLastMessage().TrimEnd('\0'));

				net.PingCheck();
				Assert.False(net.m_pingCheck);
				Until(() => net.m_pingCheck);
			}
			finally
			{
				other.Disconnect();
				net.Disconnect();
				Singleton<TCPNetwork>.Instance.Disconnect();
				player.m_guildData.RemoveGarmunData();
				UnityEngine.Object.Destroy(window.gameObject);
			}
		}
	}

	// A guild line kept from a guild that the player has since left: the chat window still lists the chat.
	[Fact]
	public void GuildLineOfALeftGuildKeepsTheListShown()
	{
		string dir = GameRun.NewDataDir();
		EngineHost.PersistentDataPath = dir;
		using (GameRun.Servers(dir, null))
		{
			PlayerData player = Singleton<WorldData>.Instance.m_playerData;
			player.NickName = "Alpha";
			player.m_guildData.AddGarmunData(new GarmunData(new noblesse.Common.GuildInfo { guild_uid = 7, guild_name = "Lions" }));
			Singleton<ChattingManager>.Instance.Add(new ChatMsgStruct(CHAT_TYPE.GarmunChat, "[Lions]bye", "Beta"), false);
			Singleton<ChattingManager>.Instance.Add(new ChatMsgStruct(CHAT_TYPE.NormalChat, "hello", "Beta"), false);
			player.m_guildData.SetGarmunOut();
			try
			{
				WindowChatting window = OpenChatWindow();
				Assert.Equal("Beta : hello", window.GetLastMessage().TrimEnd('\0'));
				UnityEngine.Object.Destroy(window.gameObject);
			}
			finally
			{
				WorldData.dic_Chat.Clear();
				Singleton<TCPNetwork>.Instance.Disconnect();
			}
		}
	}

	// The lobby's chat button opens the chat window: the player's line reaches another client of the chat
	// server, and that client's answer shows in the player's window.
	[Fact]
	public void WorldChatRunsFromTheLobby()
	{
		const string Window = "UI Root/Camera_InGame/window(chat)(Clone)";
		EngineHost.PersistentDataPath = GameRun.NewDataDir();
		Singleton<WorldData>.Instance.m_playerData.NickName = "Alpha";
		Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunData();
		TCPNetwork net = Singleton<TCPNetwork>.Instance;
		_ = Singleton<ChattingManager>.Instance;	// drains the chat queue each frame
		Func<bool> heard = () => WorldData.dic_Chat.Values.Any(c => c.chatSendUser == "Tester" && c.chatMsg.TrimEnd('\0') == "hello lobby");
		Task other = Task.Run(() =>
		{
			// Joins once the servers listen; answers the player's line.
			for (bool up = false; !up; Thread.Sleep(50))
				try { using (new TcpClient("127.0.0.1", 38302)) up = true; } catch (SocketException) { }
			net.start_network();
			for (int i = 0; i < 3000 && !heard(); i++)
			{
				EngineHost.Run(0.05f);
				Thread.Sleep(10);
			}
			if (heard())
				Singleton<SendHandler>.Instance.CS_CHAT_MSG((int)CHAT_TYPE.NormalChat, 0, 0, 0, "Alpha", "hi tester");
		});
		try
		{
			string output = GameRun.Lobby("tap UI Root/Camera_InGame/UnderArea/Lobby_Chat", "wait 2", "type " + Window + "/InputField hello lobby", "wait 60", "show");
			other.Wait();

			Assert.True(heard());
			Assert.Contains(Window + "/scrollView/Grid/ChatMsg(Clone)/sendMsg\tlabel: [FFFFFF]hello lobby[-]", output);
			Assert.Contains(Window + "/scrollView/Grid/ChatMsg(Clone)/sendMsg\tlabel: [FFFFFF]hi tester", output);
		}
		finally
		{
			net.Disconnect();
		}
	}

	static byte[] ReadFrame(NetworkStream stream)
	{
		byte[] head = new byte[4];
		for (int n = 0; n < 4; n += stream.Read(head, n, 4 - n)) { }
		byte[] frame = new byte[BitConverter.ToUInt16(head, 2)];
		head.CopyTo(frame, 0);
		for (int n = 4; n < frame.Length; n += stream.Read(frame, n, frame.Length - n)) { }
		return frame;
	}

	// A chat server for the world chat client to reach, signed in as Alpha, with the chat queue drained each frame.
	static TcpListener ChatServer()
	{
		EngineHost.PersistentDataPath = GameRun.NewDataDir();
		Singleton<WorldData>.Instance.m_playerData.NickName = "Alpha";
		_ = Singleton<ChattingManager>.Instance;
		var listener = new TcpListener(IPAddress.Loopback, 38302);
		listener.Start();
		return listener;
	}

	// TCP keeps no message bounds: the chat server's frames come cut and joined at any byte, and each must
	// be handled once, whole and in order (a server ping among them answered at once with its body).
	[Fact]
	public void FramesCutOrJoinedAcrossReadsAreEachHandledOnce()
	{
		var listener = ChatServer();
		TCPNetwork net = Singleton<TCPNetwork>.Instance;
		try
		{
			net.start_network();
			using TcpClient peer = listener.AcceptTcpClient();
			peer.NoDelay = true;
			NetworkStream stream = peer.GetStream();
			stream.ReadTimeout = 5000;
			Assert.Equal(PacketProtocol.CS_LOGIN, BitConverter.ToUInt16(ReadFrame(stream), 0));

			// Two lines as the client sends them, relayed back as the server's chat messages.
			Singleton<SendHandler>.Instance.CS_CHAT_MSG((int)CHAT_TYPE.NormalChat, 0, 0, 0, "Alpha", "first line");
			Singleton<SendHandler>.Instance.CS_CHAT_MSG((int)CHAT_TYPE.NormalChat, 0, 0, 0, "Alpha", "second line");
			byte[] first = ReadFrame(stream), second = ReadFrame(stream);
			first[0] = second[0] = PacketProtocol.SC_CHAT_MSG;
			byte[] ping = { PacketProtocol.SC_HEART_BIT_REQUEST, 0, 7, 0, 1, 2, 3 };

			byte[] joined = first.Skip(200).Concat(ping).Concat(second).ToArray();
			foreach (byte[] part in new[] { first.Take(3).ToArray(), first.Skip(3).Take(197).ToArray(), joined })
			{
				stream.Write(part, 0, part.Length);
				Thread.Sleep(100);
			}

			Assert.Equal(new byte[] { PacketProtocol.CS_HEART_BIT_REPLY, 0, 7, 0, 1, 2, 3 }, ReadFrame(stream));
			Until(() => Stored(CHAT_TYPE.NormalChat, "second line") == 1);
			List<string> lines = WorldData.dic_Chat.Values.Select(c => c.chatMsg.TrimEnd('\0')).ToList();
			Assert.Equal(1, lines.Count(l => l == "first line"));
			Assert.Equal(lines.IndexOf("first line") + 1, lines.IndexOf("second line"));
		}
		finally
		{
			net.Disconnect();
			listener.Stop();
		}
	}

	// The link lost partway through a frame: once the client connects again, the new stream is read from
	// its own first byte.
	[Fact]
	public void LinkLostMidFrameLeavesNoBytesForTheNextLink()
	{
		var listener = ChatServer();
		TCPNetwork net = Singleton<TCPNetwork>.Instance;
		try
		{
			net.start_network();
			byte[] line;
			using (TcpClient peer = listener.AcceptTcpClient())
			{
				NetworkStream stream = peer.GetStream();
				stream.ReadTimeout = 5000;
				ReadFrame(stream);	// the login
				Singleton<SendHandler>.Instance.CS_CHAT_MSG((int)CHAT_TYPE.NormalChat, 0, 0, 0, "Alpha", "after the drop");
				line = ReadFrame(stream);
				line[0] = PacketProtocol.SC_CHAT_MSG;
				stream.Write(line, 0, 3);	// the link drops after three bytes of the line
				Thread.Sleep(100);
			}

			// No answer to the last ping: the client drops the link and connects again; the line comes whole.
			net.m_pingCheck = false;
			net.PingCheck();
			using (TcpClient peer = listener.AcceptTcpClient())
			{
				NetworkStream stream = peer.GetStream();
				stream.ReadTimeout = 5000;
				ReadFrame(stream);
				stream.Write(line, 0, line.Length);
				Until(() => Stored(CHAT_TYPE.NormalChat, "after the drop") == 1);
			}
		}
		finally
		{
			net.Disconnect();
			listener.Stop();
		}
	}
}
