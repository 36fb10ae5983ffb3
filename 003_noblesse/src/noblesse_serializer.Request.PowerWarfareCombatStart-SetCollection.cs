/*
 * Converts a set of request messages to and from protobuf wire format using protobuf-net's
 * low-level ProtoReader and ProtoWriter, with one static Read or Write overload per message type
 * in a partial TypeModel subclass. Each Write checks the exact runtime type, writes the known
 * fields in ascending field-number order, and ends by replaying stored extension data. Each Read
 * loops over field headers until the reader reports none left, creates the instance when the first
 * field arrives, and routes unknown fields into extension data. Nested messages and packed lists
 * are wrapped in StartSubItem and EndSubItem calls, which must be paired around exactly the nested
 * content.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using noblesse;


public sealed partial class noblesse_serializer : TypeModel{
/// <summary>
/// Decodes a PowerWarfareCombatStart and merges it into the instance passed in when that is
/// non-null. Fields 1 to 3 are varint int32s copied straight onto zone_index, zone_number and
/// difficulty_selection, so a field repeated on the wire keeps only its last value.
/// </summary>
private static noblesse.Request.PowerWarfareCombatStart Read(noblesse.Request.PowerWarfareCombatStart instance, ProtoReader source)
{
    int num;
    // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing sub-item
    // when called for a nested message, and that ends the loop.
    while ((num = source.ReadFieldHeader())
        > 0)
    {
        switch (num)
        {
            case 1:
                {
                    // The object is built only when a field arrives, and NoteObject records it
                    // with the reader straight after construction, before any field is stored on
                    // it. Every case repeats this guard because the first field on the wire may
                    // have any number.
                    if(instance == null) {
                        noblesse.Request.PowerWarfareCombatStart newObj = new noblesse.Request.PowerWarfareCombatStart();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.zone_index = val;
                    break;
                }
            case 2:
                {
                    if(instance == null) {
                        noblesse.Request.PowerWarfareCombatStart newObj = new noblesse.Request.PowerWarfareCombatStart();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.zone_number = val;
                    break;
                }
            case 3:
                {
                    if(instance == null) {
                        noblesse.Request.PowerWarfareCombatStart newObj = new noblesse.Request.PowerWarfareCombatStart();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.difficulty_selection = val;
                    break;
                }
            default:
                {
                    // Any field number other than 1 to 3 is not dropped: its raw bytes go into the
                    // instance's extension data, so a later Write can emit them again through
                    // AppendExtensionData.
                    if(instance == null) {
                        noblesse.Request.PowerWarfareCombatStart newObj = new noblesse.Request.PowerWarfareCombatStart();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
        }
    }
    // Reached when the input had no fields at all and no instance was supplied, so an empty
    // message yields a default object rather than null; every path through this method returns a
    // non-null instance.
    if(instance == null) {
        noblesse.Request.PowerWarfareCombatStart newObj = new noblesse.Request.PowerWarfareCombatStart();
        ProtoReader.NoteObject(newObj, source);
        instance = newObj;
    }
    return instance;
}
/// <summary>
/// Encodes a PowerWarfareRank as the single varint field 1 followed by any extension data.
/// </summary>
private static void Write(noblesse.Request.PowerWarfareRank instance, ProtoWriter dest)
{
    // Calling GetType on a null instance throws NullReferenceException, so callers must not pass
    // null; a subclass is rejected by ThrowUnexpectedSubtype before any byte is written.
    System.Type type = instance.GetType();
    if (type != typeof(noblesse.Request.PowerWarfareRank)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.PowerWarfareRank), type);
    // rank_type is written even when it is 0, because there is no default-value skip. For example,
    // rank_type 3 becomes the tag byte 0x08 (field 1 shifted left three bits, wire type 0)
    // followed by 0x03.
    int val = instance.rank_type;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    // Unknown fields kept by Read are appended after the known ones. They survive a read then
    // write round trip, but they move to the end of the message.
    ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Uses the same create-on-first-field loop as the other readers, with only field 1 known; a
/// message holding only unknown fields still returns an instance whose rank_type is left unchanged.
/// </summary>
private static noblesse.Request.PowerWarfareRank Read(noblesse.Request.PowerWarfareRank instance, ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader())
        > 0)
    {
        switch (num)
        {
            case 1:
                {
                    if(instance == null) {
                        noblesse.Request.PowerWarfareRank newObj = new noblesse.Request.PowerWarfareRank();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.rank_type = val;
                    break;
                }
            default:
                {
                    if(instance == null) {
                        noblesse.Request.PowerWarfareRank newObj = new noblesse.Request.PowerWarfareRank();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
        }
    }
    if(instance == null) {
        noblesse.Request.PowerWarfareRank newObj = new noblesse.Request.PowerWarfareRank();
        ProtoReader.NoteObject(newObj, source);
        instance = newObj;
    }
    return instance;
}
/// <summary>
/// Encodes zone_number as field 1 with the varint wire type. Negative values are sign-extended by
/// WriteInt32 and take ten bytes on the wire, while for example 5 takes the two bytes 08 05.
/// </summary>
private static void Write(noblesse.Request.PowerWarfareZoneInfo instance, ProtoWriter dest)
{
    System.Type type = instance.GetType();
    if (type != typeof(noblesse.Request.PowerWarfareZoneInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.PowerWarfareZoneInfo), type);
    int val = instance.zone_number;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Decodes a PowerWarfareZoneInfo. Its field 1 maps to zone_number, whereas zone_number is field 2
/// in PowerWarfareCombatStart, so the numbering is per message and must match whoever writes each
/// one.
/// </summary>
private static noblesse.Request.PowerWarfareZoneInfo Read(noblesse.Request.PowerWarfareZoneInfo instance, ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader())
        > 0)
    {
        switch (num)
        {
            case 1:
                {
                    if(instance == null) {
                        noblesse.Request.PowerWarfareZoneInfo newObj = new noblesse.Request.PowerWarfareZoneInfo();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.zone_number = val;
                    break;
                }
            default:
                {
                    if(instance == null) {
                        noblesse.Request.PowerWarfareZoneInfo newObj = new noblesse.Request.PowerWarfareZoneInfo();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
        }
    }
    if(instance == null) {
        noblesse.Request.PowerWarfareZoneInfo newObj = new noblesse.Request.PowerWarfareZoneInfo();
        ProtoReader.NoteObject(newObj, source);
        instance = newObj;
    }
    return instance;
}
/// <summary>
/// Encodes the single string memo. When memo is null, field 1 is left out entirely and the reader
/// keeps its existing memo. An empty string is still written, as a length-delimited field of length
/// 0 (bytes 0A 00).
/// </summary>
private static void Write(noblesse.Request.ProfileMemo instance, ProtoWriter dest)
{
    System.Type type = instance.GetType();
    if (type != typeof(noblesse.Request.ProfileMemo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.ProfileMemo), type);
    string val = instance.memo;
    if(val != null) {
        // WireType.String is the protobuf length-delimited wire type, not just a text marker.
        // WriteString emits the UTF-8 byte count and then the bytes, so "hi" becomes 0A 02 68 69.
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(val, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
}
private static noblesse.Request.ProfileMemo Read(noblesse.Request.ProfileMemo instance, ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader())
        > 0)
    {
        switch (num)
        {
            case 1:
                {
                    if(instance == null) {
                        noblesse.Request.ProfileMemo newObj = new noblesse.Request.ProfileMemo();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    string val = source.ReadString();
                    // The null check means a decoded value can never clear memo; a field that
                    // carries an empty string does replace it.
                    if(val != null)  { instance.memo = val; }
                    break;
                }
            default:
                {
                    if(instance == null) {
                        noblesse.Request.ProfileMemo newObj = new noblesse.Request.ProfileMemo();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
        }
    }
    if(instance == null) {
        noblesse.Request.ProfileMemo newObj = new noblesse.Request.ProfileMemo();
        ProtoReader.NoteObject(newObj, source);
        instance = newObj;
    }
    return instance;
}
/// <summary>
/// Encodes the ProtocolVersion enum as a varint under field 1. Unlike the message writers it does
/// no subtype check and writes no extension data.
/// </summary>
private static void Write(noblesse.Request.ProtocolVersion instance, ProtoWriter dest)
{
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    // Only PROTOCOL_VERSION has a wire value. Any other value of the enum, including a cast
    // integer, reaches ThrowEnumException after the header has already gone out, so the
    // destination holds a partial field.
    switch(instance) {
        case noblesse.Request.ProtocolVersion.PROTOCOL_VERSION:
            // The enum member is written as this literal wire constant rather than as its
            // underlying integer, so the value on the wire is fixed here regardless of the enum's
            // declared numbering.
            ProtoWriter.WriteInt32(2018082819, dest);
            break;
        default:
            ProtoWriter.ThrowEnumException(dest, instance);
            break;
    }
}
/// <summary>
/// The instance argument is never read, so the result depends only on the next int32 in the stream.
/// This method reads no field header itself, so the caller must already have placed the reader on
/// the value.
/// </summary>
private static noblesse.Request.ProtocolVersion Read(noblesse.Request.ProtocolVersion instance, ProtoReader source)
{
    noblesse.Request.ProtocolVersion baseEnumVal = default(noblesse.Request.ProtocolVersion);
    int rawValue = source.ReadInt32();
    // Only the constant that Write emits maps back to PROTOCOL_VERSION. Any other raw value,
    // including 0, goes to ThrowEnumException instead of being kept as an unnamed enum value.
    switch(rawValue) {
        case 2018082819:
            baseEnumVal = noblesse.Request.ProtocolVersion.PROTOCOL_VERSION;
            break;
        default:
            source.ThrowEnumException(typeof(noblesse.Request.ProtocolVersion), rawValue);
            break;
    }
    return baseEnumVal;
}
/// <summary>
/// Encodes quest_id as the always-present field 1 and, only when event_info is non-null, event_info
/// as a nested message in field 2, followed by extension data.
/// </summary>
private static void Write(noblesse.Request.QuestReward instance, ProtoWriter dest)
{
    System.Type type = instance.GetType();
    if (type != typeof(noblesse.Request.QuestReward)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.QuestReward), type);
    int val = instance.quest_id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    noblesse.Common.EventQuestAction val1 = instance.event_info;
    if(val1 != null) {
        // A nested message is written as a length-delimited field. The header goes first,
        // StartSubItem opens the body, the EventQuestAction overload of Write fills it, and
        // EndSubItem completes the length prefix once the size is known. These calls must stay
        // paired and in this order.
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
    SubItemToken token = ProtoWriter.StartSubItem(val1, dest);
    Write(val1, dest);
    ProtoWriter.EndSubItem(token, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Decodes a QuestReward whose field 2 is a nested EventQuestAction. The nested body is read by the
/// EventQuestAction overload of Read within the bounds set by the sub-item token.
/// </summary>
private static noblesse.Request.QuestReward Read(noblesse.Request.QuestReward instance, ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader())
        > 0)
    {
        switch (num)
        {
            case 1:
                {
                    if(instance == null) {
                        noblesse.Request.QuestReward newObj = new noblesse.Request.QuestReward();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.quest_id = val;
                    break;
                }
            case 2:
                {
                    if(instance == null) {
                        noblesse.Request.QuestReward newObj = new noblesse.Request.QuestReward();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    // The current event_info is passed to the nested Read so that the nested
                    // reader can merge into it. A second field 2 in the same message therefore
                    // starts from what the first one produced.
                    noblesse.Common.EventQuestAction val = instance.event_info;
                    // StartSubItem limits the reader to the length-prefixed body, so the nested
                    // loop's ReadFieldHeader returns 0 at the body's end. EndSubItem then restores
                    // the outer message's bounds, and reading must go on from exactly there.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    val = Read(val, source);
                    ProtoReader.EndSubItem(token, source);
                    // A null result from the nested Read leaves event_info untouched.
                    if(val != null)  { instance.event_info = val; }
                    break;
                }
            default:
                {
                    if(instance == null) {
                        noblesse.Request.QuestReward newObj = new noblesse.Request.QuestReward();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
        }
    }
    if(instance == null) {
        noblesse.Request.QuestReward newObj = new noblesse.Request.QuestReward();
        ProtoReader.NoteObject(newObj, source);
        instance = newObj;
    }
    return instance;
}
/// <summary>
/// Encodes account_type as the always-present varint field 1 and the five string properties as
/// fields 2 to 6, each left out when null. For example, account_type 2 with user_token "ab" and
/// every other string null produces 08 02 12 02 61 62, followed by any extension data.
/// </summary>
private static void Write(noblesse.Request.RegisterUser instance, ProtoWriter dest)
{
    System.Type type = instance.GetType();
    if (type != typeof(noblesse.Request.RegisterUser)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.RegisterUser), type);
    int val = instance.account_type;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    string val1 = instance.user_token;
    if(val1 != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(val1, dest);
    }
    string val2 = instance.nickname;
    if(val2 != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(val2, dest);
    }
    string val3 = instance.device_info;
    if(val3 != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(val3, dest);
    }
    string val4 = instance.build_info;
    if(val4 != null) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        ProtoWriter.WriteString(val4, dest);
    }
    string val5 = instance.email;
    if(val5 != null) {
        ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
        ProtoWriter.WriteString(val5, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Fields may arrive in any order, and each case sets one property. The string cases overwrite only
/// on a non-null value, so when merging into an existing instance, strings missing from the input
/// keep their old values.
/// </summary>
private static noblesse.Request.RegisterUser Read(noblesse.Request.RegisterUser instance, ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader())
        > 0)
    {
        switch (num)
        {
            case 1:
                {
                    if(instance == null) {
                        noblesse.Request.RegisterUser newObj = new noblesse.Request.RegisterUser();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.account_type = val;
                    break;
                }
            case 2:
                {
                    if(instance == null) {
                        noblesse.Request.RegisterUser newObj = new noblesse.Request.RegisterUser();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    string val = source.ReadString();
                    if(val != null)  { instance.user_token = val; }
                    break;
                }
            case 3:
                {
                    if(instance == null) {
                        noblesse.Request.RegisterUser newObj = new noblesse.Request.RegisterUser();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    string val = source.ReadString();
                    if(val != null)  { instance.nickname = val; }
                    break;
                }
            case 4:
                {
                    if(instance == null) {
                        noblesse.Request.RegisterUser newObj = new noblesse.Request.RegisterUser();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    string val = source.ReadString();
                    if(val != null)  { instance.device_info = val; }
                    break;
                }
            case 5:
                {
                    if(instance == null) {
                        noblesse.Request.RegisterUser newObj = new noblesse.Request.RegisterUser();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    string val = source.ReadString();
                    if(val != null)  { instance.build_info = val; }
                    break;
                }
            case 6:
                {
                    if(instance == null) {
                        noblesse.Request.RegisterUser newObj = new noblesse.Request.RegisterUser();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    string val = source.ReadString();
                    if(val != null)  { instance.email = val; }
                    break;
                }
            default:
                {
                    if(instance == null) {
                        noblesse.Request.RegisterUser newObj = new noblesse.Request.RegisterUser();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
        }
    }
    if(instance == null) {
        noblesse.Request.RegisterUser newObj = new noblesse.Request.RegisterUser();
        ProtoReader.NoteObject(newObj, source);
        instance = newObj;
    }
    return instance;
}
/// <summary>
/// Writes all three int32 properties unconditionally as varints in the order 1, 2, 3. A zero
/// target_index still costs two bytes, 10 00, because the tag for field 2 with varint type is 0x10.
/// </summary>
private static void Write(noblesse.Request.RemodelingChange instance, ProtoWriter dest)
{
    System.Type type = instance.GetType();
    if (type != typeof(noblesse.Request.RemodelingChange)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.RemodelingChange), type);
    int val = instance.target_hero_uid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    int val1 = instance.target_index;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val1, dest);
    int val2 = instance.change_index;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val2, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Decodes a RemodelingChange, mapping fields 1, 2 and 3 to target_hero_uid, target_index and
/// change_index; a field repeated on the wire keeps its last value.
/// </summary>
private static noblesse.Request.RemodelingChange Read(noblesse.Request.RemodelingChange instance, ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader())
        > 0)
    {
        switch (num)
        {
            case 1:
                {
                    if(instance == null) {
                        noblesse.Request.RemodelingChange newObj = new noblesse.Request.RemodelingChange();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.target_hero_uid = val;
                    break;
                }
            case 2:
                {
                    if(instance == null) {
                        noblesse.Request.RemodelingChange newObj = new noblesse.Request.RemodelingChange();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.target_index = val;
                    break;
                }
            case 3:
                {
                    if(instance == null) {
                        noblesse.Request.RemodelingChange newObj = new noblesse.Request.RemodelingChange();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.change_index = val;
                    break;
                }
            default:
                {
                    if(instance == null) {
                        noblesse.Request.RemodelingChange newObj = new noblesse.Request.RemodelingChange();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
        }
    }
    if(instance == null) {
        noblesse.Request.RemodelingChange newObj = new noblesse.Request.RemodelingChange();
        ProtoReader.NoteObject(newObj, source);
        instance = newObj;
    }
    return instance;
}
/// <summary>
/// Writes package_item as field 1 and reward_id as field 2, both always present. For example,
/// reward_id 300 becomes 10 AC 02, because the varint splits 300 into a low group of 0x2C with the
/// continuation bit set (0xAC) followed by 0x02.
/// </summary>
private static void Write(noblesse.Request.RewardPackageItem instance, ProtoWriter dest)
{
    System.Type type = instance.GetType();
    if (type != typeof(noblesse.Request.RewardPackageItem)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.RewardPackageItem), type);
    int val = instance.package_item;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    int val1 = instance.reward_id;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val1, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Decodes a RewardPackageItem. The two int fields are independent, so a message carrying only
/// reward_id leaves package_item as it was.
/// </summary>
private static noblesse.Request.RewardPackageItem Read(noblesse.Request.RewardPackageItem instance, ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader())
        > 0)
    {
        switch (num)
        {
            case 1:
                {
                    if(instance == null) {
                        noblesse.Request.RewardPackageItem newObj = new noblesse.Request.RewardPackageItem();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.package_item = val;
                    break;
                }
            case 2:
                {
                    if(instance == null) {
                        noblesse.Request.RewardPackageItem newObj = new noblesse.Request.RewardPackageItem();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.reward_id = val;
                    break;
                }
            default:
                {
                    if(instance == null) {
                        noblesse.Request.RewardPackageItem newObj = new noblesse.Request.RewardPackageItem();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
        }
    }
    if(instance == null) {
        noblesse.Request.RewardPackageItem newObj = new noblesse.Request.RewardPackageItem();
        ProtoReader.NoteObject(newObj, source);
        instance = newObj;
    }
    return instance;
}
/// <summary>
/// Writes position_list unpacked: each element gets its own field-1 header, so [4, 7] becomes 08 04
/// 08 07. A null list and an empty list both write nothing, so a reader cannot tell them apart.
/// </summary>
private static void Write(noblesse.Request.SaveGuildBattlePosition instance, ProtoWriter dest)
{
    System.Type type = instance.GetType();
    if (type != typeof(noblesse.Request.SaveGuildBattlePosition)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.SaveGuildBattlePosition), type);
    System.Collections.Generic.List<int> val = instance.position_list;
    if(val != null) {
        foreach (int valItem in val) 
{
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valItem, dest);
        }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Decodes a SaveGuildBattlePosition whose only known field is the repeated int32 position_list,
/// accepting both the packed and the unpacked encoding.
/// </summary>
private static noblesse.Request.SaveGuildBattlePosition Read(noblesse.Request.SaveGuildBattlePosition instance, ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader())
        > 0)
    {
        switch (num)
        {
            case 1:
                {
                    if(instance == null) {
                        noblesse.Request.SaveGuildBattlePosition newObj = new noblesse.Request.SaveGuildBattlePosition();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    // When position_list already holds a list, decoded elements are appended after
                    // its current contents, so reading into an existing instance extends the list
                    // rather than replacing it.
                    System.Collections.Generic.List<int> val = instance.position_list;
                    if(val == null)
                        val = new System.Collections.Generic.List<int>();
                    // Both encodings of a repeated int32 are handled here. A wire type other than
                    // length-delimited means unpacked elements, each with its own header, while
                    // WireType.String means one packed block of varints.
                    if(source.WireType != WireType.String) {
                        int field = source.FieldNumber;
                        // TryReadFieldHeader consumes the next header only when it has the same
                        // field number, so a run of consecutive field-1 elements is read in this
                        // inner loop. Any other field leaves its header for the outer loop, and
                        // field-1 elements that come later go through this case again.
                        do {
                            int newItem = source.ReadInt32();
                            val.Add(newItem);
                        } while (source.TryReadFieldHeader(field));
                    } else {
                        // In the packed form, 0A 02 04 07 is a block of length 2 holding 4 and 7.
                        // HasSubValue keeps returning true until that block's end, and the same
                        // token must close it.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                            int newItem = source.ReadInt32();
                            val.Add(newItem);
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    break;
                }
            default:
                {
                    if(instance == null) {
                        noblesse.Request.SaveGuildBattlePosition newObj = new noblesse.Request.SaveGuildBattlePosition();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
        }
    }
    if(instance == null) {
        noblesse.Request.SaveGuildBattlePosition newObj = new noblesse.Request.SaveGuildBattlePosition();
        ProtoReader.NoteObject(newObj, source);
        instance = newObj;
    }
    return instance;
}
/// <summary>
/// Writes inven_type as the always-present field 1, then each uid_list element as a separate
/// unpacked field-2 varint. For example, inven_type 1 with uid_list [5] gives 08 01 10 05.
/// </summary>
private static void Write(noblesse.Request.SellItem instance, ProtoWriter dest)
{
    System.Type type = instance.GetType();
    if (type != typeof(noblesse.Request.SellItem)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.SellItem), type);
    int val = instance.inven_type;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    System.Collections.Generic.List<int> val1 = instance.uid_list;
    if(val1 != null) {
        foreach (int valItem in val1) 
{
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valItem, dest);
        }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Decodes a SellItem. Field 2 may arrive unpacked or as a packed block, and elements from every
/// occurrence of field 2 are collected in wire order.
/// </summary>
private static noblesse.Request.SellItem Read(noblesse.Request.SellItem instance, ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader())
        > 0)
    {
        switch (num)
        {
            case 1:
                {
                    if(instance == null) {
                        noblesse.Request.SellItem newObj = new noblesse.Request.SellItem();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    int val = source.ReadInt32();
                    instance.inven_type = val;
                    break;
                }
            case 2:
                {
                    if(instance == null) {
                        noblesse.Request.SellItem newObj = new noblesse.Request.SellItem();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    // When uid_list already has a list, new elements are appended after its
                    // current contents rather than replacing them.
                    System.Collections.Generic.List<int> val = instance.uid_list;
                    if(val == null)
                        val = new System.Collections.Generic.List<int>();
                    // A non-length-delimited field 2 holds one element per header, and the
                    // do-while takes the whole consecutive run. A length-delimited field 2 is a
                    // packed block read until its end.
                    if(source.WireType != WireType.String) {
                        int field = source.FieldNumber;
                        do {
                            int newItem = source.ReadInt32();
                            val.Add(newItem);
                        } while (source.TryReadFieldHeader(field));
                    } else {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                            int newItem = source.ReadInt32();
                            val.Add(newItem);
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    break;
                }
            default:
                {
                    if(instance == null) {
                        noblesse.Request.SellItem newObj = new noblesse.Request.SellItem();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
        }
    }
    if(instance == null) {
        noblesse.Request.SellItem newObj = new noblesse.Request.SellItem();
        ProtoReader.NoteObject(newObj, source);
        instance = newObj;
    }
    return instance;
}
/// <summary>
/// Writes uid_list as unpacked field-1 varints and then, when event_info is non-null, event_info as
/// a nested length-delimited field 2. An empty or null list adds no bytes.
/// </summary>
private static void Write(noblesse.Request.SendFriendPoint instance, ProtoWriter dest)
{
    System.Type type = instance.GetType();
    if (type != typeof(noblesse.Request.SendFriendPoint)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.SendFriendPoint), type);
    System.Collections.Generic.List<int> val = instance.uid_list;
    if(val != null) {
        foreach (int valItem in val) 
{
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valItem, dest);
        }
    }
    noblesse.Common.EventQuestAction val1 = instance.event_info;
    if(val1 != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
    SubItemToken token = ProtoWriter.StartSubItem(val1, dest);
    Write(val1, dest);
    ProtoWriter.EndSubItem(token, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Decodes a SendFriendPoint, combining the repeated-int handling used for SellItem with the nested
/// EventQuestAction handling used for QuestReward.
/// </summary>
private static noblesse.Request.SendFriendPoint Read(noblesse.Request.SendFriendPoint instance, ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader())
        > 0)
    {
        switch (num)
        {
            case 1:
                {
                    if(instance == null) {
                        noblesse.Request.SendFriendPoint newObj = new noblesse.Request.SendFriendPoint();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    System.Collections.Generic.List<int> val = instance.uid_list;
                    if(val == null)
                        val = new System.Collections.Generic.List<int>();
                    // A non-length-delimited field 1 holds one element per header. A
                    // length-delimited field 1 is a packed block of varints bounded by its
                    // sub-item token.
                    if(source.WireType != WireType.String) {
                        int field = source.FieldNumber;
                        do {
                            int newItem = source.ReadInt32();
                            val.Add(newItem);
                        } while (source.TryReadFieldHeader(field));
                    } else {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                            int newItem = source.ReadInt32();
                            val.Add(newItem);
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    break;
                }
            case 2:
                {
                    if(instance == null) {
                        noblesse.Request.SendFriendPoint newObj = new noblesse.Request.SendFriendPoint();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    // The existing event_info is passed in for merging, and the bounds set by
                    // StartSubItem stop the nested read at the end of the field-2 body.
                    noblesse.Common.EventQuestAction val = instance.event_info;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    val = Read(val, source);
                    ProtoReader.EndSubItem(token, source);
                    if(val != null)  { instance.event_info = val; }
                    break;
                }
            default:
                {
                    if(instance == null) {
                        noblesse.Request.SendFriendPoint newObj = new noblesse.Request.SendFriendPoint();
                        ProtoReader.NoteObject(newObj, source);
                        instance = newObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
        }
    }
    if(instance == null) {
        noblesse.Request.SendFriendPoint newObj = new noblesse.Request.SendFriendPoint();
        ProtoReader.NoteObject(newObj, source);
        instance = newObj;
    }
    return instance;
}
/// <summary>
/// Writes collect_type as field 1 and each hero_group entry as a separate unpacked field-2 varint.
/// With collect_type 1 and hero_group [10, 20], the body is 08 01 10 0A 10 14, followed by any
/// extension data.
/// </summary>
private static void Write(noblesse.Request.SetCollection instance, ProtoWriter dest)
{
    System.Type type = instance.GetType();
    if (type != typeof(noblesse.Request.SetCollection)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.SetCollection), type);
    int val = instance.collect_type;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    System.Collections.Generic.List<int> val1 = instance.hero_group;
    if(val1 != null) {
        foreach (int valItem in val1) 
{
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(valItem, dest);
        }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
}
}
