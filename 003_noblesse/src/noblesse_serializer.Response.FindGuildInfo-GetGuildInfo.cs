/*
 * Reads and writes protobuf wire data for a group of response messages as static Read and Write
 * overloads on the partial noblesse_serializer type model. Each Write overload rejects subclasses,
 * writes its known fields in ascending field number, and ends by appending any unknown fields
 * stored on the object. Each Read overload loops over field headers until the reader returns 0. It
 * creates its target the first time a header arrives and registers it with NoteObject. Nested
 * messages go to other overloads of this class, and each such call is bracketed by StartSubItem
 * and EndSubItem using the same token. Field numbers with no case are kept as extension data, so a
 * Read followed by a Write carries them along.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a FindGuildInfo from the current message, or builds one. obj may be null; an instance
    /// is then made on the first header or after the loop, so the result is never null. Field 1 is
    /// the nested guild_info, and any other field number is stored as extension data.
    /// </summary>
    private static noblesse.Response.FindGuildInfo Read(noblesse.Response.FindGuildInfo obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 carries a length-delimited GuildInfo. The current guild_info is passed
                // in as the starting object for the nested read instead of null.
                case 1:
                    if (obj == null)
                    {
                        noblesse.Response.FindGuildInfo findGuildInfo = new noblesse.Response.FindGuildInfo();
                        // Registers the new instance with the reader as soon as it exists, before
                        // any field value is applied to it.
                        ProtoBuf.ProtoReader.NoteObject(findGuildInfo, source);
                        obj = findGuildInfo;
                    }
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. EndSubItem, given the same token, closes that limit and returns to
                    // the outer message, so the nested Read must sit between the two calls.
                    SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    noblesse.Common.GuildInfo value = noblesse_serializer.Read(obj.guild_info, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    noblesse.Common.GuildInfo guildInfo = value;
                    // A null result leaves guild_info as it was; either way the loop moves on to
                    // the next header.
                    if (guildInfo != null)
                    {
                        obj.guild_info = guildInfo;
                        continue;
                    }
                    continue;
            }
            // Reached only for field numbers that no case handles. The object is still created so
            // the unknown field has somewhere to be kept.
            if (obj == null)
            {
                noblesse.Response.FindGuildInfo findGuildInfo2 = new noblesse.Response.FindGuildInfo();
                ProtoBuf.ProtoReader.NoteObject(findGuildInfo2, source);
                obj = findGuildInfo2;
            }
            // Keeps the raw bytes of the unrecognised field on obj, where AppendExtensionData in a
            // Write overload can emit them again.
            source.AppendExtensionData(obj);
        }
        // An empty message, where ReadFieldHeader returns 0 at once, arrives here with obj still
        // null. A default instance is returned so callers never receive null.
        if (obj == null)
        {
            noblesse.Response.FindGuildInfo findGuildInfo3 = new noblesse.Response.FindGuildInfo();
            ProtoBuf.ProtoReader.NoteObject(findGuildInfo3, source);
            obj = findGuildInfo3;
        }
        return obj;
    }

    /// <summary>
    /// Writes a FriendShipFight. target_info goes out as field 1 and target_skill as field 2, each
    /// as a length-delimited nested message and only when non-null; stored extension data follows.
    /// </summary>
    private static void Write(noblesse.Response.FriendShipFight obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. ThrowUnexpectedSubtype is called for any subclass
        // instance instead of writing just the base members.
        if (((object)obj).GetType() != typeof(noblesse.Response.FriendShipFight))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.FriendShipFight), ((object)obj).GetType());
        }
        noblesse.Common.TeamInfo target_info = obj.target_info;
        if (target_info != null)
        {
            // WireType.String is protobuf's length-delimited wire type. With field 1 the tag byte
            // is (1 << 3) | 2 = 0x0A, followed by the length and the nested bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // StartSubItem reserves room for the length prefix, and EndSubItem fills it in once
            // the nested Write has produced its bytes. The token ties the two calls together.
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(target_info, dest);
            noblesse_serializer.Write(target_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // A null target_skill emits nothing at all, so a reader sees field 2 as absent rather than
        // empty.
        noblesse.Common.PlayerSkill target_skill = obj.target_skill;
        if (target_skill != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(target_skill, dest);
            noblesse_serializer.Write(target_skill, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Unknown fields that Read captured are written last, after every known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Fills or creates a FriendShipFight. Field 1 is read into target_info and field 2 into
    /// target_skill, each nested read starting from the member's current value. Other fields become
    /// extension data, and an empty message still yields a new instance.
    /// </summary>
    private static noblesse.Response.FriendShipFight Read(noblesse.Response.FriendShipFight obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        noblesse.Response.FriendShipFight friendShipFight = new noblesse.Response.FriendShipFight();
                        ProtoBuf.ProtoReader.NoteObject(friendShipFight, source);
                        obj = friendShipFight;
                    }
                    SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    noblesse.Common.TeamInfo value = noblesse_serializer.Read(obj.target_info, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    noblesse.Common.TeamInfo teamInfo = value;
                    // Only a non-null nested result replaces target_info.
                    if (teamInfo != null)
                    {
                        obj.target_info = teamInfo;
                        continue;
                    }
                    continue;
                // Field 2 follows the same pattern as field 1, for the PlayerSkill in
                // target_skill. The two fields may arrive in either order or repeat, because each
                // case only updates its own member.
                case 2:
                    if (obj == null)
                    {
                        noblesse.Response.FriendShipFight friendShipFight2 = new noblesse.Response.FriendShipFight();
                        ProtoBuf.ProtoReader.NoteObject(friendShipFight2, source);
                        obj = friendShipFight2;
                    }
                    subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    noblesse.Common.PlayerSkill value2 = noblesse_serializer.Read(obj.target_skill, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    noblesse.Common.PlayerSkill playerSkill = value2;
                    if (playerSkill != null)
                    {
                        obj.target_skill = playerSkill;
                        continue;
                    }
                    continue;
            }
            if (obj == null)
            {
                noblesse.Response.FriendShipFight friendShipFight3 = new noblesse.Response.FriendShipFight();
                ProtoBuf.ProtoReader.NoteObject(friendShipFight3, source);
                obj = friendShipFight3;
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            noblesse.Response.FriendShipFight friendShipFight4 = new noblesse.Response.FriendShipFight();
            ProtoBuf.ProtoReader.NoteObject(friendShipFight4, source);
            obj = friendShipFight4;
        }
        return obj;
    }

    /// <summary>
    /// Writes each PackageInfo in package_list as its own field-1 record, in list order. A null
    /// list and an empty list both write no records, so the two look the same on the wire.
    /// </summary>
    private static void Write(noblesse.Response.GetBuyPackageItem obj, ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(noblesse.Response.GetBuyPackageItem))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GetBuyPackageItem), ((object)obj).GetType());
        }
        List<noblesse.Response.GetBuyPackageItem.PackageInfo> package_list = obj.package_list;
        if (package_list != null)
        {
            // Repeated message fields cannot be packed, so each element gets its own header and
            // length prefix. Three packages produce three field-1 records.
            foreach (noblesse.Response.GetBuyPackageItem.PackageInfo item in package_list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                noblesse_serializer.Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads every field-1 record as a new PackageInfo and appends it to the list taken from
    /// package_list. Other field numbers go to extension data.
    /// </summary>
    private static noblesse.Response.GetBuyPackageItem Read(noblesse.Response.GetBuyPackageItem obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetBuyPackageItem getBuyPackageItem = new noblesse.Response.GetBuyPackageItem();
                            ProtoBuf.ProtoReader.NoteObject(getBuyPackageItem, source);
                            obj = getBuyPackageItem;
                        }
                        // Items are added to the list currently held in package_list. A local List
                        // is created when that member is null.
                        List<noblesse.Response.GetBuyPackageItem.PackageInfo> list = obj.package_list;
                        if (list == null)
                        {
                            list = new List<noblesse.Response.GetBuyPackageItem.PackageInfo>();
                        }
                        // The field number is remembered so the do-while can keep consuming
                        // records while the next header repeats it. TryReadFieldHeader advances
                        // only on a match and leaves any other header for the outer loop.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<noblesse.Response.GetBuyPackageItem.PackageInfo> obj2 = list;
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element is read starting from null, so every record becomes a
                            // separate PackageInfo instead of merging into an earlier one.
                            noblesse.Response.GetBuyPackageItem.PackageInfo item = noblesse_serializer.Read((noblesse.Response.GetBuyPackageItem.PackageInfo)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            obj2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            // Any header other than field 1 ends up here, and its bytes are kept as extension
            // data.
            if (obj == null)
            {
                noblesse.Response.GetBuyPackageItem getBuyPackageItem2 = new noblesse.Response.GetBuyPackageItem();
                ProtoBuf.ProtoReader.NoteObject(getBuyPackageItem2, source);
                obj = getBuyPackageItem2;
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            noblesse.Response.GetBuyPackageItem getBuyPackageItem3 = new noblesse.Response.GetBuyPackageItem();
            ProtoBuf.ProtoReader.NoteObject(getBuyPackageItem3, source);
            obj = getBuyPackageItem3;
        }
        return obj;
    }

    /// <summary>
    /// Writes the five int members as fields 1 to 5 and reward_list as repeated field 6. The ints
    /// are written even when zero, so every encoded PackageInfo carries all five. A negative value
    /// costs a ten-byte varint because WriteInt32 sign-extends it to 64 bits.
    /// </summary>
    private static void Write(noblesse.Response.GetBuyPackageItem.PackageInfo obj, ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(noblesse.Response.GetBuyPackageItem.PackageInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GetBuyPackageItem.PackageInfo), ((object)obj).GetType());
        }
        int package_item = obj.package_item;
        // Variant is the varint wire type. For example, a package_item of 300 encodes as tag 0x08
        // followed by the bytes 0xAC 0x02.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(package_item, dest);
        int remain_day = obj.remain_day;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(remain_day, dest);
        int buy_cnt = obj.buy_cnt;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(buy_cnt, dest);
        int daily_buff = obj.daily_buff;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(daily_buff, dest);
        int daily_cnt = obj.daily_cnt;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(daily_cnt, dest);
        List<int> reward_list = obj.reward_list;
        if (reward_list != null)
        {
            // reward_list is written unpacked, with a tag before each value. For [5, 7] the bytes
            // are 0x30 0x05 0x30 0x07, since field 6 with wire type 0 gives (6 << 3) | 0 = 48 =
            // 0x30. A null list writes nothing.
            foreach (int item in reward_list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(item, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads fields 1 to 5 directly into the matching int members. It collects field 6 into the
    /// list taken from reward_list, accepting either of protobuf's two encodings for repeated ints.
    /// Unknown fields become extension data.
    /// </summary>
    private static noblesse.Response.GetBuyPackageItem.PackageInfo Read(noblesse.Response.GetBuyPackageItem.PackageInfo obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // value is shared by every case. For fields 1 to 5 it holds the decoded int; in field
            // 6 it briefly holds the field number for the unpacked loop.
            int value;
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        noblesse.Response.GetBuyPackageItem.PackageInfo packageInfo = new noblesse.Response.GetBuyPackageItem.PackageInfo();
                        ProtoBuf.ProtoReader.NoteObject(packageInfo, source);
                        obj = packageInfo;
                    }
                    // The last occurrence wins: if field 1 appears twice, package_item keeps the
                    // second value.
                    value = source.ReadInt32();
                    obj.package_item = value;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        noblesse.Response.GetBuyPackageItem.PackageInfo packageInfo2 = new noblesse.Response.GetBuyPackageItem.PackageInfo();
                        ProtoBuf.ProtoReader.NoteObject(packageInfo2, source);
                        obj = packageInfo2;
                    }
                    value = source.ReadInt32();
                    obj.remain_day = value;
                    continue;
                case 3:
                    if (obj == null)
                    {
                        noblesse.Response.GetBuyPackageItem.PackageInfo packageInfo3 = new noblesse.Response.GetBuyPackageItem.PackageInfo();
                        ProtoBuf.ProtoReader.NoteObject(packageInfo3, source);
                        obj = packageInfo3;
                    }
                    value = source.ReadInt32();
                    obj.buy_cnt = value;
                    continue;
                case 4:
                    if (obj == null)
                    {
                        noblesse.Response.GetBuyPackageItem.PackageInfo packageInfo4 = new noblesse.Response.GetBuyPackageItem.PackageInfo();
                        ProtoBuf.ProtoReader.NoteObject(packageInfo4, source);
                        obj = packageInfo4;
                    }
                    value = source.ReadInt32();
                    obj.daily_buff = value;
                    continue;
                case 5:
                    if (obj == null)
                    {
                        noblesse.Response.GetBuyPackageItem.PackageInfo packageInfo5 = new noblesse.Response.GetBuyPackageItem.PackageInfo();
                        ProtoBuf.ProtoReader.NoteObject(packageInfo5, source);
                        obj = packageInfo5;
                    }
                    value = source.ReadInt32();
                    obj.daily_cnt = value;
                    continue;
                case 6:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetBuyPackageItem.PackageInfo packageInfo6 = new noblesse.Response.GetBuyPackageItem.PackageInfo();
                            ProtoBuf.ProtoReader.NoteObject(packageInfo6, source);
                            obj = packageInfo6;
                        }
                        List<int> list = obj.reward_list;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // A header that is not length-delimited means the unpacked form, one
                        // varint per tag, which is what Write emits. The do-while reads
                        // consecutive field-6 records, so 0x30 0x05 0x30 0x07 adds 5 and then 7.
                        if (source.WireType != WireType.String)
                        {
                            value = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(value));
                            continue;
                        }
                        // A length-delimited header means the packed form: one tag, a byte count,
                        // then bare varints. For 0x32 0x02 0x05 0x07 the sub-item spans two bytes,
                        // and HasSubValue stays true until both 5 and 7 have been read.
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        continue;
                    }
            }
            if (obj == null)
            {
                noblesse.Response.GetBuyPackageItem.PackageInfo packageInfo7 = new noblesse.Response.GetBuyPackageItem.PackageInfo();
                ProtoBuf.ProtoReader.NoteObject(packageInfo7, source);
                obj = packageInfo7;
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            noblesse.Response.GetBuyPackageItem.PackageInfo packageInfo8 = new noblesse.Response.GetBuyPackageItem.PackageInfo();
            ProtoBuf.ProtoReader.NoteObject(packageInfo8, source);
            obj = packageInfo8;
        }
        return obj;
    }

    /// <summary>
    /// Writes every EventList in event_list as a separate field-1 nested message, in list order.
    /// Stored extension data follows; a null list writes no records.
    /// </summary>
    private static void Write(noblesse.Response.GetEventList obj, ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(noblesse.Response.GetEventList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GetEventList), ((object)obj).GetType());
        }
        List<noblesse.Common.EventList> event_list = obj.event_list;
        if (event_list != null)
        {
            foreach (noblesse.Common.EventList item in event_list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                noblesse_serializer.Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Collects consecutive field-1 records as new EventList objects and appends them to the list
    /// taken from event_list. Any other field number goes to extension data, and an empty message
    /// returns a fresh instance.
    /// </summary>
    private static noblesse.Response.GetEventList Read(noblesse.Response.GetEventList obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetEventList getEventList = new noblesse.Response.GetEventList();
                            ProtoBuf.ProtoReader.NoteObject(getEventList, source);
                            obj = getEventList;
                        }
                        List<noblesse.Common.EventList> list = obj.event_list;
                        if (list == null)
                        {
                            list = new List<noblesse.Common.EventList>();
                        }
                        // Keeps the current field number so the do-while stops at the first header
                        // that is not another event entry.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<noblesse.Common.EventList> obj2 = list;
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            noblesse.Common.EventList item = noblesse_serializer.Read((noblesse.Common.EventList)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            obj2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            // Headers other than field 1 reach this point and are preserved as extension data.
            if (obj == null)
            {
                noblesse.Response.GetEventList getEventList2 = new noblesse.Response.GetEventList();
                ProtoBuf.ProtoReader.NoteObject(getEventList2, source);
                obj = getEventList2;
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            noblesse.Response.GetEventList getEventList3 = new noblesse.Response.GetEventList();
            ProtoBuf.ProtoReader.NoteObject(getEventList3, source);
            obj = getEventList3;
        }
        return obj;
    }

    /// <summary>
    /// Writes the type enum as field 1 and each FriendInfo in friend_list as field 2. The enum
    /// header is always written, so type is present on the wire even for NormalList, which maps to
    /// 0.
    /// </summary>
    private static void Write(noblesse.Response.GetFriendList obj, ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(noblesse.Response.GetFriendList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GetFriendList), ((object)obj).GetType());
        }
        noblesse.Define.GetFriendType type = obj.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // The enum is mapped explicitly to its wire number: NormalList 0, PureList 1, BlackList 2,
        // FoF 3. Any other value, such as one cast from an out-of-range int, goes to
        // ThrowEnumException after the field header has already been written.
        switch (type)
        {
            case noblesse.Define.GetFriendType.NormalList:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case noblesse.Define.GetFriendType.PureList:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case noblesse.Define.GetFriendType.BlackList:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case noblesse.Define.GetFriendType.FoF:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)type);
                break;
        }
        // Each friend entry is its own length-delimited field-2 record, written in list order
        // after the type.
        List<noblesse.Common.FriendInfo> friend_list = obj.friend_list;
        if (friend_list != null)
        {
            foreach (noblesse.Common.FriendInfo item in friend_list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                noblesse_serializer.Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads field 1 as a GetFriendType and field 2 as repeated FriendInfo records appended to the
    /// list taken from friend_list. Other fields become extension data, and obj is created when
    /// needed.
    /// </summary>
    private static noblesse.Response.GetFriendList Read(noblesse.Response.GetFriendList obj, ProtoBuf.ProtoReader source)
    {
        // Local copy of the last decoded type. It starts at the enum's default and is overwritten
        // each time field 1 is read.
        noblesse.Define.GetFriendType type = default(noblesse.Define.GetFriendType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        noblesse.Response.GetFriendList getFriendList = new noblesse.Response.GetFriendList();
                        ProtoBuf.ProtoReader.NoteObject(getFriendList, source);
                        obj = getFriendList;
                    }
                    // The wire number is mapped back through the same table Write uses, so 2
                    // becomes BlackList. A number outside 0 to 3, such as 7, goes to
                    // ThrowEnumException instead of yielding an unnamed enum value.
                    num2 = source.ReadInt32();
                    switch (num2)
                    {
                        case 0:
                            type = noblesse.Define.GetFriendType.NormalList;
                            break;
                        case 1:
                            type = noblesse.Define.GetFriendType.PureList;
                            break;
                        case 2:
                            type = noblesse.Define.GetFriendType.BlackList;
                            break;
                        case 3:
                            type = noblesse.Define.GetFriendType.FoF;
                            break;
                        default:
                            source.ThrowEnumException(typeof(noblesse.Define.GetFriendType), num2);
                            break;
                    }
                    // Stores the decoded value on obj and keeps the local in step; a repeated
                    // field 1 simply overwrites type.
                    type = (obj.type = type);
                    continue;
                case 2:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetFriendList getFriendList2 = new noblesse.Response.GetFriendList();
                            ProtoBuf.ProtoReader.NoteObject(getFriendList2, source);
                            obj = getFriendList2;
                        }
                        List<noblesse.Common.FriendInfo> list = obj.friend_list;
                        if (list == null)
                        {
                            list = new List<noblesse.Common.FriendInfo>();
                        }
                        // num2 now holds the field number for the repeated friend loop, after
                        // serving as the raw enum number in case 1.
                        num2 = source.FieldNumber;
                        do
                        {
                            List<noblesse.Common.FriendInfo> obj2 = list;
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each FriendInfo record is read into a new object, starting from
                            // null, and appended in wire order.
                            noblesse.Common.FriendInfo item = noblesse_serializer.Read((noblesse.Common.FriendInfo)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            obj2.Add(item);
                        }
                        while (source.TryReadFieldHeader(num2));
                        continue;
                    }
            }
            if (obj == null)
            {
                noblesse.Response.GetFriendList getFriendList3 = new noblesse.Response.GetFriendList();
                ProtoBuf.ProtoReader.NoteObject(getFriendList3, source);
                obj = getFriendList3;
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            noblesse.Response.GetFriendList getFriendList4 = new noblesse.Response.GetFriendList();
            ProtoBuf.ProtoReader.NoteObject(getFriendList4, source);
            obj = getFriendList4;
        }
        return obj;
    }

    /// <summary>
    /// Writes member_info as repeated nested field 1 and position_list as repeated int field 2;
    /// each is skipped when null. All member entries come before all positions, because the two
    /// loops run one after the other.
    /// </summary>
    private static void Write(noblesse.Response.GetGuildBattlePosition obj, ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(noblesse.Response.GetGuildBattlePosition))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GetGuildBattlePosition), ((object)obj).GetType());
        }
        List<noblesse.Common.GuildBattlePosition> member_info = obj.member_info;
        if (member_info != null)
        {
            foreach (noblesse.Common.GuildBattlePosition item in member_info)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                noblesse_serializer.Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<int> position_list = obj.position_list;
        if (position_list != null)
        {
            foreach (int item2 in position_list)
            {
                // Positions are written unpacked, one tag per value. The field-2 varint tag is (2
                // << 3) | 0 = 0x10, so [1, 3] becomes 0x10 0x01 0x10 0x03.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(item2, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads repeated nested field 1 into the list taken from member_info and repeated int field 2
    /// into the list taken from position_list. Field 2 is accepted both unpacked and packed, so
    /// data with packed ints still decodes.
    /// </summary>
    private static noblesse.Response.GetGuildBattlePosition Read(noblesse.Response.GetGuildBattlePosition obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetGuildBattlePosition getGuildBattlePosition = new noblesse.Response.GetGuildBattlePosition();
                            ProtoBuf.ProtoReader.NoteObject(getGuildBattlePosition, source);
                            obj = getGuildBattlePosition;
                        }
                        List<noblesse.Common.GuildBattlePosition> list = obj.member_info;
                        if (list == null)
                        {
                            list = new List<noblesse.Common.GuildBattlePosition>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<noblesse.Common.GuildBattlePosition> obj2 = list;
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each member record starts from null and becomes its own
                            // GuildBattlePosition.
                            noblesse.Common.GuildBattlePosition item = noblesse_serializer.Read((noblesse.Common.GuildBattlePosition)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            obj2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetGuildBattlePosition getGuildBattlePosition2 = new noblesse.Response.GetGuildBattlePosition();
                            ProtoBuf.ProtoReader.NoteObject(getGuildBattlePosition2, source);
                            obj = getGuildBattlePosition2;
                        }
                        List<int> list2 = obj.position_list;
                        if (list2 == null)
                        {
                            list2 = new List<int>();
                        }
                        // Unpacked path: keep reading varints while the next header is again field
                        // 2.
                        if (source.WireType != WireType.String)
                        {
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                list2.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                        // Packed path: the values sit in one length-delimited block. For example,
                        // 0x12 0x02 0x01 0x03 yields 1 and then 3, since (2 << 3) | 2 = 0x12.
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list2.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        continue;
                    }
            }
            if (obj == null)
            {
                noblesse.Response.GetGuildBattlePosition getGuildBattlePosition3 = new noblesse.Response.GetGuildBattlePosition();
                ProtoBuf.ProtoReader.NoteObject(getGuildBattlePosition3, source);
                obj = getGuildBattlePosition3;
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            noblesse.Response.GetGuildBattlePosition getGuildBattlePosition4 = new noblesse.Response.GetGuildBattlePosition();
            ProtoBuf.ProtoReader.NoteObject(getGuildBattlePosition4, source);
            obj = getGuildBattlePosition4;
        }
        return obj;
    }

    /// <summary>
    /// Writes guild_info (field 1) and battle_guild_name (field 3) only when they are non-null.
    /// attend_flag (field 2) and the five ints in fields 4 to 8 are always written. Fields go out
    /// in ascending order, followed by stored extension data.
    /// </summary>
    private static void Write(noblesse.Response.GetGuildInfo obj, ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(noblesse.Response.GetGuildInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GetGuildInfo), ((object)obj).GetType());
        }
        noblesse.Common.GuildInfo guild_info = obj.guild_info;
        if (guild_info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(guild_info, dest);
            noblesse_serializer.Write(guild_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        bool attend_flag = obj.attend_flag;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        // A bool is written as a one-byte varint, 0 or 1, so false is still sent together with its
        // header 0x10.
        ProtoBuf.ProtoWriter.WriteBoolean(attend_flag, dest);
        string battle_guild_name = obj.battle_guild_name;
        // A null name is left out entirely. An empty string is written as tag 0x1A with length 0,
        // so the two stay distinguishable on the wire.
        if (battle_guild_name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(battle_guild_name, dest);
        }
        int battle_point = obj.battle_point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(battle_point, dest);
        int win_status = obj.win_status;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(win_status, dest);
        int season_rank = obj.season_rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(season_rank, dest);
        int season_score = obj.season_score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(season_score, dest);
        int season_cash = obj.season_cash;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(season_cash, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads each of fields 1 to 8 into its member, creating obj on the first header. A field
    /// missing from the input leaves that member as it was on the incoming obj, or at the new
    /// object's initial value.
    /// </summary>
    private static noblesse.Response.GetGuildInfo Read(noblesse.Response.GetGuildInfo obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        noblesse.Response.GetGuildInfo getGuildInfo = new noblesse.Response.GetGuildInfo();
                        ProtoBuf.ProtoReader.NoteObject(getGuildInfo, source);
                        obj = getGuildInfo;
                    }
                    SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The current guild_info is the starting object for the nested read, and only
                    // a non-null result is stored back.
                    noblesse.Common.GuildInfo value = noblesse_serializer.Read(obj.guild_info, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    noblesse.Common.GuildInfo guildInfo = value;
                    if (guildInfo != null)
                    {
                        obj.guild_info = guildInfo;
                        continue;
                    }
                    continue;
                case 2:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetGuildInfo getGuildInfo2 = new noblesse.Response.GetGuildInfo();
                            ProtoBuf.ProtoReader.NoteObject(getGuildInfo2, source);
                            obj = getGuildInfo2;
                        }
                        // attend_flag takes the decoded value directly; a later field-2 record
                        // overwrites an earlier one.
                        bool attend_flag = source.ReadBoolean();
                        obj.attend_flag = attend_flag;
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetGuildInfo getGuildInfo3 = new noblesse.Response.GetGuildInfo();
                            ProtoBuf.ProtoReader.NoteObject(getGuildInfo3, source);
                            obj = getGuildInfo3;
                        }
                        // ReadString decodes the UTF-8 payload. A null return leaves
                        // battle_guild_name unchanged.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.battle_guild_name = text;
                            continue;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetGuildInfo getGuildInfo4 = new noblesse.Response.GetGuildInfo();
                            ProtoBuf.ProtoReader.NoteObject(getGuildInfo4, source);
                            obj = getGuildInfo4;
                        }
                        // Fields 4 to 8 are plain int32 varints, and each case reads one value
                        // into its member. For example, the field-6 record 0x30 0x03 sets
                        // season_rank to 3.
                        int num2 = source.ReadInt32();
                        obj.battle_point = num2;
                        continue;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetGuildInfo getGuildInfo5 = new noblesse.Response.GetGuildInfo();
                            ProtoBuf.ProtoReader.NoteObject(getGuildInfo5, source);
                            obj = getGuildInfo5;
                        }
                        int num2 = source.ReadInt32();
                        obj.win_status = num2;
                        continue;
                    }
                case 6:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetGuildInfo getGuildInfo6 = new noblesse.Response.GetGuildInfo();
                            ProtoBuf.ProtoReader.NoteObject(getGuildInfo6, source);
                            obj = getGuildInfo6;
                        }
                        int num2 = source.ReadInt32();
                        obj.season_rank = num2;
                        continue;
                    }
                case 7:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetGuildInfo getGuildInfo7 = new noblesse.Response.GetGuildInfo();
                            ProtoBuf.ProtoReader.NoteObject(getGuildInfo7, source);
                            obj = getGuildInfo7;
                        }
                        int num2 = source.ReadInt32();
                        obj.season_score = num2;
                        continue;
                    }
                case 8:
                    {
                        if (obj == null)
                        {
                            noblesse.Response.GetGuildInfo getGuildInfo8 = new noblesse.Response.GetGuildInfo();
                            ProtoBuf.ProtoReader.NoteObject(getGuildInfo8, source);
                            obj = getGuildInfo8;
                        }
                        int num2 = source.ReadInt32();
                        obj.season_cash = num2;
                        continue;
                    }
            }
            // Field numbers beyond 8, or any other unhandled number, are kept as extension data on
            // the object.
            if (obj == null)
            {
                noblesse.Response.GetGuildInfo getGuildInfo9 = new noblesse.Response.GetGuildInfo();
                ProtoBuf.ProtoReader.NoteObject(getGuildInfo9, source);
                obj = getGuildInfo9;
            }
            source.AppendExtensionData(obj);
        }
        // An empty payload yields a fresh GetGuildInfo with no member set from the wire.
        if (obj == null)
        {
            noblesse.Response.GetGuildInfo getGuildInfo10 = new noblesse.Response.GetGuildInfo();
            ProtoBuf.ProtoReader.NoteObject(getGuildInfo10, source);
            obj = getGuildInfo10;
        }
        return obj;
    }
}
