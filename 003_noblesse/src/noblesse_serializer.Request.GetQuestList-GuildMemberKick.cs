/*
 * Serializes quest-list and guild request messages to and from the protobuf wire format, inside a
 * partial TypeModel subclass. Each message type has a Write overload and a Read overload, chosen
 * by static type. Write checks the exact runtime type, emits the known fields in ascending
 * field-number order, and then appends any preserved unknown fields. Read loops over field headers
 * until the reader reports the end, and creates the target object only when it first needs one.
 * Nested EventQuestAction values go through that type's own Read/Write pair as length-delimited
 * sub-items, and unknown fields are kept as extension data so they survive a read-then-write round
 * trip.
 */
using System;
using noblesse;
using ProtoBuf;
using ProtoBuf.Meta;
using static noblesse.Common;
using static noblesse.Request;
public sealed partial class noblesse_serializer : TypeModel
{
	
    /// <summary>
    /// Fills obj from the reader, or creates it if obj is null, and returns it; passing an existing
    /// instance merges the incoming fields into it instead of starting fresh. Field 1 is read into
    /// quest_type. Any other field number is stored as extension data on the instance.
    /// </summary>
    private static noblesse.Request.GetQuestList Read(noblesse.Request.GetQuestList obj, ProtoReader reader)
    {
        // ReadFieldHeader returns the next field number, or 0 once the message (or the current
        // sub-item limit) is exhausted, which ends the loop.
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Only field number 1 is recognized here; every other number falls to the extension
            // branch rather than raising an error.
            if (num != 1)
            {
                // The object is created lazily, so a caller-supplied instance is reused.
                // NoteObject registers the new instance with the reader before any data is read
                // into it.
                if (obj == null)
                {
                    obj = new noblesse.Request.GetQuestList();
                    ProtoReader.NoteObject(obj, reader);
                }
                // AppendExtensionData both consumes the unknown field's payload and stores it on
                // obj, so a later Write can re-emit it. The payload must be consumed before the
                // next ReadFieldHeader, or the reader would misread the following bytes as a
                // header.
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GetQuestList();
                    ProtoReader.NoteObject(obj, reader);
                }
                // Worked example: the bytes 08 07 decode as field 1 with wire type varint and
                // value 7, so quest_type becomes 7. If field 1 appears more than once, each
                // occurrence overwrites the previous one, so the last value wins.
                int num1 = reader.ReadInt32();
                obj.quest_type = num1;
            }
        }
        // On empty input the loop body never runs. This fallback still returns a fresh default
        // instance, so callers never receive null from a null obj.
        if (obj == null)
        {
            obj = new noblesse.Request.GetQuestList();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes a GuildAccept as field 2 only. obj must be non-null because GetType is called on it.
    /// A subclass instance is rejected by ThrowUnexpectedSubtype, since only the exact type's
    /// layout is known here.
    /// </summary>
    private static void Write(noblesse.Request.GuildAccept obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildAccept))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildAccept), obj.GetType());
        }
        int num = obj.member_uid;
        // member_uid is written unconditionally, even when it is 0. Worked example: 300 gives
        // header byte 0x10 ((2<<3)|0) followed by the varint AC 02. A negative value such as -1
        // takes ten bytes, because int32 varints are sign-extended to 64 bits.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        // Unknown fields captured by an earlier Read are written after the known fields, so a
        // read-then-write round trip keeps them.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a GuildAccept. The recognized field number is 2, matching Write, so a field 1 arriving
    /// for this type goes into extension data rather than into member_uid.
    /// </summary>
    private static noblesse.Request.GuildAccept Read(noblesse.Request.GuildAccept obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 2)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildAccept();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildAccept();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.member_uid = num1;
            }
        }
        // With no fields at all, a default GuildAccept with member_uid 0 is returned rather than
        // null.
        if (obj == null)
        {
            obj = new noblesse.Request.GuildAccept();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes a GuildAttend, whose single known field is the nested event_info message under field
    /// 1.
    /// </summary>
    private static void Write(noblesse.Request.GuildAttend obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildAttend))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildAttend), obj.GetType());
        }
        noblesse.Common.EventQuestAction eventQuestAction = obj.event_info;
        // A null event_info is omitted entirely, so no header is written. When read back, the
        // field is absent and event_info keeps whatever the target object already held.
        if (eventQuestAction != null)
        {
            // WireType.String here means length-delimited, the framing used for nested messages.
            // For field 1 the header byte is 0x0A ((1<<3)|2).
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested Write so that the nested bytes end up
            // behind a length prefix. The token ties the two calls together, so they must be
            // paired in this order around exactly this nested write.
            SubItemToken _token = ProtoWriter.StartSubItem(eventQuestAction, writer);
            Write(eventQuestAction, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a GuildAttend. Field 1 is decoded as a nested EventQuestAction, and every other field
    /// number is kept as extension data.
    /// </summary>
    private static noblesse.Request.GuildAttend Read(noblesse.Request.GuildAttend obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildAttend();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildAttend();
                    ProtoReader.NoteObject(obj, reader);
                }
                // The current event_info is passed into the nested Read so the incoming fields
                // merge into the existing instance. If field 1 occurs twice, the second occurrence
                // is merged into the result of the first rather than replacing it.
                noblesse.Common.EventQuestAction eQA = obj.event_info;
                // StartSubItem reads the length prefix and limits the reader to that many bytes.
                // This is why the nested Read's ReadFieldHeader loop returns 0 at the end of the
                // sub-message instead of running into the outer fields.
                SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                noblesse.Common.EventQuestAction eventQuestAction = Read(eQA, reader);
                // EndSubItem restores the outer limit, after which reading resumes with the next
                // outer field header.
                ProtoReader.EndSubItem(subItemToken, reader);
                // Only a non-null result is assigned, so event_info is never overwritten with null
                // by this branch.
                if (eventQuestAction != null)
                {
                    obj.event_info = eventQuestAction;
                }
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Request.GuildAttend();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GuildBattleDailyLog.guild_uid as field 1, header byte 0x08, always present even when
    /// 0.
    /// </summary>
    private static void Write(noblesse.Request.GuildBattleDailyLog obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildBattleDailyLog))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildBattleDailyLog), obj.GetType());
        }
        int num = obj.guild_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildBattleDailyLog. Field 1 goes to guild_uid, and every other field number is stored
    /// as extension data.
    /// </summary>
    private static noblesse.Request.GuildBattleDailyLog Read(noblesse.Request.GuildBattleDailyLog obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildBattleDailyLog();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildBattleDailyLog();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.guild_uid = num1;
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Request.GuildBattleDailyLog();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes the three GuildBattleMemberCombatEnd fields in order 1, 2, 3, all unconditionally.
    /// Worked example: flag true, target_guild_uid 12 and target_pos 3 produce the bytes 08 01 10
    /// 0C 18 03.
    /// </summary>
    private static void Write(noblesse.Request.GuildBattleMemberCombatEnd obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildBattleMemberCombatEnd))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildBattleMemberCombatEnd), obj.GetType());
        }
        bool flag = obj.combat_end_flag;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The boolean is written as a varint, 1 for true and 0 for false. A false flag therefore
        // still costs two bytes (08 00) rather than being omitted.
        ProtoWriter.WriteBoolean(flag, writer);
        int num = obj.target_guild_uid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num1 = obj.target_pos;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num1, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildBattleMemberCombatEnd by dispatching on each field number, so fields may arrive
    /// in any order. A field absent from the input leaves the corresponding member as it was on
    /// obj, or at its default on a new instance.
    /// </summary>
    private static noblesse.Request.GuildBattleMemberCombatEnd Read(noblesse.Request.GuildBattleMemberCombatEnd obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildBattleMemberCombatEnd();
                    ProtoReader.NoteObject(obj, reader);
                }
                // ReadBoolean turns the varint into a bool, treating any nonzero value as true.
                bool flag = reader.ReadBoolean();
                obj.combat_end_flag = flag;
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildBattleMemberCombatEnd();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.target_guild_uid = num1;
            }
            else if (num == 3)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildBattleMemberCombatEnd();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num2 = reader.ReadInt32();
                obj.target_pos = num2;
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildBattleMemberCombatEnd();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Request.GuildBattleMemberCombatEnd();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GuildBattleMemberCombatInfo.target_uid as field 1 varint, followed by any preserved
    /// unknown fields.
    /// </summary>
    private static void Write(noblesse.Request.GuildBattleMemberCombatInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildBattleMemberCombatInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildBattleMemberCombatInfo), obj.GetType());
        }
        int num = obj.target_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildBattleMemberCombatInfo. Field 1 becomes target_uid, every other field number
    /// becomes extension data, and a default instance is returned for empty input.
    /// </summary>
    private static noblesse.Request.GuildBattleMemberCombatInfo Read(noblesse.Request.GuildBattleMemberCombatInfo obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildBattleMemberCombatInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildBattleMemberCombatInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.target_uid = num1;
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Request.GuildBattleMemberCombatInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GuildBattleMemberCombatStart: the two int fields always, then event_info under field
    /// 3 only when it is non-null. Ordering by field number keeps the output the same as the Read
    /// side expects, though Read itself accepts any order.
    /// </summary>
    private static void Write(noblesse.Request.GuildBattleMemberCombatStart obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildBattleMemberCombatStart))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildBattleMemberCombatStart), obj.GetType());
        }
        int num = obj.target_guild_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num1 = obj.target_pos;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num1, writer);
        noblesse.Common.EventQuestAction eventQuestAction = obj.event_info;
        if (eventQuestAction != null)
        {
            // The field 3 length-delimited header is 0x1A ((3<<3)|2). It is followed by the length
            // prefix and the nested EventQuestAction bytes, which the sub-item token framing
            // produces.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken _token = ProtoWriter.StartSubItem(eventQuestAction, writer);
            Write(eventQuestAction, writer);
            ProtoWriter.EndSubItem(_token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildBattleMemberCombatStart. Fields 1 and 2 are plain int32 values, and field 3 is a
    /// nested EventQuestAction read inside a length-limited sub-item.
    /// </summary>
    private static noblesse.Request.GuildBattleMemberCombatStart Read(noblesse.Request.GuildBattleMemberCombatStart obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildBattleMemberCombatStart();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.target_guild_uid = num1;
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildBattleMemberCombatStart();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num2 = reader.ReadInt32();
                obj.target_pos = num2;
            }
            else if (num == 3)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildBattleMemberCombatStart();
                    ProtoReader.NoteObject(obj, reader);
                }
                // As in GuildAttend, the existing event_info is handed to the nested Read so
                // repeated or partial sub-messages merge instead of replacing earlier data. The
                // StartSubItem/EndSubItem pair must surround the nested Read exactly.
                noblesse.Common.EventQuestAction eQA = obj.event_info;
                SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                noblesse.Common.EventQuestAction eventQuestAction = Read(eQA, reader);
                ProtoReader.EndSubItem(subItemToken, reader);
                // A null result from the nested Read keeps the previous event_info in place.
                if (eventQuestAction != null)
                {
                    obj.event_info = eventQuestAction;
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildBattleMemberCombatStart();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Request.GuildBattleMemberCombatStart();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GuildChangeGrade with member_uid as field 1 and change_grade as field 2. Worked
    /// example: member_uid 5 and change_grade 2 encode as 08 05 10 02.
    /// </summary>
    private static void Write(noblesse.Request.GuildChangeGrade obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildChangeGrade))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildChangeGrade), obj.GetType());
        }
        int num = obj.member_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num1 = obj.change_grade;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num1, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildChangeGrade. Fields 1 and 2 fill member_uid and change_grade in whatever order
    /// they appear, and a repeated field keeps its last value.
    /// </summary>
    private static noblesse.Request.GuildChangeGrade Read(noblesse.Request.GuildChangeGrade obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildChangeGrade();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.member_uid = num1;
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildChangeGrade();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num2 = reader.ReadInt32();
                obj.change_grade = num2;
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildChangeGrade();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Request.GuildChangeGrade();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GuildDetailInfo.guild_uid as field 1 varint, then any extension data captured on a
    /// previous read.
    /// </summary>
    private static void Write(noblesse.Request.GuildDetailInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildDetailInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildDetailInfo), obj.GetType());
        }
        int num = obj.guild_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildDetailInfo, mapping field 1 to guild_uid and storing any other field as extension
    /// data.
    /// </summary>
    private static noblesse.Request.GuildDetailInfo Read(noblesse.Request.GuildDetailInfo obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildDetailInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildDetailInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.guild_uid = num1;
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Request.GuildDetailInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GuildEditJoinOption.join_option as field 1 varint. The value is sent as-is; no range
    /// is enforced here.
    /// </summary>
    private static void Write(noblesse.Request.GuildEditJoinOption obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildEditJoinOption))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildEditJoinOption), obj.GetType());
        }
        int num = obj.join_option;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildEditJoinOption. Field 1 fills join_option, and anything else is preserved as
    /// extension data for re-emission.
    /// </summary>
    private static noblesse.Request.GuildEditJoinOption Read(noblesse.Request.GuildEditJoinOption obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildEditJoinOption();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildEditJoinOption();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.join_option = num1;
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Request.GuildEditJoinOption();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GuildEmblemChange with symbol_id under field 1 and mark_id under field 2. Both are
    /// always present, so a receiver cannot tell a 0 value from an unset one.
    /// </summary>
    private static void Write(noblesse.Request.GuildEmblemChange obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildEmblemChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildEmblemChange), obj.GetType());
        }
        int num = obj.symbol_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num1 = obj.mark_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num1, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildEmblemChange, assigning fields 1 and 2 to symbol_id and mark_id and keeping
    /// unknown fields as extension data.
    /// </summary>
    private static noblesse.Request.GuildEmblemChange Read(noblesse.Request.GuildEmblemChange obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildEmblemChange();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.symbol_id = num1;
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildEmblemChange();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num2 = reader.ReadInt32();
                obj.mark_id = num2;
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildEmblemChange();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Request.GuildEmblemChange();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GuildJoin.guild_uid as field 1, header 0x08, followed by preserved unknown fields.
    /// </summary>
    private static void Write(noblesse.Request.GuildJoin obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildJoin))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildJoin), obj.GetType());
        }
        int num = obj.guild_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildJoin. Field 1 becomes guild_uid; with no fields, the returned instance keeps
    /// guild_uid at its default.
    /// </summary>
    private static noblesse.Request.GuildJoin Read(noblesse.Request.GuildJoin obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildJoin();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildJoin();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.guild_uid = num1;
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Request.GuildJoin();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GuildList.list_type as field 1 varint. The value is not checked against any set of
    /// allowed types.
    /// </summary>
    private static void Write(noblesse.Request.GuildList obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildList), obj.GetType());
        }
        int num = obj.list_type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildList, assigning field 1 to list_type and keeping any other field as extension
    /// data.
    /// </summary>
    private static noblesse.Request.GuildList Read(noblesse.Request.GuildList obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildList();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildList();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.list_type = num1;
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Request.GuildList();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GuildMasterChange.member_uid as field 1. Unlike GuildAccept, this type's member_uid
    /// uses field number 1.
    /// </summary>
    private static void Write(noblesse.Request.GuildMasterChange obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildMasterChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildMasterChange), obj.GetType());
        }
        int num = obj.member_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildMasterChange. Field 1 fills member_uid, and the lazy creation and empty-input
    /// fallback follow the same rules as the other readers.
    /// </summary>
    private static noblesse.Request.GuildMasterChange Read(noblesse.Request.GuildMasterChange obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildMasterChange();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildMasterChange();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.member_uid = num1;
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Request.GuildMasterChange();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GuildMemberKick with kick_type as field 1 and member_uid as field 2. Worked example:
    /// kick_type 1 and member_uid 42 encode as 08 01 10 2A.
    /// </summary>
    private static void Write(noblesse.Request.GuildMemberKick obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.GuildMemberKick))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.GuildMemberKick), obj.GetType());
        }
        int num = obj.kick_type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num1 = obj.member_uid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num1, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildMemberKick. Fields 1 and 2 fill kick_type and member_uid regardless of arrival
    /// order, and any other field number is stored as extension data.
    /// </summary>
    private static noblesse.Request.GuildMemberKick Read(noblesse.Request.GuildMemberKick obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildMemberKick();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num1 = reader.ReadInt32();
                obj.kick_type = num1;
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildMemberKick();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num2 = reader.ReadInt32();
                obj.member_uid = num2;
            }
            else
            {
                if (obj == null)
                {
                    obj = new noblesse.Request.GuildMemberKick();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
        }
        // When the input holds no fields and no obj was supplied, a default GuildMemberKick is
        // created here, so the method always returns an instance.
        if (obj == null)
        {
            obj = new noblesse.Request.GuildMemberKick();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
}
