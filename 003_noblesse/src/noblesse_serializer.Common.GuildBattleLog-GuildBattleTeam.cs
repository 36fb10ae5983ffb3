/*
 * Converts several guild-battle message types to and from the protobuf wire format with
 * protobuf-net's ProtoReader and ProtoWriter. Each type has a matching Read and Write pair, and
 * nested messages are delegated to the overload for their own type. Each Read loops over field
 * headers, creates its target only when it first needs it, and always returns an instance. Each
 * Write emits fields in ascending field-number order and then replays any unknown fields that a
 * Read captured. Read followed by Write therefore round-trips fields this code does not know
 * about.
 */
using System;
using System.Collections.Generic;
using static noblesse.Common;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Reflection.Emit;

public sealed partial class noblesse_serializer : TypeModel {
        /// <summary>
        /// Reads fields until the current message or sub-item ends, then returns either the
        /// instance passed in with the fields it saw overwritten, or a new instance if none was
        /// passed. Fields missing from the input keep whatever value obj already had, so passing an
        /// existing object merges into it.
        /// </summary>
        private static global::noblesse.Common.GuildBattleLog Read(global::noblesse.Common.GuildBattleLog obj, ProtoReader source) {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the enclosing message or sub-item, which
            // ends the loop. Each case must consume exactly its field's payload, or the next
            // header would be read from the middle of a value.
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                int num_tmp;
switch(fieldNumber){
	case 1:
// The target is created lazily and registered with NoteObject before any field is stored on it.
// The reader can then associate this instance with the current position. This same guard is
// repeated in every case because any field number may arrive first.
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleLog newobj = new global::noblesse.Common.GuildBattleLog();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.guild_point = num_tmp;
break;
	case 2:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleLog newobj = new global::noblesse.Common.GuildBattleLog();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.target_guild_uid = num_tmp;
break;
	case 3:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleLog newobj = new global::noblesse.Common.GuildBattleLog();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--str_tmp::String--
var str_tmp = source.ReadString();
// A null string from the reader leaves the existing value untouched instead of clearing it.
if (str_tmp != null) {
    obj.target_guild_name = str_tmp;
}
break;
	case 4:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleLog newobj = new global::noblesse.Common.GuildBattleLog();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.target_exp = num_tmp;
break;
	case 5:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleLog newobj = new global::noblesse.Common.GuildBattleLog();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.target_point = num_tmp;
break;
	case 6:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleLog newobj = new global::noblesse.Common.GuildBattleLog();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.target_member_cnt = num_tmp;
break;
	case 7:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleLog newobj = new global::noblesse.Common.GuildBattleLog();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.target_symbol_id = num_tmp;
break;
	case 8:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleLog newobj = new global::noblesse.Common.GuildBattleLog();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.target_mark_id = num_tmp;
break;
	case 9:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleLog newobj = new global::noblesse.Common.GuildBattleLog();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.win_status = num_tmp;
break;
// An unrecognised field number is not skipped. It is stored on the object as extension data, so a
// later Write can emit it again.
default:
{if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleLog newobj = new global::noblesse.Common.GuildBattleLog();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}
		source.AppendExtensionData(obj);
	break;}
} // end of switch
			}

// Handles an empty message, where the loop never ran. The caller still gets a new, registered
// default instance rather than null.
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleLog newobj = new global::noblesse.Common.GuildBattleLog();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

			return obj;
        }
        /// <summary>
        /// Writes the member's seven fields in order. Scalars and the bool are written even when
        /// they hold zero or false. The name string and the nested leader message are omitted when
        /// null.
        /// </summary>
        private static void Write(global::noblesse.Common.GuildBattleMember obj, ProtoWriter dest) {
            // Only the exact type is accepted. A subclass instance throws here, because its extra
            // state would have no field numbers. Since GetType is called on obj, obj must not be
            // null.
            if((((object)(obj)).GetType() != typeof(global::noblesse.Common.GuildBattleMember))) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.GuildBattleMember), ((object)(obj)).GetType());
                int num_tmp;
                int num_tmp1;
                global::noblesse.Common.ItemInfo obj_tmp;
                bool flag_tmp;
                // Field 1 is always emitted, so a user_id of 0 still costs a header plus a
                // one-byte varint. Under standard protobuf varint encoding, a negative value takes
                // ten bytes.
                num_tmp = (int)obj.user_id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num_tmp, dest);

