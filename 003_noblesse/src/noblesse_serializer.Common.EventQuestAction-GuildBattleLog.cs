/*
 * Encodes objects of several noblesse.Common message classes into the protobuf wire format and
 * decodes them back, using protobuf-net's ProtoWriter and ProtoReader directly. Each Write
 * overload first checks the object's exact runtime type. It then emits the known fields in
 * ascending field-number order and finishes with any stored extension data. Each Read overload
 * loops over field headers until the reader reports the end of the current message, creating and
 * registering the target object on first need, and dispatching on the field number. Parent
 * messages call the child overloads inside StartSubItem/EndSubItem pairs: EventQuestAction uses
 * UpdateAction, FriendInfo uses ItemInfo and TeamInfo, and GuildBattleCombatLog uses ItemInfo. No
 * state is shared between calls beyond the writer or reader passed in.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using static noblesse.Common;

public sealed partial class noblesse_serializer : TypeModel {
    /// <summary>
    /// Writes event_update unconditionally as field 1. It then writes each update_list element as
    /// its own length-delimited field 2, which is the unpacked form of a repeated message field.
    /// </summary>
    private static void Write(noblesse.Common.EventQuestAction value, global::ProtoBuf.ProtoWriter writer){
        // The check compares exact types, so an instance of a class derived from EventQuestAction
        // throws through ThrowUnexpectedSubtype instead of being written with this layout.
        if(((object)value).GetType() != typeof(EventQuestAction))TypeModel.ThrowUnexpectedSubtype(typeof(EventQuestAction),((object)value).GetType());
        bool eventUpdate = value.event_update;
        // The field-1 varint header is the single byte 0x08, and true follows as 0x01. False is
        // still written, as 0x08 0x00, so this field is present on the wire in every message.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(eventUpdate,writer);
        List<EventQuestAction.UpdateAction> updateList = value.update_list;
        // A null list writes no field-2 entries, and an empty list also writes none because the
        // loop body never runs. A reader therefore sees both cases the same way.
        if(updateList == null){}
        else {
        // The explicit enumerator with Dispose in finally behaves like a foreach over List<T>.
        // Changing the list while it is being written makes MoveNext throw
        // InvalidOperationException.
        List<EventQuestAction.UpdateAction>.Enumerator enumerator = updateList.GetEnumerator();
        try{
        while (enumerator.MoveNext())
        {
            EventQuestAction.UpdateAction item = enumerator.Current;
            // Every element repeats the header byte 0x12, computed as (2 << 3) | 2 for field 2
            // with the length-delimited wire type.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            // The token from StartSubItem must go back to the matching EndSubItem. That pairing is
            // what lets the writer emit the length prefix covering exactly the bytes the nested
            // Write produced.
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item,writer);
            // Overload resolution on the static type picks the UpdateAction writer below.
            noblesse_serializer.Write(item,writer);
            ProtoBuf.ProtoWriter.EndSubItem(token,writer);
        }
    }finally{((IDisposable)enumerator).Dispose();}
}
        // Unknown fields that a Read stored on this object are written back after the known ones.
        // This lets fields this code does not recognise survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value,writer);
    }
    /// <summary>
    /// Takes an optional existing object to fill. When value is non-null the same instance is
    /// updated and returned, so fields absent from the input keep their current values. When it is
    /// null, a new EventQuestAction is created.
    /// </summary>
    private static EventQuestAction Read(EventQuestAction value, global::ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the sub-item
        // currently being read. Inside a nested message, the loop therefore stops at the child's
        // length boundary rather than running into the parent's fields.
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field == 1) {
                // Whichever field arrives first creates the object and passes it to NoteObject
                // right away, before any value is stored. Every branch below repeats this guard so
                // the field order on the wire does not matter.
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestAction(),reader);}
                // Plain assignment means that if field 1 appears more than once, the last
                // occurrence wins.
                bool eventUpdate = reader.ReadBoolean();
                value.event_update = eventUpdate;
            }
            else if(field == 2) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestAction(),reader);}
                // When update_list already holds a list, decoded elements are appended to it, so
                // earlier contents stay in place.
                List<EventQuestAction.UpdateAction> updateList = value.update_list;
                if(updateList == null){updateList = new List<EventQuestAction.UpdateAction>();}
                // The field number is remembered so the inner loop can keep consuming consecutive
                // elements of the same repeated field.
                int listFieldNumber = reader.FieldNumber;
                // The header of the first element was already consumed by the outer
                // ReadFieldHeader, so the body runs once before any check. TryReadFieldHeader
                // consumes the next header only when it equals listFieldNumber. For bytes 0x12 …
                // 0x12 … 0x08 0x01, both elements are read here and the outer loop then sees field
                // 1.
                do {
                    List<EventQuestAction.UpdateAction> list = updateList;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // default(UpdateAction) is null, so every element gets a fresh object from the
                    // UpdateAction reader rather than sharing one.
                    EventQuestAction.UpdateAction item = noblesse_serializer.Read(default(EventQuestAction.UpdateAction),reader);
                    ProtoBuf.ProtoReader.EndSubItem(token,reader);
                    list.Add(item);
                }while(reader.TryReadFieldHeader(listFieldNumber));
            }
            else {
                // Any other field number, for example 3, is kept as extension data on the object
                // instead of being dropped, and Write appends it again later.
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestAction(),reader);}
                reader.AppendExtensionData(value);
            }
        }
        // An empty message, such as a sub-item with length zero, never enters the loop. It still
        // returns a non-null object carrying its default values.
        if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestAction(),reader);}
        return value;
    }
    /// <summary>
    /// Both integers are written even when they are 0, so each UpdateAction costs at least four
    /// bytes.
    /// </summary>
    private static void Write(noblesse.Common.EventQuestAction.UpdateAction value, global::ProtoBuf.ProtoWriter writer){
        if(((object)value).GetType() != typeof(EventQuestAction.UpdateAction))TypeModel.ThrowUnexpectedSubtype(typeof(EventQuestAction.UpdateAction),((object)value).GetType());
        int goalIndex = value.goal_index;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Int32 values are written as varints. For example, goal_index 5 becomes 0x08 0x05, while
        // a negative value is sign-extended to ten bytes.
        ProtoBuf.ProtoWriter.WriteInt32(goalIndex,writer);
        int goalType = value.goal_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(goalType,writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value,writer);
    }
    /// <summary>
    /// intValue is a scratch variable reused by every integer branch. Each branch assigns it before
    /// storing it.
    /// </summary>
    private static EventQuestAction.UpdateAction Read(EventQuestAction.UpdateAction value, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            // This follows the same create-on-first-field pattern as the EventQuestAction reader.
            // Repeated occurrences of a field overwrite each other.
            if(field == 1) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestAction.UpdateAction(),reader);}
                intValue = reader.ReadInt32();
                value.goal_index = intValue;
            }
            else if(field == 2) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestAction.UpdateAction(),reader);}
                intValue = reader.ReadInt32();
                value.goal_type = intValue;
            }
            else {
                // Unrecognised fields are stored on the object so the UpdateAction writer can emit
                // them again.
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestAction.UpdateAction(),reader);}
                reader.AppendExtensionData(value);
            }
        }
        // Returns a default-valued object when the sub-message carried no fields at all.
        if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestAction.UpdateAction(),reader);}
        return value;
    }
    /// <summary>
    /// Fields 1 and 2 are always written. Fields 3, 4 and 5 are written only when non-zero, so
    /// their zero value never appears on the wire.
    /// </summary>
    private static void Write(noblesse.Common.EventQuestInfo value, global::ProtoBuf.ProtoWriter writer){
        if(((object)value).GetType() != typeof(EventQuestInfo))TypeModel.ThrowUnexpectedSubtype(typeof(EventQuestInfo),((object)value).GetType());
        int eventType = value.event_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(eventType,writer);
        int lastIndex = value.last_index;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(lastIndex,writer);
        int totalSecond = value.total_second;
        // For example, with total_second 0, action_id 7 and action_cnt 0, the only optional bytes
        // written are 0x20 0x07 for field 4.
        if(totalSecond == 0){}
        else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(totalSecond,writer);
}
        int actionId = value.action_id;
        if(actionId == 0){}
        else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(actionId,writer);
}
        int actionCnt = value.action_cnt;
        if(actionCnt == 0){}
        else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(actionCnt,writer);
}
        // Extension data follows the optional fields, keeping unknown fields after all known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(value,writer);
    }
    /// <summary>
    /// Because zeros are omitted on write, an omitted field leaves the target untouched here. If an
    /// existing object with total_second 30 is passed in and the input carries no field 3, the
    /// result still has 30.
    /// </summary>
    private static EventQuestInfo Read(EventQuestInfo value, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if(field == 1) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestInfo(),reader);}
                intValue = reader.ReadInt32();
                value.event_type = intValue;
            }
            else if(field == 2) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestInfo(),reader);}
                intValue = reader.ReadInt32();
                value.last_index = intValue;
            }
            else if(field == 3) {
                // This branch runs only when the sender had a non-zero total_second. A zero never
                // reaches this line.
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestInfo(),reader);}
                intValue = reader.ReadInt32();
                value.total_second = intValue;
            }
            else if(field == 4) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestInfo(),reader);}
                intValue = reader.ReadInt32();
                value.action_id = intValue;
            }
            else if(field == 5) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestInfo(),reader);}
                intValue = reader.ReadInt32();
                value.action_cnt = intValue;
            }
            else {
                // Unknown field numbers, for example 6, are preserved as extension data.
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestInfo(),reader);}
                reader.AppendExtensionData(value);
            }
        }
        if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new EventQuestInfo(),reader);}
        return value;
    }
    /// <summary>
    /// All three integers are written unconditionally, including zeros. This is unlike
    /// EventQuestInfo's optional fields.
    /// </summary>
    private static void Write(noblesse.Common.FreeGachaInfo value, global::ProtoBuf.ProtoWriter writer){
        if(((object)value).GetType() != typeof(FreeGachaInfo))TypeModel.ThrowUnexpectedSubtype(typeof(FreeGachaInfo),((object)value).GetType());
        int gachaType = value.gacha_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(gachaType,writer);
        int remainTime = value.remain_time;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(remainTime,writer);
        int currentCnt = value.current_cnt;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(currentCnt,writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value,writer);
    }
    /// <summary>
    /// This reader uses the same loop and create-on-first-field pattern. Fields 1 to 3 map to
    /// gacha_type, remain_time and current_cnt.
    /// </summary>
    private static FreeGachaInfo Read(FreeGachaInfo value, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if(field == 1) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new FreeGachaInfo(),reader);}
                intValue = reader.ReadInt32();
                value.gacha_type = intValue;
            }
            else if(field == 2) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new FreeGachaInfo(),reader);}
                intValue = reader.ReadInt32();
                value.remain_time = intValue;
            }
            else if(field == 3) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new FreeGachaInfo(),reader);}
                intValue = reader.ReadInt32();
                value.current_cnt = intValue;
            }
            else {
                // Anything outside fields 1 to 3 is kept as extension data.
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new FreeGachaInfo(),reader);}
                reader.AppendExtensionData(value);
            }
        }
        if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new FreeGachaInfo(),reader);}
        return value;
    }
    /// <summary>
    /// The string and the two nested messages are skipped when null. The integers and summon_flag
    /// are written on every call.
    /// </summary>
    private static void Write(noblesse.Common.FriendInfo value, global::ProtoBuf.ProtoWriter writer){
        if(((object)value).GetType() != typeof(noblesse.Common.FriendInfo))TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.FriendInfo),((object)value).GetType());
        int friendUid = value.friend_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(friendUid,writer);
        string nickName = value.nick_name;
        // A null nick_name simply omits field 2, so a reader keeps whatever nick_name its target
        // already had.
        if(nickName == null){}
        else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(nickName,writer);
}
        int lv = value.lv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(lv,writer);
        int lastLogin = value.last_login;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(lastLogin,writer);
        global::noblesse.Common.ItemInfo leaderInfo = value.leader_info;
        if(leaderInfo == null){}
        else {
        // leader_info travels as a length-delimited sub-message under header byte 0x2A, computed
        // as (5 << 3) | 2.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
        SubItemToken leaderToken = ProtoBuf.ProtoWriter.StartSubItem(leaderInfo,writer);
        // Overload resolution on ItemInfo chooses that type's writer in this class.
        noblesse_serializer.Write(leaderInfo,writer);
        ProtoBuf.ProtoWriter.EndSubItem(leaderToken,writer);
}
        int state = value.state;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(state,writer);
        bool summonFlag = value.summon_flag;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(summonFlag,writer);
        int friendPointTime = value.friend_point_time;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(friendPointTime,writer);
        global::noblesse.Common.TeamInfo teamInfo = value.team_info;
        if(teamInfo == null){}
        else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
        SubItemToken teamToken = ProtoBuf.ProtoWriter.StartSubItem(teamInfo,writer);
        // team_info is nested the same way as field 9 with header 0x4A. Its token is closed before
        // field 10 is written.
        noblesse_serializer.Write(teamInfo,writer);
        ProtoBuf.ProtoWriter.EndSubItem(teamToken,writer);
}
        int powerWarfareUid = value.power_warfare_uid;
        // Field 10 still needs only one header byte, 0x50, because field numbers up to 15 fit in a
        // single tag byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(powerWarfareUid,writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value,writer);
    }
    /// <summary>
    /// Fills a supplied or newly created FriendInfo. String and sub-message branches only replace
    /// the current value when the decoded result is non-null.
    /// </summary>
    private static noblesse.Common.FriendInfo Read(noblesse.Common.FriendInfo value, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if(field == 1) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new noblesse.Common.FriendInfo(),reader);}
                intValue = reader.ReadInt32();
                value.friend_uid = intValue;
            }
            else if(field == 2) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new noblesse.Common.FriendInfo(),reader);}
                string text = reader.ReadString();
                // A null result from ReadString leaves the existing nick_name in place instead of
                // clearing it.
                if(text != null){value.nick_name = text;}
            }
            else if(field == 3) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new noblesse.Common.FriendInfo(),reader);}
                intValue = reader.ReadInt32();
                value.lv = intValue;
            }
            else if(field == 4) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new noblesse.Common.FriendInfo(),reader);}
                intValue = reader.ReadInt32();
                value.last_login = intValue;
            }
            else if(field == 5) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new noblesse.Common.FriendInfo(),reader);}
                // The sub-item token limits the nested read to the child's length, so the ItemInfo
                // reader's own loop ends at the child boundary.
                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The current leader_info is passed as the starting object to the ItemInfo reader,
                // not a fresh null.
                ItemInfo read = noblesse_serializer.Read((value.leader_info),reader);
                ProtoBuf.ProtoReader.EndSubItem(token,reader);
                ItemInfo leaderInfo = read;
                // A null result keeps the old reference, so a nested read can never clear
                // leader_info.
                if(leaderInfo != null){value.leader_info = leaderInfo;}
            }
            else if(field == 6) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new noblesse.Common.FriendInfo(),reader);}
                intValue = reader.ReadInt32();
                value.state = intValue;
            }
            else if(field == 7) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new noblesse.Common.FriendInfo(),reader);}
                bool summonFlag = reader.ReadBoolean();
                value.summon_flag = summonFlag;
            }
            else if(field == 8) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new noblesse.Common.FriendInfo(),reader);}
                intValue = reader.ReadInt32();
                value.friend_point_time = intValue;
            }
            else if(field == 9) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new noblesse.Common.FriendInfo(),reader);}
                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Like field 5, the existing team_info is passed in as the starting object, and it
                // is replaced only by a non-null result.
                TeamInfo read = noblesse_serializer.Read((value.team_info),reader);
                ProtoBuf.ProtoReader.EndSubItem(token,reader);
                TeamInfo teamInfo = read;
                if(teamInfo != null){value.team_info = teamInfo;}
            }
            else if(field == 10) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new noblesse.Common.FriendInfo(),reader);}
                intValue = reader.ReadInt32();
                value.power_warfare_uid = intValue;
            }
            else {
                // Field numbers above 10, or any other unknown field, are stored as extension
                // data.
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new noblesse.Common.FriendInfo(),reader);}
                reader.AppendExtensionData(value);
            }
        }
        // Returns a default-valued object when no fields were present.
        if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new noblesse.Common.FriendInfo(),reader);}
        return value;
    }
    /// <summary>
    /// Writes two optional strings and two optional ItemInfo sub-messages. Its level, id and
    /// position integers and the win_falg flag are always written.
    /// </summary>
    private static void Write(noblesse.Common.GuildBattleCombatLog value, global::ProtoBuf.ProtoWriter writer){
        if(((object)value).GetType() != typeof(GuildBattleCombatLog))TypeModel.ThrowUnexpectedSubtype(typeof(GuildBattleCombatLog),((object)value).GetType());
        string memberName = value.member_name;
        // A null member_name omits field 1 entirely, so no empty header is written.
        if(memberName == null){}
        else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(memberName,writer);
}
        int memberLv = value.member_lv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(memberLv,writer);
        global::noblesse.Common.ItemInfo memberLeader = value.member_leader;
        if(memberLeader == null){}
        else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        // Each nested ItemInfo gets its own token, closed before the next field starts, so the
        // length prefixes do not overlap.
        SubItemToken memberToken = ProtoBuf.ProtoWriter.StartSubItem(memberLeader,writer);
        noblesse_serializer.Write(memberLeader,writer);
        ProtoBuf.ProtoWriter.EndSubItem(memberToken,writer);
}
        string targetName = value.target_name;
        if(targetName == null){}
        else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(targetName,writer);
}
        int targetLv = value.target_lv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(targetLv,writer);
        global::noblesse.Common.ItemInfo targetLeader = value.target_leader;
        if(targetLeader == null){}
        else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
        // target_leader is written like member_leader, under field 6 with header byte 0x32.
        SubItemToken targetToken = ProtoBuf.ProtoWriter.StartSubItem(targetLeader,writer);
        noblesse_serializer.Write(targetLeader,writer);
        ProtoBuf.ProtoWriter.EndSubItem(targetToken,writer);
}
        // win_falg is written as a varint boolean on every call, so false shows up as 0x38 0x00.
        bool winFlag = value.win_falg;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(winFlag,writer);
        int position = value.position;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(position,writer);
        int memberId = value.member_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(memberId,writer);
        int targetId = value.target_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(targetId,writer);
        // Unknown fields collected on read come after field 10.
        ProtoBuf.ProtoWriter.AppendExtensionData(value,writer);
    }
    /// <summary>
    /// Fills or creates a GuildBattleCombatLog. Null strings and null sub-message results keep the
    /// previous values.
    /// </summary>
    private static GuildBattleCombatLog Read(GuildBattleCombatLog value, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if(field == 1) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new GuildBattleCombatLog(),reader);}
                string text = reader.ReadString();
                // A null decoded string leaves member_name unchanged.
                if(text != null){value.member_name = text;}
            }
            else if(field == 2) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new GuildBattleCombatLog(),reader);}
                intValue = reader.ReadInt32();
                value.member_lv = intValue;
            }
            else if(field == 3) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new GuildBattleCombatLog(),reader);}
                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The existing member_leader is handed to the ItemInfo reader as its starting
                // object.
                ItemInfo read = noblesse_serializer.Read((value.member_leader),reader);
                ProtoBuf.ProtoReader.EndSubItem(token,reader);
                ItemInfo memberLeader = read;
                // This assignment only happens for a non-null result, so an earlier member_leader
                // cannot be cleared by this field.
                if(memberLeader != null){value.member_leader = memberLeader;}
            }
            else if(field == 4) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new GuildBattleCombatLog(),reader);}
                string text = reader.ReadString();
                if(text != null){value.target_name = text;}
            }
            else if(field == 5) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new GuildBattleCombatLog(),reader);}
                intValue = reader.ReadInt32();
                value.target_lv = intValue;
            }
            else if(field == 6) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new GuildBattleCombatLog(),reader);}
                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // target_leader follows the same keep-unless-non-null rule as member_leader.
                ItemInfo read = noblesse_serializer.Read((value.target_leader),reader);
                ProtoBuf.ProtoReader.EndSubItem(token,reader);
                ItemInfo targetLeader = read;
                if(targetLeader != null){value.target_leader = targetLeader;}
            }
            else if(field == 7) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new GuildBattleCombatLog(),reader);}
                bool winFlag = reader.ReadBoolean();
                // Stores into the member named win_falg, matching the field the writer reads from.
                value.win_falg = winFlag;
            }
            else if(field == 8) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new GuildBattleCombatLog(),reader);}
                intValue = reader.ReadInt32();
                value.position = intValue;
            }
            else if(field == 9) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new GuildBattleCombatLog(),reader);}
                intValue = reader.ReadInt32();
                value.member_id = intValue;
            }
            else if(field == 10) {
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new GuildBattleCombatLog(),reader);}
                intValue = reader.ReadInt32();
                value.target_id = intValue;
            }
            else {
                // Unknown fields are saved as extension data for a later write.
                if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new GuildBattleCombatLog(),reader);}
                reader.AppendExtensionData(value);
            }
        }
        if(value == null){ProtoBuf.ProtoReader.NoteObject(value=new GuildBattleCombatLog(),reader);}
        return value;
    }
    /// <summary>
    /// Writes eight integers unconditionally. target_guild_name is the only field that can be
    /// skipped, and only when it is null.
    /// </summary>
    private static void Write(noblesse.Common.GuildBattleLog value, global::ProtoBuf.ProtoWriter writer){
        if(((object)value).GetType() != typeof(GuildBattleLog))TypeModel.ThrowUnexpectedSubtype(typeof(GuildBattleLog),((object)value).GetType());
        int guildPoint = value.guild_point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(guildPoint,writer);
        int targetGuildUid = value.target_guild_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(targetGuildUid,writer);
        // When the name is null, field 3 is left out and the remaining integers follow directly
        // after field 2.
        string targetGuildName = value.target_guild_name;
        if(targetGuildName == null){}
        else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(targetGuildName,writer);
}
        int targetExp = value.target_exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(targetExp,writer);
        int targetPoint = value.target_point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(targetPoint,writer);
        int targetMemberCnt = value.target_member_cnt;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(targetMemberCnt,writer);
        int targetSymbolId = value.target_symbol_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(targetSymbolId,writer);
        int targetMarkId = value.target_mark_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(targetMarkId,writer);
        // win_status is written as a varint int32, so negative values take ten bytes as with the
        // other integers.
        int winStatus = value.win_status;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(winStatus,writer);
        // Extension data comes last, after field 9.
        ProtoBuf.ProtoWriter.AppendExtensionData(value,writer);
    }
}
