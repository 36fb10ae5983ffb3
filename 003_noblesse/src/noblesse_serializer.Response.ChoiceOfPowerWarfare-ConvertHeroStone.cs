/*
 * Converts eight response message types, plus the nested CombiInfo entry, to and from the protocol
 * buffers wire format through protobuf-net's ProtoWriter and ProtoReader. Each Write emits its
 * known fields in ascending field-number order and then replays any unknown fields kept from an
 * earlier read. Each Read loops over field headers until the reader reports zero, sending each
 * field number either to a property or to extension data. Nested messages such as StageInfo,
 * CollectionInfo, ItemInfo and CombiInfo are framed with StartSubItem/EndSubItem and passed to
 * their own static Write/Read overloads, chosen by static type. Read either merges into an
 * instance the caller passes in, or receives null and creates the object itself, on the first
 * field or at the end if the message was empty.
 */
using System.Collections.Generic;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes used_ruby_count as field 1 without a zero check, so a value of 0 still takes two
    /// bytes. For 150, the output is tag byte 8, which is (1 &lt;&lt; 3) | 0 for field 1 as a
    /// varint, followed by the varint bytes 0x96 0x01.
    /// </summary>
    private static void Write(noblesse.Response.ChoiceOfPowerWarfare instance, ProtoBuf.ProtoWriter dest)
    {
        // Requires an exact runtime type match. A subclass instance throws through
        // ThrowUnexpectedSubtype rather than being written with only the base-class fields.
        if ((object) ((object) instance).GetType() != typeof(noblesse.Response.ChoiceOfPowerWarfare))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.ChoiceOfPowerWarfare), ((object) instance).GetType());
        int num = instance.used_ruby_count;
        // WireType 0 is Variant, which is the plain varint encoding used for every int field in
        // this document.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType) 0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        // Re-emits, after the known fields, any unrecognised fields that an earlier Read stored on
        // this instance, so a read-then-write round trip keeps fields this code does not model.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads header after header until ReadFieldHeader returns 0, which marks the end of the
    /// message or of the enclosing sub-item. Field 1 sets used_ruby_count, and any other number is
    /// kept as extension data. If field 1 appears twice, the later value overwrites the earlier
    /// one.
    /// </summary>
    private static noblesse.Response.ChoiceOfPowerWarfare Read(noblesse.Response.ChoiceOfPowerWarfare instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                // The instance is created only when a field arrives and is registered with
                // NoteObject before anything is stored into it. The same block is repeated in
                // every branch, so an instance passed by the caller is merged into rather than
                // replaced.
                if (instance == null)
                {
                    noblesse.Response.ChoiceOfPowerWarfare choiceOfPowerWarfare = new noblesse.Response.ChoiceOfPowerWarfare();
                    ProtoBuf.ProtoReader.NoteObject((object) choiceOfPowerWarfare, source);
                    instance = choiceOfPowerWarfare;
                }
                // Stores the raw bytes of the unrecognised field on the instance, which lets Write
                // append them again unchanged.
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.ChoiceOfPowerWarfare choiceOfPowerWarfare = new noblesse.Response.ChoiceOfPowerWarfare();
                    ProtoBuf.ProtoReader.NoteObject((object) choiceOfPowerWarfare, source);
                    instance = choiceOfPowerWarfare;
                }
                int num = source.ReadInt32();
                instance.used_ruby_count = num;
            }
        }
        // A message with no fields at all still produces a new, registered instance, so passing
        // null never returns null from this method.
        if (instance == null)
        {
            noblesse.Response.ChoiceOfPowerWarfare choiceOfPowerWarfare = new noblesse.Response.ChoiceOfPowerWarfare();
            ProtoBuf.ProtoReader.NoteObject((object) choiceOfPowerWarfare, source);
            instance = choiceOfPowerWarfare;
        }
        return instance;
    }

    /// <summary>
    /// Emits fields 1 to 5 in order. stage_type is always written, while act and total_star are
    /// written only when non-zero. Each list element is written as its own field occurrence, so
    /// nothing is written in packed form here, even though Read also accepts packed star rewards.
    /// </summary>
    private static void Write(noblesse.Response.ClearStageList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object) ((object) instance).GetType() != typeof(noblesse.Response.ClearStageList))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.ClearStageList), ((object) instance).GetType());
        // stage_type is written even when it is 0, unlike act and total_star below.
        int num1 = instance.stage_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType) 0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        int num2 = instance.act;
        // A zero act is skipped. For example, act = 0 produces no field 2 bytes at all, and a
        // reader that sees no field 2 leaves act as its target instance already had it.
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType) 0, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }
        List<noblesse.Common.StageInfo> stageInfoList = instance.stage_list;
        // A null list writes nothing, exactly like an empty one. The finally block disposes the
        // enumerator even if a nested Write throws partway through the list.
        if (stageInfoList != null)
        {
            List<noblesse.Common.StageInfo>.Enumerator enumerator = stageInfoList.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    noblesse.Common.StageInfo instance1 = enumerator.Current;
                    // Each StageInfo gets its own field 3 header with WireType 2, which is
                    // length-delimited. The tag byte is (3 << 3) | 2 = 26.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType) 2, dest);
                    // StartSubItem and EndSubItem bracket the nested Write so the writer can
                    // record the byte length of the StageInfo body. The returned token must be
                    // passed to the matching EndSubItem.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) instance1, dest);
                    noblesse_serializer.Write(instance1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        int num3 = instance.total_star;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType) 0, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }
        // Star reward ids follow total_star, so on the wire they come after field 4.
        List<int> intList = instance.star_reward_list;
        if (intList != null)
        {
            List<int>.Enumerator enumerator = intList.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int num4 = enumerator.Current;
                    // Each reward id is written as a separate field 5 varint. For ids 1, 2 and 3
                    // the bytes are 0x28 0x01, 0x28 0x02 and 0x28 0x03, where 0x28 = (5 << 3) | 0.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, (ProtoBuf.WireType) 0, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Nested ifs route field numbers 1 through 5. Any other number falls through to the innermost
    /// branch and is kept as extension data. Fields may arrive in any order, because each header is
    /// dispatched on its own.
    /// </summary>
    private static noblesse.Response.ClearStageList Read(noblesse.Response.ClearStageList instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        if (fieldNumber != 4)
                        {
                            if (fieldNumber != 5)
                            {
                                if (instance == null)
                                {
                                    noblesse.Response.ClearStageList clearStageList = new noblesse.Response.ClearStageList();
                                    ProtoBuf.ProtoReader.NoteObject((object) clearStageList, source);
                                    instance = clearStageList;
                                }
                                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                            }
                            else
                            {
                                if (instance == null)
                                {
                                    noblesse.Response.ClearStageList clearStageList = new noblesse.Response.ClearStageList();
                                    ProtoBuf.ProtoReader.NoteObject((object) clearStageList, source);
                                    instance = clearStageList;
                                }
                                List<int> intList = instance.star_reward_list;
                                if (intList == null)
                                    intList = new List<int>();
                                // Field 5 can arrive in two forms. Unpacked form has one varint
                                // per header. Packed form uses WireType.String: one
                                // length-prefixed block that holds several varints. Both forms are
                                // accepted here.
                                if (source.WireType != ProtoBuf.WireType.String)
                                {
                                    // For the unpacked form, the current value is read first.
                                    // Reading then continues while TryReadFieldHeader finds the
                                    // same field number next, which consumes a run of consecutive
                                    // occurrences in one pass. A header with a different number is
                                    // left for the outer loop.
                                    int num = source.FieldNumber;
                                    do
                                    {
                                        intList.Add(source.ReadInt32());
                                    }
                                    while (source.TryReadFieldHeader(num));
                                }
                                else
                                {
                                    // For the packed form, the length prefix bounds the sub-item,
                                    // and HasSubValue stays true until those bytes are used up.
                                    // For example, a block of length 3 holding 0x01 0x02 0x03
                                    // yields the values 1, 2 and 3.
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                        intList.Add(source.ReadInt32());
                                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                                }
                            }
                        }
                        else
                        {
                            if (instance == null)
                            {
                                noblesse.Response.ClearStageList clearStageList = new noblesse.Response.ClearStageList();
                                ProtoBuf.ProtoReader.NoteObject((object) clearStageList, source);
                                instance = clearStageList;
                            }
                            // total_star is taken as read, including 0, although Write omits a
                            // zero total_star.
                            int num = source.ReadInt32();
                            instance.total_star = num;
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            noblesse.Response.ClearStageList clearStageList = new noblesse.Response.ClearStageList();
                            ProtoBuf.ProtoReader.NoteObject((object) clearStageList, source);
                            instance = clearStageList;
                        }
                        List<noblesse.Common.StageInfo> stageInfoList = instance.stage_list;
                        if (stageInfoList == null)
                            stageInfoList = new List<noblesse.Common.StageInfo>();
                        // Records field 3 so that the do-while below keeps pulling StageInfo
                        // elements only while the next header is also field 3.
                        int num = source.FieldNumber;
                        do
                        {
                            List<noblesse.Common.StageInfo> local = stageInfoList;
                            // Each StageInfo is its own length-delimited sub-item. StartSubItem
                            // limits the nested Read to that length, so the nested loop sees a
                            // zero header exactly at the element's end.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read build a new StageInfo for every
                            // element, instead of merging repeated elements into one object.
                            noblesse.Common.StageInfo stageInfo = noblesse_serializer.Read((noblesse.Common.StageInfo) null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            local.Add(stageInfo);
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        noblesse.Response.ClearStageList clearStageList = new noblesse.Response.ClearStageList();
                        ProtoBuf.ProtoReader.NoteObject((object) clearStageList, source);
                        instance = clearStageList;
                    }
                    // act is set from the stream even when the value is 0, which Write itself
                    // never emits.
                    int num = source.ReadInt32();
                    instance.act = num;
                }
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.ClearStageList clearStageList = new noblesse.Response.ClearStageList();
                    ProtoBuf.ProtoReader.NoteObject((object) clearStageList, source);
                    instance = clearStageList;
                }
                // stage_type, field 1, is always present in output from Write, but nothing here
                // requires it. If it is absent, the instance keeps its current value.
                int num = source.ReadInt32();
                instance.stage_type = num;
            }
        }
        if (instance == null)
        {
            noblesse.Response.ClearStageList clearStageList = new noblesse.Response.ClearStageList();
            ProtoBuf.ProtoReader.NoteObject((object) clearStageList, source);
            instance = clearStageList;
        }
        return instance;
    }

    /// <summary>
    /// Writes three repeated fields in order. collect_group_list goes out as field 1 varints and
    /// collect_maxlv_list as field 2 varints. collect_reward_list goes out as field 3
    /// length-delimited CollectionInfo sub-messages. A null list contributes no bytes.
    /// </summary>
    private static void Write(noblesse.Response.CollectionList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object) ((object) instance).GetType() != typeof(noblesse.Response.CollectionList))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.CollectionList), ((object) instance).GetType());
        List<int> intList1 = instance.collect_group_list;
        if (intList1 != null)
        {
            List<int>.Enumerator enumerator = intList1.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int num = enumerator.Current;
                    // Each group id gets its own header. For ids 7 and 9 the output is 0x08 0x07
                    // 0x08 0x09.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType) 0, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        List<int> intList2 = instance.collect_maxlv_list;
        if (intList2 != null)
        {
            List<int>.Enumerator enumerator = intList2.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int num = enumerator.Current;
                    // Field 2's tag byte is (2 << 3) | 0 = 0x10. Its values follow all of field
                    // 1's, so on the wire the two lists never interleave when written by this
                    // method.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType) 0, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        List<noblesse.Common.CollectionInfo> collectionInfoList = instance.collect_reward_list;
        if (collectionInfoList != null)
        {
            List<noblesse.Common.CollectionInfo>.Enumerator enumerator = collectionInfoList.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    noblesse.Common.CollectionInfo instance1 = enumerator.Current;
                    // Reward entries are nested messages, so each one is framed with its own
                    // length through the sub-item token.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType) 2, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) instance1, dest);
                    noblesse_serializer.Write(instance1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Fields 1 and 2 accept both packed and unpacked int encodings. Field 3 is always a run of
    /// CollectionInfo sub-items. Anything else becomes extension data.
    /// </summary>
    private static noblesse.Response.CollectionList Read(noblesse.Response.CollectionList instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        if (instance == null)
                        {
                            noblesse.Response.CollectionList collectionList = new noblesse.Response.CollectionList();
                            ProtoBuf.ProtoReader.NoteObject((object) collectionList, source);
                            instance = collectionList;
                        }
                        source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                    }
                    else
                    {
                        if (instance == null)
                        {
                            noblesse.Response.CollectionList collectionList = new noblesse.Response.CollectionList();
                            ProtoBuf.ProtoReader.NoteObject((object) collectionList, source);
                            instance = collectionList;
                        }
                        List<noblesse.Common.CollectionInfo> collectionInfoList = instance.collect_reward_list;
                        if (collectionInfoList == null)
                            collectionInfoList = new List<noblesse.Common.CollectionInfo>();
                        // Consecutive field 3 headers are consumed inside this do-while.
                        // Non-adjacent repeats of field 3 come back through the outer loop and
                        // land in this branch again.
                        int num = source.FieldNumber;
                        do
                        {
                            List<noblesse.Common.CollectionInfo> local = collectionInfoList;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // A new CollectionInfo is built per element because null is passed.
                            // Each element's sub-item length confines that nested Read.
                            noblesse.Common.CollectionInfo collectionInfo = noblesse_serializer.Read((noblesse.Common.CollectionInfo) null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            local.Add(collectionInfo);
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        noblesse.Response.CollectionList collectionList = new noblesse.Response.CollectionList();
                        ProtoBuf.ProtoReader.NoteObject((object) collectionList, source);
                        instance = collectionList;
                    }
                    List<int> intList = instance.collect_maxlv_list;
                    if (intList == null)
                        intList = new List<int>();
                    // Same packed/unpacked split as field 1 below: WireType.String means one
                    // length-prefixed block of varints.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int num = source.FieldNumber;
                        do
                        {
                            intList.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            intList.Add(source.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                }
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.CollectionList collectionList = new noblesse.Response.CollectionList();
                    ProtoBuf.ProtoReader.NoteObject((object) collectionList, source);
                    instance = collectionList;
                }
                List<int> intList = instance.collect_group_list;
                if (intList == null)
                    intList = new List<int>();
                // Group ids follow the same two-form rule. A packed block of length 2 containing
                // 0x04 0x05 yields 4 and 5.
                if (source.WireType != ProtoBuf.WireType.String)
                {
                    int num = source.FieldNumber;
                    do
                    {
                        intList.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(num));
                }
                else
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        intList.Add(source.ReadInt32());
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
            }
        }
        if (instance == null)
        {
            noblesse.Response.CollectionList collectionList = new noblesse.Response.CollectionList();
            ProtoBuf.ProtoReader.NoteObject((object) collectionList, source);
            instance = collectionList;
        }
        return instance;
    }

    /// <summary>
    /// reward_item is optional. When it is null, no field 1 is written and the message body
    /// contains only extension data. Otherwise the item is nested as a length-delimited ItemInfo.
    /// </summary>
    private static void Write(noblesse.Response.CollectionReward instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object) ((object) instance).GetType() != typeof(noblesse.Response.CollectionReward))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.CollectionReward), ((object) instance).GetType());
        noblesse.Common.ItemInfo itemInfo = instance.reward_item;
        if (itemInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType) 2, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) itemInfo, dest);
            noblesse_serializer.Write(itemInfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Only field 1 is known. Any other field is preserved as extension data for a later Write.
    /// </summary>
    private static noblesse.Response.CollectionReward Read(noblesse.Response.CollectionReward instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (instance == null)
                {
                    noblesse.Response.CollectionReward collectionReward = new noblesse.Response.CollectionReward();
                    ProtoBuf.ProtoReader.NoteObject((object) collectionReward, source);
                    instance = collectionReward;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.CollectionReward collectionReward = new noblesse.Response.CollectionReward();
                    ProtoBuf.ProtoReader.NoteObject((object) collectionReward, source);
                    instance = collectionReward;
                }
                // The current reward_item is passed into the nested Read, so a second occurrence
                // of field 1 merges into the same ItemInfo rather than replacing it. This follows
                // the protobuf merge rule for embedded messages.
                noblesse.Common.ItemInfo itemInfo1 = instance.reward_item;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                noblesse.Common.ItemInfo itemInfo2 = noblesse_serializer.Read(itemInfo1, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                noblesse.Common.ItemInfo itemInfo3 = itemInfo2;
                // The result is stored back only when it is non-null, so this branch never clears
                // an existing reward_item.
                if (itemInfo3 != null)
                    instance.reward_item = itemInfo3;
            }
        }
        if (instance == null)
        {
            noblesse.Response.CollectionReward collectionReward = new noblesse.Response.CollectionReward();
            ProtoBuf.ProtoReader.NoteObject((object) collectionReward, source);
            instance = collectionReward;
        }
        return instance;
    }

    /// <summary>
    /// Writes use_item as repeated field 1, with each ItemInfo as its own length-delimited
    /// sub-message. A null or empty list yields a body of extension data only.
    /// </summary>
    private static void Write(noblesse.Response.CombinationHero instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object) ((object) instance).GetType() != typeof(noblesse.Response.CombinationHero))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.CombinationHero), ((object) instance).GetType());
        List<noblesse.Common.ItemInfo> itemInfoList = instance.use_item;
        if (itemInfoList != null)
        {
            List<noblesse.Common.ItemInfo>.Enumerator enumerator = itemInfoList.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    noblesse.Common.ItemInfo instance1 = enumerator.Current;
                    // Every element repeats the header, so three items give three field 1 entries,
                    // each with its own length prefix.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType) 2, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) instance1, dest);
                    noblesse_serializer.Write(instance1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Field 1 collects ItemInfo elements, and every other field goes to extension data. Runs of
    /// adjacent field 1 entries are read in one do-while pass.
    /// </summary>
    private static noblesse.Response.CombinationHero Read(noblesse.Response.CombinationHero instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (instance == null)
                {
                    noblesse.Response.CombinationHero combinationHero = new noblesse.Response.CombinationHero();
                    ProtoBuf.ProtoReader.NoteObject((object) combinationHero, source);
                    instance = combinationHero;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.CombinationHero combinationHero = new noblesse.Response.CombinationHero();
                    ProtoBuf.ProtoReader.NoteObject((object) combinationHero, source);
                    instance = combinationHero;
                }
                List<noblesse.Common.ItemInfo> itemInfoList = instance.use_item;
                if (itemInfoList == null)
                    itemInfoList = new List<noblesse.Common.ItemInfo>();
                // Records field 1's number so that TryReadFieldHeader continues only while the
                // next header is another item.
                int num = source.FieldNumber;
                do
                {
                    List<noblesse.Common.ItemInfo> local = itemInfoList;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Null is passed, so each element becomes a new ItemInfo rather than merging
                    // with earlier elements.
                    noblesse.Common.ItemInfo itemInfo = noblesse_serializer.Read((noblesse.Common.ItemInfo) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    local.Add(itemInfo);
                }
                while (source.TryReadFieldHeader(num));
            }
        }
        if (instance == null)
        {
            noblesse.Response.CombinationHero combinationHero = new noblesse.Response.CombinationHero();
            ProtoBuf.ProtoReader.NoteObject((object) combinationHero, source);
            instance = combinationHero;
        }
        return instance;
    }

    /// <summary>
    /// Writes combi_list as repeated field 1. Each CombiInfo is nested through the CombiInfo Write
    /// overload below.
    /// </summary>
    private static void Write(noblesse.Response.CombinationList instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object) ((object) instance).GetType() != typeof(noblesse.Response.CombinationList))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.CombinationList), ((object) instance).GetType());
        List<noblesse.Response.CombinationList.CombiInfo> combiInfoList = instance.combi_list;
        if (combiInfoList != null)
        {
            List<noblesse.Response.CombinationList.CombiInfo>.Enumerator enumerator = combiInfoList.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    noblesse.Response.CombinationList.CombiInfo instance1 = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType) 2, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) instance1, dest);
                    // Resolves to the CombiInfo overload, which writes index and remain_time
                    // inside this sub-item's length frame.
                    noblesse_serializer.Write(instance1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Field 1 yields CombiInfo elements, each read through the CombiInfo Read overload within its
    /// own length bound. Other fields become extension data.
    /// </summary>
    private static noblesse.Response.CombinationList Read(noblesse.Response.CombinationList instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (instance == null)
                {
                    noblesse.Response.CombinationList combinationList = new noblesse.Response.CombinationList();
                    ProtoBuf.ProtoReader.NoteObject((object) combinationList, source);
                    instance = combinationList;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.CombinationList combinationList = new noblesse.Response.CombinationList();
                    ProtoBuf.ProtoReader.NoteObject((object) combinationList, source);
                    instance = combinationList;
                }
                List<noblesse.Response.CombinationList.CombiInfo> combiInfoList = instance.combi_list;
                if (combiInfoList == null)
                    combiInfoList = new List<noblesse.Response.CombinationList.CombiInfo>();
                int num = source.FieldNumber;
                do
                {
                    List<noblesse.Response.CombinationList.CombiInfo> local = combiInfoList;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The CombiInfo Read below returns a new entry when given null, even if the
                    // sub-item is empty, so a zero-length element still produces a CombiInfo.
                    noblesse.Response.CombinationList.CombiInfo combiInfo = noblesse_serializer.Read((noblesse.Response.CombinationList.CombiInfo) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    local.Add(combiInfo);
                }
                while (source.TryReadFieldHeader(num));
            }
        }
        if (instance == null)
        {
            noblesse.Response.CombinationList combinationList = new noblesse.Response.CombinationList();
            ProtoBuf.ProtoReader.NoteObject((object) combinationList, source);
            instance = combinationList;
        }
        return instance;
    }

    /// <summary>
    /// Writes index and remain_time unconditionally as varint fields 1 and 2. An entry with both
    /// values at 0 still encodes as 0x08 0x00 0x10 0x00, which is four bytes inside the parent's
    /// length frame.
    /// </summary>
    private static void Write(noblesse.Response.CombinationList.CombiInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object) ((object) instance).GetType() != typeof(noblesse.Response.CombinationList.CombiInfo))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.CombinationList.CombiInfo), ((object) instance).GetType());
        // index is written before remain_time. Read accepts either order.
        int num1 = instance.index;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType) 0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        int num2 = instance.remain_time;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType) 0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Field 1 sets index, field 2 sets remain_time, and any other field is kept as extension data.
    /// The loop ends when the enclosing sub-item's length is used up.
    /// </summary>
    private static noblesse.Response.CombinationList.CombiInfo Read(noblesse.Response.CombinationList.CombiInfo instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (instance == null)
                    {
                        noblesse.Response.CombinationList.CombiInfo combiInfo = new noblesse.Response.CombinationList.CombiInfo();
                        ProtoBuf.ProtoReader.NoteObject((object) combiInfo, source);
                        instance = combiInfo;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                }
                else
                {
                    if (instance == null)
                    {
                        noblesse.Response.CombinationList.CombiInfo combiInfo = new noblesse.Response.CombinationList.CombiInfo();
                        ProtoBuf.ProtoReader.NoteObject((object) combiInfo, source);
                        instance = combiInfo;
                    }
                    // remain_time is stored exactly as read. A negative value arrives as a
                    // sign-extended ten-byte varint, and ReadInt32 returns it as negative.
                    int num = source.ReadInt32();
                    instance.remain_time = num;
                }
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.CombinationList.CombiInfo combiInfo = new noblesse.Response.CombinationList.CombiInfo();
                    ProtoBuf.ProtoReader.NoteObject((object) combiInfo, source);
                    instance = combiInfo;
                }
                int num = source.ReadInt32();
                instance.index = num;
            }
        }
        if (instance == null)
        {
            noblesse.Response.CombinationList.CombiInfo combiInfo = new noblesse.Response.CombinationList.CombiInfo();
            ProtoBuf.ProtoReader.NoteObject((object) combiInfo, source);
            instance = combiInfo;
        }
        return instance;
    }

    /// <summary>
    /// Writes all four ints unconditionally as varints 1 to 4. For type 1, data_index 2,
    /// table_index 3 and use_honor 4, the body is 0x08 0x01 0x10 0x02 0x18 0x03 0x20 0x04.
    /// </summary>
    private static void Write(noblesse.Response.ComposeSoulWeapon instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object) ((object) instance).GetType() != typeof(noblesse.Response.ComposeSoulWeapon))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.ComposeSoulWeapon), ((object) instance).GetType());
        int num1 = instance.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType) 0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        int num2 = instance.data_index;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType) 0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        int num3 = instance.table_index;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType) 0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        // Field 4's tag byte is (4 << 3) | 0 = 0x20. A negative use_honor takes ten bytes as a
        // sign-extended varint.
        int num4 = instance.use_honor;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType) 0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Four nested ifs map fields 1 to 4 onto type, data_index, table_index and use_honor. Any
    /// other field number is stored as extension data. A repeated field keeps its last value.
    /// </summary>
    private static noblesse.Response.ComposeSoulWeapon Read(noblesse.Response.ComposeSoulWeapon instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        if (fieldNumber != 4)
                        {
                            if (instance == null)
                            {
                                noblesse.Response.ComposeSoulWeapon composeSoulWeapon = new noblesse.Response.ComposeSoulWeapon();
                                ProtoBuf.ProtoReader.NoteObject((object) composeSoulWeapon, source);
                                instance = composeSoulWeapon;
                            }
                            source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                        }
                        else
                        {
                            if (instance == null)
                            {
                                noblesse.Response.ComposeSoulWeapon composeSoulWeapon = new noblesse.Response.ComposeSoulWeapon();
                                ProtoBuf.ProtoReader.NoteObject((object) composeSoulWeapon, source);
                                instance = composeSoulWeapon;
                            }
                            int num = source.ReadInt32();
                            instance.use_honor = num;
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            noblesse.Response.ComposeSoulWeapon composeSoulWeapon = new noblesse.Response.ComposeSoulWeapon();
                            ProtoBuf.ProtoReader.NoteObject((object) composeSoulWeapon, source);
                            instance = composeSoulWeapon;
                        }
                        // table_index and data_index are separate fields, 3 and 2, so swapping
                        // their field numbers here or in Write would silently exchange the two
                        // values.
                        int num = source.ReadInt32();
                        instance.table_index = num;
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        noblesse.Response.ComposeSoulWeapon composeSoulWeapon = new noblesse.Response.ComposeSoulWeapon();
                        ProtoBuf.ProtoReader.NoteObject((object) composeSoulWeapon, source);
                        instance = composeSoulWeapon;
                    }
                    int num = source.ReadInt32();
                    instance.data_index = num;
                }
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.ComposeSoulWeapon composeSoulWeapon = new noblesse.Response.ComposeSoulWeapon();
                    ProtoBuf.ProtoReader.NoteObject((object) composeSoulWeapon, source);
                    instance = composeSoulWeapon;
                }
                int num = source.ReadInt32();
                instance.type = num;
            }
        }
        if (instance == null)
        {
            noblesse.Response.ComposeSoulWeapon composeSoulWeapon = new noblesse.Response.ComposeSoulWeapon();
            ProtoBuf.ProtoReader.NoteObject((object) composeSoulWeapon, source);
            instance = composeSoulWeapon;
        }
        return instance;
    }

    /// <summary>
    /// Writes delete_uid, new_hero, use_money and use_stone as fields 1 to 4. Only new_hero can be
    /// left out, when it is null. The three ints are always written, even when they are 0.
    /// </summary>
    private static void Write(noblesse.Response.ConvertHeroStone instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object) ((object) instance).GetType() != typeof(noblesse.Response.ConvertHeroStone))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.ConvertHeroStone), ((object) instance).GetType());
        int num1 = instance.delete_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType) 0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        // A null new_hero skips field 2 only. Fields 3 and 4 are still written, so the output then
        // runs field 1, then fields 3 and 4.
        noblesse.Common.ItemInfo itemInfo = instance.new_hero;
        if (itemInfo != null)
        {
            // new_hero is length-delimited, with tag byte (2 << 3) | 2 = 0x12, and its body is
            // produced by the ItemInfo Write inside the sub-item frame.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType) 2, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) itemInfo, dest);
            noblesse_serializer.Write(itemInfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        int num2 = instance.use_money;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType) 0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        int num3 = instance.use_stone;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType) 0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Routes fields 1 to 4 to delete_uid, new_hero, use_money and use_stone, and sends other
    /// fields to extension data. Only new_hero is merged. The int fields are simply overwritten.
    /// </summary>
    private static noblesse.Response.ConvertHeroStone Read(noblesse.Response.ConvertHeroStone instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        if (fieldNumber != 4)
                        {
                            if (instance == null)
                            {
                                noblesse.Response.ConvertHeroStone convertHeroStone = new noblesse.Response.ConvertHeroStone();
                                ProtoBuf.ProtoReader.NoteObject((object) convertHeroStone, source);
                                instance = convertHeroStone;
                            }
                            source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                        }
                        else
                        {
                            if (instance == null)
                            {
                                noblesse.Response.ConvertHeroStone convertHeroStone = new noblesse.Response.ConvertHeroStone();
                                ProtoBuf.ProtoReader.NoteObject((object) convertHeroStone, source);
                                instance = convertHeroStone;
                            }
                            int num = source.ReadInt32();
                            instance.use_stone = num;
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            noblesse.Response.ConvertHeroStone convertHeroStone = new noblesse.Response.ConvertHeroStone();
                            ProtoBuf.ProtoReader.NoteObject((object) convertHeroStone, source);
                            instance = convertHeroStone;
                        }
                        int num = source.ReadInt32();
                        instance.use_money = num;
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        noblesse.Response.ConvertHeroStone convertHeroStone = new noblesse.Response.ConvertHeroStone();
                        ProtoBuf.ProtoReader.NoteObject((object) convertHeroStone, source);
                        instance = convertHeroStone;
                    }
                    // The existing new_hero is handed to the nested Read, so repeated field 2
                    // entries merge into one ItemInfo.
                    noblesse.Common.ItemInfo itemInfo1 = instance.new_hero;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    noblesse.Common.ItemInfo itemInfo2 = noblesse_serializer.Read(itemInfo1, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    noblesse.Common.ItemInfo itemInfo3 = itemInfo2;
                    // new_hero is assigned only for a non-null result, so a value already on the
                    // instance is never set to null here.
                    if (itemInfo3 != null)
                        instance.new_hero = itemInfo3;
                }
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.ConvertHeroStone convertHeroStone = new noblesse.Response.ConvertHeroStone();
                    ProtoBuf.ProtoReader.NoteObject((object) convertHeroStone, source);
                    instance = convertHeroStone;
                }
                // delete_uid is stored as read. A second field 1 overwrites the first.
                int num = source.ReadInt32();
                instance.delete_uid = num;
            }
        }
        // When no fields were present and the caller passed null, this creates and registers an
        // empty ConvertHeroStone, so the method still returns an object.
        if (instance == null)
        {
            noblesse.Response.ConvertHeroStone convertHeroStone = new noblesse.Response.ConvertHeroStone();
            ProtoBuf.ProtoReader.NoteObject((object) convertHeroStone, source);
            instance = convertHeroStone;
        }
        return instance;
    }
}