//--str_tmp::String--
var str_tmp = obj.user_name;
// When user_name is null, no header is written, and a reader then keeps its own default for field
// 2.
if (str_tmp != null) {
    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
    ProtoWriter.WriteString(str_tmp, dest);
}
//------

//--obj_tmp::global::noblesse.Common.ItemInfo--
obj_tmp = obj.leader_info;
// The nested message is framed between StartSubItem and EndSubItem, and the token must be passed
// back to EndSubItem. The writer uses this pair to emit the length prefix for a length-delimited
// field, with its header written just before.
if (obj_tmp != null) {
    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
    SubItemToken token = ProtoWriter.StartSubItem(obj_tmp, dest);
    Write(obj_tmp, dest);
    ProtoWriter.EndSubItem(token, dest);
}
//------
flag_tmp = (bool)obj.battle_flag;
// The bool goes out as a varint, 1 for true and 0 for false. With field 4 and the Variant wire
// type, the header byte is (4 << 3) | 0 = 0x20.
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteBoolean(flag_tmp, dest);
num_tmp1 = (int)obj.user_hp;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp1, dest);
num_tmp = (int)obj.user_pos;
ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp, dest);
num_tmp1 = (int)obj.daily_point;
ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp1, dest);
            // Replays fields that Read stored through AppendExtensionData, after all known fields,
            // so unknown data survives a read-modify-write cycle.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Mirrors the Write above by field number: 1 user_id, 2 user_name, 3 leader_info, 4
        /// battle_flag, 5 user_hp, 6 user_pos, 7 daily_point. The same lazy-creation and
        /// extension-data rules as the other Read methods apply.
        /// </summary>
        private static global::noblesse.Common.GuildBattleMember Read(global::noblesse.Common.GuildBattleMember obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                global::noblesse.Common.ItemInfo val_tmp;
                global::noblesse.Common.ItemInfo ret_tmp;
                int num_tmp;
                bool flag_tmp;
switch(fieldNumber){
	case 1:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMember newobj = new global::noblesse.Common.GuildBattleMember();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.user_id = num_tmp;
break;
	case 2:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMember newobj = new global::noblesse.Common.GuildBattleMember();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--str_tmp::String--
var str_tmp = source.ReadString();
if (str_tmp != null) {
    obj.user_name = str_tmp;
}
break;
	case 3:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMember newobj = new global::noblesse.Common.GuildBattleMember();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--val_tmp::global::noblesse.Common.ItemInfo--
val_tmp = (global::noblesse.Common.ItemInfo)obj.leader_info;

{
	// The current leader_info is handed to the ItemInfo reader so a repeated field 3 merges into
	// the existing object. StartSubItem confines that reader to the sub-message's bytes, and
	// EndSubItem must be called with the same token to return to the outer message.
	SubItemToken token = ProtoReader.StartSubItem(source);
	ret_tmp = Read(val_tmp, source);
	ProtoReader.EndSubItem(token, source);
}

// leader_info is only replaced when the nested read produced an object, so a null result never
// wipes an existing value.
if(((object)(ret_tmp)!=null)){
obj.leader_info = ret_tmp;
}
break;
	case 4:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMember newobj = new global::noblesse.Common.GuildBattleMember();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--flag_tmp::Boolean--
flag_tmp = (bool)source.ReadBoolean();
//------
obj.battle_flag = flag_tmp;
break;
	case 5:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMember newobj = new global::noblesse.Common.GuildBattleMember();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.user_hp = num_tmp;
break;
	case 6:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMember newobj = new global::noblesse.Common.GuildBattleMember();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.user_pos = num_tmp;
break;
	case 7:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMember newobj = new global::noblesse.Common.GuildBattleMember();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.daily_point = num_tmp;
break;
default:
{if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMember newobj = new global::noblesse.Common.GuildBattleMember();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}
		source.AppendExtensionData(obj);
	break;}
} // end of switch
			}

