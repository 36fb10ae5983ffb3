/*
 * Sends protobuf game requests over HTTP one at a time, through the same flow as the login
 * manager: Send stamps and queues, Update starts the next queued packet, and a coroutine posts
 * with a timeout. Send can also drop a request whose command is already in flight or queued. After
 * any parsed response the in-flight slot is cleared unconditionally. Timeouts and transport errors
 * go through ProcessRetry, where the alternative to resending is quitting the app. Shop purchase
 * commands get extra analytics logging and cannot be resent. A version-check failure normally
 * shows a quit popup once per instance.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using System.Linq;
using NetWork;

namespace NetWork
{
	public class NetworkManager : Singleton<NetworkManager>
	{
		/// <summary>
		/// Compared against requests and responses by casting their command enum to int.
		/// </summary>
		private const int CommandClosingCancelingBattle = 12030001;
		private const int CommandChaosItemBuy = 19000001;
		private const int CommandPackageItemBuy = 19000005;

		static readonly noblesse_serializer serializer = new noblesse_serializer();

		private string url = "http://203.0.113.203/noblesse";
		private Queue<PacketInfo> m_packQueue = null;
		private PacketInfo m_curPacket = null;

		public byte[] sesion_id;

		static int serialCount;

		/// <summary>
		/// Set when the version-check popup first appears and never reset here, so later version
		/// failures show no further popup.
		/// </summary>
		private bool m_isExpired;

		public override void Init()
		{
			if( false == ms_bInit )
			{
				SetURL();

				m_packQueue = new Queue<PacketInfo>();
				serialCount = 0;
				sesion_id = BitConverter.GetBytes( 0 );
				ms_bInit = true;
			}
		}

		public void SetURL()
		{
			url = GetURLFromTargetServer.GameServer();

			Debuger.Log( "NetworkManager Target Server : " + BuildDefine.TargetServer );
		}

		public void Send(
			noblesse.Request	in_req,
			Action<noblesse.Response> in_OnComplete,
			Action<noblesse.Response> in_OnFailedError = null,
			bool checkSameRequest = true )
		{
			// The serial is consumed before the duplicate check below, so a dropped request still
			// uses up a serial number.
			var pack = new PacketInfo();
			pack.req = in_req;
			pack.req.session_id = sesion_id;
			pack.req.serial = serialCount++;
			pack.onComplete = in_OnComplete;
			pack.onFailed = in_OnFailedError;

			if( null != m_curPacket )
			{
				// With the check on, a request whose command matches the in-flight packet or any
				// queued packet is silently dropped; its callbacks never run. For example, with A
				// in flight and B queued, Send(A) or Send(B) returns immediately.
				if( true == checkSameRequest )
				{
					if( m_curPacket.req.command.Equals( in_req.command ))
						return;

					foreach( var item in m_packQueue )
					{
						if( item.req.command.Equals( in_req.command ))
							return;
					}
				}

				m_packQueue.Enqueue( pack );
				return;
			}

			m_curPacket = pack;
			Debuger.Log(m_curPacket.req.command);
			StartCoroutine(Send());
		}

		public IEnumerator Send()
		{
			Singleton<IndicatorManager>.Instance.show( true ,false);
			bool isTimeOut = false;

			// Re-stamped on each run because reSend reruns this coroutine on the same packet.
			m_curPacket.req.session_id = sesion_id;
			m_curPacket.bytes = serialize_request( m_curPacket.req );
			
			string str = System.Text.Encoding.UTF8.GetString(m_curPacket.bytes);
			
			var www = new WWW( url, m_curPacket.bytes );
		
			float elapsedTime = 0f;
			
			Singleton<IndicatorManager>.Instance.show(true,true);
			// Timeout counts Time.deltaTime per frame against NetConfig.TIME_OUT.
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
			// Both failure paths leave m_curPacket set, so the queue stays blocked until reSend
			// succeeds or the app quits.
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
			// Unlike the login manager, the slot is freed after every parsed response, including
			// failures that showed a popup.
			m_curPacket = null;
		}
		
		private void Update()
		{
			if( null != m_packQueue && m_packQueue.Count > 0 && null == m_curPacket )
			{
				m_curPacket = m_packQueue.Dequeue();
				Debuger.Log(m_curPacket.req.command);

				StartCoroutine( Send() );
			}
		}

		private void OnTimeOut()
		{
			ProcessRetry( true );
		}

		private void reSend()
		{
			StartCoroutine(Send());
		}

		public void AppClose()
		{
			Application.Quit();
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();
		}

		private void CallResponse( WWW www )
		{
			noblesse.Response res = deserialize_response( www.bytes );

			if( CheckSuccess( res ) )
			{
				Debuger.Log( res.command + " recv success, bytes "+ www.bytes.Length ); 
				
				
				// An empty body is still treated as success here; the response headers are logged
				// for diagnosis.
				if( www.bytes.Length.Equals(0) )
				{
					Debuger.Log("www.responseHeaders.Count: " + www.responseHeaders.Count );

					foreach (KeyValuePair<string, string> item in www.responseHeaders)
						Debuger.Log( item.Key + " : " + item.Value );
				}
				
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
		/// Returns true only for SUCCESS. Every other result returns false after showing a popup,
		/// calling onFailed, or both.
		/// </summary>
		private bool CheckSuccess( noblesse.Response res )
		{
			if( res.result == noblesse.Response.Result.SUCCESS )
				return true;
			else if( res.result == noblesse.Response.Result.VERSION_CHECK_FAIL )
			{
				// For this command a version failure is handed to the caller's onFailed instead of
				// forcing the quit popup.
				if( (CommandClosingCancelingBattle ==(int) res.command
				     && null != m_curPacket.onFailed ) )
				{
					m_curPacket.onFailed( res );
					m_curPacket.onComplete = null;
					m_curPacket.onFailed = null;
				}

				else if( false == m_isExpired )
				{
					m_isExpired = true;
					NativeManager.sharedInstance().ShowPopup(
						"SYSTEM MESSAGE",
						LanguageManager.GetText("DefaultLocal_4"),
						AppClose );
				}

				return false;
			}

			// Shop purchase failures are reported to analytics unless the result is one of the
			// three listed results.
			if( CommandChaosItemBuy == (int)m_curPacket.req.command
			   || CommandPackageItemBuy == (int)m_curPacket.req.command )
			{
				if ( res.result != noblesse.Response.Result.PMANG_API_ERROR
				    && res.result != noblesse.Response.Result.NAME_NOT_VALID
				    && res.result != noblesse.Response.Result.MONEY_LACK )
				{
					string commandStr = 
						MaskSecret( WorldData.userToken ) + ", " +
						m_curPacket.req.command.ToString() + " : " +
						res.result + "\n";
					
					// Receipt details come from buy_shop for the chaos purchase and from
					// package_item_shop for the package purchase, and are included only when the
					// receipt is present.
					if( CommandChaosItemBuy == ( int )m_curPacket.req.command
					   && null != m_curPacket.req.buy_shop.receipt )
					{
						commandStr = string.Format( "{0},req=pid:{1},payid:{2},payload{3},token:{4},msg:{5}",
						                           commandStr,
						                           m_curPacket.req.buy_shop.receipt.product_id,
						                           m_curPacket.req.buy_shop.receipt.pay_id,
						                           m_curPacket.req.buy_shop.receipt.payload,
						                           MaskSecret( m_curPacket.req.buy_shop.receipt.purchaseToken ),
						                           m_curPacket.req.buy_shop.receipt.web_result );
					}
					
					else if( CommandPackageItemBuy == ( int )m_curPacket.req.command
					        && null != m_curPacket.req.package_item_shop.receipt )
					{
						commandStr = string.Format( "{0},req=pid:{1},payid:{2},payload{3},token:{4},msg:{5}",
						                           commandStr,
						                           m_curPacket.req.package_item_shop.receipt.product_id,
						                           m_curPacket.req.package_item_shop.receipt.pay_id,
						                           m_curPacket.req.package_item_shop.receipt.payload,
						                           MaskSecret( m_curPacket.req.package_item_shop.receipt.purchaseToken ),
						                           m_curPacket.req.package_item_shop.receipt.web_result );

					}
					
					
					GoogleAnalyticsV3.instance.LogEvent( "shop Error", m_curPacket.req.command.ToString(), commandStr, 0 );
				}
			}

			string commandStr2 = m_curPacket.req.command.ToString();
			string resultStr = ((int)res.result).ToString()+ ":" + res.result;
			string msgStr = Util.CombineString( commandStr2, "\n", resultStr );

			Debuger.Log( commandStr2 + "_" + resultStr);

			// FAILURE always ends in the quit popup, even when an onFailed handler exists.
			if( noblesse.Response.Result.FAILURE == res.result )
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
				// Without a failure handler, the user only gets an informational popup with no
				// action.
				NativeManager.sharedInstance().ShowPopup(
					LanguageManager.GetText("DefaultLocal_0")+"(1)",// title
					msgStr,
					null );
			}
			
			return false;
		}

		/// <summary>
		/// Keeps the first four characters and appends "****". For example, "abcdef12" becomes
		/// "abcd****" and "abc" becomes "****". A null value becomes an empty string via
		/// Convert.ToString and is returned unmasked.
		/// </summary>
		private static string MaskSecret( object value )
		{
			string text = Convert.ToString( value );
			if( string.IsNullOrEmpty( text ) )
				return text;

			return text.Length <= 4 ? "****" : text.Substring( 0, 4 ) + "****";
		}

		private void OnError( string error )
		{
			string commandStr = m_curPacket.req.command.ToString();

			// The classification only picks the analytics event name; the user-facing handling is
			// the same either way.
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

			ProcessRetry( false );
		}

		/// <summary>
		/// Shop purchases never offer resend and only show a quit popup. Other commands show resend
		/// or quit, titled "(3)" for a timeout and "(4)" for a transport error.
		/// </summary>
		private void ProcessRetry( bool isTimeout )
		{
			// 상점 구매건에 관한 에러는 특별 처리.
			if( CommandChaosItemBuy == ( int )m_curPacket.req.command
			   || CommandPackageItemBuy == ( int )m_curPacket.req.command )
			{
				NativeManager.sharedInstance().ShowPopup(
					LanguageManager.GetText("DefaultLocal_0") + "(5)",// title
					LanguageManager.GetText("UiText_15"),
					AppClose );
				return;
			}
			
			string titleStr = LanguageManager.GetText("DefaultLocal_0");
			if( isTimeout )
				titleStr += "(3)";
			
			else
				titleStr += "(4)";

			NativeManager.sharedInstance().ShowPopup(
				titleStr,// title
				LanguageManager.GetText("DefaultLocal_1"),
				LanguageManager.GetText("DefaultLocal_6"),// button 1 text resend 
				reSend,
				LanguageManager.GetText("DefaultLocal_7"),// button 2 text close
				AppClose );
			
		}


		private byte[] serialize_request( noblesse.Request request )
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
		private noblesse.Response deserialize_response( byte[] bytes )
		{
			noblesse.Response res = new noblesse.Response();
			
			using( MemoryStream ms = new MemoryStream( bytes ) )
			{
				serializer.Deserialize( ms, res, typeof( noblesse.Response ) );
				
				return res;
			}
		}
	}
}
