// Stand-in for the publisher's crash reporter (CrashReporter, eExceptionType). Nothing is collected or
// sent: each handled exception is written to the console.
using System;
using UnityEngine;

public enum eExceptionType { Exception }

public class CrashReporter
{
	// writeType is the client's own eCrashWriteType, which this assembly cannot name.
	public void StartCrashReporter(GameObject owner, string appName, Enum writeType, string version, string arg1, string arg2, string arg3, eExceptionType exceptionType) { }
	public void SetCrashReporterOnlineInfo(string url) { }
	public void SendUnreportedCrashReport() { }
	public void SetUserInfomation(string userid, string useruid, string nickname, string teamname) { }

	public void HandleException(string logString, string stackTrace, LogType type)
	{
		Debug.Log("CrashReporter " + type + ": " + logString);
	}
}
