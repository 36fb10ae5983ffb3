using UnityEngine;
using NobDefine;


using noblesse.Login;
using noblesse.Request;
using noblesse.Response;


public class ContentsDefine
{
	/// <summary>
	/// Never assigned, so it stays false.
	/// </summary>
	public static readonly bool isCBT;
	public static readonly bool GuildRaid = true;

	public ContentsDefine()
	{
	}
}
