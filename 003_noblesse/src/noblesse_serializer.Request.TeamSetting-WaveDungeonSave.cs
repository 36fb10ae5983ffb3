/*
 * Converts a run of request messages, from TeamSetting through WaveDungeonSave, to and from the
 * protocol buffers wire format using protobuf-net's ProtoWriter and ProtoReader. Each message has
 * a matching Write and Read pair. Write checks for an exact type match, emits the known fields in
 * ascending field-number order, and then appends any extension data. Read loops over field headers
 * until the reader returns 0 and dispatches each field number to one member. It merges into the
 * object it receives, or into one it creates on first need and registers with NoteObject. Nested
 * EventQuestAction and WaveInfo values travel as length-delimited sub-items through other Write
 * and Read overloads of this partial class.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes type and team_idx every time, but writes target_slot, move_slot, hero_uid and
    /// team_power only when they are non-zero. A zero in those four produces no bytes, so a reader
    /// leaves that member at whatever value its target object already holds. obj must not be null,
    /// because the type check calls GetType on it.
    /// </summary>
    private static void Write(noblesse.Request.TeamSetting obj, ProtoWriter dest)
    {
        // Requires an exact type match. An instance of a subclass is rejected through
        // ThrowUnexpectedSubtype rather than being written as the base message.
        if (((object)(obj)).GetType() != typeof(noblesse.Request.TeamSetting))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.TeamSetting), ((object)(obj)).GetType());
        }

        noblesse.Define.TeamSettingType type = (obj).type;
        // The header goes out before the enum value is checked, so an out-of-range value throws
        // after field 1's header bytes are already in dest. Example: type 2 encodes as 0x08 (field
        // 1 shifted left 3, wire type 0) followed by 0x02.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Only the underlying values 0 through 4 are accepted. Each case writes the same number it
        // matched, so the enum's integer value goes onto the wire unchanged. Any other value
        // reaches ThrowEnumException.
        switch (((int)(type)))
        {
            case 0:
                ProtoWriter.WriteInt32(((int)(0)), dest);
                break;
            case 1:
                ProtoWriter.WriteInt32(((int)(1)), dest);
                break;
            case 2:
                ProtoWriter.WriteInt32(((int)(2)), dest);
                break;
            case 3:
                ProtoWriter.WriteInt32(((int)(3)), dest);
                break;
            case 4:
                ProtoWriter.WriteInt32(((int)(4)), dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, ((object)(type)));
                break;
        }          // Enum
        // team_idx has no zero check, so it is emitted even when it is 0, as the bytes 0x10 0x00.
        int team_idx = (int)(obj).team_idx;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(team_idx, dest);
        int target_slot = (int)(obj).target_slot;
        // Zero counts as the default and is skipped. A negative value is non-zero and is written;
        // as an int32 varint it is sign-extended to ten bytes.
        if (((int)(target_slot)) != ((int)(0)))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(target_slot, dest);
        }
        int move_slot = (int)(obj).move_slot;
        if (((int)(move_slot)) != ((int)(0)))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(move_slot, dest);
        }
        int hero_uid = (int)(obj).hero_uid;
        if (((int)(hero_uid)) != ((int)(0)))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(hero_uid, dest);
        }
        int team_power = (int)(obj).team_power;
        if (((int)(team_power)) != ((int)(0)))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(team_power, dest);
        }
        // Extension data, such as unknown fields kept by an earlier Read, is appended after every
        // known field.
        if ((obj) is IExtensible) ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }

    /// <summary>
    /// Merges fields from source into obj, or into a new TeamSetting when obj is null, and returns
    /// that instance. Fields absent from the stream keep their current values in obj. A field that
    /// appears more than once ends up holding its last occurrence, because each case simply
    /// assigns.
    /// </summary>
    private static noblesse.Request.TeamSetting Read(noblesse.Request.TeamSetting obj, ProtoReader source)
    {
        // @type is declared outside the loop and starts at the enum default (0). It is copied into
        // obj only when a field 1 is actually read, so a missing field 1 leaves obj.type
        // untouched.
        noblesse.Define.TeamSettingType @type = default(noblesse.Define.TeamSettingType);
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, and
        // that ends the loop. Every case ends with continue so the next header is read.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The target is created on first need and registered with NoteObject so
                        // the reader can track it for reference handling. The same guard is
                        // repeated in every case and again after the loop.
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TeamSetting();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value;
                        value = source.ReadInt32();
                        // Applies the same range as the writer. Values 0 through 4 are cast to the
                        // enum; anything else, such as 7 or -1, makes ThrowEnumException abort the
                        // read.
                        switch (((int)(value)))
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                                @type = ((noblesse.Define.TeamSettingType)(value));
                                break;
                            default:
                                source.ThrowEnumException(typeof(noblesse.Define.TeamSettingType), value);
                                break;
                        }          // Enum

                        (obj).type = @type;

                        continue;
                    }

                case 2:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TeamSetting();
                            ProtoReader.NoteObject((obj), source);
                        }

                        // team_idx takes whatever int is on the wire, including 0 and negative
                        // values, with no range check.
                        int value = source.ReadInt32();
                        (obj).team_idx = value;

                        continue;
                    }

                case 3:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TeamSetting();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).target_slot = value;

                        continue;
                    }

                case 4:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TeamSetting();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).move_slot = value;

                        continue;
                    }

                case 5:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TeamSetting();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).hero_uid = value;

                        continue;
                    }

                case 6:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TeamSetting();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).team_power = value;

                        continue;
                    }

                // Field numbers this method does not know are passed to AppendExtensionData when
                // the message implements IExtensible. That keeps their raw data so a later Write
                // can emit it again.
                default:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TeamSetting();
                            ProtoReader.NoteObject((obj), source);
                        }

                        if ((obj) is IExtensible) source.AppendExtensionData((IExtensible)(obj));

                        continue;
                    }
            }
        }
        // When obj was null and the stream held no fields, a new registered instance is still
        // returned instead of null.
        if ((obj) == null)
        {
            (obj) = new noblesse.Request.TeamSetting();
            ProtoReader.NoteObject((obj), source);
        }

        return obj;
    }

    /// <summary>
    /// character_uid is always written as field 1. event_info becomes field 2 only when it is
    /// non-null, written as a length-delimited nested message.
    /// </summary>
    private static void Write(noblesse.Request.TranscendingLimits obj, ProtoWriter dest)
    {
        if (((object)(obj)).GetType() != typeof(noblesse.Request.TranscendingLimits))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.TranscendingLimits), ((object)(obj)).GetType());
        }

        int character_uid = (int)(obj).character_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(character_uid, dest);
        noblesse.Common.EventQuestAction event_info = (obj).event_info;
        if (event_info != null)
        {
            // WireType.String marks a length-delimited field. StartSubItem and EndSubItem bracket
            // the nested Write so the length prefix covers exactly the bytes the EventQuestAction
            // overload writes. The token from StartSubItem must be handed back to EndSubItem on
            // the same dest.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token_ = ProtoWriter.StartSubItem(event_info, dest);
            Write(event_info, dest);
            ProtoWriter.EndSubItem(token_, dest);
        }

        if ((obj) is IExtensible) ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }

    private static noblesse.Request.TranscendingLimits Read(noblesse.Request.TranscendingLimits obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TranscendingLimits();
                            ProtoReader.NoteObject((obj), source);
                        }

                        // character_uid is overwritten by each field 1 that is read, and left as
                        // it was when no field 1 is present.
                        int value = source.ReadInt32();
                        (obj).character_uid = value;

                        continue;
                    }

                case 2:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TranscendingLimits();
                            ProtoReader.NoteObject((obj), source);
                        }

                        // The nested message is read between StartSubItem and EndSubItem, which
                        // bound the inner Read to the sub-item's length. Inside that bound, its
                        // ReadFieldHeader returns 0 at the sub-item's end instead of running into
                        // the outer message. The EventQuestAction overload receives the current
                        // event_info as its target.
                        SubItemToken token_ = ProtoReader.StartSubItem(source);
                        global::noblesse.Common.EventQuestAction existing_event_info;
                        existing_event_info = (obj).event_info;
                        existing_event_info = (Read(existing_event_info, source));
                        ProtoReader.EndSubItem(token_, source);
                        global::noblesse.Common.EventQuestAction event_info;
                        event_info = existing_event_info;
                        // Only a non-null result is stored, so this case never clears an
                        // event_info that obj already holds.
                        if ((event_info) != null)
                        {
                            (obj).event_info = event_info;
                        }

                        continue;
                    }

                default:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TranscendingLimits();
                            ProtoReader.NoteObject((obj), source);
                        }

                        // Unknown fields go to extension data only when TranscendingLimits
                        // implements IExtensible.
                        if ((obj) is IExtensible) source.AppendExtensionData((IExtensible)(obj));

                        continue;
                    }
            }
        }
        if ((obj) == null)
        {
            (obj) = new noblesse.Request.TranscendingLimits();
            ProtoReader.NoteObject((obj), source);
        }

        return obj;
    }

    /// <summary>
    /// All three fields are written every time, zeros included. For example, stage_id 0, team_index
    /// 1 and star_cnt 3 encode as 08 00 10 01 18 03.
    /// </summary>
    private static void Write(noblesse.Request.TutorialStageEnd obj, ProtoWriter dest)
    {
        if (((object)(obj)).GetType() != typeof(noblesse.Request.TutorialStageEnd))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.TutorialStageEnd), ((object)(obj)).GetType());
        }

        int stage_id = (int)(obj).stage_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(stage_id, dest);
        int team_index = (int)(obj).team_index;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(team_index, dest);
        int star_cnt = (int)(obj).star_cnt;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(star_cnt, dest);
        if ((obj) is IExtensible) ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }

    /// <summary>
    /// Follows the same merge-and-return pattern as the other readers. Fields 1 to 3 each overwrite
    /// one int member, and a member whose field is absent keeps its prior value.
    /// </summary>
    private static noblesse.Request.TutorialStageEnd Read(noblesse.Request.TutorialStageEnd obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TutorialStageEnd();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).stage_id = value;

                        continue;
                    }

                case 2:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TutorialStageEnd();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).team_index = value;

                        continue;
                    }

                case 3:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TutorialStageEnd();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).star_cnt = value;

                        continue;
                    }

                default:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TutorialStageEnd();
                            ProtoReader.NoteObject((obj), source);
                        }

                        // A header with a field number other than 1, 2 or 3 lands here.
                        if ((obj) is IExtensible) source.AppendExtensionData((IExtensible)(obj));

                        continue;
                    }
            }
        }
        if ((obj) == null)
        {
            (obj) = new noblesse.Request.TutorialStageEnd();
            ProtoReader.NoteObject((obj), source);
        }

        return obj;
    }

    /// <summary>
    /// A single-field message: stage_id is always written as field 1, followed by any extension
    /// data.
    /// </summary>
    private static void Write(noblesse.Request.TutorialStageStart obj, ProtoWriter dest)
    {
        if (((object)(obj)).GetType() != typeof(noblesse.Request.TutorialStageStart))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.TutorialStageStart), ((object)(obj)).GetType());
        }

        int stage_id = (int)(obj).stage_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(stage_id, dest);
        if ((obj) is IExtensible) ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }

    /// <summary>
    /// Reads only field 1 into stage_id. When obj was null and the stream was empty, a new instance
    /// with its constructed stage_id is returned.
    /// </summary>
    private static noblesse.Request.TutorialStageStart Read(noblesse.Request.TutorialStageStart obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TutorialStageStart();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).stage_id = value;

                        continue;
                    }

                default:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.TutorialStageStart();
                            ProtoReader.NoteObject((obj), source);
                        }

                        if ((obj) is IExtensible) source.AppendExtensionData((IExtensible)(obj));

                        continue;
                    }
            }
        }
        if ((obj) == null)
        {
            (obj) = new noblesse.Request.TutorialStageStart();
            ProtoReader.NoteObject((obj), source);
        }

        return obj;
    }

    /// <summary>
    /// type and target_uid are always written, and slot only when it is non-zero. Each
    /// material_list entry gets its own field-4 record, and event_info becomes nested field 5 when
    /// it is non-null.
    /// </summary>
    private static void Write(noblesse.Request.UpgradeSoulWeapon obj, ProtoWriter dest)
    {
        if (((object)(obj)).GetType() != typeof(noblesse.Request.UpgradeSoulWeapon))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.UpgradeSoulWeapon), ((object)(obj)).GetType());
        }

        // No range check is applied to type here, unlike the enum switch in the TeamSetting
        // writer. Any int value is written as is.
        int type = (int)(obj).type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(type, dest);
        int target_uid = (int)(obj).target_uid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(target_uid, dest);
        int slot = (int)(obj).slot;
        // slot 0 is skipped like the zero-default fields of TeamSetting, so a reader leaves its
        // own slot value unchanged.
        if (((int)(slot)) != ((int)(0)))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(slot, dest);
        }
        // A null list writes nothing, and so does an empty list. A reader therefore cannot tell
        // the two apart.
        List<int> material_list = (obj).material_list;
        if (material_list != null)
        {
            // Elements are written unpacked, with a header before each item. For example, [7, 300]
            // becomes 20 07 20 AC 02, where 300 splits into the varint bytes AC 02. The enumerator
            // is disposed in the finally block even if a write throws.
            List<int>.Enumerator enumerator = material_list.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(item, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }

        noblesse.Common.EventQuestAction event_info = (obj).event_info;
        if (event_info != null)
        {
            // Field 5 header with length-delimited wire type. Its bytes are 0x2A, then the length
            // prefix written by the sub-item calls.
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken token_ = ProtoWriter.StartSubItem(event_info, dest);
            Write(event_info, dest);
            ProtoWriter.EndSubItem(token_, dest);
        }

        if ((obj) is IExtensible) ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }

    private static noblesse.Request.UpgradeSoulWeapon Read(noblesse.Request.UpgradeSoulWeapon obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.UpgradeSoulWeapon();
                            ProtoReader.NoteObject((obj), source);
                        }

                        // type is stored as read; values outside any expected range are not
                        // rejected here.
                        int value = source.ReadInt32();
                        (obj).type = value;

                        continue;
                    }

                case 2:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.UpgradeSoulWeapon();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).target_uid = value;

                        continue;
                    }

                case 3:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.UpgradeSoulWeapon();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).slot = value;

                        continue;
                    }

                case 4:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.UpgradeSoulWeapon();
                            ProtoReader.NoteObject((obj), source);
                        }

                        // When obj already holds a list, the values read here are appended to it
                        // rather than replacing its contents.
                        List<int> material_list = (obj).material_list;
                        if (material_list == null)
                        {
                            material_list = new List<int>();
                        }

                        // Accepts both encodings of a repeated int field. Unpacked data arrives
                        // with wire type Variant: the first value is read, and TryReadFieldHeader
                        // keeps consuming while the next header has the same field number, so 20
                        // 07 20 AC 02 yields 7 and then 300. Packed data arrives as one
                        // length-delimited block, such as 22 03 07 AC 02, and is read until
                        // HasSubValue finds no more bytes in the sub-item.
                        if (source.WireType != WireType.String)
                        {
                            int fieldNum__;
                            fieldNum__ = source.FieldNumber;
                            do
                            {
                                material_list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(fieldNum__));
                        }
                        else
                        {
                            SubItemToken token_ = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                material_list.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token_, source);
                        }

                        continue;
                    }

                case 5:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.UpgradeSoulWeapon();
                            ProtoReader.NoteObject((obj), source);
                        }

                        // Follows the same sub-item pattern as field 2 of TranscendingLimits. The
                        // current event_info is passed in, and only a non-null result is stored
                        // back.
                        SubItemToken token_ = ProtoReader.StartSubItem(source);
                        global::noblesse.Common.EventQuestAction existing_event_info;
                        existing_event_info = (obj).event_info;
                        existing_event_info = (Read(existing_event_info, source));
                        ProtoReader.EndSubItem(token_, source);
                        global::noblesse.Common.EventQuestAction event_info;
                        event_info = existing_event_info;
                        if ((event_info) != null)
                        {
                            (obj).event_info = event_info;
                        }

                        continue;
                    }

                default:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.UpgradeSoulWeapon();
                            ProtoReader.NoteObject((obj), source);
                        }

                        if ((obj) is IExtensible) source.AppendExtensionData((IExtensible)(obj));

                        continue;
                    }
            }
        }
        if ((obj) == null)
        {
            (obj) = new noblesse.Request.UpgradeSoulWeapon();
            ProtoReader.NoteObject((obj), source);
        }

        return obj;
    }

    /// <summary>
    /// coupon is written as field 1 only when it is non-null. An empty string is still written, as
    /// header 0x0A followed by a zero length.
    /// </summary>
    private static void Write(noblesse.Request.UseCoupon obj, ProtoWriter dest)
    {
        if (((object)(obj)).GetType() != typeof(noblesse.Request.UseCoupon))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.UseCoupon), ((object)(obj)).GetType());
        }

        string coupon = (obj).coupon;
        if (coupon != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(coupon, dest);
        }

        if ((obj) is IExtensible) ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }

    private static noblesse.Request.UseCoupon Read(noblesse.Request.UseCoupon obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.UseCoupon();
                            ProtoReader.NoteObject((obj), source);
                        }

                        // A null result is ignored, which leaves any existing coupon in place.
                        string value = source.ReadString();
                        if (value != null)
                        {
                            (obj).coupon = value;
                        }

                        continue;
                    }

                default:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.UseCoupon();
                            ProtoReader.NoteObject((obj), source);
                        }

                        // Unknown fields, including a second string field under another number,
                        // end up here.
                        if ((obj) is IExtensible) source.AppendExtensionData((IExtensible)(obj));

                        continue;
                    }
            }
        }
        if ((obj) == null)
        {
            (obj) = new noblesse.Request.UseCoupon();
            ProtoReader.NoteObject((obj), source);
        }

        return obj;
    }

    /// <summary>
    /// friend_uid is always written as field 1, and event_info as nested field 2 when present. This
    /// is the same layout the TranscendingLimits writer uses.
    /// </summary>
    private static void Write(noblesse.Request.UseFriendSummon obj, ProtoWriter dest)
    {
        if (((object)(obj)).GetType() != typeof(noblesse.Request.UseFriendSummon))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.UseFriendSummon), ((object)(obj)).GetType());
        }

        int friend_uid = (int)(obj).friend_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(friend_uid, dest);
        noblesse.Common.EventQuestAction event_info = (obj).event_info;
        if (event_info != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token_ = ProtoWriter.StartSubItem(event_info, dest);
            Write(event_info, dest);
            ProtoWriter.EndSubItem(token_, dest);
        }

        if ((obj) is IExtensible) ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }

    /// <summary>
    /// Reads friend_uid from field 1 and merges a nested event_info from field 2. Each field is
    /// optional in the stream, and an absent one leaves obj's member unchanged.
    /// </summary>
    private static noblesse.Request.UseFriendSummon Read(noblesse.Request.UseFriendSummon obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.UseFriendSummon();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).friend_uid = value;

                        continue;
                    }

                case 2:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.UseFriendSummon();
                            ProtoReader.NoteObject((obj), source);
                        }

                        // The sub-item bounds keep the nested EventQuestAction read from consuming
                        // bytes that belong to fields after it in this message.
                        SubItemToken token_ = ProtoReader.StartSubItem(source);
                        global::noblesse.Common.EventQuestAction existing_event_info;
                        existing_event_info = (obj).event_info;
                        existing_event_info = (Read(existing_event_info, source));
                        ProtoReader.EndSubItem(token_, source);
                        global::noblesse.Common.EventQuestAction event_info;
                        event_info = existing_event_info;
                        if ((event_info) != null)
                        {
                            (obj).event_info = event_info;
                        }

                        continue;
                    }

                default:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.UseFriendSummon();
                            ProtoReader.NoteObject((obj), source);
                        }

                        if ((obj) is IExtensible) source.AppendExtensionData((IExtensible)(obj));

                        continue;
                    }
            }
        }
        if ((obj) == null)
        {
            (obj) = new noblesse.Request.UseFriendSummon();
            ProtoReader.NoteObject((obj), source);
        }

        return obj;
    }

    /// <summary>
    /// target_uid is always written as field 1, even when it is 0.
    /// </summary>
    private static void Write(noblesse.Request.VisitUser obj, ProtoWriter dest)
    {
        if (((object)(obj)).GetType() != typeof(noblesse.Request.VisitUser))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.VisitUser), ((object)(obj)).GetType());
        }

        int target_uid = (int)(obj).target_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(target_uid, dest);
        if ((obj) is IExtensible) ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }

    /// <summary>
    /// Reads target_uid from field 1. Any other field number goes to the extension path.
    /// </summary>
    private static noblesse.Request.VisitUser Read(noblesse.Request.VisitUser obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.VisitUser();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).target_uid = value;

                        continue;
                    }

                default:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.VisitUser();
                            ProtoReader.NoteObject((obj), source);
                        }

                        if ((obj) is IExtensible) source.AppendExtensionData((IExtensible)(obj));

                        continue;
                    }
            }
        }
        if ((obj) == null)
        {
            (obj) = new noblesse.Request.VisitUser();
            ProtoReader.NoteObject((obj), source);
        }

        return obj;
    }

    /// <summary>
    /// target_hero_uid is always written as field 1, followed by any extension data.
    /// </summary>
    private static void Write(noblesse.Request.WakeChange obj, ProtoWriter dest)
    {
        if (((object)(obj)).GetType() != typeof(noblesse.Request.WakeChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.WakeChange), ((object)(obj)).GetType());
        }

        int target_hero_uid = (int)(obj).target_hero_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(target_hero_uid, dest);
        if ((obj) is IExtensible) ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }

    /// <summary>
    /// Reads target_hero_uid from field 1. Repeated occurrences leave the last value.
    /// </summary>
    private static noblesse.Request.WakeChange Read(noblesse.Request.WakeChange obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.WakeChange();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).target_hero_uid = value;

                        continue;
                    }

                default:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.WakeChange();
                            ProtoReader.NoteObject((obj), source);
                        }

                        if ((obj) is IExtensible) source.AppendExtensionData((IExtensible)(obj));

                        continue;
                    }
            }
        }
        if ((obj) == null)
        {
            (obj) = new noblesse.Request.WakeChange();
            ProtoReader.NoteObject((obj), source);
        }

        return obj;
    }

    /// <summary>
    /// info_type is always written as field 1 with no range check.
    /// </summary>
    private static void Write(noblesse.Request.WaveDungeonInfo obj, ProtoWriter dest)
    {
        if (((object)(obj)).GetType() != typeof(noblesse.Request.WaveDungeonInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.WaveDungeonInfo), ((object)(obj)).GetType());
        }

        int info_type = (int)(obj).info_type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(info_type, dest);
        if ((obj) is IExtensible) ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }

    /// <summary>
    /// Reads info_type from field 1 into obj, creating obj when it is null.
    /// </summary>
    private static noblesse.Request.WaveDungeonInfo Read(noblesse.Request.WaveDungeonInfo obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.WaveDungeonInfo();
                            ProtoReader.NoteObject((obj), source);
                        }

                        int value = source.ReadInt32();
                        (obj).info_type = value;

                        continue;
                    }

                default:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.WaveDungeonInfo();
                            ProtoReader.NoteObject((obj), source);
                        }

                        if ((obj) is IExtensible) source.AppendExtensionData((IExtensible)(obj));

                        continue;
                    }
            }
        }
        if ((obj) == null)
        {
            (obj) = new noblesse.Request.WaveDungeonInfo();
            ProtoReader.NoteObject((obj), source);
        }

        return obj;
    }

    /// <summary>
    /// The only field is wave_info. When it is non-null it goes out as a length-delimited sub-item
    /// through the WaveInfo overload; a null wave_info leaves the message with no known fields at
    /// all.
    /// </summary>
    private static void Write(noblesse.Request.WaveDungeonSave obj, ProtoWriter dest)
    {
        if (((object)(obj)).GetType() != typeof(noblesse.Request.WaveDungeonSave))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.WaveDungeonSave), ((object)(obj)).GetType());
        }

        noblesse.Common.WaveInfo wave_info = (obj).wave_info;
        if (wave_info != null)
        {
            // Field 1 with a length-delimited wire type gives header byte 0x0A. StartSubItem and
            // EndSubItem supply the length prefix around the nested bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token_ = ProtoWriter.StartSubItem(wave_info, dest);
            Write(wave_info, dest);
            ProtoWriter.EndSubItem(token_, dest);
        }

        if ((obj) is IExtensible) ProtoWriter.AppendExtensionData((IExtensible)(obj), dest);
    }

    private static noblesse.Request.WaveDungeonSave Read(noblesse.Request.WaveDungeonSave obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.WaveDungeonSave();
                            ProtoReader.NoteObject((obj), source);
                        }

                        // The nested WaveInfo is read within the sub-item's length and receives
                        // the current wave_info as its target. A null result never overwrites an
                        // existing value.
                        SubItemToken token_ = ProtoReader.StartSubItem(source);
                        global::noblesse.Common.WaveInfo existing_wave_info;
                        existing_wave_info = (obj).wave_info;
                        existing_wave_info = (Read(existing_wave_info, source));
                        ProtoReader.EndSubItem(token_, source);
                        global::noblesse.Common.WaveInfo wave_info;
                        wave_info = existing_wave_info;
                        if ((wave_info) != null)
                        {
                            (obj).wave_info = wave_info;
                        }

                        continue;
                    }

                default:
                    {
                        if ((obj) == null)
                        {
                            (obj) = new noblesse.Request.WaveDungeonSave();
                            ProtoReader.NoteObject((obj), source);
                        }

                        if ((obj) is IExtensible) source.AppendExtensionData((IExtensible)(obj));

                        continue;
                    }
            }
        }
        // When no fields were read and no target was given, a new registered WaveDungeonSave is
        // returned, so callers never receive null from this method.
        if ((obj) == null)
        {
            (obj) = new noblesse.Request.WaveDungeonSave();
            ProtoReader.NoteObject((obj), source);
        }

        return obj;
    }
}
