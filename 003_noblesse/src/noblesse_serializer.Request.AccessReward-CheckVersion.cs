/*
 * Converts several request messages to and from the protobuf wire format, with one static Write
 * and one static Read overload per message type on a TypeModel subclass. Each Write emits its
 * fields in field-number order, nests a sub-message inside a length-prefixed block by calling the
 * Write overload for that sub-message's type, and ends by re-emitting unknown fields kept from an
 * earlier read. Each Read loops over field headers until the current message or sub-item ends,
 * creates the target only when it first needs one, and registers that new instance with the
 * reader. When the caller passes an instance, Read merges into it instead of replacing it. A Write
 * and its Read agree only through shared field numbers and wire types, and these must stay matched
 * for a value to survive a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel
{
    /// <summary>
    /// Field 1 is always emitted, even when it is zero. Field 2 is emitted only when a sub-message
    /// is present, so a missing field 2 on the wire means event_info was null.
    /// </summary>
    private static void Write(noblesse.Request.AccessReward obj, ProtoWriter writer)
    {
        // The type check is exact rather than an is-check. A derived instance is rejected with an
        // exception instead of having its extra members silently dropped.
        if ((object)obj.GetType() != (object)typeof(noblesse.Request.AccessReward)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.AccessReward), obj.GetType());
        int tmp0 = obj.access_index;
        // Integers have no default-value test, so 0 is still written as a header byte plus one
        // value byte. A negative int32 is sign-extended to a ten-byte varint, so -1 costs eleven
        // bytes including the header.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp0, writer);
        noblesse.Common.EventQuestAction tmp1 = obj.event_info;
        // A null sub-message is skipped entirely rather than written as an empty block.
        if (tmp1 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // StartSubItem reserves the length prefix for the nested message. Its token must be
            // handed to the matching EndSubItem after the nested Write, so that the prefix
            // receives the real length.
            var tmp2 = ProtoWriter.StartSubItem(tmp1, writer);
            // This call resolves by the static type of tmp1 to the EventQuestAction overload of
            // Write, which writes the nested message's own fields inside the open block.
            Write(tmp1, writer);
            ProtoWriter.EndSubItem(tmp2, writer);
        }
        // Re-emits the fields that an earlier Read stored in its default branch, so field numbers
        // this code does not know survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges the stream into obj when one is passed, otherwise builds a new instance. The caller
    /// must use the returned value, because obj may be null on entry.
    /// </summary>
    private static noblesse.Request.AccessReward Read(noblesse.Request.AccessReward obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Fields are applied in stream order, so a repeated scalar field keeps the last
        // value seen.
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    // The instance is created inside each case instead of once up front, so that
                    // an instance supplied by the caller is reused. NoteObject registers the newly
                    // created instance with the reader.
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AccessReward(), source);
                    int tmp3 = source.ReadInt32();
                    obj.access_index = tmp3;
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AccessReward(), source);
                    // From here until EndSubItem, the reader is limited to the nested message's
                    // length, so the nested Read stops at that boundary instead of consuming the
                    // outer message's remaining fields.
                    var tmp4 = ProtoReader.StartSubItem(source);
                    noblesse.Common.EventQuestAction tmp5 = obj.event_info;
                    // The current event_info is passed in, so a second occurrence of field 2 can
                    // be merged onto the value already read.
                    noblesse.Common.EventQuestAction tmp6 = Read(tmp5, source);
                    // Closes the sub-item opened above and restores the outer message's limits.
                    // Without this call, later outer fields would be read in the wrong context.
                    ProtoReader.EndSubItem(tmp4, source);
                    noblesse.Common.EventQuestAction tmp7 = tmp6;
                    // Assigned only when the result is non-null, so an event_info that is already
                    // set is never cleared here.
                    if (tmp7 != null) obj.event_info = tmp7;
                    break;
                }
                default:
                {
                    // Unknown field numbers are copied into obj's extension storage rather than
                    // dropped, and the Write overload for this type re-emits them.
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AccessReward(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // Reached when the stream has no fields at all, as with a zero-length payload or an empty
        // sub-item. The caller then gets a default instance instead of null.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AccessReward(), source);
        return obj;
    }
    /// <summary>
    /// Both token strings are optional on the wire, while link_account_type is written
    /// unconditionally, following the same rule as the integers above.
    /// </summary>
    private static void Write(noblesse.Request.AccountLink obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(noblesse.Request.AccountLink)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.AccountLink), obj.GetType());
        string tmp0 = obj.user_token;
        // A null user_token omits field 1 entirely, so a reader merging into an existing instance
        // keeps that instance's token.
        if (tmp0 != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(tmp0, writer);
        }
        int tmp1 = obj.link_account_type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp1, writer);
        string tmp2 = obj.link_user_token;
        if (tmp2 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(tmp2, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static noblesse.Request.AccountLink Read(noblesse.Request.AccountLink obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AccountLink(), source);
                    string tmp3 = source.ReadString();
                    // A null read result leaves any existing user_token untouched when merging
                    // into a supplied instance.
                    if (tmp3 != null) obj.user_token = tmp3;
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AccountLink(), source);
                    // This overwrites rather than merges: the last occurrence of field 2 in the
                    // stream wins.
                    int tmp4 = source.ReadInt32();
                    obj.link_account_type = tmp4;
                    break;
                }
                case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AccountLink(), source);
                    string tmp5 = source.ReadString();
                    // Uses the same null guard as user_token, so merging never replaces a present
                    // link_user_token with null.
                    if (tmp5 != null) obj.link_user_token = tmp5;
                    break;
                }
                default:
                {
                    // Any field other than 1, 2 or 3 lands here and is preserved for the next
                    // Write.
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AccountLink(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty AccountLink payload yields an instance whose strings keep their constructor
        // defaults.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AccountLink(), source);
        return obj;
    }
    /// <summary>
    /// Both fields are plain varints written unconditionally, so the size depends only on their
    /// magnitudes. For example, skill_id 5 and skill_type 1 take two bytes each, four bytes in
    /// total before any extension data.
    /// </summary>
    private static void Write(noblesse.Request.AddPlayerSkill obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(noblesse.Request.AddPlayerSkill)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.AddPlayerSkill), obj.GetType());
        int tmp0 = obj.skill_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp0, writer);
        int tmp1 = obj.skill_type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp1, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static noblesse.Request.AddPlayerSkill Read(noblesse.Request.AddPlayerSkill obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AddPlayerSkill(), source);
                    // A value sent as a larger varint than int32 can hold is handled by ReadInt32.
                    // This code adds no range check of its own.
                    int tmp3 = source.ReadInt32();
                    obj.skill_id = tmp3;
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AddPlayerSkill(), source);
                    int tmp4 = source.ReadInt32();
                    obj.skill_type = tmp4;
                    break;
                }
                default:
                {
                    // Keeps unrecognised fields on the message, so they survive the round trip as
                    // described for AccessReward.
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AddPlayerSkill(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // With an empty stream, skill_id and skill_type keep whatever the constructor set.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AddPlayerSkill(), source);
        return obj;
    }
    /// <summary>
    /// Uses the same two-varint layout as AddPlayerSkill. Changing a field number here would move
    /// the value to a different slot for any reader using the old number.
    /// </summary>
    private static void Write(noblesse.Request.AdventureEnd obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(noblesse.Request.AdventureEnd)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.AdventureEnd), obj.GetType());
        int tmp0 = obj.adventure_index;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp0, writer);
        int tmp1 = obj.decision_flag;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp1, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static noblesse.Request.AdventureEnd Read(noblesse.Request.AdventureEnd obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AdventureEnd(), source);
                    int tmp3 = source.ReadInt32();
                    obj.adventure_index = tmp3;
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AdventureEnd(), source);
                    int tmp4 = source.ReadInt32();
                    // decision_flag is stored as a raw integer. No value is checked or mapped
                    // while reading.
                    obj.decision_flag = tmp4;
                    break;
                }
                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AdventureEnd(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // Guarantees a non-null return for an empty AdventureEnd payload.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AdventureEnd(), source);
        return obj;
    }
    /// <summary>
    /// The list is written unpacked, with one header per element, so [3, 7] becomes header 3, value
    /// 3, header 3, value 7. A null or empty list writes nothing for field 3.
    /// </summary>
    private static void Write(noblesse.Request.AdventureStart obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(noblesse.Request.AdventureStart)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.AdventureStart), obj.GetType());
        int tmp0 = obj.adventure_index;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp0, writer);
        int tmp1 = obj.adventure_difficulty;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp1, writer);
        List<int> tmp2 = obj.character_list;
        if (tmp2 != null)
        {
            // Elements are written in list order, and the reader adds them in the same order.
            foreach (int tmp4 in tmp2)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp4, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static noblesse.Request.AdventureStart Read(noblesse.Request.AdventureStart obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AdventureStart(), source);
                    int tmp3 = source.ReadInt32();
                    obj.adventure_index = tmp3;
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AdventureStart(), source);
                    int tmp4 = source.ReadInt32();
                    obj.adventure_difficulty = tmp4;
                    break;
                }
                case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AdventureStart(), source);
                    // Field 3 may arrive packed or unpacked. The wire type of the header just read
                    // decides which branch below handles it.
                    List<int> tmp5 = obj.character_list;
                    if (tmp5 == null) tmp5 = new List<int>();
                    // Unpacked path: the first value belongs to the header already consumed.
                    // TryReadFieldHeader then consumes further headers only while they carry the
                    // same field number, leaving any other header for the outer loop.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        // num is reused to hold the field number being repeated. The outer loop
                        // reassigns it on its next header read, so the switch is unaffected.
                        num = source.FieldNumber;
                        do { tmp5.Add(source.ReadInt32()); }
                        while (source.TryReadFieldHeader(num));
                    }
                    else
                    {
                        // Packed path: one length-delimited block holds back-to-back varints.
                        // HasSubValue reports false at the block's end, and EndSubItem then
                        // returns to the outer message.
                        var tmp6 = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) tmp5.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(tmp6, source);
                    }
                    break;
                }
                default:
                {
                    // Unknown fields in an AdventureStart are kept on the instance, as in the
                    // other Read overloads.
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AdventureStart(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty payload gives an instance whose character_list is whatever the constructor
        // created.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.AdventureStart(), source);
        return obj;
    }
    /// <summary>
    /// Carries two optional sub-messages of different types, each in its own length-prefixed block.
    /// Each inner Write call picks its overload by the variable's static type: Receipt for field 2
    /// and EventQuestAction for field 3.
    /// </summary>
    private static void Write(noblesse.Request.BuyShop obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(noblesse.Request.BuyShop)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.BuyShop), obj.GetType());
        int tmp0 = obj.shop_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp0, writer);
        noblesse.Common.Receipt tmp1 = obj.receipt;
        if (tmp1 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var tmp2 = ProtoWriter.StartSubItem(tmp1, writer);
            // This goes to the Receipt overload, so the receipt's own fields are written between
            // StartSubItem and EndSubItem.
            Write(tmp1, writer);
            ProtoWriter.EndSubItem(tmp2, writer);
        }
        noblesse.Common.EventQuestAction tmp3 = obj.event_info;
        if (tmp3 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            var tmp4 = ProtoWriter.StartSubItem(tmp3, writer);
            Write(tmp3, writer);
            ProtoWriter.EndSubItem(tmp4, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static noblesse.Request.BuyShop Read(noblesse.Request.BuyShop obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.BuyShop(), source);
                    int tmp3 = source.ReadInt32();
                    obj.shop_id = tmp3;
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.BuyShop(), source);
                    var tmp4 = ProtoReader.StartSubItem(source);
                    noblesse.Common.Receipt tmp5 = obj.receipt;
                    // Reads the nested Receipt within the limit set by StartSubItem, passing in
                    // any receipt already present so a repeated field 2 merges onto it.
                    noblesse.Common.Receipt tmp6 = Read(tmp5, source);
                    ProtoReader.EndSubItem(tmp4, source);
                    noblesse.Common.Receipt tmp7 = tmp6;
                    // Only a non-null result replaces the current receipt.
                    if (tmp7 != null) obj.receipt = tmp7;
                    break;
                }
                case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.BuyShop(), source);
                    var tmp8 = ProtoReader.StartSubItem(source);
                    noblesse.Common.EventQuestAction tmp9 = obj.event_info;
                    // Uses the same pattern as field 2, but for EventQuestAction. Each sub-item
                    // has its own token, so the two blocks cannot be closed against each other's
                    // limits.
                    noblesse.Common.EventQuestAction tmp10 = Read(tmp9, source);
                    ProtoReader.EndSubItem(tmp8, source);
                    noblesse.Common.EventQuestAction tmp11 = tmp10;
                    if (tmp11 != null) obj.event_info = tmp11;
                    break;
                }
                default:
                {
                    // Field numbers other than 1 to 3 are preserved as extension data.
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.BuyShop(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.BuyShop(), source);
        return obj;
    }
    /// <summary>
    /// Here account_type is field 1 and user_token is field 2, the reverse of AccountLink, where
    /// the token is field 1. The numbers, not the names, decide which slot a value lands in.
    /// </summary>
    private static void Write(noblesse.Request.CancelWithDrawUser obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(noblesse.Request.CancelWithDrawUser)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.CancelWithDrawUser), obj.GetType());
        int tmp0 = obj.account_type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp0, writer);
        string tmp1 = obj.user_token;
        // A null user_token omits field 2, and the reader then leaves its existing token in place.
        if (tmp1 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(tmp1, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static noblesse.Request.CancelWithDrawUser Read(noblesse.Request.CancelWithDrawUser obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.CancelWithDrawUser(), source);
                    int tmp3 = source.ReadInt32();
                    obj.account_type = tmp3;
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.CancelWithDrawUser(), source);
                    string tmp4 = source.ReadString();
                    // When a supplied instance is merged, the token changes only if field 2 is
                    // present with a non-null value.
                    if (tmp4 != null) obj.user_token = tmp4;
                    break;
                }
                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.CancelWithDrawUser(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // Guarantees a non-null return for an empty CancelWithDrawUser payload.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.CancelWithDrawUser(), source);
        return obj;
    }
    /// <summary>
    /// Pairs an optional string with a flag that is always written.
    /// </summary>
    private static void Write(noblesse.Request.ChangeNickName obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(noblesse.Request.ChangeNickName)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.ChangeNickName), obj.GetType());
        string tmp0 = obj.change_nickname;
        if (tmp0 != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(tmp0, writer);
        }
        bool tmp1 = obj.create_flag;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // The boolean goes out as a one-byte varint, 1 for true and 0 for false. Like the
        // integers, it is written even when false, so the flag always costs two bytes with its
        // header.
        ProtoWriter.WriteBoolean(tmp1, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static noblesse.Request.ChangeNickName Read(noblesse.Request.ChangeNickName obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.ChangeNickName(), source);
                    string tmp3 = source.ReadString();
                    // A null read leaves change_nickname as it was.
                    if (tmp3 != null) obj.change_nickname = tmp3;
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.ChangeNickName(), source);
                    // Reads the varint written by WriteBoolean above, and the last occurrence of
                    // field 2 wins.
                    bool tmp4 = source.ReadBoolean();
                    obj.create_flag = tmp4;
                    break;
                }
                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.ChangeNickName(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty payload yields an instance with the constructor's default nickname and flag.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.ChangeNickName(), source);
        return obj;
    }
    /// <summary>
    /// Writes three integers unconditionally. skill_type is field 1 and skill_id is field 2 here,
    /// the opposite of AddPlayerSkill, so the two messages place these values differently on the
    /// wire.
    /// </summary>
    private static void Write(noblesse.Request.ChangePlayerSkill obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(noblesse.Request.ChangePlayerSkill)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.ChangePlayerSkill), obj.GetType());
        int tmp0 = obj.skill_type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp0, writer);
        int tmp1 = obj.skill_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp1, writer);
        int tmp2 = obj.change_skill_id;
        // change_skill_id is field 3 and is written even when zero, so a reader cannot tell an
        // explicit 0 from the default by absence.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp2, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static noblesse.Request.ChangePlayerSkill Read(noblesse.Request.ChangePlayerSkill obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.ChangePlayerSkill(), source);
                    int tmp3 = source.ReadInt32();
                    obj.skill_type = tmp3;
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.ChangePlayerSkill(), source);
                    int tmp4 = source.ReadInt32();
                    obj.skill_id = tmp4;
                    break;
                }
                case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.ChangePlayerSkill(), source);
                    int tmp5 = source.ReadInt32();
                    // Overwrites any earlier change_skill_id from the same stream.
                    obj.change_skill_id = tmp5;
                    break;
                }
                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.ChangePlayerSkill(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // Guarantees a non-null return for an empty ChangePlayerSkill payload.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.ChangePlayerSkill(), source);
        return obj;
    }
    /// <summary>
    /// Writes field 1 as an unpacked repeated integer, element by element, and follows it with the
    /// optional event sub-message in field 2.
    /// </summary>
    private static void Write(noblesse.Request.CharacterDecomposition obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(noblesse.Request.CharacterDecomposition)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.CharacterDecomposition), obj.GetType());
        List<int> tmp0 = obj.character_uid_list;
        if (tmp0 != null)
        {
            // Duplicates in the list are written as they appear. This writer neither removes nor
            // sorts them.
            foreach (int tmp2 in tmp0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp2, writer);
            }
        }
        noblesse.Common.EventQuestAction tmp3 = obj.event_info;
        if (tmp3 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var tmp4 = ProtoWriter.StartSubItem(tmp3, writer);
            Write(tmp3, writer);
            ProtoWriter.EndSubItem(tmp4, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static noblesse.Request.CharacterDecomposition Read(noblesse.Request.CharacterDecomposition obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.CharacterDecomposition(), source);
                    // The list currently on obj is used first, so merging into a supplied instance
                    // appends to its existing entries.
                    List<int> tmp11 = obj.character_uid_list;
                    if (tmp11 == null) tmp11 = new List<int>();
                    // This uses the same packed-or-unpacked choice as AdventureStart's field 3,
                    // keyed on the wire type of the current header.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        num = source.FieldNumber;
                        do { tmp11.Add(source.ReadInt32()); }
                        while (source.TryReadFieldHeader(num));
                    }
                    else
                    {
                        // The packed block for field 1 is bounded by its own length prefix. Values
                        // are added until HasSubValue reports the end.
                        var tmp12 = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) tmp11.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(tmp12, source);
                    }
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.CharacterDecomposition(), source);
                    var tmp13 = ProtoReader.StartSubItem(source);
                    noblesse.Common.EventQuestAction tmp14 = obj.event_info;
                    // Merges the nested EventQuestAction onto the current event_info while the
                    // reader is confined to the sub-item.
                    noblesse.Common.EventQuestAction tmp15 = Read(tmp14, source);
                    ProtoReader.EndSubItem(tmp13, source);
                    noblesse.Common.EventQuestAction tmp16 = tmp15;
                    // The existing event_info is kept unless a non-null nested result replaces it.
                    if (tmp16 != null) obj.event_info = tmp16;
                    break;
                }
                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.CharacterDecomposition(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty payload returns an instance with the constructor's default list and event_info.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.CharacterDecomposition(), source);
        return obj;
    }
    /// <summary>
    /// This is a single-field message whose version integer is always written. Even version 0
    /// produces two bytes: header byte 8 for field 1 as a varint, then value byte 0.
    /// </summary>
    private static void Write(noblesse.Request.CheckVersion obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(noblesse.Request.CheckVersion)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.CheckVersion), obj.GetType());
        int tmp0 = obj.current_version;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp0, writer);
        // Any stored unknown fields follow the version field.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static noblesse.Request.CheckVersion Read(noblesse.Request.CheckVersion obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.CheckVersion(), source);
                    // A repeated field 1 keeps only its last value.
                    int tmp3 = source.ReadInt32();
                    obj.current_version = tmp3;
                    break;
                }
                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.CheckVersion(), source);
                    // Unknown fields sent alongside the version are retained on the instance.
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty payload yields a CheckVersion whose current_version is its constructor default.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Request.CheckVersion(), source);
        return obj;
    }
}
