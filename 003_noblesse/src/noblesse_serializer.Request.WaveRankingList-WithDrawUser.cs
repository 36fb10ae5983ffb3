/*
 * Serializes and deserializes two request messages, WaveRankingList and WithDrawUser, as protocol
 * buffers through protobuf-net's ProtoWriter and ProtoReader. Each Write checks the exact runtime
 * type, emits field 1 unconditionally, emits field 2 only when it holds a non-default value, then
 * re-emits any stored unknown fields. Each Read walks field headers, creating the target object on
 * first need and registering it with the reader, and routes unrecognised field numbers into
 * extension data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    private static void Write(noblesse.Request.WaveRankingList obj, ProtoWriter writer)
    {
        // The exact-type comparison makes an instance of a subclass throw rather than be written
        // with only the base fields.
        if (obj.GetType() != typeof(noblesse.Request.WaveRankingList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.WaveRankingList), obj.GetType());
        int type = obj.type;
        // Field 1 is written even when type is 0, while page is skipped at 0, so a zero page costs
        // no bytes on the wire.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
        int page = obj.page;
        if (page != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(page, writer);
        }
        // Unknown fields captured by Read are appended after the known ones, so a read-then-write
        // round trip keeps them.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static noblesse.Request.WaveRankingList Read(noblesse.Request.WaveRankingList obj, ProtoReader reader)
    {
        int field;
        // Reading stops once ReadFieldHeader returns 0 at the end of the message.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            switch (field)
            {
                case 1:
                    // The caller may pass null; the object is then built on the first field seen
                    // and registered with the reader before any value is assigned.
                    if (obj == null)
                    {
                        var newObj = new noblesse.Request.WaveRankingList();
                        ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // A repeated field 1 overwrites the earlier value, so reading 3 then 5 leaves
                    // type at 5.
                    value = reader.ReadInt32();
                    obj.type = value;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        var newObj2 = new noblesse.Request.WaveRankingList();
                        ProtoReader.NoteObject(newObj2, reader);
                        obj = newObj2;
                    }
                    value = reader.ReadInt32();
                    obj.page = value;
                    continue;
                default:
                    if (obj == null)
                    {
                        var newObj3 = new noblesse.Request.WaveRankingList();
                        ProtoReader.NoteObject(newObj3, reader);
                        obj = newObj3;
                    }
                    // An unrecognised field number such as 7 is kept as extension data instead of
                    // being dropped.
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        // A message with no fields still yields a new instance, so the result is not null.
        if (obj == null)
        {
            var newObj4 = new noblesse.Request.WaveRankingList();
            ProtoReader.NoteObject(newObj4, reader);
            obj = newObj4;
        }

        return obj;
    }

    private static void Write(noblesse.Request.WithDrawUser obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Request.WithDrawUser)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.WithDrawUser), obj.GetType());
        int account_type = obj.account_type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(account_type, writer);
        // A null user_token is omitted entirely, whereas account_type is written even when 0.
        if (obj.user_token != null)
        {
            string user_token = obj.user_token;
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(user_token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static noblesse.Request.WithDrawUser Read(noblesse.Request.WithDrawUser obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        var newObj = new noblesse.Request.WithDrawUser();
                        ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int value;
                    obj.account_type = (value = reader.ReadInt32());
                    continue;
                case 2:
                    if (obj == null)
                    {
                        var newObj2 = new noblesse.Request.WithDrawUser();
                        ProtoReader.NoteObject(newObj2, reader);
                        obj = newObj2;
                    }
                    string text;
                    // A null result from ReadString leaves any earlier user_token in place instead
                    // of clearing it.
                    if ((text = reader.ReadString()) != null) obj.user_token = text;
                    continue;
                default:
                    if (obj == null)
                    {
                        var newObj3 = new noblesse.Request.WithDrawUser();
                        ProtoReader.NoteObject(newObj3, reader);
                        obj = newObj3;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        // As with WaveRankingList, an empty message still produces a fresh registered instance.
        if (obj == null)
        {
            var newObj4 = new noblesse.Request.WithDrawUser();
            ProtoReader.NoteObject(newObj4, reader);
            obj = newObj4;
        }
        return obj;
    }
}
