/*
 * Serialization for several response messages with protobuf-net: a PVP record list and its
 * entries, a registration reply that carries a session byte array, a remodeling change that
 * carries a list of common items, and a result enum. Each Write method for a message checks the
 * exact runtime type, writes its fields in field-number order, and then writes out any unknown
 * fields that were kept from an earlier read. Each Read method loops over field headers until the
 * reader returns zero, creates the object only when it first needs it, and registers it with
 * NoteObject. List elements are written as repeated length-delimited sub-messages and are read by
 * calling the element type's Read between StartSubItem and EndSubItem, and those two calls must
 * stay paired.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

    public sealed partial class noblesse_serializer : TypeModel {
        private static void Write(noblesse.Response.PvpRecord obj, ProtoWriter dest) {
            // Only the exact type is accepted, because this writer knows the fields of this class
            // alone; a subclass instance throws here instead of losing its extra fields.
            if (obj.GetType() != typeof(noblesse.Response.PvpRecord)) ThrowUnexpectedSubtype(typeof(noblesse.Response.PvpRecord), obj.GetType());
            List<noblesse.Response.PvpRecord.RecordInfo> rec_temp_0 = obj.record;
            // A null list writes nothing, and so does an empty one, so the reader cannot tell the
            // two apart.
            if (rec_temp_0 != null) {
                List<noblesse.Response.PvpRecord.RecordInfo>.Enumerator enu_temp_0 = rec_temp_0.GetEnumerator();
                try {
                    for (;;) {
                        if (!enu_temp_0.MoveNext()) {
                            break;
                        }
                        noblesse.Response.PvpRecord.RecordInfo obj_tmp_0;
                        obj_tmp_0 = enu_temp_0.Current;
                        // Each element gets its own field-1 header and a length-delimited body, so
                        // three records become three separate field-1 entries rather than one
                        // packed block.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        SubItemToken tok_temp_0;
                        // StartSubItem reserves the length prefix and EndSubItem fills it in once
                        // the nested Write has finished, so nothing may be written to dest between
                        // them except the element itself.
                        tok_temp_0 = ProtoWriter.StartSubItem(obj_tmp_0, dest);
                        noblesse_serializer.Write(obj_tmp_0, dest);
                        ProtoWriter.EndSubItem(tok_temp_0, dest);
                    }
                }
                finally {
                    if (!System.Object.ReferenceEquals(enu_temp_0, null)) enu_temp_0.Dispose();
                }
            }
            // Unknown fields kept from an earlier Read are written after the known ones, so a
            // round trip does not lose data this version does not model.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static noblesse.Response.PvpRecord Read(noblesse.Response.PvpRecord obj, ProtoReader source) {
            int fieldNumber;
            int rec_tmp_2_hint;
            // ReadFieldHeader returns zero at the end of the current message or sub-item, which
            // ends the loop.
            while ((fieldNumber = source.ReadFieldHeader())>0) {
                switch (fieldNumber) {
                    default:
                        // Unknown field numbers are kept on the object as extension data instead
                        // of being skipped, so that Write can send them on again.
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.PvpRecord(), source);
                        source.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.PvpRecord(), source);
                        List<noblesse.Response.PvpRecord.RecordInfo> rec_tmp_2 = obj.record;
                        if (rec_tmp_2 == null) rec_tmp_2 = new List<noblesse.Response.PvpRecord.RecordInfo>();
                        // The current field number is saved so that the do-while below can keep
                        // reading consecutive field-1 entries without going back through the outer
                        // switch.
                        rec_tmp_2_hint = source.FieldNumber;
                        do {
                            List<noblesse.Response.PvpRecord.RecordInfo> tmp_2 = rec_tmp_2;
                            SubItemToken rec_tok_2 = ProtoReader.StartSubItem(source);
                            // The element Read gets null, so it builds a new RecordInfo for every
                            // entry.
                            noblesse.Response.PvpRecord.RecordInfo obj_tmp_2 = (noblesse.Response.PvpRecord.RecordInfo)noblesse_serializer.Read((noblesse.Response.PvpRecord.RecordInfo)null, source);
                            ProtoReader.EndSubItem(rec_tok_2, source);
                            tmp_2.Add(obj_tmp_2);
                        } while (source.TryReadFieldHeader(rec_tmp_2_hint));
                        break;
                }
            }
            // An empty message has no fields, so the object is still created here and Read never
            // returns null.
            if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.PvpRecord(), source);
            return obj;
        }
        private static void Write(noblesse.Response.PvpRecord.RecordInfo obj, ProtoWriter dest) {
            if (obj.GetType() != typeof(noblesse.Response.PvpRecord.RecordInfo)) ThrowUnexpectedSubtype(typeof(noblesse.Response.PvpRecord.RecordInfo), obj.GetType());
            // All three ints are always written, zeros included, so a record with pvp_score 0
            // still writes a field-2 entry.
            int tmp_47 = (int)obj.pvp_inning;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // WriteInt32 uses plain varint encoding, so a negative value such as -1 takes ten
            // bytes on the wire.
            ProtoWriter.WriteInt32((int)tmp_47, dest);
            int tmp_48 = (int)obj.pvp_score;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)tmp_48, dest);
            int tmp_49 = (int)obj.total_rank;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)tmp_49, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static noblesse.Response.PvpRecord.RecordInfo Read(noblesse.Response.PvpRecord.RecordInfo obj, ProtoReader source) {
            int fieldNumber;
            int tmp_50;
            while ((fieldNumber = source.ReadFieldHeader())>0) {
                switch (fieldNumber) {
                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.PvpRecord.RecordInfo(), source);
                        source.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.PvpRecord.RecordInfo(), source);
                        // tmp_50 is shared by all three cases; each case reads one varint and
                        // assigns it to its own property.
                        tmp_50 = source.ReadInt32();
                        obj.pvp_inning = (int)tmp_50;
                        break;
                    case 2:
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.PvpRecord.RecordInfo(), source);
                        tmp_50 = source.ReadInt32();
                        obj.pvp_score = (int)tmp_50;
                        break;
                    case 3:
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.PvpRecord.RecordInfo(), source);
                        tmp_50 = source.ReadInt32();
                        obj.total_rank = (int)tmp_50;
                        break;
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.PvpRecord.RecordInfo(), source);
            return obj;
        }
        private static void Write(noblesse.Response.RegisterUser obj, ProtoWriter dest) {
            if (obj.GetType() != typeof(noblesse.Response.RegisterUser)) ThrowUnexpectedSubtype(typeof(noblesse.Response.RegisterUser), obj.GetType());
            byte[] tmp_29 = obj.session_id;
            // A null session_id writes no field at all, while an empty array still writes field 1
            // with a zero length.
            if (tmp_29 != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteBytes(tmp_29, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static noblesse.Response.RegisterUser Read(noblesse.Response.RegisterUser obj, ProtoReader source) {
            int fieldNumber;
            byte[] tmp_30;
            while ((fieldNumber = source.ReadFieldHeader())>0) {
                switch (fieldNumber) {
                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.RegisterUser(), source);
                        source.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.RegisterUser(), source);
                        // The current session_id is passed to AppendBytes together with the
                        // reader, and the property is replaced only when the call returns a
                        // non-null array.
                        tmp_30 = ProtoReader.AppendBytes(obj.session_id, source);
                        if (tmp_30 != null) {
                            obj.session_id = (byte[])tmp_30;
                        }
                        break;
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.RegisterUser(), source);
            return obj;
        }
        private static void Write(noblesse.Response.RemodelingChange obj, ProtoWriter dest) {
            if (obj.GetType() != typeof(noblesse.Response.RemodelingChange)) ThrowUnexpectedSubtype(typeof(noblesse.Response.RemodelingChange), obj.GetType());
            // Same repeated sub-message pattern as the PVP record list, with ItemInfo as the
            // element and the common ItemInfo writer doing the body.
            List<noblesse.Common.ItemInfo> use_tmp_0 = obj.use_item;
            if (use_tmp_0 != null) {
                List<noblesse.Common.ItemInfo>.Enumerator enu_temp_1 = use_tmp_0.GetEnumerator();
                try {
                    for (;;) {
                        if (!enu_temp_1.MoveNext()) {
                            break;
                        }
                        noblesse.Common.ItemInfo obj_tmp_3;
                        obj_tmp_3 = enu_temp_1.Current;
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        SubItemToken tok_temp_1;
                        tok_temp_1 = ProtoWriter.StartSubItem(obj_tmp_3, dest);
                        noblesse_serializer.Write(obj_tmp_3, dest);
                        ProtoWriter.EndSubItem(tok_temp_1, dest);
                    }
                }
                finally {
                    if (!System.Object.ReferenceEquals(enu_temp_1, null)) enu_temp_1.Dispose();
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static noblesse.Response.RemodelingChange Read(noblesse.Response.RemodelingChange obj, ProtoReader source) {
            int fieldNumber;
            int use_tmp_2_hint;
            while ((fieldNumber = source.ReadFieldHeader())>0) {
                switch (fieldNumber) {
                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.RemodelingChange(), source);
                        source.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.RemodelingChange(), source);
                        List<noblesse.Common.ItemInfo> use_tmp_2 = obj.use_item;
                        if (use_tmp_2 == null) use_tmp_2 = new List<noblesse.Common.ItemInfo>();
                        // As in the PVP record reader, the hint lets consecutive field-1 items be
                        // read in one pass.
                        use_tmp_2_hint = source.FieldNumber;
                        do {
                            List<noblesse.Common.ItemInfo> tmp_2 = use_tmp_2;
                            SubItemToken use_tok_2 = ProtoReader.StartSubItem(source);
                            // Each item is read by the common ItemInfo reader with a null seed, so
                            // every list entry is a new object.
                            noblesse.Common.ItemInfo obj_tmp_5 = (noblesse.Common.ItemInfo)noblesse_serializer.Read((noblesse.Common.ItemInfo)null, source);
                            ProtoReader.EndSubItem(use_tok_2, source);
                            tmp_2.Add(obj_tmp_5);
                        } while (source.TryReadFieldHeader(use_tmp_2_hint));
                        break;
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.RemodelingChange(), source);
            return obj;
        }
        private static void Write(noblesse.Response.Result obj, ProtoWriter dest) {
            // The result is written as field 1 with the enum's integer value; there is no subtype
            // check because an enum cannot be subclassed.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            int result_value = (int)obj;
            // Only three ranges are accepted: 0–95, 200–206 and 220–252. For example, 205 is
            // written as is, while 96 or 210 falls to the exception below and nothing more is
            // written after the header.
            if ((result_value >= 0 && result_value <= 95)
                || (result_value >= 200 && result_value <= 206)
                || (result_value >= 220 && result_value <= 252)) {
                ProtoWriter.WriteInt32(result_value, dest);
            } else {
                ProtoWriter.ThrowEnumException(dest, obj);
            }
        }
    }
