/*
 * Keeps one TCP link to the chat server using the socket's asynchronous calls. start_network
 * creates the socket and begins connecting. ConnectCallback starts receiving and sends the login
 * request. ReceiveCallback answers CheckPing requests at once and queues other packets under a
 * lock on this. ProcessQueue drains that queue under the same lock and passes each packet to
 * RecvHandler. PingCheck relies on RecvHandler setting m_pingCheck on login and ping replies; a
 * check with no reply since the previous one drops the connection and restarts it.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;

public class TCPNetwork : Singleton<TCPNetwork>
{
	Socket m_socket;
	Queue m_recv_queue;

	RecvBuffer m_recv_buf;

	public bool m_pingCheck;
	
	/// <summary>
	/// Set while a connect is in flight, so start_network does not begin a second one. It is
	/// cleared by ConnectCallback, by Disconnect, and by Connect when the socket is already
	/// connected.
	/// </summary>
	bool isConnectWait;

	bool isDebug = false;
	
	public void start_network()
	{
		if(IsConnected() == false && isConnectWait == false)
		{
			isConnectWait = true;
			
			Log("#Chat  TCPNetwork start_network");
			NetworkInit();
			Connect();
		}
	}
	
	void NetworkInit()
	{
		Log("#Chat  TCPNetwork NetworkInit");

		if(m_recv_queue == null)
			m_recv_queue = new Queue();
		if(m_recv_buf == null)
			m_recv_buf = new RecvBuffer();
		
		if(IsConnected() == false)
		{
			if(m_socket == null)
			{
				m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			}
			// Drops packets and partial bytes left from a lost link so they are not handled after
			// reconnecting.
			m_recv_queue.Clear();
			m_recv_buf.m_offset = 0;
		}
	}
	
	void Connect()
	{
		if (IsConnected())
		{
			isConnectWait = false;

			return;
		}
		Log("#Chat  TCPNetwork Connect");
		try
		{
			string chatAddress = GetURLFromTargetServer.ChatServer();
			// The address has the form name:port; for name:1234 the part before ':' is the host
			// and 1234 is the port.
			m_socket.BeginConnect(chatAddress.Split(':')[0] , int.Parse(chatAddress.Split(':')[1]) , new AsyncCallback(ConnectCallback) , null);
		}
		catch(SocketException e)
		{
			string error = string.Format("#Chat [{0}] Connect Failed({1}) : {2}", string.Empty, e.ErrorCode, e.Message);
			LogError(error);
			
			Disconnect();
		}
	}
	
	void ConnectCallback(IAsyncResult ar)
	{
		Log("#Chat  TCPNetwork ConnectCallback");
		try
		{
			if(m_socket != null)
				m_socket.EndConnect(ar);
			Receive();
			PacketBody body = new PacketBody();
			
			Send(PACKET_SEND_CMD.Login_Request, body);
		}
		catch(SocketException e)
		{
			string error = string.Format("#Chat Socket connect Failed({0}) : {1}", e.ErrorCode, e.Message);
			Log(error);
			
			Disconnect();
		}
		
		isConnectWait = false;
	}
	
	public void ProcessQueue()
	{
		if(m_recv_queue != null && m_recv_queue.Count > 0)
		{
			lock(this)
			{
				while(m_recv_queue.Count > 0)
				{
					Singleton<RecvHandler>.Instance.ProcPacket((PacketHandle)m_recv_queue.Dequeue());
				}
			}
		}
	}
	
	public void Send(ushort id, PacketBody body)
	{
		Log("#Chat  TCPNetwork Send : " + id);

		if(IsConnected() == false)
		{
			Log("#Chat  TCPNetwork Send IsConnected fail");
			return;
		}
		
		if(m_socket == null)
		{
			Log("#Chat  TCPNetwork ³Î ÀÓ");
		}

		SendBuffer buf = new SendBuffer(id, body);

		try
		{
			m_socket.BeginSend(buf.m_buffer, 0, buf.m_buffer.Length, SocketFlags.None, new AsyncCallback(SendCallback), null);
		}
		catch(SocketException e)
		{
			string error = string.Format("#Chat [{0}] Send Failed({1}) : {2}", string.Empty, e.ErrorCode, e.Message);
			Log(error);
			
			Disconnect();
		}
		catch(Exception e)
		{
			string error = string.Format("#Chat [{0}] ConnectCallback Exception ({1})", string.Empty, e.Message);
			LogError(error);
			
			Disconnect();
		}
	}
	
	void SendCallback(IAsyncResult ar)
	{
		Log("#Chat  TCPNetwork SendCallback");
		try
		{
			m_socket.EndSend(ar);
		}
		catch(SocketException e)
		{
			string error = string.Format("#Chat Send Failed({0}) : {1}", e.ErrorCode, e.Message);
			Log(error);
		}
	}
	
	void Receive()
	{
		Log("#Chat  TCPNetwork Receive");
		try
		{
			// Reads into the buffer after m_offset, so the bytes of a partly received packet stay
			// in front of the new data.
			if(m_socket != null)
				m_socket.BeginReceive(m_recv_buf.m_buffer, m_recv_buf.m_offset, m_recv_buf.m_buffer.Length - m_recv_buf.m_offset, SocketFlags.None, new AsyncCallback(ReceiveCallback), null);
		}
		catch(SocketException e)
		{
			string error = string.Format("#Chat [{0}] Receive Failed({1}) : {2}", string.Empty, e.ErrorCode, e.Message);
			LogError(error);
		}
	}
	
	void ReceiveCallback(IAsyncResult ar)
	{

		Log("#Chat  TCPNetwork ReceiveCallback");
		// Zero bytes received means the peer closed, and a socket closed by Disconnect throws here:
		// either ends receiving until start_network connects again.
		int numberOfReceived = 0;
		try
		{
			numberOfReceived = m_socket.EndReceive(ar);
		}
		catch(Exception)
		{
		}
		if(numberOfReceived > 0)
		{
			m_recv_buf.m_offset += numberOfReceived;
			
			// One read can complete several packets, so Flush runs until no complete packet
			// remains.
			while(m_recv_buf.IsComplete())
			{
				PacketBody body = m_recv_buf.Flush();
				
				if(m_recv_buf.m_header.m_cmd == PACKET_RECV_CMD.CheckPing_Request)
				{
					// Send sends the body up to its offset, which for a received body is the read position.
					body.m_offset = body.m_buffer.Length;
					Send(PACKET_SEND_CMD.CheckPing_Response, body);
				}
				else
				{
					lock(this)
					{
						m_recv_queue.Enqueue(new PacketHandle(m_recv_buf.m_header.m_cmd, body));
					}
				}
			}

			Receive();
		}
	}
	
	public bool IsConnected()
	{
		if(m_socket == null)
			return false;

		// Poll with a 1-microsecond wait reports readable when the peer has closed, so readable
		// with zero bytes available counts as disconnected even while Connected is still true.
		return m_socket.Connected && !(m_socket.Poll(1,SelectMode.SelectRead) && m_socket.Available == 0);
	}
	
	public void Disconnect()
	{
		Log("#Chat  TCPNetwork Disconnect");

		if(m_socket != null)
		{
			if(IsConnected())
			{
				try
				{
					m_socket.Shutdown(SocketShutdown.Both);
				}
				catch(Exception ex)
				{
					Debuger.Log(ex.Message);
				}
			}
			
			m_socket.Close();
		}

		// Nulling the socket makes the next NetworkInit create a new one, since a closed socket
		// cannot connect again. Clearing isConnectWait lets start_network retry.
		m_socket = null;
		isConnectWait = false;
	}

	public void PingCheck()
	{
		// m_pingCheck is cleared before each ping and set again by RecvHandler on the reply. If it
		// is still false at the next call, no reply came, so the link is rebuilt.
		if(m_pingCheck == true)
		{
			m_pingCheck = false;

			Singleton<SendHandler>.Instance.CS_PING();
		}
		else
		{
			Disconnect();
			start_network();
		}
	}
	
	/// <summary>
	/// Unity calls this on quit; it starts sending a game-end request, then closes the socket.
	/// </summary>
	void OnApplicationQuit()
	{
		Log("#Chat  TCPNetwork OnApplicationQuit");

		PacketBody body = new PacketBody();
		
		Send(PACKET_SEND_CMD.Game_End_Request, body);
		
		if(m_socket != null)
		{
			m_socket.Close();
			m_socket = null;
		}
	}
	
	void Log(string str)
	{
		// isDebug starts false, so these helpers print nothing unless it is changed, even in debug
		// builds.
		if(BuildDefine.isDebugMode && isDebug)
		{
			Debug.Log(str);
		}
	}
	
	void LogError(string str)
	{
		if(BuildDefine.isDebugMode && isDebug)
		{
			Debug.LogError(str);
		}
	}
}
