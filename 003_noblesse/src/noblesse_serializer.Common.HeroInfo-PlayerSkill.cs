/*
 * Converts HeroInfo, HeroSkill, ItemInfo, MyTeamInfo and PlayerSkill objects to and from the
 * protobuf wire format through protobuf-net's ProtoReader and ProtoWriter, as part of a TypeModel.
 * Each Read overload loops over field headers until ReadFieldHeader returns zero. It creates the
 * target object on the first field, registers it with NoteObject and keeps field numbers it has no
 * case for as extension data. Each Write overload rejects subclasses, writes its fields in
 * ascending field-number order and ends with extension data. Nested messages are wrapped in
 * StartSubItem and EndSubItem tokens around a call to the matching overload, so the inner loop
 * stops at the end of its own bytes.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class noblesse_serializer : TypeModel
{
    /// <summary>
    /// Fills obj from the fields of one message, or builds a new HeroInfo when obj is null. When an
    /// existing object is passed in, the scalar cases overwrite its values. Called with null on a
    /// message that has no fields, it still returns an empty HeroInfo from the final check and
    /// never null.
    /// </summary>
    private static noblesse.Common.HeroInfo Read(noblesse.Common.HeroInfo obj, ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns the next field number, and 0 at the end of the current message
        // or sub-item, which ends the loop. The header has already been consumed, so each case
        // must read exactly one value of that field's wire type.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            // i holds the number of the repeated field being read, so the unpacked branches can
            // keep reading while the next header repeats that number.
            int i;
            switch (field)
            {
                case 1:
                    // Every case repeats the null check because any field may arrive first.
                    // NoteObject tells the reader about the new object as soon as it exists,
                    // before any value is read into it.
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                    obj.uid = source.ReadInt32();
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                    obj.hero_index = source.ReadInt32();
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                    obj.level = source.ReadInt32();
                    break;
                case 4:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                    obj.exp = source.ReadInt32();
                    break;
                case 5:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                    obj.enchant_lv = source.ReadInt32();
                    break;
                case 6:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                    obj.enchant_exp = source.ReadInt32();
                    break;
                case 7:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                    obj.trans_lv = source.ReadInt32();
                    break;
                case 8:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                    obj.is_lock = source.ReadBoolean();
                    break;
                case 9:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                    obj.costume_index = source.ReadInt32();
                    break;
                case 10:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                        // The values read in this case are appended to list, which starts as the
                        // current slot_list or as a new empty list when that is null.
                        var list = obj.slot_list;
                        if (list == null) list = new List<int>();

                        // Repeated ints come in one of two encodings. Packed is one
                        // length-delimited field (WireType.String) holding back-to-back varints.
                        // Unpacked is one varint per header. For packed, HasSubValue turns false
                        // once the length is used up: a payload of length 3 with bytes 0x01 0x02
                        // 0x03 yields 1, 2 and 3.
                        if (source.WireType == WireType.String)
                        {
                            var tok = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                                list.Add(source.ReadInt32());
                            // EndSubItem checks that the reader stopped exactly at the packed
                            // length and brings back the outer limit. Without it, the outer loop
                            // would go on reading inside the packed bytes.
                            ProtoReader.EndSubItem(tok, source);
                        }
                        else
                        {
                            // In the unpacked form, the header of the first value has already been
                            // read, so the do-while reads that value before asking
                            // TryReadFieldHeader whether the next header has the same number. If
                            // it does not, that header is left for the outer loop. Three field-10
                            // headers in a row are therefore handled in one pass of this case.
                            i = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(i));
                        }
                        break;
                    }
                case 11:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                        var list = obj.team_list;
                        if (list == null) list = new List<int>();

                        // Field 11 takes the same packed-or-unpacked path as field 10, reading
                        // into the team_list values.
                        if (source.WireType == WireType.String)
                        {
                            var tok = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                                list.Add(source.ReadInt32());
                            ProtoReader.EndSubItem(tok, source);
                        }
                        else
                        {
                            i = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(i));
                        }
                        break;
                    }
                case 12:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                        var list = obj.remodeling_list;
                        if (list == null) list = new List<int>();

                        // Field 12 also accepts both encodings, reading into the remodeling_list
                        // values.
                        if (source.WireType == WireType.String)
                        {
                            var tok = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                                list.Add(source.ReadInt32());
                            ProtoReader.EndSubItem(tok, source);
                        }
                        else
                        {
                            i = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(i));
                        }
                        break;
                    }
                case 13:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                    var list0 = obj.skill_list;
                    if (list0 == null) list0 = new List<noblesse.Common.HeroSkill>();
                    // HeroSkill elements are read one per header. TryReadFieldHeader(i) keeps the
                    // loop going only while the next header is again field 13.
                    i = source.FieldNumber;
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. Because of this, the nested Read sees 0 at the end of one skill
                        // rather than at the end of the whole hero.
                        var itemTok = ProtoReader.StartSubItem(source);
                        // Passing null makes the HeroSkill overload below create a fresh object
                        // for every element.
                        var skill = Read((noblesse.Common.HeroSkill)null, source);
                        ProtoReader.EndSubItem(itemTok, source);
                        list0.Add(skill);
                    } while (source.TryReadFieldHeader(i));
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
                    // Field numbers with no case are stored on obj as extension data rather than
                    // dropped, so AppendExtensionData in a Write can emit them again.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // Reached with obj still null only when the message had no known or unknown fields, for
        // example a zero-length sub-item.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroInfo(), source);
        return obj;
    }

    /// <summary>
    /// Writes a HeroSkill body as fields 1 and 2. When it is nested, the caller writes the field
    /// header and wraps this call in StartSubItem and EndSubItem.
    /// </summary>
    private static void Write(noblesse.Common.HeroSkill obj, ProtoWriter dest)
    {
        var type = obj.GetType();
        // Only the exact type is accepted. ThrowUnexpectedSubtype throws for a subclass, so no
        // derived object is written as if it were a plain HeroSkill.
        if (type != typeof(noblesse.Common.HeroSkill))
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.HeroSkill), type);
        var obj_skill_id = obj.skill_id;
        // skill_id and skill_lv are written even when they are zero, unlike the guarded ItemInfo
        // fields, so both always appear. For example, skill_id 5 gives tag 0x08 ((1 << 3) |
        // Variant) followed by 0x05.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj_skill_id, dest);
        var obj_skill_lv = obj.skill_lv;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj_skill_lv, dest);
        // Extension data goes after the known fields, so unknown fields collected by
        // Read(HeroSkill) are written out again.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads fields 1 and 2 into obj, creating a HeroSkill when obj is null. As a sub-item it stops
    /// where the enclosing StartSubItem set the limit.
    /// </summary>
    private static noblesse.Common.HeroSkill Read(noblesse.Common.HeroSkill obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroSkill(), source);
                    obj.skill_id = source.ReadInt32();
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroSkill(), source);
                    obj.skill_lv = source.ReadInt32();
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroSkill(), source);
                    // Any other field number goes to extension data, so a skill with extra fields
                    // still reads without losing them.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty skill sub-item, with length prefix 0, ends up here and returns a HeroSkill
        // whose fields are 0.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.HeroSkill(), source);
        return obj;
    }

    /// <summary>
    /// Writes an ItemInfo. Most scalar fields are skipped when they equal their default of 0 or
    /// false. item_id is the exception and is always written, so every ItemInfo produces at least
    /// its field-2 header.
    /// </summary>
    private static void Write(noblesse.Common.ItemInfo obj, ProtoWriter dest)
    {
        var type = obj.GetType();
        if (type != typeof(noblesse.Common.ItemInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.ItemInfo), type);
        var obj_item_uid = obj.item_uid;
        // For example, item_uid 0 writes nothing, while item_uid 300 writes tag 0x08 followed by
        // the varint bytes 0xAC 0x02.
        if (obj_item_uid != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj_item_uid, dest);
        }
        var obj_item_id = obj.item_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj_item_id, dest);
        var obj_item_cnt = obj.item_cnt;
        if (obj_item_cnt != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj_item_cnt, dest);
        }
        var obj_team_list = obj.team_list;
        // Int lists are written unpacked, with a separate field-4 header per element. A null list
        // and an empty list both write nothing, so the two look the same when read back.
        if (obj_team_list != null) foreach (var val in obj_team_list)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        var obj_equip_list = obj.equip_list;
        if (obj_equip_list != null) foreach (var val in obj_equip_list)
        {
            // Each EquipItem goes out as its own length-delimited field-6 entry, matching case 6
            // of Read(ItemInfo), which reads one sub-item per header.
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            // StartSubItem begins a length-prefixed block and EndSubItem closes it once the nested
            // Write has produced its bytes, so the pair must wrap exactly one element.
            var token = ProtoWriter.StartSubItem(val, dest);
            // Overload resolution on val's type calls the EquipItem overload of Write.
            Write(val, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        var obj_level = obj.level;
        if (obj_level != default(int))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj_level, dest);
        }
        var obj_exp = obj.exp;
        if (obj_exp != default(int))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj_exp, dest);
        }
        var obj_enchant_lv = obj.enchant_lv;
        if (obj_enchant_lv != default(int))
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj_enchant_lv, dest);
        }
        var obj_enchant_exp = obj.enchant_exp;
        if (obj_enchant_exp != default(int))
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj_enchant_exp, dest);
        }
        var obj_is_lock = obj.is_lock;
        // A bool is written only when it is true. WriteBoolean then writes it as the varint 1.
        if (obj_is_lock != default(bool))
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(obj_is_lock, dest);
        }
        var obj_trans_lv = obj.trans_lv;
        if (obj_trans_lv != default(int))
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj_trans_lv, dest);
        }
        var obj_option_list = obj.option_list;
        if (obj_option_list != null) foreach (var val in obj_option_list)
        {
            // option_list values are written unpacked as field 13. Case 13 of Read(ItemInfo) also
            // accepts a packed form.
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        var obj_is_character = obj.is_character;
        if (obj_is_character != default(bool))
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(obj_is_character, dest);
        }
        var obj_skill_list = obj.skill_list;
        if (obj_skill_list != null) foreach (var val in obj_skill_list)
        {
            // Skills use field 15 here, while HeroInfo reads its skills from field 13. Each entry
            // reuses Write(HeroSkill), so both skill fields always appear inside the sub-item.
            ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
            var token = ProtoWriter.StartSubItem(val, dest);
            Write(val, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        var obj_remodeling_list = obj.remodeling_list;
        if (obj_remodeling_list != null) foreach (var val in obj_remodeling_list)
        {
            // remodeling_list values go out unpacked under field 16, one header each.
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        var obj_main_enchant_lv = obj.main_enchant_lv;
        if (obj_main_enchant_lv != default(int))
        {
            // main_enchant_lv and main_enchant_exp, fields 17 and 18, follow the same rule of
            // skipping zero as the other scalars.
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj_main_enchant_lv, dest);
        }
        var obj_main_enchant_exp = obj.main_enchant_exp;
        if (obj_main_enchant_exp != default(int))
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj_main_enchant_exp, dest);
        }
        var obj_costume_index = obj.costume_index;
        if (obj_costume_index != default(int))
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj_costume_index, dest);
        }
        // Extension data is appended last, after field 19.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads an ItemInfo using the same field numbers that Write(ItemInfo) writes. A value that
    /// Write skipped as default is simply absent, so that member keeps whatever the constructor or
    /// the passed-in obj gave it.
    /// </summary>
    private static noblesse.Common.ItemInfo Read(noblesse.Common.ItemInfo obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            int i;
            switch (field)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    obj.item_uid = source.ReadInt32();
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    obj.item_id = source.ReadInt32();
                    break;
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    obj.item_cnt = source.ReadInt32();
                    break;
                case 4:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                        var list = obj.team_list;
                        if (list == null) list = new List<int>();

                        // Field 4 accepts both the packed and the unpacked encoding, as in
                        // HeroInfo, even though Write(ItemInfo) emits only the unpacked form.
                        if (source.WireType == WireType.String)
                        {
                            var tok = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                                list.Add(source.ReadInt32());
                            ProtoReader.EndSubItem(tok, source);
                        }
                        else
                        {
                            i = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(i));
                        }
                        break;
                    }
                case 6:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    // list0 and list1 are separate names because they sit in the switch's shared
                    // scope, while the braced int-list cases each have their own block.
                    var list0 = obj.equip_list;
                    if (list0 == null) list0 = new List<noblesse.Common.EquipItem>();
                    // Field 6 is always read as one length-delimited EquipItem per header.
                    // TryReadFieldHeader(6) continues while the headers repeat.
                    i = source.FieldNumber;
                    do
                    {
                        var itemTok = ProtoReader.StartSubItem(source);
                        // Calls the EquipItem overload of Read with null, so every element is a
                        // new object bounded by its own sub-item.
                        var equip = Read((noblesse.Common.EquipItem)null, source);
                        ProtoReader.EndSubItem(itemTok, source);
                        list0.Add(equip);
                    } while (source.TryReadFieldHeader(i));
                    break;
                case 7:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    obj.level = source.ReadInt32();
                    break;
                case 8:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    obj.exp = source.ReadInt32();
                    break;
                case 9:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    obj.enchant_lv = source.ReadInt32();
                    break;
                case 10:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    obj.enchant_exp = source.ReadInt32();
                    break;
                case 11:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    // ReadBoolean reads the varint that Write(ItemInfo) emits for is_lock, field
                    // 11.
                    obj.is_lock = source.ReadBoolean();
                    break;
                case 12:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    obj.trans_lv = source.ReadInt32();
                    break;
                case 13:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                        var list = obj.option_list;
                        if (list == null) list = new List<int>();

                        // option_list, field 13, uses the same two-encoding path as field 4.
                        if (source.WireType == WireType.String)
                        {
                            var tok = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                                list.Add(source.ReadInt32());
                            ProtoReader.EndSubItem(tok, source);
                        }
                        else
                        {
                            i = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(i));
                        }
                        break;
                    }
                case 14:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    obj.is_character = source.ReadBoolean();
                    break;
                case 15:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    var list1 = obj.skill_list;
                    if (list1 == null) list1 = new List<noblesse.Common.HeroSkill>();
                    // Repeated skills under field 15 are read like HeroInfo's field 13, one
                    // sub-item per header, each through Read(HeroSkill).
                    i = source.FieldNumber;
                    do
                    {
                        var itemTok = ProtoReader.StartSubItem(source);
                        var skill = Read((noblesse.Common.HeroSkill)null, source);
                        ProtoReader.EndSubItem(itemTok, source);
                        list1.Add(skill);
                    } while (source.TryReadFieldHeader(i));
                    break;
                case 16:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                        var list = obj.remodeling_list;
                        if (list == null) list = new List<int>();

                        // Field 16 also accepts packed or unpacked remodeling values.
                        if (source.WireType == WireType.String)
                        {
                            var tok = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                                list.Add(source.ReadInt32());
                            ProtoReader.EndSubItem(tok, source);
                        }
                        else
                        {
                            i = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(i));
                        }
                        break;
                    }
                case 17:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    obj.main_enchant_lv = source.ReadInt32();
                    break;
                case 18:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    obj.main_enchant_exp = source.ReadInt32();
                    break;
                case 19:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    obj.costume_index = source.ReadInt32();
                    break;
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
                    // Unknown field numbers, including field 5, are stored as extension data and
                    // written back by Write(ItemInfo).
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields still yields a new ItemInfo, never null.
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.ItemInfo(), source);
        return obj;
    }

    /// <summary>
    /// Writes a MyTeamInfo. team_idx and leader_uid are always written, even when they are zero,
    /// and are followed by hero_list as unpacked field-3 varints.
    /// </summary>
    private static void Write(noblesse.Common.MyTeamInfo obj, ProtoWriter dest)
    {
        var type = obj.GetType();
        if (type != typeof(noblesse.Common.MyTeamInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.MyTeamInfo), type);
        var obj_team_idx = obj.team_idx;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj_team_idx, dest);
        var obj_leader_uid = obj.leader_uid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj_leader_uid, dest);
        var obj_hero_list = obj.hero_list;
        // A null hero_list writes no field 3 at all. A list [4, 6] writes 0x18 0x04 0x18 0x06.
        if (obj_hero_list != null) foreach (var val in obj_hero_list)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a MyTeamInfo with the same loop pattern. Fields 1 and 2 are scalars and field 3 is a
    /// repeated int that may be packed or unpacked.
    /// </summary>
    private static noblesse.Common.MyTeamInfo Read(noblesse.Common.MyTeamInfo obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            int i;
            switch (field)
            {
                case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.MyTeamInfo(), source);
                    obj.team_idx = source.ReadInt32();
                    break;
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.MyTeamInfo(), source);
                    obj.leader_uid = source.ReadInt32();
                    break;
                case 3:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.MyTeamInfo(), source);
                        var list = obj.hero_list;
                        if (list == null) list = new List<int>();

                        // The packed form is length-delimited (WireType.String). Anything else is
                        // treated as one varint per field-3 header.
                        if (source.WireType == WireType.String)
                        {
                            var tok = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                                list.Add(source.ReadInt32());
                            ProtoReader.EndSubItem(tok, source);
                        }
                        else
                        {
                            i = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(i));
                        }
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.MyTeamInfo(), source);
                    // Field numbers other than 1 to 3 are kept as extension data on the team
                    // object.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Common.MyTeamInfo(), source);
        return obj;
    }

    /// <summary>
    /// Writes a PlayerSkill as two unpacked int lists: attack_skill as field 1 and defense_skill as
    /// field 2, one header per element. For example, attack_skill [7, 9] writes 0x08 0x07 0x08
    /// 0x09.
    /// </summary>
    private static void Write(noblesse.Common.PlayerSkill obj, ProtoWriter dest)
    {
        var type = obj.GetType();
        if (type != typeof(noblesse.Common.PlayerSkill))
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.PlayerSkill), type);
        var obj_attack_skill = obj.attack_skill;
        // A null or empty attack_skill writes nothing for field 1. If both lists are empty and
        // there is no extension data, the message has no bytes.
        if (obj_attack_skill != null) foreach (var val in obj_attack_skill)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        var obj_defense_skill = obj.defense_skill;
        // defense_skill is written after every attack_skill entry, keeping the field numbers in
        // ascending order.
        if (obj_defense_skill != null) foreach (var val in obj_defense_skill)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        // Extension data comes after both lists, as in the other Write overloads.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
