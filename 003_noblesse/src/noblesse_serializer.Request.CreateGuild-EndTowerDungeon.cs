/*
 * Converts guild creation, login, item enchant and dungeon, stage and PVP result request messages
 * to and from the protobuf wire format for a protobuf-net type model, with one Write and one Read
 * overload per message type. Each Write checks the exact runtime type, emits each field as a
 * header plus value in field-number order, and then appends any unknown fields kept from an
 * earlier read. Each Read loops over field headers until the reader reports the end of the
 * message, creates the target object on first need, and stores unknown field numbers as extension
 * data so that they survive a later Write. The event_info sub-message is written and read through
 * the EventQuestAction overloads, nested inside length-prefixed sub-items.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class noblesse_serializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Emits fields 1 to 5 in order; the two string fields are optional on the wire, while the
    /// three int fields always appear, so even a default-built message produces bytes for fields 2,
    /// 3 and 4.
    /// </summary>
    private static void Write(noblesse.Request.CreateGuild obj, global::ProtoBuf.ProtoWriter dest){
		// Only the exact type is accepted, because a subclass could carry members this
		// hand-written field list would silently drop; any derived instance throws instead of
		// being partly serialized.
		if(obj.GetType() != typeof(noblesse.Request.CreateGuild)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.CreateGuild), obj.GetType());
		string guildName = ((noblesse.Request.CreateGuild)obj).guild_name;
		// A null name is skipped rather than written as an empty string, so a reader sees the
		// field as absent and keeps whatever value its object already had.
		if(guildName!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(guildName, dest);
		}
	// Written with no default check: symbol_id 0 still costs two bytes, header 0x10 ((2 << 3) |
	// Variant 0) followed by 0x00. A negative value takes a ten-byte varint, because WriteInt32
	// sign-extends to 64 bits.
	int symbolId = ((noblesse.Request.CreateGuild)obj).symbol_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(symbolId, dest);
int markId = ((noblesse.Request.CreateGuild)obj).mark_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(markId, dest);
int joinOption = ((noblesse.Request.CreateGuild)obj).join_option;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(joinOption, dest);
string guildMsg = ((noblesse.Request.CreateGuild)obj).guild_msg;
		if(guildMsg!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(guildMsg, dest);
		}
// Goes last so that unknown fields captured when this object was read are re-emitted after the
// known ones, which lets a round trip keep fields this model does not name.
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Fills obj if the caller passes one, merging into its existing values, or builds a new
	/// instance; either way the returned reference is what the caller must keep, because obj may be
	/// replaced inside.
	/// </summary>
	private static noblesse.Request.CreateGuild Read(noblesse.Request.CreateGuild obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the stream or at the end of the current
		// sub-item, so the same loop works for a top-level message and for one nested in another.
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		if (fieldNumber == 1) {
					// Creation happens inside each branch rather than before the loop, so a
					// caller-supplied object is never replaced. NoteObject registers the new
					// instance with the reader before any of its fields are set.
					if(obj==null) {
						noblesse.Request.CreateGuild created = new noblesse.Request.CreateGuild();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				string guildName = source.ReadString();
				// The null test keeps an earlier value in place when the reader yields no string;
				// a later duplicate field 1 overwrites the name, so the last occurrence wins.
				if(guildName!=null) ((noblesse.Request.CreateGuild)obj).guild_name = guildName;
			} else if (fieldNumber == 2) {
					if(obj==null) {
						noblesse.Request.CreateGuild created = new noblesse.Request.CreateGuild();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int symbolId = source.ReadInt32();
				((noblesse.Request.CreateGuild)obj).symbol_id = symbolId;
			} else if (fieldNumber == 3) {
					if(obj==null) {
						noblesse.Request.CreateGuild created = new noblesse.Request.CreateGuild();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int markId = source.ReadInt32();
				((noblesse.Request.CreateGuild)obj).mark_id = markId;
			} else if (fieldNumber == 4) {
					if(obj==null) {
						noblesse.Request.CreateGuild created = new noblesse.Request.CreateGuild();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int joinOption = source.ReadInt32();
				((noblesse.Request.CreateGuild)obj).join_option = joinOption;
			} else if (fieldNumber == 5) {
					if(obj==null) {
						noblesse.Request.CreateGuild created = new noblesse.Request.CreateGuild();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				string guildMsg = source.ReadString();
				if(guildMsg!=null) ((noblesse.Request.CreateGuild)obj).guild_msg = guildMsg;
			} else {
					if(obj==null) {
						noblesse.Request.CreateGuild created = new noblesse.Request.CreateGuild();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				// Any field number other than 1 to 5 is not skipped but kept on the object as
				// extension data, which the Write above re-emits through AppendExtensionData.
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// fallback or specified object creation
		if (obj == null) {
			// Reached only when the loop saw no field at all, for example on a zero-length body,
			// so the caller still gets a non-null empty message instead of null.
			noblesse.Request.CreateGuild created = new noblesse.Request.CreateGuild();
			ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Carries one int, item_uid, as field 1; it is written even when zero, so the smallest output
	/// is the two bytes 0x08 0x00.
	/// </summary>
	private static void Write(noblesse.Request.DeleteTeamAll obj, global::ProtoBuf.ProtoWriter dest){
		if(obj.GetType() != typeof(noblesse.Request.DeleteTeamAll)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.DeleteTeamAll), obj.GetType());
		int itemUid = ((noblesse.Request.DeleteTeamAll)obj).item_uid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(itemUid, dest);
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// A field 1 that occurs more than once leaves the last value read in item_uid; other field
	/// numbers go to extension data.
	/// </summary>
	private static noblesse.Request.DeleteTeamAll Read(noblesse.Request.DeleteTeamAll obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		if (fieldNumber == 1) {
					if(obj==null) {
						noblesse.Request.DeleteTeamAll created = new noblesse.Request.DeleteTeamAll();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int itemUid = source.ReadInt32();
				((noblesse.Request.DeleteTeamAll)obj).item_uid = itemUid;
			} else {
					if(obj==null) {
						noblesse.Request.DeleteTeamAll created = new noblesse.Request.DeleteTeamAll();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// fallback or specified object creation
		if (obj == null) {
			noblesse.Request.DeleteTeamAll created = new noblesse.Request.DeleteTeamAll();
			ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// account_type is always written as field 1; user_token and build_info are written as fields 2
	/// and 3 only when they are non-null.
	/// </summary>
	private static void Write(noblesse.Request.DirectLogin obj, global::ProtoBuf.ProtoWriter dest){
		if(obj.GetType() != typeof(noblesse.Request.DirectLogin)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.DirectLogin), obj.GetType());
		int accountType = ((noblesse.Request.DirectLogin)obj).account_type;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(accountType, dest);
		// The token is written as raw UTF-8 after a length prefix; nothing here trims, checks or
		// limits it.
		string userToken = ((noblesse.Request.DirectLogin)obj).user_token;
		if(userToken!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(userToken, dest);
		}
string buildInfo = ((noblesse.Request.DirectLogin)obj).build_info;
		if(buildInfo!=null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(buildInfo, dest);
		}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reading a message that lacks field 2 or 3 leaves user_token or build_info at whatever the
	/// object already held, which for a new instance is its constructor default.
	/// </summary>
	private static noblesse.Request.DirectLogin Read(noblesse.Request.DirectLogin obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		if (fieldNumber == 1) {
					if(obj==null) {
						noblesse.Request.DirectLogin created = new noblesse.Request.DirectLogin();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int accountType = source.ReadInt32();
				((noblesse.Request.DirectLogin)obj).account_type = accountType;
			} else if (fieldNumber == 2) {
					if(obj==null) {
						noblesse.Request.DirectLogin created = new noblesse.Request.DirectLogin();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				string userToken = source.ReadString();
				if(userToken!=null) ((noblesse.Request.DirectLogin)obj).user_token = userToken;
			} else if (fieldNumber == 3) {
					if(obj==null) {
						noblesse.Request.DirectLogin created = new noblesse.Request.DirectLogin();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				string buildInfo = source.ReadString();
				if(buildInfo!=null) ((noblesse.Request.DirectLogin)obj).build_info = buildInfo;
			} else {
					if(obj==null) {
						noblesse.Request.DirectLogin created = new noblesse.Request.DirectLogin();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// fallback or specified object creation
		if (obj == null) {
			noblesse.Request.DirectLogin created = new noblesse.Request.DirectLogin();
			ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Field 3 is the only int in this file written conditionally, field 4 is a repeated list, and
	/// field 5 is a nested sub-message, so this overload shows all three of those write patterns.
	/// </summary>
	private static void Write(noblesse.Request.EnchantEquipItem obj, global::ProtoBuf.ProtoWriter dest){
		if(obj.GetType() != typeof(noblesse.Request.EnchantEquipItem)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EnchantEquipItem), obj.GetType());
		int type = ((noblesse.Request.EnchantEquipItem)obj).type;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(type, dest);
		int targetUid = ((noblesse.Request.EnchantEquipItem)obj).target_uid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(targetUid, dest);
		int slot = ((noblesse.Request.EnchantEquipItem)obj).slot;
		// slot 0 is omitted from the output; a reader then leaves slot at its existing value, so 0
		// and "not sent" look the same on the wire.
		if(slot != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(slot, dest);
		}
// A null list writes nothing; an empty list also writes nothing, so the two cannot be told apart
// after a round trip.
List<int> materialList = ((noblesse.Request.EnchantEquipItem)obj).material_list;
		if(materialList!=null) {
		List<int> materials = materialList;
// Each element gets its own header, the unpacked form: for [3, 300] the bytes are 0x20 0x03 0x20
// 0xAC 0x02, where 0x20 is (4 << 3) | Variant and 300 encodes as 0xAC 0x02.
foreach(int material in materials) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(material, dest);
}
		}
noblesse.Common.EventQuestAction eventInfo = ((noblesse.Request.EnchantEquipItem)obj).event_info;
		if(eventInfo != null) {
			// Header wire type String marks a length-delimited payload; the length itself is not
			// known yet and is settled by StartSubItem and EndSubItem.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
// The token must be handed back to EndSubItem after the nested Write finishes; EndSubItem fills in
// the byte length of everything written in between.
ProtoBuf.SubItemToken token_0 = ProtoBuf.ProtoWriter.StartSubItem(eventInfo, dest);
			Write(eventInfo, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token_0, dest);
		}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Accepts field 4 in both packed and unpacked form and merges field 5 into any event_info
	/// already present, so repeated occurrences of either field combine rather than replace.
	/// </summary>
	private static noblesse.Request.EnchantEquipItem Read(noblesse.Request.EnchantEquipItem obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		if (fieldNumber == 1) {
					if(obj==null) {
						noblesse.Request.EnchantEquipItem created = new noblesse.Request.EnchantEquipItem();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int type = source.ReadInt32();
				((noblesse.Request.EnchantEquipItem)obj).type = type;
			} else if (fieldNumber == 2) {
					if(obj==null) {
						noblesse.Request.EnchantEquipItem created = new noblesse.Request.EnchantEquipItem();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int targetUid = source.ReadInt32();
				((noblesse.Request.EnchantEquipItem)obj).target_uid = targetUid;
			} else if (fieldNumber == 3) {
					if(obj==null) {
						noblesse.Request.EnchantEquipItem created = new noblesse.Request.EnchantEquipItem();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int slot = source.ReadInt32();
				((noblesse.Request.EnchantEquipItem)obj).slot = slot;
			} else if (fieldNumber == 4) {
					if(obj==null) {
						noblesse.Request.EnchantEquipItem created = new noblesse.Request.EnchantEquipItem();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				List<int> materialList = ((noblesse.Request.EnchantEquipItem)obj).material_list;
				if(materialList==null) materialList = new List<int>();
// A packed list arrives as one length-delimited field, for example 0x22 0x03 0x03 0xAC 0x02 for
// [3, 300]; HasSubValue keeps reading varints until the three payload bytes are used up.
if (source.WireType == WireType.String) {
					SubItemToken token_0 = ProtoReader.StartSubItem(source);
while (ProtoReader.HasSubValue(WireType.Variant, source)) materialList.Add(source.ReadInt32());
					ProtoReader.EndSubItem(token_0, source);
				} else {
int repeatedField;
// The unpacked form reads the value already announced by the header, then TryReadFieldHeader
// consumes the next header only if it repeats the same field number, so a run of field-4 entries
// is read in one pass and any other field ends the loop.
repeatedField = source.FieldNumber;
do materialList.Add(source.ReadInt32());
 while (source.TryReadFieldHeader(repeatedField));
}
			} else if (fieldNumber == 5) {
					if(obj==null) {
						noblesse.Request.EnchantEquipItem created = new noblesse.Request.EnchantEquipItem();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
		// The current event_info, possibly null, is passed in so that the nested Read merges new
		// fields into it rather than always building a fresh object.
		noblesse.Common.EventQuestAction eventInfo = ((noblesse.Request.EnchantEquipItem)obj).event_info;
				// StartSubItem limits the nested Read to the sub-message length, which is why its
				// header loop stops at the sub-message end instead of running on into this
				// message's remaining fields.
				var token_0 = ProtoReader.StartSubItem(source);
				var readEventInfo = Read(eventInfo, source);
				ProtoReader.EndSubItem(token_0, source);
				// The returned object is assigned back because the nested Read may have created a
				// new instance when event_info was null.
				if(readEventInfo != null) ((noblesse.Request.EnchantEquipItem)obj).event_info = readEventInfo;
			} else {
					if(obj==null) {
						noblesse.Request.EnchantEquipItem created = new noblesse.Request.EnchantEquipItem();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// fallback or specified object creation
		if (obj == null) {
			noblesse.Request.EnchantEquipItem created = new noblesse.Request.EnchantEquipItem();
			ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// dungeon_id and team_index are always written as fields 1 and 2; event_info is written as a
	/// nested field 3 only when it is non-null.
	/// </summary>
	private static void Write(noblesse.Request.EndDailyDungeon obj, global::ProtoBuf.ProtoWriter dest){
		if(obj.GetType() != typeof(noblesse.Request.EndDailyDungeon)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EndDailyDungeon), obj.GetType());
		int dungeonId = ((noblesse.Request.EndDailyDungeon)obj).dungeon_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(dungeonId, dest);
		int teamIndex = ((noblesse.Request.EndDailyDungeon)obj).team_index;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(teamIndex, dest);
// Same nested pattern as EnchantEquipItem, with the sub-message under field number 3 here instead
// of 5.
noblesse.Common.EventQuestAction eventInfo = ((noblesse.Request.EndDailyDungeon)obj).event_info;
		if(eventInfo != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
ProtoBuf.SubItemToken token_0 = ProtoBuf.ProtoWriter.StartSubItem(eventInfo, dest);
			Write(eventInfo, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token_0, dest);
		}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Fields 1 and 2 take the last value read; field 3 merges into the existing event_info through
	/// the nested Read.
	/// </summary>
	private static noblesse.Request.EndDailyDungeon Read(noblesse.Request.EndDailyDungeon obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		if (fieldNumber == 1) {
					if(obj==null) {
						noblesse.Request.EndDailyDungeon created = new noblesse.Request.EndDailyDungeon();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int dungeonId = source.ReadInt32();
				((noblesse.Request.EndDailyDungeon)obj).dungeon_id = dungeonId;
			} else if (fieldNumber == 2) {
					if(obj==null) {
						noblesse.Request.EndDailyDungeon created = new noblesse.Request.EndDailyDungeon();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int teamIndex = source.ReadInt32();
				((noblesse.Request.EndDailyDungeon)obj).team_index = teamIndex;
			} else if (fieldNumber == 3) {
					if(obj==null) {
						noblesse.Request.EndDailyDungeon created = new noblesse.Request.EndDailyDungeon();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
		// Reading field 3 twice merges the second sub-message into the object produced by the
		// first, rather than discarding it.
		noblesse.Common.EventQuestAction eventInfo = ((noblesse.Request.EndDailyDungeon)obj).event_info;
				var token_0 = ProtoReader.StartSubItem(source);
				var readEventInfo = Read(eventInfo, source);
				ProtoReader.EndSubItem(token_0, source);
				if(readEventInfo != null) ((noblesse.Request.EndDailyDungeon)obj).event_info = readEventInfo;
			} else {
					if(obj==null) {
						noblesse.Request.EndDailyDungeon created = new noblesse.Request.EndDailyDungeon();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// fallback or specified object creation
		if (obj == null) {
			noblesse.Request.EndDailyDungeon created = new noblesse.Request.EndDailyDungeon();
			ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Both booleans are written every time, so false costs two bytes each, for example 0x08 0x00
	/// for win_flag and 0x10 0x00 for keep_win.
	/// </summary>
	private static void Write(noblesse.Request.EndPVP obj, global::ProtoBuf.ProtoWriter dest){
		if(obj.GetType() != typeof(noblesse.Request.EndPVP)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EndPVP), obj.GetType());
		// WriteBoolean encodes true as the single varint byte 0x01 and false as 0x00.
		bool winFlag = ((noblesse.Request.EndPVP)obj).win_flag;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteBoolean(winFlag, dest);
		bool keepWin = ((noblesse.Request.EndPVP)obj).keep_win;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteBoolean(keepWin, dest);
noblesse.Common.EventQuestAction eventInfo = ((noblesse.Request.EndPVP)obj).event_info;
		if(eventInfo != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
ProtoBuf.SubItemToken token_0 = ProtoBuf.ProtoWriter.StartSubItem(eventInfo, dest);
			Write(eventInfo, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token_0, dest);
		}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// ReadBoolean treats any nonzero varint as true, so a sender that writes 2 for field 1 still
	/// yields win_flag true.
	/// </summary>
	private static noblesse.Request.EndPVP Read(noblesse.Request.EndPVP obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		if (fieldNumber == 1) {
					if(obj==null) {
						noblesse.Request.EndPVP created = new noblesse.Request.EndPVP();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				bool winFlag = source.ReadBoolean();
				((noblesse.Request.EndPVP)obj).win_flag = winFlag;
			} else if (fieldNumber == 2) {
					if(obj==null) {
						noblesse.Request.EndPVP created = new noblesse.Request.EndPVP();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				bool keepWin = source.ReadBoolean();
				((noblesse.Request.EndPVP)obj).keep_win = keepWin;
			} else if (fieldNumber == 3) {
					if(obj==null) {
						noblesse.Request.EndPVP created = new noblesse.Request.EndPVP();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
		noblesse.Common.EventQuestAction eventInfo = ((noblesse.Request.EndPVP)obj).event_info;
				var token_0 = ProtoReader.StartSubItem(source);
				var readEventInfo = Read(eventInfo, source);
				ProtoReader.EndSubItem(token_0, source);
				if(readEventInfo != null) ((noblesse.Request.EndPVP)obj).event_info = readEventInfo;
			} else {
					if(obj==null) {
						noblesse.Request.EndPVP created = new noblesse.Request.EndPVP();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// fallback or specified object creation
		if (obj == null) {
			noblesse.Request.EndPVP created = new noblesse.Request.EndPVP();
			ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Three ints are always written as fields 1 to 3, with event_info as a nested field 4 when it
	/// is non-null; friend_uid 0 is still sent as 0x08 0x00.
	/// </summary>
	private static void Write(noblesse.Request.EndSecretDungeon obj, global::ProtoBuf.ProtoWriter dest){
		if(obj.GetType() != typeof(noblesse.Request.EndSecretDungeon)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EndSecretDungeon), obj.GetType());
		int friendUid = ((noblesse.Request.EndSecretDungeon)obj).friend_uid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(friendUid, dest);
		int dungeonId = ((noblesse.Request.EndSecretDungeon)obj).dungeon_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(dungeonId, dest);
		int teamIndex = ((noblesse.Request.EndSecretDungeon)obj).team_index;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(teamIndex, dest);
noblesse.Common.EventQuestAction eventInfo = ((noblesse.Request.EndSecretDungeon)obj).event_info;
		if(eventInfo != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
ProtoBuf.SubItemToken token_0 = ProtoBuf.ProtoWriter.StartSubItem(eventInfo, dest);
			Write(eventInfo, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token_0, dest);
		}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Field numbers map one to one onto the Write above; a field that is absent from the input
	/// keeps the target object's prior value.
	/// </summary>
	private static noblesse.Request.EndSecretDungeon Read(noblesse.Request.EndSecretDungeon obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		if (fieldNumber == 1) {
					if(obj==null) {
						noblesse.Request.EndSecretDungeon created = new noblesse.Request.EndSecretDungeon();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int friendUid = source.ReadInt32();
				((noblesse.Request.EndSecretDungeon)obj).friend_uid = friendUid;
			} else if (fieldNumber == 2) {
					if(obj==null) {
						noblesse.Request.EndSecretDungeon created = new noblesse.Request.EndSecretDungeon();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int dungeonId = source.ReadInt32();
				((noblesse.Request.EndSecretDungeon)obj).dungeon_id = dungeonId;
			} else if (fieldNumber == 3) {
					if(obj==null) {
						noblesse.Request.EndSecretDungeon created = new noblesse.Request.EndSecretDungeon();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int teamIndex = source.ReadInt32();
				((noblesse.Request.EndSecretDungeon)obj).team_index = teamIndex;
			} else if (fieldNumber == 4) {
					if(obj==null) {
						noblesse.Request.EndSecretDungeon created = new noblesse.Request.EndSecretDungeon();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
		// Field 4 merges into the existing event_info as in the other result messages; a later
		// field 4 adds to the same object.
		noblesse.Common.EventQuestAction eventInfo = ((noblesse.Request.EndSecretDungeon)obj).event_info;
				var token_0 = ProtoReader.StartSubItem(source);
				var readEventInfo = Read(eventInfo, source);
				ProtoReader.EndSubItem(token_0, source);
				if(readEventInfo != null) ((noblesse.Request.EndSecretDungeon)obj).event_info = readEventInfo;
			} else {
					if(obj==null) {
						noblesse.Request.EndSecretDungeon created = new noblesse.Request.EndSecretDungeon();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// fallback or specified object creation
		if (obj == null) {
			noblesse.Request.EndSecretDungeon created = new noblesse.Request.EndSecretDungeon();
			ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// stage_id, team_index and star_cnt are always written as fields 1 to 3, so a star_cnt of 0 is
	/// sent explicitly as 0x18 0x00.
	/// </summary>
	private static void Write(noblesse.Request.EndStoryStage obj, global::ProtoBuf.ProtoWriter dest){
		if(obj.GetType() != typeof(noblesse.Request.EndStoryStage)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EndStoryStage), obj.GetType());
		int stageId = ((noblesse.Request.EndStoryStage)obj).stage_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(stageId, dest);
		int teamIndex = ((noblesse.Request.EndStoryStage)obj).team_index;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(teamIndex, dest);
		// Nothing here bounds star_cnt; any int32, negative values included, is written as it
		// stands.
		int starCnt = ((noblesse.Request.EndStoryStage)obj).star_cnt;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(starCnt, dest);
noblesse.Common.EventQuestAction eventInfo = ((noblesse.Request.EndStoryStage)obj).event_info;
		if(eventInfo != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
ProtoBuf.SubItemToken token_0 = ProtoBuf.ProtoWriter.StartSubItem(eventInfo, dest);
			Write(eventInfo, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token_0, dest);
		}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reading does not check star_cnt or the other ints against any range; the stored values are
	/// exactly those decoded from the stream.
	/// </summary>
	private static noblesse.Request.EndStoryStage Read(noblesse.Request.EndStoryStage obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		if (fieldNumber == 1) {
					if(obj==null) {
						noblesse.Request.EndStoryStage created = new noblesse.Request.EndStoryStage();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int stageId = source.ReadInt32();
				((noblesse.Request.EndStoryStage)obj).stage_id = stageId;
			} else if (fieldNumber == 2) {
					if(obj==null) {
						noblesse.Request.EndStoryStage created = new noblesse.Request.EndStoryStage();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int teamIndex = source.ReadInt32();
				((noblesse.Request.EndStoryStage)obj).team_index = teamIndex;
			} else if (fieldNumber == 3) {
					if(obj==null) {
						noblesse.Request.EndStoryStage created = new noblesse.Request.EndStoryStage();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int starCnt = source.ReadInt32();
				((noblesse.Request.EndStoryStage)obj).star_cnt = starCnt;
			} else if (fieldNumber == 4) {
					if(obj==null) {
						noblesse.Request.EndStoryStage created = new noblesse.Request.EndStoryStage();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
		noblesse.Common.EventQuestAction eventInfo = ((noblesse.Request.EndStoryStage)obj).event_info;
				var token_0 = ProtoReader.StartSubItem(source);
				var readEventInfo = Read(eventInfo, source);
				ProtoReader.EndSubItem(token_0, source);
				if(readEventInfo != null) ((noblesse.Request.EndStoryStage)obj).event_info = readEventInfo;
			} else {
					if(obj==null) {
						noblesse.Request.EndStoryStage created = new noblesse.Request.EndStoryStage();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// fallback or specified object creation
		if (obj == null) {
			noblesse.Request.EndStoryStage created = new noblesse.Request.EndStoryStage();
			ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// The smallest result message in this file: stage_id as field 1, always written, and
	/// event_info as nested field 2 when it is non-null.
	/// </summary>
	private static void Write(noblesse.Request.EndTowerDungeon obj, global::ProtoBuf.ProtoWriter dest){
		if(obj.GetType() != typeof(noblesse.Request.EndTowerDungeon)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EndTowerDungeon), obj.GetType());
		int stageId = ((noblesse.Request.EndTowerDungeon)obj).stage_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(stageId, dest);
noblesse.Common.EventQuestAction eventInfo = ((noblesse.Request.EndTowerDungeon)obj).event_info;
		if(eventInfo != null) {
			// event_info is field 2 here, not 3 or 4 as in the other result messages, so its
			// header byte is 0x12 ((2 << 3) | String 2).
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
ProtoBuf.SubItemToken token_0 = ProtoBuf.ProtoWriter.StartSubItem(eventInfo, dest);
			Write(eventInfo, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token_0, dest);
		}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Same reading pattern as the other result messages, with event_info under field 2; any other
	/// field number goes to extension data.
	/// </summary>
	private static noblesse.Request.EndTowerDungeon Read(noblesse.Request.EndTowerDungeon obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		if (fieldNumber == 1) {
					if(obj==null) {
						noblesse.Request.EndTowerDungeon created = new noblesse.Request.EndTowerDungeon();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				int stageId = source.ReadInt32();
				((noblesse.Request.EndTowerDungeon)obj).stage_id = stageId;
			} else if (fieldNumber == 2) {
					if(obj==null) {
						noblesse.Request.EndTowerDungeon created = new noblesse.Request.EndTowerDungeon();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
		noblesse.Common.EventQuestAction eventInfo = ((noblesse.Request.EndTowerDungeon)obj).event_info;
				var token_0 = ProtoReader.StartSubItem(source);
				// If event_info was null, the nested Read either creates the instance itself or,
				// for an empty sub-message, falls back to a new empty one, so the assignment below
				// receives an object.
				var readEventInfo = Read(eventInfo, source);
				ProtoReader.EndSubItem(token_0, source);
				if(readEventInfo != null) ((noblesse.Request.EndTowerDungeon)obj).event_info = readEventInfo;
			} else {
					if(obj==null) {
						noblesse.Request.EndTowerDungeon created = new noblesse.Request.EndTowerDungeon();
						ProtoReader.NoteObject(created, source);
						obj=created;
					}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		// fallback or specified object creation
		if (obj == null) {
			// Reached only when the stream held no fields for this message, so the caller gets an
			// empty EndTowerDungeon whose stage_id keeps its constructor default.
			noblesse.Request.EndTowerDungeon created = new noblesse.Request.EndTowerDungeon();
			ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
}
