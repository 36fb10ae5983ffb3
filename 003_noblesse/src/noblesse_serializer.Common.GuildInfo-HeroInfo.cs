/*
 * Converts guild, guild member, hall-of-fame and hero records to and from the protobuf wire format
 * through protobuf-net's ProtoWriter and ProtoReader. Each Write method rejects subclasses, emits
 * a field header with a fixed field number and wire type followed by the value, and ends by
 * re-emitting any unknown fields kept in extension data. Each Read method loops over field headers
 * until the reader reports none left, creates its target lazily and registers it with NoteObject,
 * and stores unknown fields as extension data. Nested ItemInfo and HeroSkill values travel as
 * length-delimited sub-messages, each framed by a StartSubItem/EndSubItem token pair around the
 * matching overload.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel {
	/// <summary>
	/// Writes a GuildInfo as fields 1 to 13. Integer fields are always written, even when zero,
	/// while string fields are skipped when null. The caller is expected to have framed the
	/// message, since this method writes only the field sequence.
	/// </summary>
	private static void Write(noblesse.Common.GuildInfo obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact GuildInfo type is accepted; a subclass would have extra members this
		// method never writes, so it throws instead of silently dropping them.
		if ((object) obj.GetType() != (object) typeof (noblesse.Common.GuildInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Common.GuildInfo), obj.GetType());
		int guildUid = obj.guild_uid;
		// Variant is protobuf's varint encoding; a negative int32 is sign-extended and takes ten
		// bytes on the wire, while small non-negative values take one.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(guildUid, dest);
		string guildName = obj.guild_name;
		// A null string writes nothing, so on read the field keeps whatever value the target
		// already had. An empty string is still written, as a header followed by a zero length.
		if (guildName != null)
		{
			// WireType.String means length-delimited, used for both text and nested messages.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(guildName, dest);
		}
		int symbolId = obj.symbol_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(symbolId, dest);
		int markId = obj.mark_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(markId, dest);
		int memberCnt = obj.member_cnt;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(memberCnt, dest);
		int joinOption = obj.join_option;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(joinOption, dest);
		int exp = obj.exp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(exp, dest);
		int rank = obj.rank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(rank, dest);
		int attendCnt = obj.attend_cnt;
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(attendCnt, dest);
		int yesterAttend = obj.yester_attend;
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(yesterAttend, dest);
		string masterNick = obj.master_nick;
		if (masterNick != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(masterNick, dest);
		}
		string msg = obj.msg;
		if (msg != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(msg, dest);
		}
		string notify = obj.notify;
		if (notify != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(notify, dest);
		}
		// Writes back the unknown fields that Read saved, so a record passing through with a newer
		// field layout keeps those fields. They come after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a GuildInfo and either fills obj or, when obj is null, makes a new one. With an
	/// existing obj, only the fields present on the wire are overwritten; for example, a stream
	/// holding only field 7 with value 50 changes exp to 50 and leaves every other member as it
	/// was.
	/// </summary>
	private static noblesse.Common.GuildInfo Read(noblesse.Common.GuildInfo obj, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns the next field number, or zero once the message or the current
		// sub-item is exhausted, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					// Each case repeats the lazy creation so that the object exists before its
					// first assignment, whichever field arrives first. NoteObject registers the
					// new instance with the reader as soon as it exists.
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					int guildUid = source.ReadInt32();
					obj.guild_uid = guildUid;
					break;
				case 2:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					string guildName = source.ReadString();
					// A null result leaves the current value in place, so merging into an existing
					// object never blanks a string.
					if (guildName != null) obj.guild_name = guildName;
					break;
				case 3:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					int symbolId = source.ReadInt32();
					obj.symbol_id = symbolId;
					break;
				case 4:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					int markId = source.ReadInt32();
					obj.mark_id = markId;
					break;
				case 5:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					int memberCnt = source.ReadInt32();
					obj.member_cnt = memberCnt;
					break;
				case 6:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					int joinOption = source.ReadInt32();
					obj.join_option = joinOption;
					break;
				case 7:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					int exp = source.ReadInt32();
					obj.exp = exp;
					break;
				case 8:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					int rank = source.ReadInt32();
					obj.rank = rank;
					break;
				case 9:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					int attendCnt = source.ReadInt32();
					obj.attend_cnt = attendCnt;
					break;
				case 10:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					int yesterAttend = source.ReadInt32();
					obj.yester_attend = yesterAttend;
					break;
				case 11:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					string masterNick = source.ReadString();
					if (masterNick != null) obj.master_nick = masterNick;
					break;
				case 12:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					string msg = source.ReadString();
					if (msg != null) obj.msg = msg;
					break;
				case 13:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					string notify = source.ReadString();
					if (notify != null) obj.notify = notify;
					break;
				// Unrecognised field numbers are copied into the object's extension data, which
				// also consumes the field's payload so the next ReadFieldHeader starts at the
				// following field.
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
					source.AppendExtensionData(obj);
					break;
			}
		// An empty message, with no fields at all, still returns a new instance rather than null.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildInfo(), source);
		return obj;
	}

	/// <summary>
	/// Writes a GuildMember as fields 1 to 10. Integers and the boolean are always written; the two
	/// strings and the nested leader item are skipped when null.
	/// </summary>
	private static void Write(noblesse.Common.GuildMember obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object) obj.GetType() != (object) typeof (noblesse.Common.GuildMember)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Common.GuildMember), obj.GetType());
		int memberUid = obj.member_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(memberUid, dest);
		string memberNick = obj.member_nick;
		if (memberNick != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(memberNick, dest);
		}
		int grade = obj.grade;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(grade, dest);
		string msg = obj.msg;
		if (msg != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(msg, dest);
		}
		int lastLogin = obj.last_login;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(lastLogin, dest);
		int level = obj.level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		noblesse.Common.ItemInfo leaderInfo = obj.leader_info;
		if (leaderInfo != null)
		{
			// The leader item is a nested message: StartSubItem opens a length-prefixed block, the
			// ItemInfo overload writes its fields inside it, and EndSubItem fills in the length.
			// Every token must be closed by its own EndSubItem before the next field is written.
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(leaderInfo, dest);
			Write(leaderInfo, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		int point = obj.point;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(point, dest);
		bool attendFlag = obj.attend_flag;
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
		// The boolean goes out as a varint of 1 for true or 0 for false, and it is written even
		// when false.
		ProtoBuf.ProtoWriter.WriteBoolean(attendFlag, dest);
		int powerWarfareUid = obj.power_warfare_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(powerWarfareUid, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a GuildMember into obj or into a new instance, following the same merge rules as the
	/// GuildInfo reader.
	/// </summary>
	private static noblesse.Common.GuildMember Read(noblesse.Common.GuildMember obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildMember(), source);
					int memberUid = source.ReadInt32();
					obj.member_uid = memberUid;
					break;
				case 2:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildMember(), source);
					string memberNick = source.ReadString();
					if (memberNick != null) obj.member_nick = memberNick;
					break;
				case 3:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildMember(), source);
					int grade = source.ReadInt32();
					obj.grade = grade;
					break;
				case 4:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildMember(), source);
					string msg = source.ReadString();
					if (msg != null) obj.msg = msg;
					break;
				case 5:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildMember(), source);
					int lastLogin = source.ReadInt32();
					obj.last_login = lastLogin;
					break;
				case 6:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildMember(), source);
					int level = source.ReadInt32();
					obj.level = level;
					break;
				case 7:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildMember(), source);
					// The current leader_info is passed to the nested Read, so fields in the
					// stream merge into the existing item. When it is null, the nested Read
					// creates a new item.
					noblesse.Common.ItemInfo existingLeader = obj.leader_info;
					// StartSubItem reads the length prefix and limits the reader to that many
					// bytes, so the nested Read loop stops at the end of the sub-message instead
					// of consuming the outer fields. EndSubItem then restores the outer limit.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					noblesse.Common.ItemInfo leaderInfo = Read(existingLeader, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					// The item is assigned back in case the nested Read created a new instance
					// rather than filling the existing one.
					if (leaderInfo != null) obj.leader_info = leaderInfo;
					break;
				case 8:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildMember(), source);
					int point = source.ReadInt32();
					obj.point = point;
					break;
				case 9:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildMember(), source);
					// Any non-zero varint decodes as true.
					bool attendFlag = source.ReadBoolean();
					obj.attend_flag = attendFlag;
					break;
				case 10:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildMember(), source);
					int powerWarfareUid = source.ReadInt32();
					obj.power_warfare_uid = powerWarfareUid;
					break;
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildMember(), source);
					source.AppendExtensionData(obj);
					break;
			}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildMember(), source);
		return obj;
	}

	/// <summary>
	/// Writes a HallOfFameInfo. Fields 1 to 7 are written whenever present, with nick_name and
	/// leader_info skipped when null. Fields 8 to 12, the guild data, are written only when they
	/// hold a non-default value, so a user with no guild adds no guild bytes at all.
	/// </summary>
	private static void Write(noblesse.Common.HallOfFameInfo obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object) obj.GetType() != (object) typeof (noblesse.Common.HallOfFameInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Common.HallOfFameInfo), obj.GetType());
		int userId = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
		int userLevel = obj.user_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(userLevel, dest);
		string nickName = obj.nick_name;
		if (nickName != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(nickName, dest);
		}
		noblesse.Common.ItemInfo leaderInfo = obj.leader_info;
		if (leaderInfo != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(leaderInfo, dest);
			Write(leaderInfo, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		long seasonScore = obj.season_score;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
		// season_score is a long and is written with WriteInt64, so values beyond the int32 range
		// survive the round trip.
		ProtoBuf.ProtoWriter.WriteInt64(seasonScore, dest);
		int seasonRank = obj.season_rank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(seasonRank, dest);
		int consecutiveWeek = obj.consecutive_week;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(consecutiveWeek, dest);
		int guildId = obj.guild_id;
		// Zero is left out entirely. For example, guild_id 0 writes nothing, while guild_id 5
		// writes tag byte 0x40 (field 8 shifted left three bits, wire type 0) followed by 0x05. A
		// reader therefore cannot tell zero apart from an absent field.
		if (guildId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(guildId, dest);
		}
		int guildExp = obj.guild_exp;
		if (guildExp != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(guildExp, dest);
		}
		string guildName = obj.guild_name;
		// Unlike the GuildInfo strings, an empty guild_name is skipped as well as a null one.
		if (guildName != null && guildName != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(guildName, dest);
		}
		int guildMarkId = obj.guild_mark_id;
		if (guildMarkId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(guildMarkId, dest);
		}
		int guildSymbolId = obj.guild_symbol_id;
		if (guildSymbolId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(guildSymbolId, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a HallOfFameInfo into obj or into a new instance. A guild field missing from the
	/// stream keeps the target's current value, which for a new object is the type's default.
	/// </summary>
	private static noblesse.Common.HallOfFameInfo Read(noblesse.Common.HallOfFameInfo obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					int userId = source.ReadInt32();
					obj.user_id = userId;
					break;
				case 2:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					int userLevel = source.ReadInt32();
					obj.user_level = userLevel;
					break;
				case 3:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					string nickName = source.ReadString();
					if (nickName != null) obj.nick_name = nickName;
					break;
				case 4:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					// As with GuildMember, the existing leader item is the merge target for the
					// nested read.
					noblesse.Common.ItemInfo existingLeader = obj.leader_info;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					noblesse.Common.ItemInfo leaderInfo = Read(existingLeader, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (leaderInfo != null) obj.leader_info = leaderInfo;
					break;
				case 5:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					// Field 5 is decoded as a 64-bit integer, matching the WriteInt64 used by the
					// writer.
					long seasonScore = source.ReadInt64();
					obj.season_score = seasonScore;
					break;
				case 6:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					int seasonRank = source.ReadInt32();
					obj.season_rank = seasonRank;
					break;
				case 7:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					int consecutiveWeek = source.ReadInt32();
					obj.consecutive_week = consecutiveWeek;
					break;
				case 8:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					int guildId = source.ReadInt32();
					obj.guild_id = guildId;
					break;
				case 9:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					int guildExp = source.ReadInt32();
					obj.guild_exp = guildExp;
					break;
				case 10:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					string guildName = source.ReadString();
					if (guildName != null) obj.guild_name = guildName;
					break;
				case 11:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					int guildMarkId = source.ReadInt32();
					obj.guild_mark_id = guildMarkId;
					break;
				case 12:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					int guildSymbolId = source.ReadInt32();
					obj.guild_symbol_id = guildSymbolId;
					break;
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
					source.AppendExtensionData(obj);
					break;
			}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HallOfFameInfo(), source);
		return obj;
	}

	/// <summary>
	/// Writes a HeroExpInfo as three integer fields, each written even when zero, followed by any
	/// saved extension data.
	/// </summary>
	private static void Write(noblesse.Common.HeroExpInfo obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object) obj.GetType() != (object) typeof (noblesse.Common.HeroExpInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Common.HeroExpInfo), obj.GetType());
		int heroUid = obj.hero_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(heroUid, dest);
		int level = obj.level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		int exp = obj.exp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(exp, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a HeroExpInfo. Fields 1 to 3 are assigned directly, and other field numbers go to
	/// extension data.
	/// </summary>
	private static noblesse.Common.HeroExpInfo Read(noblesse.Common.HeroExpInfo obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HeroExpInfo(), source);
					int heroUid = source.ReadInt32();
					obj.hero_uid = heroUid;
					break;
				case 2:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HeroExpInfo(), source);
					int level = source.ReadInt32();
					obj.level = level;
					break;
				case 3:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HeroExpInfo(), source);
					int exp = source.ReadInt32();
					obj.exp = exp;
					break;
				default:
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HeroExpInfo(), source);
					source.AppendExtensionData(obj);
					break;
			}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.HeroExpInfo(), source);
		return obj;
	}

	/// <summary>
	/// Writes a HeroInfo. uid and hero_index are always written, but the other scalars are written
	/// only when they are non-zero, or true for is_lock. The three integer lists and the skill list
	/// follow, each skipped when null.
	/// </summary>
	private static void Write(noblesse.Common.HeroInfo obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object) obj.GetType() != (object) typeof (noblesse.Common.HeroInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Common.HeroInfo), obj.GetType());
		int uid = obj.uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
		int heroIndex = obj.hero_index;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(heroIndex, dest);
		int level = obj.level;
		if (level != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		}
		int exp = obj.exp;
		if (exp != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(exp, dest);
		}
		int enchantLv = obj.enchant_lv;
		if (enchantLv != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(enchantLv, dest);
		}
		int enchantExp = obj.enchant_exp;
		if (enchantExp != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(enchantExp, dest);
		}
		int transLv = obj.trans_lv;
		if (transLv != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(transLv, dest);
		}
		bool isLock = obj.is_lock;
		// is_lock is written only when true, so false costs no bytes.
		if (isLock)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(isLock, dest);
		}
		int costumeIndex = obj.costume_index;
		if (costumeIndex != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(costumeIndex, dest);
		}
		// Each list element is written as its own field-10 entry rather than in one packed block.
		// For example, slot_list [3, 7] becomes 0x50 0x03 0x50 0x07. An empty list and a null list
		// both write nothing.
		System.Collections.Generic.List<int> slotList = obj.slot_list;
		if (slotList != null)
		{
			foreach (int slot in slotList)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(slot, dest);
			}
		}
		// team_list uses the same unpacked form under field 11.
		System.Collections.Generic.List<int> teamList = obj.team_list;
		if (teamList != null)
		{
			foreach (int team in teamList)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(team, dest);
			}
		}
		// remodeling_list uses the same unpacked form under field 12.
		System.Collections.Generic.List<int> remodelingList = obj.remodeling_list;
		if (remodelingList != null)
		{
			foreach (int remodeling in remodelingList)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(remodeling, dest);
			}
		}
		// Each HeroSkill becomes a separate length-delimited field-13 entry, written through the
		// HeroSkill overload inside its own StartSubItem/EndSubItem pair. List order is kept on
		// the wire.
		System.Collections.Generic.List<noblesse.Common.HeroSkill> skillList = obj.skill_list;
		if (skillList != null)
		{
			foreach (noblesse.Common.HeroSkill skill in skillList)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(skill, dest);
				Write(skill, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Extension data is appended after the repeated fields, so any unknown fields saved
		// earlier come last in the output.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
