/*
 * Keeps one TCP connection to the chat server and carries packets between it and the send and
 * receive handlers. start_network creates the socket and starts an asynchronous connect, and
 * ConnectCallback starts the receive loop and logs in with the guild number. ReceiveCallback runs
 * off the main thread, cuts the stream into packets with RecvBuffer, answers heartbeats at once
 * and queues the rest for ProcessQueue. PingCheck uses m_pingCheck to send a ping or to reconnect.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using UnityEngine;
using NobDefine;

public class GarmunTCPNetwork : Singleton<GarmunTCPNetwork>
{
	// 소켓
	private Socket			m_socket			= null;
	private Queue			m_recv_queue		= null;
	private RecvBuffer		m_recv_buf			= null;

	/// <summary>
	/// Set by a login result or pong and cleared when PingCheck sends a ping; if it is still false
	/// at the next PingCheck, no answer came.
	/// </summary>
	public bool				m_pingCheck			= false;
	
	/// <summary>
	/// True while a connect is pending, so repeated start_network calls start only one connect;
	/// ConnectCallback, Disconnect, or Connect when already connected, clear it.
	/// </summary>
	private bool isConnectWait = false;

	private bool isDebug = false;

	public void start_network()
	{
		if(!this.IsConnected() && !isConnectWait)
		{
			isConnectWait = true;

			Log("#Chat  TCPNetwork start_network");
			NetworkInit();
			Connect();
		}
	}

	private void NetworkInit()
	{
		Log("#Chat  TCPNetwork NetworkInit");

		if ( null == m_recv_queue )
			m_recv_queue = new Queue();

		if ( null == m_recv_buf )
			m_recv_buf = new RecvBuffer();

		// Clearing the queue and offset drops packets and partial bytes left from an earlier
		// connection; the socket is null after Disconnect, so a new one is made.
		if ( false == IsConnected() )
		{
			if ( null == m_socket )
				m_socket = new Socket( AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp );

			m_recv_queue.Clear();
			m_recv_buf.m_offset = 0;
		}
	}
	
	private void Connect()
	{
		if(this.IsConnected())
		{
			isConnectWait = false;
			return;
		}

		Log("#Chat  TCPNetwork Connect");
		try
		{
			// Starts from the dev list entry at BuildDefine.DevServerIndex. REAL builds pick an
			// endpoint by RegisterGuild in bands of 2500 up to 10000, and a value above 10000
			// keeps the dev entry.
			string chatServer = GetURLFromTargetServer.strArrDevGarmunChatServerList[BuildDefine.DevServerIndex];
			if(BuildDefine.TargetServer == TargetServer.REAL)
			{
				int gServerNum = Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild;
				if (gServerNum <= 2500) {
					chatServer = "chat-a.example:38303";					
				}
				else if (gServerNum > 2500 && gServerNum <= 5000) {
					chatServer = "chat-b.example:38303";
				}
				else if (gServerNum > 5000 && gServerNum <= 7500) {
					chatServer = "chat-c.example:38303";
				}
				else if (gServerNum > 7500 && gServerNum <= 10000) {
					chatServer = "chat-d.example:38303";
				}
			}
			else if(BuildDefine.TargetServer == NobDefine.TargetServer.QA || BuildDefine.TargetServer == NobDefine.TargetServer.iOSQA)
				chatServer = "chat-qa.example:38303";

			m_socket.BeginConnect(chatServer.Split(':')[0], int.Parse(chatServer.Split(':')[1]), ConnectCallback, null);

		}
		catch(SocketException ec)
		{
			string tempErrorString = string.Format("#Chat [{0}] Connect Failed({1}) : {2}", "", ec.ErrorCode, ec.Message);
			LogError(tempErrorString);

			Disconnect();
		}
	}
	
	private void ConnectCallback(IAsyncResult ar)
	{
		Log("#Chat  TCPNetwork ConnectCallback");

		try
		{
			if ( null != m_socket ) 
			{ 
				// EndConnect throws when the connect failed, which skips Receive and the login and
				// leads to Disconnect.
				m_socket.EndConnect(ar);
			}

			Receive();

			if(Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild != 0) {
				PacketBody garmunBody = new PacketBody();
				garmunBody.Write(Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild);
				Send(GarmunPacketProtocol.CS_LOGIN_GARMUN, garmunBody);
			}
		}
		catch(SocketException ec)
		{
			string tempErrorString = string.Format("#Chat Socket connect Failed({0}) : {1}", ec.ErrorCode, ec.Message);
			Log(tempErrorString);

			Disconnect();
		}
		isConnectWait = false;
	}
	
	public void ProcessQueue()
	{
		if ( null == m_recv_queue )
			return;

		if ( m_recv_queue.Count > 0 )
		{
			// Drains every queued packet in arrival order under the same lock that ReceiveCallback
			// takes to enqueue.
			lock ( this )
			{
				while( m_recv_queue.Count > 0 )
					Singleton<GarmunRecvHandle>.Instance.ProcPacket((PacketHandle)m_recv_queue.Dequeue());
			}
		}
	}

	/// <summary>
	/// Client Send
	/// </summary>
	public void Send(ushort id, PacketBody body)
	{
		Log("#Chat  TCPNetwork Send : " + id);
		// While disconnected the packet is dropped, not queued, and the caller is not told.
		if ( false == IsConnected() )
		{
			Log("#Chat  TCPNetwork Send IsConnected fail");
			return;
		}

		if ( null == m_socket )
			Log("#Chat  TCPNetwork 엥 널");

		SendBuffer buf = new SendBuffer(id, body);
		try
		{
			m_socket.BeginSend(buf.m_buffer, 0, buf.m_buffer.Length, 0, SendCallback, null);
		}
		catch( SocketException ec )
		{
			string temp_error_string = string.Format("#Chat [{0}] Send Failed({1}) : {2}", "", ec.ErrorCode, ec.Message);
			Log(temp_error_string);

			Disconnect();
		}
		catch( System.Exception e )
		{
			string temp_error_string = string.Format("#Chat [{0}] ConnectCallback Exception ({1})", "", e.Message);
			LogError(temp_error_string);

			Disconnect();
		}
	}

	/// <summary>
	/// Client SendCallback
	/// </summary>
	private void SendCallback(IAsyncResult ar)
	{
		Log("#Chat  TCPNetwork SendCallback");

		try
		{
			m_socket.EndSend(ar);
		}
		catch( SocketException ec )
		{
			string temp_error_string = string.Format("#Chat Send Failed({0}) : {1}", ec.ErrorCode, ec.Message);
			Log(temp_error_string);
		}
	}

	/// <summary>
	/// Client Receive
	/// </summary>
	private void Receive()
	{
		Log("#Chat  TCPNetwork Receive");
		try
		{
			if ( null != m_socket )
			{
				// Receives into the free tail of the buffer, after any partial packet already
				// held.
				m_socket.BeginReceive(m_recv_buf.m_buffer, m_recv_buf.m_offset, m_recv_buf.m_buffer.Length - m_recv_buf.m_offset,
				                      0, ReceiveCallback, null);
			}
		}
		catch ( SocketException ec )
		{
			string temp_error_string = string.Format("#Chat [{0}] Receive Failed({1}) : {2}", "", ec.ErrorCode, ec.Message);
			LogError(temp_error_string);
		}
	}

	/// <summary>
	/// Client ReceiveCallback
	/// </summary>
	private void ReceiveCallback(IAsyncResult ar)
	{
		Log("#Chat  TCPNetwork ReceiveCallback");
		// Runs on a socket thread. Packets are queued under a lock here and handled on the main
		// thread by ProcessQueue. A socket closed by Disconnect throws here, which ends receiving.
		int recv_bytes = 0;
		try
		{
			recv_bytes = m_socket.EndReceive(ar);
		}
		catch ( System.Exception )
		{
		}

		if ( 0 < recv_bytes )
		{
			// One receive can hold several packets or part of one; each Flush removes one complete
			// packet and shifts the rest forward, and the loop stops at a partial packet.
			m_recv_buf.m_offset += recv_bytes;

			while ( m_recv_buf.IsComplete() )
			{
				PacketBody b = m_recv_buf.Flush();
				// Heartbeats are answered from this thread by echoing the request body, and they
				// never reach the queue.
				if (m_recv_buf.m_header.m_cmd == GarmunPacketProtocol.SC_HEART_BIT_REQUEST)
				{
					// Send sends the body up to its offset, which for a received body is the read position.
					b.m_offset = b.m_buffer.Length;
					Send(GarmunPacketProtocol.CS_HEART_BIT_REPLY, b);
				}
				else
				{
					lock ( this )
					{
						m_recv_queue.Enqueue(new PacketHandle(m_recv_buf.m_header.m_cmd, b));
					}
				}
			}

			// IsComplete returns false for a header size below 4, so such data would never
			// complete; it ends the connection instead.
			if ( m_recv_buf.m_offset >= PacketHeader.m_header_size && m_recv_buf.m_header.m_size < PacketHeader.m_header_size )
			{
				LogError("#Chat  TCPNetwork ReceiveCallback invalid packet size : " + m_recv_buf.m_header.m_size);
				m_recv_buf.m_offset = 0;
				Disconnect();
				return;
			}

			// Receives again only after data: a read of zero bytes (the peer closed) ends receiving
			// until start_network connects again.
			Receive();
		}
	}

	public bool IsConnected()
	{
		if ( null == m_socket )
			return false;

		// Connected can stay true after the peer closes; a readable socket with zero bytes
		// Available means it closed. Poll waits at most 1 microsecond.
		return m_socket.Connected && !( m_socket.Poll(1, SelectMode.SelectRead) && 0 == m_socket.Available );
	}

	public void Disconnect()
	{
		Log("#Chat  TCPNetwork Disconnect");

		if ( null != m_socket )
		{
			// Shutdown runs only while connected, but Close runs for any socket, and m_socket
			// becomes null so NetworkInit creates a new one.
			if ( IsConnected() )
			{
				try
				{
					m_socket.Shutdown(SocketShutdown.Both);
				}catch(System.Exception e)
				{
					Debuger.Log (e.Message);
				}
			}

			m_socket.Close();
		}

		m_socket = null;
		isConnectWait = false;
	}

	// 핑체크~
	public void PingCheck() {
		// m_pingCheck starts false, so a call before any login result or pong reconnects.
		if (m_pingCheck) {
			m_pingCheck = false;
			Singleton<GarmunSendHandle>.Instance.CS_PING();
		}
		else {
			Disconnect();
			start_network();
		}
	}

	private void OnApplicationQuit()
	{
		Log("#Chat  TCPNetwork OnApplicationQuit");
		PacketBody body = new PacketBody();
		Send(GarmunPacketProtocol.CS_GAME_END, body);

		if (null != m_socket ) 
		{ 
			m_socket.Close(); 
			m_socket = null; 
		}
	}

	private void Log(string str) {
		// isDebug is false and is not assigned elsewhere in this class, so Log and LogError print
		// nothing.
		if(BuildDefine.isDebugMode && isDebug) {
			Debug.Log(str);
		}
	}

	private void LogError(string str) {
		if(BuildDefine.isDebugMode && isDebug) {
			Debug.LogError(str);
		}
	}
}
