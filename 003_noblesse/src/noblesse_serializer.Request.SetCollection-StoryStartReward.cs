/*
 * Hand-written protobuf-net serialization code that converts a group of request message objects to
 * and from the protocol buffer wire format as part of a custom TypeModel. Each message has a Write
 * method and a Read method, and the compiler picks the right one from the parameter type. Write
 * emits each field header and value in field-number order, writes a nested EventQuestAction as a
 * length-prefixed sub-item only when it is present, and then appends any retained unknown fields.
 * Read loops over field headers until the reader returns 0, sets the matching member, and keeps
 * any unrecognised field as extension data. Nested messages are read by calling the
 * EventQuestAction overload of Read between StartSubItem and EndSubItem, so the reader stays
 * positioned correctly for the outer message.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class noblesse_serializer : TypeModel
{
    /// <summary>
    /// Reads a SetCollection from the stream, or merges into the instance passed in when it is not
    /// null; scalar fields then overwrite, and repeated values are appended to an existing list.
    /// The object is created lazily, on the first field seen or after the loop, so a
    /// caller-supplied instance is never replaced.
    /// </summary>
    private static global::noblesse.Request.SetCollection Read(global::noblesse.Request.SetCollection instance, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; if a field number appears twice, the later value wins for scalar fields.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            // NoteObject registers the new object with the reader as soon as it exists, before its
            // fields are filled, so reference tracking sees the same instance that is then
            // populated and returned.
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.SetCollection(), source);
            instance.collect_type = source.ReadInt32();
            break;
            case 2:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.SetCollection(), source);
            // When hero_group already holds a list, values are added to it rather than replacing
            // it, so reading the same field twice accumulates entries.
            var tmp160 = instance.hero_group ?? new global::System.Collections.Generic.List<int>();
            // Repeated int32 can arrive in either encoding. Unpacked, each value has its own
            // field-2 header with wire type Variant, giving tag (2<<3)|0 = 16. Packed, one header
            // with wire type String, giving tag (2<<3)|2 = 18, is followed by a byte length and
            // then the varints back to back.
            if (source.WireType != WireType.String)
            {
                int fieldNumberarray = source.FieldNumber;
                // Unpacked branch: the value for the header already consumed is read first.
                // TryReadFieldHeader then consumes the next header only when it is also field 2,
                // so a run such as 16 03 16 05 yields 3 and 5 and stops before any other field.
                do
                {
                    tmp160.Add(source.ReadInt32());
                } while (source.TryReadFieldHeader(fieldNumberarray));

            }
            else
            {
                // Packed branch: StartSubItem reads the length prefix and limits the reader to
                // that many bytes. For example, 18 02 03 05 gives a two-byte body holding the
                // varints 3 and 5.
                SubItemToken tmp = ProtoReader.StartSubItem(source);
                // HasSubValue reports whether bytes remain inside the packed body, so an empty
                // body (length 0) adds nothing.
                while (ProtoReader.HasSubValue(WireType.Variant, source))
                    tmp160.Add(source.ReadInt32());
                // EndSubItem must pair with the token from StartSubItem; it restores the outer
                // message boundary so the main loop resumes after the packed block.
                ProtoReader.EndSubItem(tmp, source);
            }
            break;
            default:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.SetCollection(), source);
            // Fields this type does not know are kept on the instance as extension data rather
            // than dropped, and the matching Write call emits them again on output.
            source.AppendExtensionData(instance);
            break;
        }
        // An empty message produces no field headers, so the loop body never runs; this line
        // ensures that even zero bytes of input return a new, registered object instead of null.
        if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.SetCollection(), source);
        return instance;
    }
    /// <summary>
    /// Writes both int32 fields as varints every time, without omitting zero values.
    /// </summary>
    private static void Write(global::noblesse.Request.SetHeroCostume instance, ProtoWriter dest)
    {
        // The exact-type check rejects derived types. A subclass instance throws here instead of
        // being written with only the base fields.
        if (instance.GetType() != typeof(global::noblesse.Request.SetHeroCostume)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.SetHeroCostume), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.hero_uid, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.costume_index, dest);
        // Extension data is written last, after the known fields, so retained unknown fields
        // follow fields 1 and 2 in the output.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Same merge-or-create pattern as the other Read methods: hero_uid comes from field 1 and
    /// costume_index from field 2, and any other field number goes to extension data.
    /// </summary>
    private static global::noblesse.Request.SetHeroCostume Read(global::noblesse.Request.SetHeroCostume instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.SetHeroCostume(), source);
            instance.hero_uid = source.ReadInt32();
            break;
            case 2:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.SetHeroCostume(), source);
            instance.costume_index = source.ReadInt32();
            break;
            default:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.SetHeroCostume(), source);
            source.AppendExtensionData(instance);
            break;
        }
        if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.SetHeroCostume(), source);
        return instance;
    }
    /// <summary>
    /// A single varint field 1 carries tutorial_lv, and then any extension data is appended.
    /// </summary>
    private static void Write(global::noblesse.Request.SetTutorialLv instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::noblesse.Request.SetTutorialLv)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.SetTutorialLv), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.tutorial_lv, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads tutorial_lv from field 1. If the field is missing, the returned object keeps whatever
    /// value the constructor or the merged instance already held.
    /// </summary>
    private static global::noblesse.Request.SetTutorialLv Read(global::noblesse.Request.SetTutorialLv instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.SetTutorialLv(), source);
            instance.tutorial_lv = source.ReadInt32();
            break;
            default:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.SetTutorialLv(), source);
            source.AppendExtensionData(instance);
            break;
        }
        if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.SetTutorialLv(), source);
        return instance;
    }
    /// <summary>
    /// Writes round_win as field 1 with varint encoding, after the same exact-type check used by
    /// every Write here.
    /// </summary>
    private static void Write(global::noblesse.Request.StaminaBattleEnd instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::noblesse.Request.StaminaBattleEnd)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.StaminaBattleEnd), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.round_win, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads round_win from field 1 and keeps every other field as extension data.
    /// </summary>
    private static global::noblesse.Request.StaminaBattleEnd Read(global::noblesse.Request.StaminaBattleEnd instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StaminaBattleEnd(), source);
            instance.round_win = source.ReadInt32();
            break;
            default:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StaminaBattleEnd(), source);
            source.AppendExtensionData(instance);
            break;
        }
        if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StaminaBattleEnd(), source);
        return instance;
    }
    /// <summary>
    /// Writes target_step unconditionally. The optional event_info goes out as field 2 only when it
    /// is not null, so readers must treat it as possibly absent.
    /// </summary>
    private static void Write(global::noblesse.Request.StaminaBattleStart instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::noblesse.Request.StaminaBattleStart)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.StaminaBattleStart), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.target_step, dest);
        global::noblesse.Common.EventQuestAction tmp107 = instance.event_info;
        if(tmp107 != null)
        {
            // Wire type String marks field 2 as length-delimited, which is how embedded messages
            // are framed.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem and EndSubItem frame the nested message with its byte length. The
            // recursive Write call between them resolves to the EventQuestAction overload, and its
            // output becomes the sub-item body.
            SubItemToken token = ProtoWriter.StartSubItem(tmp107, dest);
            Write(tmp107, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads target_step and an optional nested event_info. Unknown fields are kept as extension
    /// data.
    /// </summary>
    private static global::noblesse.Request.StaminaBattleStart Read(global::noblesse.Request.StaminaBattleStart instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StaminaBattleStart(), source);
            instance.target_step = source.ReadInt32();
            break;
            case 2:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StaminaBattleStart(), source);
            // The current event_info is passed into the nested Read, so repeated occurrences of
            // field 2 merge into one object instead of replacing it.
            var tmp173 = instance.event_info;
            SubItemToken token = ProtoReader.StartSubItem(source);
            // Inside the sub-item, the nested Read stops at the sub-item's end because
            // ReadFieldHeader returns 0 there, not at the end of the outer message.
            var tmp173Read = Read(tmp173, source);
            ProtoReader.EndSubItem(token, source);
            // The member is assigned only when the nested Read returned an object, so a null
            // result leaves the existing event_info unchanged.
            if (tmp173Read != null) instance.event_info = tmp173Read;
            break;
            default:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StaminaBattleStart(), source);
            source.AppendExtensionData(instance);
            break;
        }
        if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StaminaBattleStart(), source);
        return instance;
    }
    /// <summary>
    /// Writes dungeon_id, buff_gold and is_cash as fields 1 to 3. The boolean is sent as a varint
    /// of 0 or 1.
    /// </summary>
    private static void Write(global::noblesse.Request.StartDailyDungeon instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::noblesse.Request.StartDailyDungeon)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.StartDailyDungeon), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.dungeon_id, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.buff_gold, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(instance.is_cash, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fields 1 to 3 into dungeon_id, buff_gold and is_cash. Each case creates the object
    /// lazily, so the fields may arrive in any order.
    /// </summary>
    private static global::noblesse.Request.StartDailyDungeon Read(global::noblesse.Request.StartDailyDungeon instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartDailyDungeon(), source);
            instance.dungeon_id = source.ReadInt32();
            break;
            case 2:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartDailyDungeon(), source);
            instance.buff_gold = source.ReadInt32();
            break;
            case 3:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartDailyDungeon(), source);
            // ReadBoolean decodes the varint at field 3 into is_cash.
            instance.is_cash = source.ReadBoolean();
            break;
            default:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartDailyDungeon(), source);
            source.AppendExtensionData(instance);
            break;
        }
        if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartDailyDungeon(), source);
        return instance;
    }
    /// <summary>
    /// Writes cash_flag as a varint boolean in field 1, then event_info as a length-delimited field
    /// 2 only when it is set.
    /// </summary>
    private static void Write(global::noblesse.Request.StartPVP instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::noblesse.Request.StartPVP)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.StartPVP), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(instance.cash_flag, dest);
        // The local copy is read once, so the null check and the nested Write use the same
        // reference.
        global::noblesse.Common.EventQuestAction tmp126 = instance.event_info;
        if(tmp126 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tmp126, dest);
            Write(tmp126, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads cash_flag from field 1 and merges a nested event_info from field 2, following the same
    /// sub-item steps used by StaminaBattleStart.
    /// </summary>
    private static global::noblesse.Request.StartPVP Read(global::noblesse.Request.StartPVP instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartPVP(), source);
            instance.cash_flag = source.ReadBoolean();
            break;
            case 2:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartPVP(), source);
            var tmp165 = instance.event_info;
            SubItemToken token = ProtoReader.StartSubItem(source);
            // The existing event_info, or null, is handed to the nested Read, which fills it or
            // creates a new one.
            var tmp165Read = Read(tmp165, source);
            ProtoReader.EndSubItem(token, source);
            // Only a non-null result is stored; otherwise the previous event_info remains.
            if (tmp165Read != null) instance.event_info = tmp165Read;
            break;
            default:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartPVP(), source);
            source.AppendExtensionData(instance);
            break;
        }
        if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartPVP(), source);
        return instance;
    }
    /// <summary>
    /// Writes friend_uid, dungeon_id and buff_gold as int32 varints in fields 1, 2 and 3, with no
    /// nested message.
    /// </summary>
    private static void Write(global::noblesse.Request.StartSecretDungeon instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::noblesse.Request.StartSecretDungeon)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.StartSecretDungeon), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.friend_uid, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.dungeon_id, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.buff_gold, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads friend_uid, dungeon_id and buff_gold from fields 1 to 3. A duplicated field number
    /// overwrites the earlier value.
    /// </summary>
    private static global::noblesse.Request.StartSecretDungeon Read(global::noblesse.Request.StartSecretDungeon instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartSecretDungeon(), source);
            instance.friend_uid = source.ReadInt32();
            break;
            case 2:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartSecretDungeon(), source);
            instance.dungeon_id = source.ReadInt32();
            break;
            case 3:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartSecretDungeon(), source);
            instance.buff_gold = source.ReadInt32();
            break;
            default:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartSecretDungeon(), source);
            source.AppendExtensionData(instance);
            break;
        }
        if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartSecretDungeon(), source);
        return instance;
    }
    /// <summary>
    /// Writes stage_id as field 1 and buff_gold as field 2, both always present, followed by
    /// extension data.
    /// </summary>
    private static void Write(global::noblesse.Request.StartStoryStage instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::noblesse.Request.StartStoryStage)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.StartStoryStage), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.stage_id, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.buff_gold, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads stage_id and buff_gold and keeps other fields as extension data. Input with no fields
    /// yields a default-constructed object.
    /// </summary>
    private static global::noblesse.Request.StartStoryStage Read(global::noblesse.Request.StartStoryStage instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartStoryStage(), source);
            instance.stage_id = source.ReadInt32();
            break;
            case 2:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartStoryStage(), source);
            instance.buff_gold = source.ReadInt32();
            break;
            default:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartStoryStage(), source);
            source.AppendExtensionData(instance);
            break;
        }
        if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartStoryStage(), source);
        return instance;
    }
    /// <summary>
    /// Writes stage_id and buff_gold, and then event_info as field 3 only when it is not null. The
    /// nested field number here is 3 because fields 1 and 2 are already taken.
    /// </summary>
    private static void Write(global::noblesse.Request.StartTowerDungeon instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::noblesse.Request.StartTowerDungeon)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.StartTowerDungeon), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.stage_id, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.buff_gold, dest);
        global::noblesse.Common.EventQuestAction tmp137 = instance.event_info;
        if(tmp137 != null)
        {
            // Length-delimited header for field 3. The sub-item length is filled in when
            // EndSubItem runs.
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tmp137, dest);
            Write(tmp137, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads stage_id, buff_gold and, from field 3, a nested event_info that merges into any
    /// existing value.
    /// </summary>
    private static global::noblesse.Request.StartTowerDungeon Read(global::noblesse.Request.StartTowerDungeon instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartTowerDungeon(), source);
            instance.stage_id = source.ReadInt32();
            break;
            case 2:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartTowerDungeon(), source);
            instance.buff_gold = source.ReadInt32();
            break;
            // The nested read must stay between StartSubItem and EndSubItem so the reader consumes
            // exactly the sub-item's bytes and the outer loop resumes at the next field.
            case 3:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartTowerDungeon(), source);
            var tmp168 = instance.event_info;
            SubItemToken token = ProtoReader.StartSubItem(source);
            var tmp168Read = Read(tmp168, source);
            ProtoReader.EndSubItem(token, source);
            if (tmp168Read != null) instance.event_info = tmp168Read;
            break;
            default:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartTowerDungeon(), source);
            source.AppendExtensionData(instance);
            break;
        }
        if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartTowerDungeon(), source);
        return instance;
    }
    /// <summary>
    /// Writes buff_gold (field 1), is_cash (field 2, varint boolean) and, when present, event_info
    /// as a length-delimited field 3.
    /// </summary>
    private static void Write(global::noblesse.Request.StartWaveDungeon instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::noblesse.Request.StartWaveDungeon)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.StartWaveDungeon), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.buff_gold, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(instance.is_cash, dest);
        // When event_info is null no bytes are written for field 3, and reading the message back
        // leaves event_info as the constructor set it.
        global::noblesse.Common.EventQuestAction tmp180 = instance.event_info;
        if(tmp180 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tmp180, dest);
            Write(tmp180, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads buff_gold, is_cash and a nested event_info. The field numbers differ from
    /// StartTowerDungeon, so the two methods cannot share a case layout.
    /// </summary>
    private static global::noblesse.Request.StartWaveDungeon Read(global::noblesse.Request.StartWaveDungeon instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartWaveDungeon(), source);
            instance.buff_gold = source.ReadInt32();
            break;
            case 2:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartWaveDungeon(), source);
            instance.is_cash = source.ReadBoolean();
            break;
            case 3:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartWaveDungeon(), source);
            var tmp194 = instance.event_info;
            SubItemToken token = ProtoReader.StartSubItem(source);
            // Merges the nested EventQuestAction into the current event_info by calling that
            // type's Read overload.
            var tmp194Read = Read(tmp194, source);
            ProtoReader.EndSubItem(token, source);
            if (tmp194Read != null) instance.event_info = tmp194Read;
            break;
            default:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartWaveDungeon(), source);
            source.AppendExtensionData(instance);
            break;
        }
        if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StartWaveDungeon(), source);
        return instance;
    }
    /// <summary>
    /// Writes act_num as field 1 and reward_star as field 2, both as int32 varints, and then any
    /// retained unknown fields.
    /// </summary>
    private static void Write(global::noblesse.Request.StoryStartReward instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::noblesse.Request.StoryStartReward)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.StoryStartReward), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.act_num, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        // Negative int32 values written this way take the full ten-byte varint form, because they
        // are sign-extended to 64 bits.
        ProtoWriter.WriteInt32(instance.reward_star, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads act_num from field 1 and reward_star from field 2, and stores everything else as
    /// extension data for later re-emission.
    /// </summary>
    private static global::noblesse.Request.StoryStartReward Read(global::noblesse.Request.StoryStartReward instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StoryStartReward(), source);
            instance.act_num = source.ReadInt32();
            break;
            case 2:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StoryStartReward(), source);
            instance.reward_star = source.ReadInt32();
            break;
            default:
            if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StoryStartReward(), source);
            source.AppendExtensionData(instance);
            break;
        }
        // As in every Read here, this guarantees a non-null, registered result even when the
        // message body is empty.
        if(instance==null) ProtoReader.NoteObject(instance = new global::noblesse.Request.StoryStartReward(), source);
        return instance;
    }
}
