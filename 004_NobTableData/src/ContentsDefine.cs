/*
 * Holds two static read-only flags: GuildRaid is set to true, and isCBT keeps the bool default,
 * false.
 */
using UnityEngine;
using NobDefine;


using static noblesse.Request;
using static noblesse.Response;


public class ContentsDefine
{
	public static readonly bool isCBT;
	public static readonly bool GuildRaid = true;

	public ContentsDefine()
	{
	}
}
