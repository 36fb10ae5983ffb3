/*
 * Converts several response message types to and from protocol buffer wire format through
 * protobuf-net's ProtoWriter and ProtoReader. Each type has a Write that emits its fields in
 * ascending field-number order, and a Read that loops over field headers, dispatches on the field
 * number, creates the instance lazily and keeps unknown fields as extension data. Nested and
 * repeated messages recurse into the overload for the element type, framed by StartSubItem and
 * EndSubItem. For example, PowerWarfareInfo reads its two report lists through the
 * PowerWarfareReport and PowerWarfareZoneReport overloads, and PowerWarfareZoneRank handles its
 * leader_info through the ItemInfo overloads. Every Read returns a non-null object, even for an
 * empty message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

public sealed partial class noblesse_serializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Merges wire fields into the given instance, or into a new one when null. Field 1 is
        /// user_season_score, 2 is the power_warfare_data list, 3 is the power_warfare_zone_data
        /// list and 4 is power_warfare_season; any other number goes to extension data. Fields may
        /// arrive in any order, and a repeated scalar field keeps the last value read.
        /// </summary>
        private static noblesse.Response.PowerWarfareInfo Read(noblesse.Response.PowerWarfareInfo instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the stream, or at the end of the enclosing
            // sub-item when this call is nested, and that ends the loop. The number it returns is
            // the field number only, with the wire type removed: header byte 0x20 gives 4.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // The nested negative tests act as a switch on the field number. A header for
                // field 4 fails the tests for 1, 2 and 3 and ends in the power_warfare_season
                // branch, while field 7 fails all four tests and goes to extension data.
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (num != 4)
                            {
                                // The instance is created before AppendExtensionData so that the
                                // unknown field has an object to attach to. NoteObject registers
                                // each new instance with the reader right after construction and
                                // before any child message is read.
                                if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                reader.AppendExtensionData(instance);
                                continue;
                            }
                            if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                            // Field 4 is read as a varint Int32, matching the wire type that field
                            // 1 of the same message uses for user_season_score.
                            instance.power_warfare_season = reader.ReadInt32();
                            continue;
                        }
                        else
                        {
                            if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                            // Elements are appended to the list taken from the instance, so a
                            // merge into an instance that already holds reports keeps the existing
                            // entries and adds the new ones after them.
                            System.Collections.Generic.List<noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport> serviceList = instance.power_warfare_zone_data;
                            if(serviceList == null) serviceList = new System.Collections.Generic.List<noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport>();
                            // The current field number is kept so that the do-while can consume a
                            // run of consecutive elements with the same number. With fields 3, 3,
                            // 1 on the wire, two zone reports are read, TryReadFieldHeader(3) then
                            // fails on the header for field 1, and that header is left for the
                            // outer loop.
                            var index = reader.FieldNumber;
                            do {
                                // StartSubItem reads the element's length prefix and limits the
                                // reader to it, so the nested Read stops at the element's end.
                                // EndSubItem must get the same token to restore the outer limit
                                // before the next header is read.
                                global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Casting null to the element type selects the
                                // PowerWarfareZoneReport overload and makes that Read build a
                                // fresh object for each element.
                                serviceList.Add(Read((noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport)null, reader));
                                global::ProtoBuf.ProtoReader.EndSubItem(token7, reader);
                            }
                            while (reader.TryReadFieldHeader(index));
                            continue;
                        }
                    }
                    else
                    {
                        if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        // Field 2 follows the same pattern as field 3, with PowerWarfareReport
                        // elements and the power_warfare_data list. Each element in a run of
                        // field-2 headers is read separately.
                        System.Collections.Generic.List<noblesse.Response.PowerWarfareInfo.PowerWarfareReport> serviceList = instance.power_warfare_data;
                        if(serviceList == null) serviceList = new System.Collections.Generic.List<noblesse.Response.PowerWarfareInfo.PowerWarfareReport>();
                        var index = reader.FieldNumber;
                        // Each pass reads one length-prefixed report. The loop runs at least once
                        // because the header that brought control here has already been consumed.
                        do {
                            global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            serviceList.Add(Read((noblesse.Response.PowerWarfareInfo.PowerWarfareReport)null, reader));
                            global::ProtoBuf.ProtoReader.EndSubItem(token7, reader);
                        }
                        while (reader.TryReadFieldHeader(index));
                        continue;
                    }
                }
                else
                {
                    if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    // Field 1 is read as a varint Int32.
                    instance.user_season_score = reader.ReadInt32();
                    continue;
                }
            }
            // A message with no fields, such as an empty sub-item, skips the loop completely, and
            // this line still returns a new, registered instance instead of null.
            if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            return instance;
        }

        /// <summary>
        /// Writes all five fields of a PowerWarfareReport as varints in order 1 to 5. Zero values
        /// are written too, so the output never omits a field.
        /// </summary>
        private static void Write(noblesse.Response.PowerWarfareInfo.PowerWarfareReport instance, global::ProtoBuf.ProtoWriter writer)
        {
            // The check uses the exact type, so a subclass instance fails here instead of being
            // written with only the base fields.
            Type type = instance.GetType();
            if(type != typeof(noblesse.Response.PowerWarfareInfo.PowerWarfareReport)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.PowerWarfareInfo.PowerWarfareReport), type);
            int num = instance.power_warfare_uid;
            // Field 1 with wire type Variant is written as the single tag byte 0x08. A negative
            // Int32 passed to WriteInt32 takes ten bytes as a protobuf varint.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            int num1 = instance.member_count_rate;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
            // power_warfare_score is 64-bit and is written with WriteInt64, and the matching
            // branch in Read uses ReadInt64.
            long num2 = instance.power_warfare_score;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num2, writer);
            int num3 = instance.power_warfare_occupy;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
            int num4 = instance.power_warfare_buff_rate;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
            // Unknown fields that Read kept through AppendExtensionData are written again after
            // the known ones, so they survive a read and write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reverses the Write above. Fields 1, 2, 4 and 5 are Int32, field 3 is Int64, and any
        /// other number becomes extension data. A field missing from the input leaves the
        /// instance's current value in place.
        /// </summary>
        private static noblesse.Response.PowerWarfareInfo.PowerWarfareReport Read(noblesse.Response.PowerWarfareInfo.PowerWarfareReport instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (num != 4)
                            {
                                if (num != 5)
                                {
                                    // An unrecognised field number is stored on the instance and
                                    // is not discarded.
                                    if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                    reader.AppendExtensionData(instance);
                                    continue;
                                }
                                else
                                {
                                    if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                    instance.power_warfare_buff_rate = reader.ReadInt32();
                                    continue;
                                }
                            }
                            else
                            {
                                if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                instance.power_warfare_occupy = reader.ReadInt32();
                                continue;
                            }
                        }
                        else
                        {
                            if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                            // Field 3 is read with ReadInt64 to match WriteInt64 on the write
                            // side.
                            instance.power_warfare_score = reader.ReadInt64();
                            continue;
                        }
                    }
                    else
                    {
                        if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        instance.member_count_rate = reader.ReadInt32();
                        continue;
                    }
                }
                else
                {
                    if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    instance.power_warfare_uid = reader.ReadInt32();
                    continue;
                }
            }
            // When there are no fields, a default PowerWarfareReport is returned, so the list in
            // PowerWarfareInfo never receives a null element.
            if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            return instance;
        }


        /// <summary>
        /// Writes a PowerWarfareZoneReport as five varint fields. zone_number and first_attack_uid
        /// are Int32, and the three score fields are Int64. All five are written even when zero.
        /// </summary>
        private static void Write(noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport instance, global::ProtoBuf.ProtoWriter writer)
        {
            Type type = instance.GetType();
            if(type != typeof(noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport), type);
            int num = instance.zone_number;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            // Fields 2 to 4 hold the three long scores and use WriteInt64.
            long num1 = instance.noblesse_score;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num1, writer);
            long num2 = instance.werewolf_score;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num2, writer);
            long num3 = instance.union_score;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num3, writer);
            // Field 5 switches back to Int32, and Read must use ReadInt32 for it to match.
            int num4 = instance.first_attack_uid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
            // Extension data captured on read follows the five known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Mirrors the zone report Write: 1 is zone_number, 2 is noblesse_score, 3 is
        /// werewolf_score, 4 is union_score and 5 is first_attack_uid. Other numbers go to
        /// extension data.
        /// </summary>
        private static noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport Read(noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (num != 4)
                            {
                                if (num != 5)
                                {
                                    // Unknown fields are kept on the instance so that a later
                                    // Write can emit them again.
                                    if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                    reader.AppendExtensionData(instance);
                                    continue;
                                }
                                else
                                {
                                    if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                    instance.first_attack_uid = reader.ReadInt32();
                                    continue;
                                }
                            }
                            else
                            {
                                if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                instance.union_score = reader.ReadInt64();
                                continue;
                            }
                        }
                        else
                        {
                            if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                            // Field 3 is an Int64 score, like fields 2 and 4.
                            instance.werewolf_score = reader.ReadInt64();
                            continue;
                        }
                    }
                    else
                    {
                        if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        instance.noblesse_score = reader.ReadInt64();
                        continue;
                    }
                }
                else
                {
                    if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    instance.zone_number = reader.ReadInt32();
                    continue;
                }
            }
            // An empty element still yields a zone report object.
            if(instance == null) { instance = new noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            return instance;
        }

        /// <summary>
        /// Writes two Int32 varints, then one length-delimited sub-message per entry of
        /// power_warfare_rank, then extension data.
        /// </summary>
        private static void Write(noblesse.Response.PowerWarfareRank instance, global::ProtoBuf.ProtoWriter writer)
        {
            Type type = instance.GetType();
            if(type != typeof(noblesse.Response.PowerWarfareRank)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.PowerWarfareRank), type);
            int num = instance.user_power_warfare_rank;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            int num1 = instance.user_power_warfare_score;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
            // A null list writes nothing for field 3, and an empty list writes nothing as well, so
            // after a round trip Read cannot tell the two apart.
            if(instance.power_warfare_rank != null) {
                foreach(noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank vars in instance.power_warfare_rank) {
                    // Each element gets its own header with wire type String, tag byte 0x1A,
                    // rather than a packed block. Three ranks give three separate 0x1A headers,
                    // and Read's do-while consumes them as a run.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem is given the element object so that the writer can produce the
                    // length prefix for the nested message. EndSubItem with the same token closes
                    // it before the next header is written.
                    ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(vars, writer);
                    Write(vars, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Field 1 is user_power_warfare_rank and field 2 is user_power_warfare_score, both Int32.
        /// Field 3 appends PowerWarfareZoneRank elements, and any other number goes to extension
        /// data.
        /// </summary>
        private static noblesse.Response.PowerWarfareRank Read(noblesse.Response.PowerWarfareRank instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if(instance == null) { instance = new noblesse.Response.PowerWarfareRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                            reader.AppendExtensionData(instance);
                            continue;
                        }
                        else
                        {
                            if(instance == null) { instance = new noblesse.Response.PowerWarfareRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                            // New ranks are appended after any ranks already in the list taken
                            // from the instance.
                            System.Collections.Generic.List<noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank> serviceList = instance.power_warfare_rank;
                            if(serviceList == null) serviceList = new System.Collections.Generic.List<noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank>();
                            // Consecutive field-3 headers are consumed here. A field-3 header that
                            // arrives after another field re-enters this branch through the outer
                            // loop.
                            var index = reader.FieldNumber;
                            do {
                                global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // The null argument makes the PowerWarfareZoneRank overload build
                                // a new element for each entry.
                                serviceList.Add(Read((noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank)null, reader));
                                global::ProtoBuf.ProtoReader.EndSubItem(token7, reader);
                            }
                            while (reader.TryReadFieldHeader(index));
                            continue;
                        }
                    }
                    else
                    {
                        if(instance == null) { instance = new noblesse.Response.PowerWarfareRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        instance.user_power_warfare_score = reader.ReadInt32();
                        continue;
                    }
                }
                else
                {
                    if(instance == null) { instance = new noblesse.Response.PowerWarfareRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    instance.user_power_warfare_rank = reader.ReadInt32();
                    continue;
                }
            }
            // An empty rank message returns a new instance and not null.
            if(instance == null) { instance = new noblesse.Response.PowerWarfareRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            return instance;
        }

        /// <summary>
        /// Writes the fields of one zone rank. The Int32 fields 1, 2, 4 and 5 are always written,
        /// while the string in field 3 and the nested ItemInfo in field 6 are written only when
        /// non-null.
        /// </summary>
        private static void Write(noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank instance, global::ProtoBuf.ProtoWriter writer)
        {
            Type type = instance.GetType();
            if(type != typeof(noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank), type);
            int num = instance.user_rank;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            int num1 = instance.user_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
            string text = instance.nick_name;
            // A null nick_name omits field 3 completely. An empty string is still written, as the
            // header plus a zero length.
            if (text != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
            int num2 = instance.user_level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            int num3 = instance.power_warfare_score;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
            // leader_info is written as a length-delimited sub-message with tag byte 0x32, using
            // the ItemInfo overload of Write.
            noblesse.Common.ItemInfo leader_info = instance.leader_info;
            if (leader_info != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                // The token returned here ties EndSubItem to this sub-message, and that call
                // closes the length prefix for field 6.
                ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoWriter.StartSubItem(leader_info, writer);
                Write(leader_info, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token6, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reverses the zone rank Write: Int32 fields 1, 2, 4 and 5, string field 3 and sub-message
        /// field 6. Unknown numbers become extension data.
        /// </summary>
        private static noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank Read(noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (num != 4)
                            {
                                if (num != 5)
                                {
                                    if (num != 6)
                                    {
                                        if(instance == null) { instance = new noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                        reader.AppendExtensionData(instance);
                                        continue;
                                    }
                                    else
                                    {
                                        if(instance == null) { instance = new noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                        // The existing leader_info is passed into Read, so a
                                        // second field-6 sub-message merges into the same ItemInfo
                                        // instead of replacing it.
                                        noblesse.Common.ItemInfo value6;
                                        value6 = instance.leader_info;
                                        global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                        var x = Read(value6, reader);
                                        global::ProtoBuf.ProtoReader.EndSubItem(token6, reader);
                                        noblesse.Common.ItemInfo value7 =  x;
                                        // leader_info is assigned only when the nested Read
                                        // returns a non-null value, so the current value stays
                                        // otherwise.
                                        if(value7 != null) instance.leader_info = value7;
                                        continue;
                                    }
                                }
                                else
                                {
                                    if(instance == null) { instance = new noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                    instance.power_warfare_score = reader.ReadInt32();
                                    continue;
                                }
                            }
                            else
                            {
                                if(instance == null) { instance = new noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                instance.user_level = reader.ReadInt32();
                                continue;
                            }
                        }
                        else
                        {
                            if(instance == null) { instance = new noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                            // A null string from the reader leaves nick_name as it was, while an
                            // empty string replaces it.
                            string text = reader.ReadString();
                            if(text != null) instance.nick_name = text;
                            continue;
                        }
                    }
                    else
                    {
                        if(instance == null) { instance = new noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        instance.user_id = reader.ReadInt32();
                        continue;
                    }
                }
                else
                {
                    if(instance == null) { instance = new noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    instance.user_rank = reader.ReadInt32();
                    continue;
                }
            }
            // When the input has no fields, a default zone rank is returned with nick_name and
            // leader_info not set by this method.
            if(instance == null) { instance = new noblesse.Response.PowerWarfareRank.PowerWarfareZoneRank(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            return instance;
        }

        /// <summary>
        /// Has the same field layout and types as the PowerWarfareZoneReport Write: an Int32 in
        /// field 1, three Int64 scores in fields 2 to 4 and an Int32 in field 5, all written
        /// unconditionally.
        /// </summary>
        private static void Write(noblesse.Response.PowerWarfareZoneInfo instance, global::ProtoBuf.ProtoWriter writer)
        {
            Type type = instance.GetType();
            if(type != typeof(noblesse.Response.PowerWarfareZoneInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.PowerWarfareZoneInfo), type);
            int num = instance.user_zone_score;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            // The zone scores are 64-bit, and Read uses ReadInt64 for fields 2 to 4.
            long num1 = instance.noblesse_zone_score;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num1, writer);
            long num2 = instance.werewolf_zone_score;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num2, writer);
            long num3 = instance.union_zone_score;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num3, writer);
            int num4 = instance.first_attack_uid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Field 1 is user_zone_score, fields 2 to 4 are the Int64 zone scores and field 5 is
        /// first_attack_uid. Any other number is kept as extension data.
        /// </summary>
        private static noblesse.Response.PowerWarfareZoneInfo Read(noblesse.Response.PowerWarfareZoneInfo instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (num != 4)
                            {
                                if (num != 5)
                                {
                                    if(instance == null) { instance = new noblesse.Response.PowerWarfareZoneInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                    reader.AppendExtensionData(instance);
                                    continue;
                                }
                                else
                                {
                                    if(instance == null) { instance = new noblesse.Response.PowerWarfareZoneInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                    instance.first_attack_uid = reader.ReadInt32();
                                    continue;
                                }
                            }
                            else
                            {
                                if(instance == null) { instance = new noblesse.Response.PowerWarfareZoneInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                                instance.union_zone_score = reader.ReadInt64();
                                continue;
                            }
                        }
                        else
                        {
                            if(instance == null) { instance = new noblesse.Response.PowerWarfareZoneInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                            instance.werewolf_zone_score = reader.ReadInt64();
                            continue;
                        }
                    }
                    else
                    {
                        if(instance == null) { instance = new noblesse.Response.PowerWarfareZoneInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        instance.noblesse_zone_score = reader.ReadInt64();
                        continue;
                    }
                }
                else
                {
                    if(instance == null) { instance = new noblesse.Response.PowerWarfareZoneInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    instance.user_zone_score = reader.ReadInt32();
                    continue;
                }
            }
            // An empty message still produces a PowerWarfareZoneInfo object.
            if(instance == null) { instance = new noblesse.Response.PowerWarfareZoneInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            return instance;
        }

        /// <summary>
        /// Writes a single Int32 varint, reward_index as field 1, then any extension data.
        /// </summary>
        private static void Write(noblesse.Response.PvpGuageReward instance, global::ProtoBuf.ProtoWriter writer)
        {
            Type type = instance.GetType();
            if(type != typeof(noblesse.Response.PvpGuageReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.PvpGuageReward), type);
            int num = instance.reward_index;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Only field 1 is recognised, and every other field is stored as extension data. With no
        /// fields, reward_index keeps the value the instance already had, or the value a new
        /// instance gets when constructed.
        /// </summary>
        private static noblesse.Response.PvpGuageReward Read(noblesse.Response.PvpGuageReward instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    // The instance must exist before extension data can be attached to it.
                    if(instance == null) { instance = new noblesse.Response.PvpGuageReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    reader.AppendExtensionData(instance);
                    continue;
                }
                else
                {
                    if(instance == null) { instance = new noblesse.Response.PvpGuageReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    instance.reward_index = reader.ReadInt32();
                    continue;
                }
            }
            if(instance == null) { instance = new noblesse.Response.PvpGuageReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            return instance;
        }

        /// <summary>
        /// Writes league_reward as field 1 and total_reward as field 2, both Int32 varints and both
        /// written even when zero, then extension data.
        /// </summary>
        private static void Write(noblesse.Response.PvpRankReward instance, global::ProtoBuf.ProtoWriter writer)
        {
            Type type = instance.GetType();
            if(type != typeof(noblesse.Response.PvpRankReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.PvpRankReward), type);
            int num = instance.league_reward;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            int num1 = instance.total_reward;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Field 1 sets league_reward and field 2 sets total_reward. A repeated field keeps the
        /// last value read, and other numbers become extension data.
        /// </summary>
        private static noblesse.Response.PvpRankReward Read(noblesse.Response.PvpRankReward instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (num != 2)
                    {
                        // Unknown fields are kept on the instance so that Write can emit them
                        // again.
                        if(instance == null) { instance = new noblesse.Response.PvpRankReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        reader.AppendExtensionData(instance);
                        continue;
                    }
                    else
                    {
                        if(instance == null) { instance = new noblesse.Response.PvpRankReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        instance.total_reward = reader.ReadInt32();
                        continue;
                    }
                }
                else
                {
                    if(instance == null) { instance = new noblesse.Response.PvpRankReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    instance.league_reward = reader.ReadInt32();
                    continue;
                }
            }
            // A message with no fields returns a new PvpRankReward instead of null.
            if(instance == null) { instance = new noblesse.Response.PvpRankReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            return instance;
        }

}
