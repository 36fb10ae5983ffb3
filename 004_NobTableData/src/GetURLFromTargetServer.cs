/*
 * Maps the build's target-server setting to the endpoints the client talks to: HTTP base URLs for
 * the CDN, login server and game server, and TCP "host:port" strings for chat. For the DEV target
 * each method picks one entry from a three-slot array using BuildDefine.DevServerIndex. The other
 * targets return fixed literals. CDN additionally short-circuits to a fixed address when
 * BuildDefine.isCDNTestFTP is set. A target that matches no case yields an empty string, except in
 * CDN, which falls back to its initial address.
 */
using UnityEngine;

public static class GetURLFromTargetServer
{
	//HTTP
	static string[] strArrDevGameServerList = {"http://203.0.113.203/noblesse/"
											   ,"http://192.168.1.75/noblesse/"
											   ,"http://127.0.0.1:38300/noblesse/"
	};
	static string[] strArrDevLoginServerList = {"http://203.0.113.203/noblesse/login/"
												,"http://192.168.1.75/noblesse/login"
												,"http://127.0.0.1:38300/noblesse/login/"
	};
	static string[] strArrDevCDNList = {"http://cdn-dev.game.example/", "http://cdn-dev.game.example/", "http://127.0.0.1:38300/cdn/"};
	//TCP
	static string[] strArrDevChatServerList = {"203.0.113.202:42000", "203.0.113.202:42000", "127.0.0.1:38302"};
	/// <summary>
	/// Public, with three entries laid out in the same slot order as the chat list above.
	/// </summary>
	public static string[] strArrDevGarmunChatServerList = {"192.168.1.74:42003", "192.168.1.74:42003", "127.0.0.1:38303"};

	public static string CDN()
	{
		// This value is returned both when the FTP test flag is on and when TargetServer matches
		// none of the cases below.
		string strCDN = "http://192.168.1.64/";

		// The test flag takes priority over TargetServer entirely; the switch is never reached.
		if( BuildDefine.isCDNTestFTP )
		{
			Debug.Log( "ATTENTION! connecting studio internal server " + strCDN );
			return strCDN ;
		}

		switch( BuildDefine.TargetServer )
		{
		case NobDefine.TargetServer.DEV:
			// There is no bounds check: an index outside 0–2 throws IndexOutOfRangeException.
			strCDN = strArrDevCDNList[ BuildDefine.DevServerIndex ];
			break;
		case NobDefine.TargetServer.QA:
			strCDN = ( "http://cdn-dev.game.example/");

			break;
		case NobDefine.TargetServer.iOSQA:
			strCDN = ( "http://cdn-dev.game.example/" );
			break;
		case NobDefine.TargetServer.REAL:
			strCDN = ("http://cdn.game.example/" );

			break;
		}
		return strCDN;
	}

	public static string LoginServer()
	{
		// Resolves the login URL for the build's own target.
		return LoginServer( BuildDefine.TargetServer );
	}
	/// <summary>
	/// Taking the target as a parameter lets a caller ask for another environment's login URL
	/// without changing BuildDefine.
	/// </summary>
	public static string LoginServer( NobDefine.TargetServer target )
	{
		// An empty string is returned if the target matches no case.
		string strServer = string.Empty;
		switch( target )
		{
		case NobDefine.TargetServer.DEV:
			strServer = strArrDevLoginServerList[ BuildDefine.DevServerIndex ];
			break;
		case NobDefine.TargetServer.QA:
			strServer = ("http://mox776.portal.example/noblesse/login/" );
			break;
		case NobDefine.TargetServer.iOSQA:
			strServer = ("http://mox774.portal.example/noblesse/login/" );
			break;
		case NobDefine.TargetServer.REAL:
			strServer = ("http://mnb.portal.example:38300/noblesse/login/" );

			break;
		}
		return strServer;
	}

	public static string GameServer()
	{
		string strServer = string.Empty;
		switch( BuildDefine.TargetServer )
		{
		case NobDefine.TargetServer.DEV:
			strServer = strArrDevGameServerList[ BuildDefine.DevServerIndex ];
			break;
		case NobDefine.TargetServer.QA:
			strServer = ( "http://mnbdq.portal.example/noblesse/" );
			break;
		case NobDefine.TargetServer.iOSQA:
			strServer = ("http://mox774.portal.example/noblesse/" );
			break;
		case NobDefine.TargetServer.REAL:
			strServer = ("http://mnb.portal.example:38301/noblesse/" );
			break;
		}
		return strServer;
	}

	public static string ChatServer()
	{
		string strServer = string.Empty;
		switch( BuildDefine.TargetServer )
		{
		case NobDefine.TargetServer.DEV:
			strServer = strArrDevChatServerList[ BuildDefine.DevServerIndex ];
			break;
		case NobDefine.TargetServer.QA:
			strServer = ( "mnb-dq.portal.example:38302" );
			break;
		case NobDefine.TargetServer.iOSQA:
			strServer = ( "mox775.portal.example:38302" );
			break;
		case NobDefine.TargetServer.REAL:
			strServer = ("Mog85.portal.example:38302" );
			break;
		}
		return strServer;
	}
}
