/*
 * Converts several response message types to and from the protocol-buffer wire format through
 * protobuf-net's low-level ProtoReader and ProtoWriter, with one static Read or Write overload per
 * message type. Each Write checks that it received exactly the expected type, emits every field in
 * ascending field-number order with an explicit header, and writes nested messages inside
 * length-prefixed sub-items by calling the matching Write overload. Each Read loops over field
 * headers until the current message or sub-item ends, creates the target object the first time it
 * is needed, and routes unknown field numbers to extension data. Nested Reads must be bracketed by
 * StartSubItem and EndSubItem so the inner loop stops at the sub-message's length boundary.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using noblesse;
using static noblesse.Common;
using static noblesse.Response;
using static noblesse.Define;
using EquipItem = noblesse.Response.EquipItem;

public sealed partial class noblesse_serializer : TypeModel {
    /// <summary>
    /// Fills an EquipEnchantMain from the reader, or creates one if value is null, and returns it.
    /// Four int fields (type, enchant_lv, enchant_exp, use_honor) map to field numbers 1 to 4. A
    /// field that appears more than once overwrites the earlier value, so the last occurrence on
    /// the wire wins.
    /// </summary>
    private static EquipEnchantMain Read(EquipEnchantMain value, ProtoReader source) {
        int field;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the current
        // sub-item, which ends the loop. Inside a nested message, StartSubItem has set that
        // boundary.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field) {
                case 1:
                    // The instance is created lazily inside each case. This lets a caller pass an
                    // existing object to merge into. NoteObject registers the new object with the
                    // reader before any field is assigned, so reference tracking can resolve it.
                    if (value == null) {
                        EquipEnchantMain value_local = new EquipEnchantMain();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    // The value is read as a varint int32. A negative number encoded by a 64-bit
                    // writer still decodes to the same 32-bit value.
                    int type = source.ReadInt32();
                    value.type = type;
                    break;
                case 2:
                    if (value == null) {
                        EquipEnchantMain value_local = new EquipEnchantMain();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int enchant_lv = source.ReadInt32();
                    value.enchant_lv = enchant_lv;
                    break;
                case 3:
                    if (value == null) {
                        EquipEnchantMain value_local = new EquipEnchantMain();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int enchant_exp = source.ReadInt32();
                    value.enchant_exp = enchant_exp;
                    break;
                case 4:
                    if (value == null) {
                        EquipEnchantMain value_local = new EquipEnchantMain();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int use_honor = source.ReadInt32();
                    value.use_honor = use_honor;
                    break;
                // An unrecognised field number is not an error. AppendExtensionData consumes the
                // field's payload and keeps it on the object, so Write can emit it again later and
                // fields the code does not know survive a round trip.
                default:
                    if (value == null) {
                        EquipEnchantMain value_local = new EquipEnchantMain();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message, such as a zero-length sub-item or a stream with no fields, never
        // enters the switch. This fallback makes sure a non-null object is returned in that case
        // as well.
        if (value == null) {
            EquipEnchantMain value_local = new EquipEnchantMain();
            ProtoReader.NoteObject(value_local, source);
            value = value_local;
        }
        return value;
    }
    /// <summary>
    /// Writes an EquipItem as four varint fields: hero_uid = 1, equip_uid = 2, slot = 3, use_gold =
    /// 4. value must be non-null, because GetType is called on it straight away.
    /// </summary>
    private static void Write(EquipItem value, ProtoWriter dest) {
        // Only the exact EquipItem type is accepted. A subclass instance makes
        // ThrowUnexpectedSubtype throw, so derived types cannot pass through without their extra
        // members being written.
        if (value.GetType() != typeof(EquipItem)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(EquipItem), value.GetType());
        }
        {
            int hero_uid = value.hero_uid;
            // Every int field is written even when it is zero, so a reader always sees all four
            // headers. Tag byte example: field 1 with wire type Variant (0) gives (1 << 3) | 0 =
            // 8.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(hero_uid, dest);
        }
        {
            int equip_uid = value.equip_uid;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(equip_uid, dest);
        }
        {
            int slot = value.slot;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(slot, dest);
        }
        {
            int use_gold = value.use_gold;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(use_gold, dest);
        }
        // Extension data gathered by an earlier Read is written after the known fields. This keeps
        // unknown fields in the output in the order they were stored.
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Mirror of Write(EquipItem): field numbers 1 to 4 are read back as varint ints into the same
    /// members. An existing instance can be passed in to have fields merged into it.
    /// </summary>
    private static EquipItem Read(EquipItem value, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field) {
                case 1:
                    if (value == null) {
                        EquipItem value_local = new EquipItem();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int hero_uid = source.ReadInt32();
                    value.hero_uid = hero_uid;
                    break;
                case 2:
                    if (value == null) {
                        EquipItem value_local = new EquipItem();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int equip_uid = source.ReadInt32();
                    value.equip_uid = equip_uid;
                    break;
                case 3:
                    if (value == null) {
                        EquipItem value_local = new EquipItem();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int slot = source.ReadInt32();
                    value.slot = slot;
                    break;
                case 4:
                    if (value == null) {
                        EquipItem value_local = new EquipItem();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int use_gold = source.ReadInt32();
                    value.use_gold = use_gold;
                    break;
                default:
                    if (value == null) {
                        EquipItem value_local = new EquipItem();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            EquipItem value_local = new EquipItem();
            ProtoReader.NoteObject(value_local, source);
            value = value_local;
        }
        return value;
    }
    /// <summary>
    /// Writes hero_uid as field 1, then equip_uid_list as repeated field 2. A null list writes no
    /// field-2 entries at all, and an empty list writes none either, so a reader cannot tell the
    /// two apart.
    /// </summary>
    private static void Write(EquipItemAllRelease value, ProtoWriter dest) {
        if (value.GetType() != typeof(EquipItemAllRelease)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(EquipItemAllRelease), value.GetType());
        }
        {
            int hero_uid = value.hero_uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(hero_uid, dest);
        }
        {
            // The list is written unpacked: every element gets its own header. For the list [3, 5]
            // the bytes are tag 16, 3, tag 16, 5, since (2 << 3) | 0 = 16.
            List<int> equip_uid_list = value.equip_uid_list;
            if (equip_uid_list != null)
            {
                List<int>.Enumerator iterator = equip_uid_list.GetEnumerator();
                while (iterator.MoveNext())
                {
                    int item = iterator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(item, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads hero_uid and the repeated equip_uid_list. The repeated field is accepted in both
    /// unpacked and packed form, so data from writers that pack repeated ints also decodes.
    /// </summary>
    private static EquipItemAllRelease Read(EquipItemAllRelease value, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field) {
                case 1:
                    if (value == null) {
                        EquipItemAllRelease value_local = new EquipItemAllRelease();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int hero_uid = source.ReadInt32();
                    value.hero_uid = hero_uid;
                    break;
                case 2:
                    if (value == null) {
                        EquipItemAllRelease value_local = new EquipItemAllRelease();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    // Starts from the list already on value, if there is one, so repeated
                    // occurrences of field 2 append rather than replace. A new List is created
                    // only when none exists.
                    List<int> value_equip_uid_list = value.equip_uid_list;
                    if (value_equip_uid_list == null) {
                        value_equip_uid_list = new List<int>();
                    }
                    // The wire type tells the two encodings apart. Unpacked elements arrive as
                    // individual Variant fields, while a packed run arrives as one
                    // length-delimited (String) field that holds back-to-back varints.
                    if (source.WireType != WireType.String)
                    {
                        // Unpacked path: read one value, then keep reading as long as the very
                        // next header has the same field number. TryReadFieldHeader consumes that
                        // header only when it matches, so a different following field is left for
                        // the outer loop.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            value_equip_uid_list.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // Packed path: for [3, 5] the bytes are tag 18 ((2 << 3) | 2), length 2,
                        // 3, 5. StartSubItem sets the length limit, HasSubValue stays true until
                        // those 2 bytes are used up, and EndSubItem checks that the limit was
                        // reached exactly.
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            value_equip_uid_list.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(subItemToken, source);
                    }
                    break;
                default:
                    if (value == null) {
                        EquipItemAllRelease value_local = new EquipItemAllRelease();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            EquipItemAllRelease value_local = new EquipItemAllRelease();
            ProtoReader.NoteObject(value_local, source);
            value = value_local;
        }
        return value;
    }
    /// <summary>
    /// Writes change_type as field 1, then option_list as unpacked repeated field 2. The enum is
    /// always written, but only for the eight members that have a mapping.
    /// </summary>
    private static void Write(EquipOptionChange value, ProtoWriter dest) {
        if (value.GetType() != typeof(EquipOptionChange)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(EquipOptionChange), value.GetType());
        }
        {
            OptionChangeType change_type = value.change_type;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Enum members are written as explicit wire numbers rather than cast to int. For
            // example, Wash_Fix_1_2 is written as 3 and Wish_HP_Rate as 8. Any other value,
            // including one outside the declared members, reaches ThrowEnumException and stops the
            // write.
            switch (change_type) { case OptionChangeType.Wash_Normal: ProtoWriter.WriteInt32(1, dest); break; case OptionChangeType.Wash_Fix_1: ProtoWriter.WriteInt32(2, dest); break; case OptionChangeType.Wash_Fix_1_2: ProtoWriter.WriteInt32(3, dest); break; case OptionChangeType.Wash_Fix_1_2_3: ProtoWriter.WriteInt32(4, dest); break; case OptionChangeType.Change_EquipCore: ProtoWriter.WriteInt32(5, dest); break; case OptionChangeType.Change_GemCore: ProtoWriter.WriteInt32(6, dest); break; case OptionChangeType.Wish_Attack_Power: ProtoWriter.WriteInt32(7, dest); break; case OptionChangeType.Wish_HP_Rate: ProtoWriter.WriteInt32(8, dest); break; default: ProtoWriter.ThrowEnumException(dest, change_type); break;}
        }
        {
            // Same unpacked repeated-int layout as equip_uid_list: a header before every element,
            // and nothing at all when the list is null or empty.
            List<int> option_list = value.option_list;
            if (option_list != null)
            {
                List<int>.Enumerator iterator = option_list.GetEnumerator();
                while (iterator.MoveNext())
                {
                    int item = iterator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(item, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads change_type as field 1 and option_list as field 2, which may be packed or unpacked.
    /// The wire number of the enum is turned back into a member through the same table Write uses.
    /// </summary>
    private static EquipOptionChange Read(EquipOptionChange value, ProtoReader source) {
        // Holds the decoded enum between cases. It is assigned to the object only when field 1 is
        // present, so a message without field 1 leaves whatever change_type the instance already
        // had.
        OptionChangeType change_type = default(OptionChangeType);
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field) {
                case 1:
                    if (value == null) {
                        EquipOptionChange value_local = new EquipOptionChange();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    // Wire value 1 decodes to Wash_Normal and 5 to Change_EquipCore. The table
                    // must stay in step with the switch in Write(EquipOptionChange), or values
                    // will not round-trip.
                    int change_type_value = source.ReadInt32();
                    switch (change_type_value) {
                        case 1: change_type = OptionChangeType.Wash_Normal; break;
                        case 2: change_type = OptionChangeType.Wash_Fix_1; break;
                        case 3: change_type = OptionChangeType.Wash_Fix_1_2; break;
                        case 4: change_type = OptionChangeType.Wash_Fix_1_2_3; break;
                        case 5: change_type = OptionChangeType.Change_EquipCore; break;
                        case 6: change_type = OptionChangeType.Change_GemCore; break;
                        case 7: change_type = OptionChangeType.Wish_Attack_Power; break;
                        case 8: change_type = OptionChangeType.Wish_HP_Rate; break;
                        // A wire number outside 1 to 8, for example 0 or 9, makes the reader throw
                        // rather than store an undefined enum value. That also ends the whole
                        // Read.
                        default: source.ThrowEnumException(typeof(OptionChangeType), change_type_value); break;}
                    // Stored inside case 1 so that, when field 1 is repeated, the last occurrence
                    // decides the value.
                    value.change_type = change_type;
                    break;
                case 2:
                    if (value == null) {
                        EquipOptionChange value_local = new EquipOptionChange();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    // Reuses any option_list already on value, so a packed run followed by
                    // unpacked entries for field 2 add to the same list.
                    List<int> value_option_list = value.option_list;
                    if (value_option_list == null) {
                        value_option_list = new List<int>();
                    }
                    // Same packed-or-unpacked branching as for equip_uid_list. Variant means one
                    // element per header, and String means a length-prefixed run of varints.
                    if (source.WireType != WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            value_option_list.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            value_option_list.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(subItemToken, source);
                    }
                    break;
                default:
                    if (value == null) {
                        EquipOptionChange value_local = new EquipOptionChange();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            EquipOptionChange value_local = new EquipOptionChange();
            ProtoReader.NoteObject(value_local, source);
            value = value_local;
        }
        return value;
    }
    /// <summary>
    /// Writes the single int attend_cnt as field 1, followed by any extension data. A value of 0 is
    /// still written, as tag 8 followed by 0.
    /// </summary>
    private static void Write(EventLoginAttend value, ProtoWriter dest) {
        if (value.GetType() != typeof(EventLoginAttend)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(EventLoginAttend), value.GetType());
        }
        {
            int attend_cnt = value.attend_cnt;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(attend_cnt, dest);
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads attend_cnt from field 1. Every other field number goes to extension data, and an empty
    /// message yields a fresh EventLoginAttend.
    /// </summary>
    private static EventLoginAttend Read(EventLoginAttend value, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field) {
                case 1:
                    if (value == null) {
                        EventLoginAttend value_local = new EventLoginAttend();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int attend_cnt = source.ReadInt32();
                    value.attend_cnt = attend_cnt;
                    break;
                default:
                    if (value == null) {
                        EventLoginAttend value_local = new EventLoginAttend();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            EventLoginAttend value_local = new EventLoginAttend();
            ProtoReader.NoteObject(value_local, source);
            value = value_local;
        }
        return value;
    }
    /// <summary>
    /// Writes each EventQuestInfo in quest_info_list as its own length-delimited field 1. A null or
    /// empty list writes nothing for field 1.
    /// </summary>
    private static void Write(EventQuestList value, ProtoWriter dest) {
        if (value.GetType() != typeof(EventQuestList)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(EventQuestList), value.GetType());
        }
        {
            List<EventQuestInfo> quest_info_list = value.quest_info_list;
            if (quest_info_list != null)
            {
                List<EventQuestInfo>.Enumerator iterator = quest_info_list.GetEnumerator();
                while (iterator.MoveNext())
                {
                    EventQuestInfo item = iterator.Current;
                    // A nested message cannot be packed, so every element gets its own
                    // String-typed header.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem reserves the length prefix, and EndSubItem fills it in once the
                    // element's bytes are known. The Write(EventQuestInfo) call between them must
                    // write into the same dest for the length to be right.
                    SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads repeated field 1 as a list of EventQuestInfo messages. Each element is read inside its
    /// own sub-item bracket, and consecutive field-1 entries are gathered in one pass.
    /// </summary>
    private static EventQuestList Read(EventQuestList value, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field) {
                case 1:
                    if (value == null) {
                        EventQuestList value_local = new EventQuestList();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    List<EventQuestInfo> value_quest_info_list = value.quest_info_list;
                    if (value_quest_info_list == null) {
                        value_quest_info_list = new List<EventQuestInfo>();
                    }
                        // Unlike the repeated-int cases there is no packed branch. Every entry of
                        // field 1 is a length-prefixed message, so the same loop handles all
                        // entries.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<EventQuestInfo> localValue_quest_info_list = value_quest_info_list;
                            SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                            // Passing default (null) makes the nested Read create a new
                            // EventQuestInfo for each entry, instead of merging all entries into
                            // one object. The nested Read stops at the sub-item boundary that
                            // StartSubItem set.
                            EventQuestInfo localValue = Read(default(EventQuestInfo), source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            // Elements are added in wire order, so list order matches the order in
                            // which Write emitted them.
                            localValue_quest_info_list.Add(localValue);
                        } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    if (value == null) {
                        EventQuestList value_local = new EventQuestList();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            EventQuestList value_local = new EventQuestList();
            ProtoReader.NoteObject(value_local, source);
            value = value_local;
        }
        return value;
    }
    /// <summary>
    /// Writes type = 1, next_index = 2, add_option as unpacked repeated field 3, and use_honor = 4.
    /// The ints are written even when zero, and add_option is left out when null or empty.
    /// </summary>
    private static void Write(EvolutionEquipItem value, ProtoWriter dest) {
        if (value.GetType() != typeof(EvolutionEquipItem)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(EvolutionEquipItem), value.GetType());
        }
        {
            int type = value.type;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(type, dest);
        }
        {
            int next_index = value.next_index;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(next_index, dest);
        }
        {
            // The repeated field sits between scalar fields, so its headers appear in the middle
            // of the message. For [7] the bytes are tag 24 ((3 << 3) | 0) followed by 7.
            List<int> add_option = value.add_option;
            if (add_option != null)
            {
                List<int>.Enumerator iterator = add_option.GetEnumerator();
                while (iterator.MoveNext())
                {
                    int item = iterator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(item, dest);
                }
            }
        }
        {
            // use_honor is written after the whole add_option run, which keeps the output in
            // ascending field-number order.
            int use_honor = value.use_honor;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(use_honor, dest);
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads fields 1 to 4 back into type, next_index, add_option and use_honor. Field 3 accepts
    /// both the unpacked and the packed form.
    /// </summary>
    private static EvolutionEquipItem Read(EvolutionEquipItem value, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field) {
                case 1:
                    if (value == null) {
                        EvolutionEquipItem value_local = new EvolutionEquipItem();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int type = source.ReadInt32();
                    value.type = type;
                    break;
                case 2:
                    if (value == null) {
                        EvolutionEquipItem value_local = new EvolutionEquipItem();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int next_index = source.ReadInt32();
                    value.next_index = next_index;
                    break;
                case 3:
                    if (value == null) {
                        EvolutionEquipItem value_local = new EvolutionEquipItem();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    // Reuses an existing add_option list so split or repeated field-3 runs add up.
                    // The packed branch below is needed for data from writers that pack repeated
                    // ints.
                    List<int> value_add_option = value.add_option;
                    if (value_add_option == null) {
                        value_add_option = new List<int>();
                    }
                    if (source.WireType != WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            value_add_option.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            value_add_option.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(subItemToken, source);
                    }
                    break;
                case 4:
                    if (value == null) {
                        EvolutionEquipItem value_local = new EvolutionEquipItem();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int use_honor = source.ReadInt32();
                    value.use_honor = use_honor;
                    break;
                default:
                    if (value == null) {
                        EvolutionEquipItem value_local = new EvolutionEquipItem();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            EvolutionEquipItem value_local = new EvolutionEquipItem();
            ProtoReader.NoteObject(value_local, source);
            value = value_local;
        }
        return value;
    }
    /// <summary>
    /// Writes level = 1, nickname = 2, cash = 3, money = 4 and leader_info = 5 as a nested message.
    /// The reference fields nickname and leader_info are left out when null, and the three ints are
    /// always written.
    /// </summary>
    private static void Write(FindAccountInfo value, ProtoWriter dest) {
        if (value.GetType() != typeof(FindAccountInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(FindAccountInfo), value.GetType());
        }
        {
            int level = value.level;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(level, dest);
        }
        {
            string nickname = value.nickname;
            // A null nickname writes no field 2 at all. An empty string is still written, as a
            // header with length 0.
            if (nickname != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(nickname, dest);
            }
        }
        {
            int cash = value.cash;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(cash, dest);
        }
        {
            int money = value.money;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(money, dest);
        }
        {
            // leader_info goes out as a length-delimited sub-message through the ItemInfo Write
            // overload. Its length prefix is fixed up by EndSubItem.
            ItemInfo leader_info = value.leader_info;
            if (leader_info != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(leader_info, dest);
                Write(leader_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads the five fields back into FindAccountInfo. The nested leader_info is decoded by the
    /// ItemInfo Read overload, bounded by a sub-item.
    /// </summary>
    private static FindAccountInfo Read(FindAccountInfo value, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field) {
                case 1:
                    if (value == null) {
                        FindAccountInfo value_local = new FindAccountInfo();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int level = source.ReadInt32();
                    value.level = level;
                    break;
                case 2:
                    if (value == null) {
                        FindAccountInfo value_local = new FindAccountInfo();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    // The string is assigned only when ReadString returns non-null, so an existing
                    // nickname is never cleared to null by this path.
                    string nickname = source.ReadString();
                    if (nickname != null) {
                        value.nickname = nickname;
                    }
                    break;
                case 3:
                    if (value == null) {
                        FindAccountInfo value_local = new FindAccountInfo();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int cash = source.ReadInt32();
                    value.cash = cash;
                    break;
                case 4:
                    if (value == null) {
                        FindAccountInfo value_local = new FindAccountInfo();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    int money = source.ReadInt32();
                    value.money = money;
                    break;
                case 5:
                    if (value == null) {
                        FindAccountInfo value_local = new FindAccountInfo();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    // The current leader_info, which may be null, is handed to the nested Read. If
                    // field 5 appears more than once, the later occurrences merge their fields
                    // into the same ItemInfo rather than replacing it, which follows protobuf's
                    // merge rule for embedded messages.
                    ItemInfo leader_inforead = value.leader_info;
                    SubItemToken leader_infosubItemToken = ProtoReader.StartSubItem(source);
                    // Read reaches only as far as the sub-item limit set by StartSubItem.
                    // EndSubItem then checks that the nested message used exactly its declared
                    // length.
                    ItemInfo leader_infovalue = Read(leader_inforead, source);
                    ProtoReader.EndSubItem(leader_infosubItemToken, source);
                    ItemInfo leader_infoobj = leader_infovalue;
                    // A null result leaves the existing leader_info as it was. Otherwise the
                    // object returned by the nested Read is stored, which may be a new ItemInfo or
                    // the same one that was passed in.
                    if (leader_infoobj != null) {
                        value.leader_info = leader_infoobj;
                    }
                    break;
                default:
                    if (value == null) {
                        FindAccountInfo value_local = new FindAccountInfo();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            FindAccountInfo value_local = new FindAccountInfo();
            ProtoReader.NoteObject(value_local, source);
            value = value_local;
        }
        return value;
    }
    /// <summary>
    /// Writes friend_info as nested field 1 when it is non-null, then the extension data. A
    /// FindFriendName with a null friend_info is written with no field 1 at all.
    /// </summary>
    private static void Write(FindFriendName value, ProtoWriter dest) {
        if (value.GetType() != typeof(FindFriendName)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(FindFriendName), value.GetType());
        }
        {
            noblesse.Common.FriendInfo friend_info = value.friend_info;
            if (friend_info != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(friend_info, dest);
                Write(friend_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads friend_info from field 1 through the FriendInfo Read overload. Repeated occurrences
    /// merge into one FriendInfo, and other field numbers go to extension data.
    /// </summary>
    private static FindFriendName Read(FindFriendName value, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field) {
                case 1:
                    if (value == null) {
                        FindFriendName value_local = new FindFriendName();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    // The fully qualified noblesse.Common.FriendInfo type picks out which
                    // FriendInfo overload of Read and Write is used here.
                    noblesse.Common.FriendInfo friend_inforead = value.friend_info;
                    SubItemToken friend_infosubItemToken = ProtoReader.StartSubItem(source);
                    noblesse.Common.FriendInfo friend_infovalue = Read(friend_inforead, source);
                    ProtoReader.EndSubItem(friend_infosubItemToken, source);
                    noblesse.Common.FriendInfo friend_infoobj = friend_infovalue;
                    if (friend_infoobj != null) {
                        value.friend_info = friend_infoobj;
                    }
                    break;
                default:
                    if (value == null) {
                        FindFriendName value_local = new FindFriendName();
                        ProtoReader.NoteObject(value_local, source);
                        value = value_local;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            FindFriendName value_local = new FindFriendName();
            ProtoReader.NoteObject(value_local, source);
            value = value_local;
        }
        return value;
    }
    /// <summary>
    /// Writes guild_info as nested field 1 inside a sub-item, leaving it out when null, and then
    /// appends the stored unknown fields.
    /// </summary>
    private static void Write(FindGuildInfo value, ProtoWriter dest) {
        if (value.GetType() != typeof(FindGuildInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(FindGuildInfo), value.GetType());
        }
        {
            noblesse.Common.GuildInfo guild_info = value.guild_info;
            // When guild_info is null, only the extension data is written, which can leave the
            // message empty.
            if (guild_info != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_info, dest);
                Write(guild_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Extension data is appended after the sub-item has been closed by EndSubItem. That way it
        // lands in FindGuildInfo itself and not inside the nested guild_info.
        ProtoWriter.AppendExtensionData(value, dest);
    }
}
