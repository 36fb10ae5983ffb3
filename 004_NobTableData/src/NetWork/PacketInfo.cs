using System;

/// <summary>
/// One queued game-server request and its callbacks, as LoginPacketInfo is for the login server.
/// </summary>
public class PacketInfo
{
	public noblesse.Request req;
	public byte[] bytes;
	public Action<noblesse.Response> onComplete = null;
	public Action<noblesse.Response> onFailed = null;
}
