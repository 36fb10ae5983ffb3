// Stand-in for the chat server (channels) and the guild chat server (one room per guild), which are not
// part of the project. Frames as PacketHeader writes them: [ushort cmd][ushort size counting the 4-byte
// header] little-endian, then the body; commands as PacketProtocol / GarmunPacketProtocol number them.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

class Chat
{
	const ushort CS_LOGIN = 1, SC_LOGIN_RESULT = 2, CS_CHAT_MSG = 3, SC_CHAT_MSG = 4, CS_CHANGE_CHANNEL_NUM = 6;
	const ushort CS_PING = 9, SC_PONG = 10, CS_GAME_END = 11, CS_LOGIN_GARMUN = 12;

	class Client
	{
		public NetworkStream stream;
		public int room;	// chat channel, or guild uid
	}

	readonly List<Client> m_clients = new List<Client>();
	readonly bool m_guild;

	Chat(bool guild) { m_guild = guild; }

	public static void Start(int port, bool guild)
	{
		var chat = new Chat(guild);
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Go(() => { while (true) { TcpClient tcp = listener.AcceptTcpClient(); Go(() => chat.Run(tcp)); } });
	}

	static void Go(ThreadStart run) { new Thread(run) { IsBackground = true }.Start(); }

	void Run(TcpClient tcp)
	{
		var client = new Client { stream = tcp.GetStream() };
		lock (m_clients)
			m_clients.Add(client);
		try
		{
			var head = new byte[4];
			while (ReadAll(client.stream, head))
			{
				ushort cmd = BinaryPrimitives.ReadUInt16LittleEndian(head);
				var body = new byte[Math.Max(0, BinaryPrimitives.ReadUInt16LittleEndian(head.AsSpan(2)) - 4)];
				if (!ReadAll(client.stream, body) || cmd == CS_GAME_END)
					break;
				switch (cmd)
				{
				case CS_LOGIN:
					// The chat login answers the channel the player is put in; the guild one a result.
					if (!m_guild)
						client.room = 1;
					Send(client, SC_LOGIN_RESULT, U16(m_guild ? 1 : client.room));
					break;
				case CS_LOGIN_GARMUN:
					client.room = BitConverter.ToInt32(body, 0);
					Send(client, SC_LOGIN_RESULT, U16(1));
					break;
				case CS_CHANGE_CHANNEL_NUM:
					client.room = BinaryPrimitives.ReadUInt16LittleEndian(body);
					break;
				case CS_PING:
					Send(client, SC_PONG, new byte[0]);
					break;
				case CS_CHAT_MSG:
					// The sender shows its own message itself (WindowChatting), so it goes to the others.
					Client[] others;
					lock (m_clients)
						others = m_clients.Where(c => c != client && c.room == client.room).ToArray();
					foreach (Client other in others)
						Send(other, SC_CHAT_MSG, body);
					break;
				}
			}
		}
		catch (Exception)	// a closed connection or a short body ends the client
		{
		}
		lock (m_clients)
			m_clients.Remove(client);
		tcp.Close();
	}

	static byte[] U16(int value)
	{
		var bytes = new byte[2];
		BinaryPrimitives.WriteUInt16LittleEndian(bytes, (ushort)value);
		return bytes;
	}

	static bool ReadAll(Stream stream, byte[] buffer)
	{
		for (int read = 0, n; read < buffer.Length; read += n)
		{
			if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
				return false;
		}
		return true;
	}

	static void Send(Client client, ushort cmd, byte[] body)
	{
		var frame = new byte[4 + body.Length];
		BinaryPrimitives.WriteUInt16LittleEndian(frame, cmd);
		BinaryPrimitives.WriteUInt16LittleEndian(frame.AsSpan(2), (ushort)frame.Length);
		body.CopyTo(frame, 4);
		lock (client)
		{
			try
			{
				client.stream.Write(frame, 0, frame.Length);
			}
			catch (Exception)	// a client gone meanwhile
			{
			}
		}
	}
}