if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMember newobj = new global::noblesse.Common.GuildBattleMember();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

			return obj;
        }
        /// <summary>
        /// Writes the member info's fields 1 to 5 in ascending order. member_name and leader_info
        /// are skipped when null. member_level, daily_point and season_point are written
        /// unconditionally, zero included.
        /// </summary>
        private static void Write(global::noblesse.Common.GuildBattleMemberInfo obj, ProtoWriter dest) {
            if((((object)(obj)).GetType() != typeof(global::noblesse.Common.GuildBattleMemberInfo))) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.GuildBattleMemberInfo), ((object)(obj)).GetType());
                int num_tmp;
                int num_tmp1;
                global::noblesse.Common.ItemInfo obj_tmp;

//--str_tmp::String--
var str_tmp = obj.member_name;
if (str_tmp != null) {
    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
    ProtoWriter.WriteString(str_tmp, dest);
}
//------
num_tmp1 = (int)obj.member_level;
// The header is emitted with WireType.Variant, which is the wire type ReadInt32 in the matching
// Read expects for field 2.
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp1, dest);

//--obj_tmp::global::noblesse.Common.ItemInfo--
obj_tmp = obj.leader_info;
if (obj_tmp != null) {
    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
    SubItemToken token = ProtoWriter.StartSubItem(obj_tmp, dest);
    Write(obj_tmp, dest);
    ProtoWriter.EndSubItem(token, dest);
}
//------
num_tmp = (int)obj.daily_point;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp, dest);
// num_tmp and num_tmp1 are only scratch holders. Reusing them across fields changes nothing,
// because each value is written before the variable is assigned again.
num_tmp1 = (int)obj.season_point;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp1, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes the five fields written by the method above. member_name is only overwritten
        /// when a non-null string arrives, and leader_info is merged through the ItemInfo reader.
        /// </summary>
        private static global::noblesse.Common.GuildBattleMemberInfo Read(global::noblesse.Common.GuildBattleMemberInfo obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                global::noblesse.Common.ItemInfo val_tmp;
                global::noblesse.Common.ItemInfo ret_tmp;
                int num_tmp;
switch(fieldNumber){
	case 1:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMemberInfo newobj = new global::noblesse.Common.GuildBattleMemberInfo();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--str_tmp::String--
var str_tmp = source.ReadString();
if (str_tmp != null) {
    obj.member_name = str_tmp;
}
break;
	case 2:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMemberInfo newobj = new global::noblesse.Common.GuildBattleMemberInfo();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.member_level = num_tmp;
break;
	case 3:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMemberInfo newobj = new global::noblesse.Common.GuildBattleMemberInfo();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--val_tmp::global::noblesse.Common.ItemInfo--
val_tmp = (global::noblesse.Common.ItemInfo)obj.leader_info;

{
	SubItemToken token = ProtoReader.StartSubItem(source);
	ret_tmp = Read(val_tmp, source);
	ProtoReader.EndSubItem(token, source);
}

if(((object)(ret_tmp)!=null)){
obj.leader_info = ret_tmp;
}
break;
	case 4:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMemberInfo newobj = new global::noblesse.Common.GuildBattleMemberInfo();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.daily_point = num_tmp;
break;
	case 5:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMemberInfo newobj = new global::noblesse.Common.GuildBattleMemberInfo();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.season_point = num_tmp;
break;
default:
{if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMemberInfo newobj = new global::noblesse.Common.GuildBattleMemberInfo();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}
		source.AppendExtensionData(obj);
	break;}
} // end of switch
			}

if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleMemberInfo newobj = new global::noblesse.Common.GuildBattleMemberInfo();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

			return obj;
        }
        /// <summary>
        /// Writes a position as a nested team (field 1), the member name (2), the level (3), a
        /// nested leader ItemInfo (4) and user_id (5). Each nested message is length-delimited and
        /// written by its own type's Write overload.
        /// </summary>
        private static void Write(global::noblesse.Common.GuildBattlePosition obj, ProtoWriter dest) {
            if((((object)(obj)).GetType() != typeof(global::noblesse.Common.GuildBattlePosition))) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.GuildBattlePosition), ((object)(obj)).GetType());
                int num_tmp;
                int num_tmp1;
                global::noblesse.Common.GuildBattleTeam obj_tmp;
                global::noblesse.Common.ItemInfo obj_tmp1;

