/*
 * Sends protobuf login requests over HTTP strictly one at a time. Send(request, callbacks) stamps
 * the session id and a serial number, then either starts the request coroutine or queues the
 * packet when one is already in flight. Update dequeues the next packet once the slot is free. The
 * coroutine serializes the request, posts it with WWW, polls every frame against a timeout, then
 * routes the result to OnTimeOut, OnError or CallResponse/CheckSuccess. m_curPacket is the single
 * in-flight slot. It stays occupied while a resend/close popup is pending, which stalls the queue
 * until the user chooses.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using System.Linq;
using NetWork;

/// <summary>
/// A packet's callbacks are nulled after one of them runs, so each packet reports its outcome at
/// most once.
/// </summary>
public class LoginPacketInfo
{
	public login.Request req;
	public byte[] bytes;
	public Action<login.Response> onComplete = null;
	public Action<login.Response> onFailed = null;
}

namespace NetWork
{
	public class LoginNetworkManager : Singleton<LoginNetworkManager>
	{
		static readonly login_serializer serializer = new login_serializer();

		/// <summary>
		/// Overwritten with the login server address by SetURL during Init.
		/// </summary>
		private string url = "http://203.0.113.203/noblesse";
		private Queue<LoginPacketInfo> m_packQueue = null;
		private LoginPacketInfo m_curPacket = null;
		/// <summary>
		/// Set by CheckSuccess when it shows a resend popup. It stops the coroutine from freeing
		/// m_curPacket, so Update cannot start the next packet before the user picks resend or
		/// close.
		/// </summary>
		private bool m_waitResend = false;

		/// <summary>
		/// Starts as the four zero bytes of BitConverter.GetBytes(0). It is public, and every send
		/// or resend copies its current value into the request.
		/// </summary>
		public byte[] sesion_id;

		/// <summary>
		/// Reset to 0 in Init and post-incremented once per Send call, so the first request gets
		/// serial 0 and the next gets 1. Resends reuse the serial they already have.
		/// </summary>
		static int serialCount;

		public override void Init()
		{
			// The guard keeps a repeated Init from discarding queued packets or resetting the
			// serial counter.
			if( false == ms_bInit )
			{
				SetURL();

				m_packQueue = new Queue<LoginPacketInfo>();
				serialCount = 0;
				sesion_id = BitConverter.GetBytes( 0 );
				ms_bInit = true;
			}
		}

		public void SetURL()
		{
			url = GetURLFromTargetServer.LoginServer();

			Debuger.Log( "LoginNetworkManager Target Server : " + BuildDefine.TargetServer );
		}

		public void Send(
			login.Request	in_req,
			Action<login.Response> in_OnComplete,
			Action<login.Response> in_OnFailedError = null)
		{
			var pack = new LoginPacketInfo();
			pack.req = in_req;
			pack.req.session_id = sesion_id;
			pack.req.serial = serialCount++;
			pack.onComplete = in_OnComplete;
			pack.onFailed = in_OnFailedError;
			
			// queue에 담아 두고 리턴한다.
			if( null != m_curPacket )
			{
				m_packQueue.Enqueue( pack );
				return;
			}

			m_curPacket = pack;
			Debuger.Log(m_curPacket.req.command);
			StartCoroutine( Send() );
		}

		public IEnumerator Send()
		{
			Singleton<IndicatorManager>.Instance.show( true ,false);
			m_waitResend = false;
			
			// Stamped again here because resend reruns this coroutine on the same packet, so it
			// picks up a session id changed in the meantime.
			m_curPacket.req.session_id = sesion_id;
			m_curPacket.bytes = serialize_request( m_curPacket.req );
			
			string str = System.Text.Encoding.UTF8.GetString(m_curPacket.bytes);

			// Passing a body makes WWW issue a POST.
			var www = new WWW( url, m_curPacket.bytes );

			bool isTimeOut = false;
			float elapsedTime = 0f;
			
			Singleton<IndicatorManager>.Instance.show(true,true);
			// Elapsed time accumulates Time.deltaTime, so the 15s TIME_OUT is measured in frame
			// time; at 30 fps that is about 450 frames.
			while (!www.isDone)
			{
				elapsedTime += Time.deltaTime;
				if (elapsedTime >= NetConfig.TIME_OUT)
				{
					isTimeOut = true;
					break;
				}
				
				if (elapsedTime >= NetConfig.SHOW_PROGRESS_TIME)
				{
				}
				yield return null;
			}
			
			Singleton<IndicatorManager>.Instance.show( false, false );
			// On timeout or transport error the coroutine exits without clearing m_curPacket; the
			// popup's resend or close handler decides what happens to it.
			if (isTimeOut)
			{
				OnTimeOut();
				yield break;
			}
			
			if ((www.isDone == false) || (string.IsNullOrEmpty( www.error ) == false))
			{
				OnError( www.error );
				yield break;
			}

			CallResponse( www );
			// Clears the slot unless CheckSuccess asked for a resend, letting Update send the next
			// queued packet on a later frame.
			if( !m_waitResend )
				m_curPacket = null;
		}
		
		private void Update()
		{
			// Runs every frame and starts at most one queued packet, and only when nothing is in
			// flight.
			if( null != m_packQueue && m_packQueue.Count > 0 && null == m_curPacket )
			{
				m_curPacket = m_packQueue.Dequeue();
				Debuger.Log(m_curPacket.req.command);

				StartCoroutine( Send() );
			}
		}

		private void OnTimeOut()
		{
			NativeManager.sharedInstance().ShowPopup(
				LanguageManager.GetText("DefaultLocal_0") + "(1)",// title
				LanguageManager.GetText("DefaultLocal_1"),
				LanguageManager.GetText("DefaultLocal_2"),// button 1 text resend
				reSend,
				LanguageManager.GetText("DefaultLocal_3"),// button 2 text close
				closePacket );

		}

		/// <summary>
		/// Reruns the coroutine on the same m_curPacket, so it re-serializes the same request with
		/// its original serial.
		/// </summary>
		private void reSend()
		{
			StartCoroutine(Send());
		}

		/// <summary>
		/// Frees the slot and drops the packet without calling either callback.
		/// </summary>
		private void closePacket()
		{
			m_waitResend = false;
			m_curPacket = null;
		}

		public void AppClose()
		{
			Application.Quit();
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();
		}

		private void CallResponse( WWW www )
		{
			login.Response res = deserialize_response( www.bytes );

			if( CheckSuccess( res ) )
			{
				Debuger.Log( "LOGINSERVER : " + res.command + " recv success, bytes "+ www.bytes.Length ); 

				if( null != m_curPacket.onComplete )
				{
					m_curPacket.onComplete( res );
					m_curPacket.onComplete = null;
					m_curPacket.onFailed = null;
				}
				
				else
					GoogleAnalyticsV3.instance.LogEvent( "oncomplete not found", m_curPacket.req.command.ToString(), res.result.ToString(), 0 );
			}
		}

		/// <summary>
		/// Returns true only for SUCCESS. VERSION and ERROR show a popup whose button quits the
		/// app. Other results go to onFailed if one was given; otherwise a resend popup is shown.
		/// </summary>
		private bool CheckSuccess( login.Response res )
		{
			if( res.result == login.Response.Result.SUCCESS )
				return true;

			else if( res.result == login.Response.Result.VERSION )
			{
				NativeManager.sharedInstance().ShowPopup(
					"SYSTEM MESSAGE",
					LanguageManager.GetText("DefaultLocal_4"),
					AppClose );
				
				return false;
			}
			
			string commandStr = m_curPacket.req.command.ToString();
			// Formats the result as its numeric value followed by the enum name, separated by a
			// colon.
			string resultStr = ((int)res.result).ToString()+ ":" + res.result;
			string msgStr = Util.CombineString( commandStr, "\n", resultStr );
			
			Debuger.Log( commandStr + "_" + resultStr);
			
			if( login.Response.Result.ERROR == res.result )
			{
				NativeManager.sharedInstance().ShowPopup(
					LanguageManager.GetText("DefaultLocal_0") +"(2)",// title
					msgStr,
					AppClose );
				
				return false;
			}
			
			if( null != m_curPacket.onFailed )
			{
				m_curPacket.onFailed( res );
				m_curPacket.onComplete = null;
				m_curPacket.onFailed = null;
			}
			
			else
			{
				// With no failure handler, the packet is kept for a possible resend via
				// m_waitResend.
				msgStr += LanguageManager.GetText("DefaultLocal_5");
				m_waitResend = true;
				
				NativeManager.sharedInstance().ShowPopup(
					LanguageManager.GetText("DefaultLocal_0")+"(3)",// title
					msgStr,
					LanguageManager.GetText("DefaultLocal_2"),// button 1 text resend 
					reSend,
					LanguageManager.GetText("DefaultLocal_3"),// button2 text close
					closePacket );
			}
			
			return false;
		}

		private void OnError( string error )
		{
			string commandStr = m_curPacket.req.command.ToString();

			// Matching is substring-based on WWW's error text and only affects the analytics
			// category; both branches show the same resend/close popup.
			if (error.Contains("ConnectException") ||
			    error.Contains("UnknownHostException") ||
			    error.Contains("NoRouteToHostException") ||
			    error.Contains("SocketException") ||
			    error.Contains("bad request") ||
			    error.Contains("bad gateway") ||
			    error.Contains("Service Unavailable"))
			{
				GoogleAnalyticsV3.instance.LogEvent( "network Error", commandStr, error, 0 );
			}
			else
			{
				GoogleAnalyticsV3.instance.LogEvent( "unknown Error", commandStr, error, 0 );
			}

			NativeManager.sharedInstance().ShowPopup(
				LanguageManager.GetText("DefaultLocal_0") + "(4)",// title
				LanguageManager.GetText("DefaultLocal_1"),
				LanguageManager.GetText("DefaultLocal_2"),// button 1 text resend 
				reSend,
				LanguageManager.GetText("DefaultLocal_3"),// button 2 text close
				closePacket );

		}

		private byte[] serialize_request( login.Request request )
		{
			using( MemoryStream ms = new MemoryStream() )
			{
				serializer.Serialize( ms, request );
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Fills a fresh Response from the whole body buffer.
		/// </summary>
		private login.Response deserialize_response( byte[] bytes )
		{
			login.Response res = new login.Response();
			
			using( MemoryStream ms = new MemoryStream( bytes ) )
			{
				serializer.Deserialize( ms, res, typeof( login.Response ) );

				return res;
			}
		}
	}
}
