using UnityEngine;
using System.Linq;

/// <summary>
/// Holds the chat channel and the messages (WorldData.dic_Chat, oldest first) that WindowChatting
/// shows, drains the chat and guild chat sockets' queues each frame and pings both links.
/// </summary>
public class ChattingManager : Singleton<ChattingManager>
{
	/// <summary>
	/// m_curChannel before any channel was given.
	/// </summary>
	const int NO_CHANNEL = 999;
	const float PING_INTERVAL = 30f;

	public int m_curChannel = NO_CHANNEL;
	public EventPreview eventPreview;

	WindowChatting m_chattingWindow;
	int m_nextKey;

	/// <summary>
	/// Starts on the channel of the last session.
	/// </summary>
	public override void Init()
	{
		base.Init();

		m_curChannel = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixChatChannel, NO_CHANNEL);
		InvokeRepeating("PingCheck", PING_INTERVAL, PING_INTERVAL);
	}

	void Update()
	{
		if (Singleton<TCPNetwork>.isInit)
		{
			Singleton<TCPNetwork>.Instance.ProcessQueue();
		}

		if (Singleton<GarmunTCPNetwork>.isInit)
		{
			Singleton<GarmunTCPNetwork>.Instance.ProcessQueue();
		}
	}

	void PingCheck()
	{
		if (Singleton<TCPNetwork>.isInit && Singleton<TCPNetwork>.Instance.IsConnected())
		{
			Singleton<TCPNetwork>.Instance.PingCheck();
		}

		if (Singleton<GarmunTCPNetwork>.isInit && Singleton<GarmunTCPNetwork>.Instance.IsConnected())
		{
			Singleton<GarmunTCPNetwork>.Instance.PingCheck();
		}
	}

	public void RegisterChattingWindow(WindowChatting window)
	{
		m_chattingWindow = window;
	}

	public bool IsOpenedChattingWindow()
	{
		return m_chattingWindow != null && m_chattingWindow.IsOpened();
	}

	/// <summary>
	/// Opens the chat window (the dungeon's chat button).
	/// </summary>
	public void Show()
	{
		if (m_chattingWindow != null)
		{
			m_chattingWindow.Show();
		}
	}

	public void Close()
	{
		if (IsOpenedChattingWindow())
		{
			m_chattingWindow.CloseWindow();
		}
	}

	/// <summary>
	/// Stores the message, dropping the oldest past MAX_CHAT_MESSAGE_COUNT. With isRefresh the
	/// window's list is rebuilt and the newest line it shows goes to the preview bar.
	/// </summary>
	public void Add(ChatMsgStruct cms, bool isRefresh)
	{
		WorldData.dic_Chat.Add(m_nextKey++, cms);
		if (WorldData.dic_Chat.Count > NobDefine.Constant.MAX_CHAT_MESSAGE_COUNT)
		{
			// Rebuilt rather than removed from, so that the dictionary keeps its oldest-first order.
			int oldest = m_nextKey - NobDefine.Constant.MAX_CHAT_MESSAGE_COUNT;
			WorldData.dic_Chat = WorldData.dic_Chat.Where(pair => pair.Key >= oldest).ToDictionary(pair => pair.Key, pair => pair.Value);
		}

		if (isRefresh && m_chattingWindow != null)
		{
			m_chattingWindow.SetReceiveMessage(cms);
			if (eventPreview != null)
			{
				eventPreview.ShowMsg(m_chattingWindow.GetLastMessage());
			}
		}
	}

	/// <summary>
	/// The server put the player in a channel while none was chosen: it becomes the current one.
	/// </summary>
	public void ShowCurChannelMsg(ushort channelNum)
	{
		if (m_chattingWindow != null)
		{
			m_chattingWindow.SetCurChannel(channelNum);
		}
		else
		{
			m_curChannel = channelNum;
		}
	}

	/// <summary>
	/// Tells every player what the player got: a hero (isCharacter) or an item, by table index.
	/// </summary>
	public void Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH getPath, bool isCharacter, int tableIndex, ItemData itemData = null, string mailInfo = "")
	{
		NobDefine.ITEM_CATEGORY category = isCharacter ? NobDefine.ITEM_CATEGORY.Character : ((itemData != null) ? itemData.tableData.category : NobDefine.ITEM_CATEGORY.SubItem);
		Singleton<SendHandler>.Instance.CS_CHAT_MSG((int)NobDefine.CHAT_TYPE.SystemChat, tableIndex, (int)category, (int)getPath, Singleton<WorldData>.Instance.m_playerData.NickName, string.Empty, itemData, mailInfo);
	}

	/// <summary>
	/// The guild name that a guild message starts with as "[name]"; empty when there is none.
	/// </summary>
	public static string GetGarmunName(string chatMsg)
	{
		int start = chatMsg.IndexOf('[');
		int end = chatMsg.IndexOf(']');
		return (start < 0 || end <= start) ? string.Empty : chatMsg.Substring(start + 1, end - start - 1);
	}
}
