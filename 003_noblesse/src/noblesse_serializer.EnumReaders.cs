/*
 * Lets enum values be read from a ProtoReader through one untyped delegate shape that takes an
 * object and returns an object. Each static method casts the incoming object to its own enum type.
 * If the object is null, it uses that enum's default instead. It then hands the value and the
 * reader to the Read overload that C# picks from that static type. These methods keep no state of
 * their own, so all stream handling happens inside those Read overloads.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

// Serializer

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Every sibling method has this same signature, so they can be stored and called
	/// interchangeably by code that only knows object and ProtoReader.
	/// </summary>
	internal static object _41(object obj, ProtoReader source) // noblesse.Define.AccountType
	{
		// A null obj means there is no prior value, and default(AccountType) is the member whose
		// underlying value is 0. So a call with null passes 0 as AccountType to Read, and whatever
		// that overload returns is boxed back into object.
		return obj != null ? Read((noblesse.Define.AccountType) obj, source) : Read(default(noblesse.Define.AccountType), source);
	}

	internal static object _42(object obj, ProtoReader source) // noblesse.Define.AttendType
	{
		return obj != null ? Read((noblesse.Define.AttendType) obj, source) : Read(default(noblesse.Define.AttendType), source);
	}

	internal static object _43(object obj, ProtoReader source) // noblesse.Define.DungeonMode
	{
		return obj != null ? Read((noblesse.Define.DungeonMode) obj, source) : Read(default(noblesse.Define.DungeonMode), source);
	}

	internal static object _44(object obj, ProtoReader source) // noblesse.Define.EventQuestType
	{
		return obj != null ? Read((noblesse.Define.EventQuestType) obj, source) : Read(default(noblesse.Define.EventQuestType), source);
	}

	internal static object _45(object obj, ProtoReader source) // noblesse.Define.FriendCommand
	{
		return obj != null ? Read((noblesse.Define.FriendCommand) obj, source) : Read(default(noblesse.Define.FriendCommand), source);
	}

	internal static object _46(object obj, ProtoReader source) // noblesse.Define.GetFriendType
	{
		return obj != null ? Read((noblesse.Define.GetFriendType) obj, source) : Read(default(noblesse.Define.GetFriendType), source);
	}

	internal static object _47(object obj, ProtoReader source) // noblesse.Define.GetPostType
	{
		return obj != null ? Read((noblesse.Define.GetPostType) obj, source) : Read(default(noblesse.Define.GetPostType), source);
	}

	internal static object _48(object obj, ProtoReader source) // noblesse.Define.GuildBattleCombatResult
	{
		return obj != null ? Read((noblesse.Define.GuildBattleCombatResult) obj, source) : Read(default(noblesse.Define.GuildBattleCombatResult), source);
	}

	internal static object _49(object obj, ProtoReader source) // noblesse.Define.GuildGrade
	{
		return obj != null ? Read((noblesse.Define.GuildGrade) obj, source) : Read(default(noblesse.Define.GuildGrade), source);
	}

	internal static object _50(object obj, ProtoReader source) // noblesse.Define.GuildNewsType
	{
		return obj != null ? Read((noblesse.Define.GuildNewsType) obj, source) : Read(default(noblesse.Define.GuildNewsType), source);
	}

	internal static object _51(object obj, ProtoReader source) // noblesse.Define.HallOfFameType
	{
		return obj != null ? Read((noblesse.Define.HallOfFameType) obj, source) : Read(default(noblesse.Define.HallOfFameType), source);
	}

	internal static object _52(object obj, ProtoReader source) // noblesse.Define.OptionChangeType
	{
		return obj != null ? Read((noblesse.Define.OptionChangeType) obj, source) : Read(default(noblesse.Define.OptionChangeType), source);
	}

	internal static object _53(object obj, ProtoReader source) // noblesse.Define.PowerWarfareType
	{
		return obj != null ? Read((noblesse.Define.PowerWarfareType) obj, source) : Read(default(noblesse.Define.PowerWarfareType), source);
	}

	internal static object _54(object obj, ProtoReader source) // noblesse.Define.PvpListType
	{
		return obj != null ? Read((noblesse.Define.PvpListType) obj, source) : Read(default(noblesse.Define.PvpListType), source);
	}

	internal static object _55(object obj, ProtoReader source) // noblesse.Define.TeamSettingType
	{
		return obj != null ? Read((noblesse.Define.TeamSettingType) obj, source) : Read(default(noblesse.Define.TeamSettingType), source);
	}

	/// <summary>
	/// The Request and Response enums follow the same null-to-default rule as the Define enums
	/// above; only the cast target and the chosen Read overload change.
	/// </summary>
	internal static object _72(object obj, ProtoReader source) // noblesse.Request.Command
	{
		return obj != null ? Read((noblesse.Request.Command) obj, source) : Read(default(noblesse.Request.Command), source);
	}

	internal static object _145(object obj, ProtoReader source) // noblesse.Request.ProtocolVersion
	{
		return obj != null ? Read((noblesse.Request.ProtocolVersion) obj, source) : Read(default(noblesse.Request.ProtocolVersion), source);
	}

	internal static object _301(object obj, ProtoReader source) // noblesse.Response.Result
	{
		return obj != null ? Read((noblesse.Response.Result) obj, source) : Read(default(noblesse.Response.Result), source);
	}

	/// <summary>
	/// The public parameterless constructor adds no setup beyond what the TypeModel base
	/// constructor does.
	/// </summary>
	public noblesse_serializer()
	{
	}
}
