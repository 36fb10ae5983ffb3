// Stand-in for Stan's Assets' GooglePlayConnection (Google Play games sign-in): not connected until
// asked to connect; Connect signs in and Disconnect signs out, each raising its events.
using System;

public class GooglePlayConnection : SA.Common.Pattern.Singleton<GooglePlayConnection>
{
	public static event Action ActionPlayerConnected = delegate { };
	public static event Action ActionPlayerDisconnected = delegate { };
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived = delegate { };

	public static GPConnectionState State { get; private set; } = GPConnectionState.STATE_DISCONNECTED;

	public void Connect()
	{
		State = GPConnectionState.STATE_CONNECTED;
		ActionConnectionResultReceived(new GooglePlayConnectionResult());
		ActionPlayerConnected();
	}

	public void Disconnect()
	{
		State = GPConnectionState.STATE_DISCONNECTED;
		ActionPlayerDisconnected();
	}
}