//--obj_tmp::global::noblesse.Common.GuildBattleTeam--
obj_tmp = obj.battle_team;
// The GuildBattleTeam overload further down writes the team's contents. The team header uses
// WireType.String because protobuf frames embedded messages as length-delimited data.
if (obj_tmp != null) {
    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
    SubItemToken token = ProtoWriter.StartSubItem(obj_tmp, dest);
    Write(obj_tmp, dest);
    ProtoWriter.EndSubItem(token, dest);
}
//------

//--str_tmp::String--
var str_tmp = obj.member_name;
if (str_tmp != null) {
    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
    ProtoWriter.WriteString(str_tmp, dest);
}
//------
num_tmp1 = (int)obj.member_lv;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp1, dest);

//--obj_tmp1::global::noblesse.Common.ItemInfo--
obj_tmp1 = obj.member_leader;
// The same framing as field 1, written with a separate token. Each StartSubItem must be closed by
// the EndSubItem holding its own token before the next field starts.
if (obj_tmp1 != null) {
    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
    SubItemToken token = ProtoWriter.StartSubItem(obj_tmp1, dest);
    Write(obj_tmp1, dest);
    ProtoWriter.EndSubItem(token, dest);
}
//------
num_tmp = (int)obj.user_id;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads up to two nested messages and three scalars. For both nested fields, the object
        /// already on the position is passed in so repeated occurrences merge, and it is only
        /// replaced when a non-null result comes back.
        /// </summary>
        private static global::noblesse.Common.GuildBattlePosition Read(global::noblesse.Common.GuildBattlePosition obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                global::noblesse.Common.GuildBattleTeam val_tmp;
                global::noblesse.Common.GuildBattleTeam ret_tmp;
                int num_tmp;
                global::noblesse.Common.ItemInfo val_tmp1;
                global::noblesse.Common.ItemInfo ret_tmp1;
switch(fieldNumber){
	case 1:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattlePosition newobj = new global::noblesse.Common.GuildBattlePosition();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--val_tmp::global::noblesse.Common.GuildBattleTeam--
val_tmp = (global::noblesse.Common.GuildBattleTeam)obj.battle_team;

{
	SubItemToken token = ProtoReader.StartSubItem(source);
	// The GuildBattleTeam overload below reads the team. Any hero entries it reads go through that
	// method's list handling.
	ret_tmp = Read(val_tmp, source);
	ProtoReader.EndSubItem(token, source);
}

if(((object)(ret_tmp)!=null)){
obj.battle_team = ret_tmp;
}
break;
	case 2:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattlePosition newobj = new global::noblesse.Common.GuildBattlePosition();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--str_tmp::String--
var str_tmp = source.ReadString();
if (str_tmp != null) {
    obj.member_name = str_tmp;
}
break;
	case 3:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattlePosition newobj = new global::noblesse.Common.GuildBattlePosition();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.member_lv = num_tmp;
break;
	case 4:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattlePosition newobj = new global::noblesse.Common.GuildBattlePosition();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--val_tmp1::global::noblesse.Common.ItemInfo--
val_tmp1 = (global::noblesse.Common.ItemInfo)obj.member_leader;

{
	SubItemToken token = ProtoReader.StartSubItem(source);
	ret_tmp1 = Read(val_tmp1, source);
	ProtoReader.EndSubItem(token, source);
}

// A null result from the ItemInfo reader leaves member_leader as it was.
if(((object)(ret_tmp1)!=null)){
obj.member_leader = ret_tmp1;
}
break;
	case 5:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattlePosition newobj = new global::noblesse.Common.GuildBattlePosition();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.user_id = num_tmp;
break;
default:
{if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattlePosition newobj = new global::noblesse.Common.GuildBattlePosition();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}
		source.AppendExtensionData(obj);
	break;}
} // end of switch
			}

