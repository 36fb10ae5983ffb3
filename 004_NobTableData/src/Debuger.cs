/*
 * Routes every log call by build type. In debug mode each message goes to the Unity console with a
 * "##DEBUG##:" prefix. Otherwise it goes to CollectCrashReport, and the context object is dropped.
 * Every overload follows this same split.
 */
using UnityEngine;
using System.Net.Sockets;
using System;

public static class Debuger
{
	public static void Log(object message)
	{
		if ( BuildDefine.isDebugMode )
			Debug.Log(Util.CombineString("##DEBUG##:", message.ToString()));
		else
			CollectCrashReport(message);
	}
	
	public static void Log(object message, UnityEngine.Object context)
	{
		if ( BuildDefine.isDebugMode )
			Debug.Log(Util.CombineString("##DEBUG##:", message.ToString()), context);
		else
			CollectCrashReport(message);
	}
	
	public static void LogWarning(object message)
	{
		if ( BuildDefine.isDebugMode )
			Debug.LogWarning(Util.CombineString("##DEBUG##:", message.ToString()));
		else
			CollectCrashReport(message);
	}
	
	public static void LogWarning(object message, UnityEngine.Object context)
	{
		if ( BuildDefine.isDebugMode )
			Debug.LogWarning(Util.CombineString("##DEBUG##:", message.ToString()), context);
		else
			CollectCrashReport(message);
	}
	
	
	public static void LogError(object message)
	{
		if ( BuildDefine.isDebugMode )
			Debug.LogError(Util.CombineString("##DEBUG##:", message.ToString()));
		else
			CollectCrashReport(message);
	}
	
	public static void LogError(object message, UnityEngine.Object context)
	{
		if ( BuildDefine.isDebugMode )
			Debug.LogError(Util.CombineString("##DEBUG##:", message.ToString()), context);
		else
			CollectCrashReport(message);
	}

	/// <summary>
	/// Hands the message to the SDK manager's crash reporter as an Exception-type entry with the
	/// current stack trace, so in non-debug builds even plain Log and LogWarning calls arrive as
	/// exceptions. Nothing happens when the manager or its reporter is null.
	/// </summary>
	public static void CollectCrashReport(object message)
	{
		string msg = message.ToString() ;
		if( Singleton<SDKManager>.Instance != null && Singleton<SDKManager>.Instance.CrashReporter != null )
		{
			Singleton<SDKManager>.Instance.CrashReporter.HandleException( msg, StackTraceUtility.ExtractStackTrace(), LogType.Exception ) ;
		}
	}

}