if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattlePosition newobj = new global::noblesse.Common.GuildBattlePosition();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

			return obj;
        }
        /// <summary>
        /// Unlike the other Write methods, several record fields follow proto3-style default
        /// skipping. guild_uid, mark_id, symbol_id, guild_member_count and guild_exp are omitted
        /// when 0, and both strings are omitted when null or empty. Fields 7 to 12 are always
        /// written.
        /// </summary>
        private static void Write(global::noblesse.Common.GuildBattleRecord obj, ProtoWriter dest) {
            if((((object)(obj)).GetType() != typeof(global::noblesse.Common.GuildBattleRecord))) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.GuildBattleRecord), ((object)(obj)).GetType());
                int num_tmp;
                int num_tmp1;
                long long_tmp;
                int num_tmp2;
                int num_tmp3;
                num_tmp = (int)obj.guild_uid;
                // A guild_uid of 0 produces no bytes at all. A reader then leaves its own
                // guild_uid untouched, which is 0 on a freshly created record.
                if(((num_tmp)!=0)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num_tmp, dest);
                }

//--str_tmp::String--
var str_tmp = obj.guild_name;
    // An empty name is treated like null and not written. After a round-trip through a new object,
    // "" comes back as whatever the record's default name is, not necessarily "".
    if (str_tmp != null && (str_tmp != "")) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(str_tmp, dest);
    }
//------

//--str_tmp::String--
str_tmp = obj.master_nick;
    if (str_tmp != null && (str_tmp != "")) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(str_tmp, dest);
    }
//------
num_tmp1 = (int)obj.mark_id;
if(((num_tmp1)!=0)) {
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp1, dest);
}
num_tmp2 = (int)obj.symbol_id;
if(((num_tmp2)!=0)) {
ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp2, dest);
}
num_tmp3 = (int)obj.guild_member_count;
if(((num_tmp3)!=0)) {
ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp3, dest);
}
num_tmp = (int)obj.guild_win;
// From here to field 12, values are written even when zero. A record with zero wins, losses and
// draws still emits three two-byte pairs: header 0x38 then 0x00, header 0x40 then 0x00, and header
// 0x48 then 0x00.
ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp, dest);
num_tmp1 = (int)obj.guild_lose;
ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp1, dest);
num_tmp2 = (int)obj.guild_draw;
ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp2, dest);
long_tmp = (long)obj.guild_point;
// guild_point is the only 64-bit field in this group. It is written with WriteInt64 under header
// byte (10 << 3) | 0 = 0x50, and the matching Read uses ReadInt64, so the encoding must stay
// consistent on both sides.
ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
ProtoWriter.WriteInt64(long_tmp, dest);
num_tmp3 = (int)obj.guild_rank;
ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp3, dest);
num_tmp = (int)obj.guild_daily_point;
ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp, dest);
num_tmp1 = (int)obj.guild_exp;
// guild_exp, the last field, returns to the skip-when-zero rule used for fields 1 and 4 to 6.
if(((num_tmp1)!=0)) {
ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
ProtoWriter.WriteInt32(num_tmp1, dest);
}
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Accepts all thirteen record fields in any order. Fields the writer skipped because they
        /// were zero or empty simply never reach a case, so the object keeps its existing values
        /// for them.
        /// </summary>
        private static global::noblesse.Common.GuildBattleRecord Read(global::noblesse.Common.GuildBattleRecord obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                int num_tmp;
                long long_tmp;
switch(fieldNumber){
	case 1:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.guild_uid = num_tmp;
break;
	case 2:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--str_tmp::String--
var str_tmp = source.ReadString();
if (str_tmp != null) {
    obj.guild_name = str_tmp;
}
break;
	case 3:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--str_tmp::String--
str_tmp = source.ReadString();
if (str_tmp != null) {
    obj.master_nick = str_tmp;
}
break;
	case 4:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.mark_id = num_tmp;
break;
	case 5:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.symbol_id = num_tmp;
break;
	case 6:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.guild_member_count = num_tmp;
break;
	case 7:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.guild_win = num_tmp;
break;
	case 8:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.guild_lose = num_tmp;
break;
	case 9:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.guild_draw = num_tmp;
break;
	// Field 10 is read back as a 64-bit value into guild_point. Reading it through the Int32 path
	// would not match the WriteInt64 on the other side.
	case 10:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--long_tmp::Int64--
long_tmp = source.ReadInt64();
//------
obj.guild_point = long_tmp;
break;
	case 11:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.guild_rank = num_tmp;
break;
	case 12:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.guild_daily_point = num_tmp;
break;
	case 13:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--num_tmp::Int32--
num_tmp = (int)source.ReadInt32();
//------
obj.guild_exp = num_tmp;
break;
default:
{if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}
		source.AppendExtensionData(obj);
	break;}
} // end of switch
			}

if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleRecord newobj = new global::noblesse.Common.GuildBattleRecord();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

			return obj;
        }
        /// <summary>
        /// Writes the team as a repeated field 1 holding TeamInfo messages. The list's own object
        /// is not framed, and the extension data follows the list.
        /// </summary>
        private static void Write(global::noblesse.Common.GuildBattleTeam obj, ProtoWriter dest) {
            if((((object)(obj)).GetType() != typeof(global::noblesse.Common.GuildBattleTeam))) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.GuildBattleTeam), ((object)(obj)).GetType());

//--obj_tmp::List_`1--
List<global::noblesse.Common.TeamInfo> list = obj.guild_battle_hero_list;
// A null list writes nothing for field 1, and an empty list also writes nothing, so a reader
// cannot tell the two apart.
if (list != null) {
    using (var enumerator = list.GetEnumerator()) {
        while (enumerator.MoveNext()) {
            // Each element gets its own header and length-delimited frame, the unpacked encoding
            // for repeated messages. For example, three heroes produce three separate field-1
            // entries, each written by the TeamInfo overload.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            var item = enumerator.Current;
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }
}
//------
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads field 1 as a sequence of TeamInfo sub-messages. Any other field number goes to
        /// extension data like in the other Read methods.
        /// </summary>
        private static global::noblesse.Common.GuildBattleTeam Read(global::noblesse.Common.GuildBattleTeam obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                List<global::noblesse.Common.TeamInfo> obj_tmp;
switch(fieldNumber){
	case 1:
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleTeam newobj = new global::noblesse.Common.GuildBattleTeam();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

//--obj_tmp::List_`1--
obj_tmp = (List<global::noblesse.Common.TeamInfo>)obj.guild_battle_hero_list;

// When the team's list is null, a new list is created to collect the elements read below.
if(((object)(obj_tmp)==null)) {
	obj_tmp = new List<global::noblesse.Common.TeamInfo>();
}

//--int_back::Int32--
int int_back = source.FieldNumber;
// The first element's header has already been consumed by the outer loop, so a do-while reads one
// element before checking for more. TryReadFieldHeader(int_back) consumes the next header only if
// it is field 1 again. A run of consecutive hero entries is therefore read in one pass, while any
// other field is left for the outer switch.
do {
SubItemToken token = ProtoReader.StartSubItem(source);
// A null target is passed for each element, so every entry is read into its own new TeamInfo
// rather than merged into an earlier one.
global::noblesse.Common.TeamInfo ret_item = Read((global::noblesse.Common.TeamInfo)null, source);
ProtoReader.EndSubItem(token, source);
obj_tmp.Add(ret_item);
} while(source.TryReadFieldHeader(int_back));
//------
break;
default:
{if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleTeam newobj = new global::noblesse.Common.GuildBattleTeam();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}
		source.AppendExtensionData(obj);
	break;}
} // end of switch
			}

// As in the other readers, an empty team message still yields a registered instance rather than
// null.
if(((object)(obj)==null)){
		global::noblesse.Common.GuildBattleTeam newobj = new global::noblesse.Common.GuildBattleTeam();
		ProtoReader.NoteObject(newobj, source);
obj = newobj;
}

			return obj;
        }
}
