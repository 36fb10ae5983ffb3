/*
 * Serializes and deserializes two protobuf message types, a wave ranking entry and a wave rank
 * reward, with protobuf-net's ProtoWriter and ProtoReader, and maps a Type to its index in the
 * model. The Write methods emit each field under its field number and wire type. They nest
 * sub-messages between StartSubItem and EndSubItem, using the Write overload for that sub-message
 * type, and then append any unknown fields kept on the object. The Read methods loop over field
 * headers and create the target object on the first field they see, registering it with
 * NoteObject. Unrecognised field numbers go to extension data, and if there are no fields at all a
 * new empty object is still returned.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class noblesse_serializer : TypeModel
{
    private static void Write(noblesse.Response.WaveRankingList.WaveRank obj, ProtoWriter writer)
    {
        // The type must match exactly, so an instance of a subclass is rejected instead of being
        // written with only this type's fields.
        if ((object)obj.GetType() != (object)typeof(noblesse.Response.WaveRankingList.WaveRank))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.WaveRankingList.WaveRank), obj.GetType());
        }
        { int value = obj.rank; ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(value, writer); }
        { int value = obj.user_id; ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(value, writer); }
        {
            string value = obj.nick_name;
            // The int fields above are written on every call, even when zero, but a null nick_name
            // is skipped entirely, so on read nick_name keeps whatever value the object already
            // had.
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        { int value = obj.level; ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(value, writer); }
        {
            noblesse.Common.WaveInfo value = obj.wave_info;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                // The nested message is written as a length-delimited field (WireType.String). The
                // token returned here must be handed back to EndSubItem once the inner Write
                // finishes, which closes the sub-item.
                var token = ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            noblesse.Common.ItemInfo value = obj.leader_info;
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Fields captured as extension data during Read are written back after the known fields,
        // so data this model does not recognise survives a read and write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static noblesse.Response.WaveRankingList.WaveRank Read(noblesse.Response.WaveRankingList.WaveRank obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 when the current message or sub-item ends, which ends the
        // loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // A caller may pass an existing instance to merge into. Only when it is null is a
                // new one made, and it is registered with the reader before any field is assigned.
                if (obj == null)
                {
                    noblesse.Response.WaveRankingList.WaveRank created = (new noblesse.Response.WaveRankingList.WaveRank());
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                {int value = reader.ReadInt32(); obj.rank = value; }
                continue;
            }
            if (field == 2)
            {
                if (obj == null)
                {
                    noblesse.Response.WaveRankingList.WaveRank created = (new noblesse.Response.WaveRankingList.WaveRank());
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                {int value = reader.ReadInt32(); obj.user_id = value; }
                continue;
            }
            if (field == 3)
            {
                if (obj == null)
                {
                    noblesse.Response.WaveRankingList.WaveRank created = (new noblesse.Response.WaveRankingList.WaveRank());
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string text = reader.ReadString();
                // A null string result leaves any existing nick_name in place instead of clearing
                // it.
                if (text != null)
                {
                    obj.nick_name = text;
                }
                continue;
            }
            if (field == 4)
            {
                if (obj == null)
                {
                    noblesse.Response.WaveRankingList.WaveRank created = (new noblesse.Response.WaveRankingList.WaveRank());
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                {int value = reader.ReadInt32(); obj.level = value; }
                continue;
            }
            if (field == 5)
            {
                if (obj == null)
                {
                    noblesse.Response.WaveRankingList.WaveRank created = (new noblesse.Response.WaveRankingList.WaveRank());
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The current wave_info, possibly null, is passed to the nested Read, and the
                // object it returns is stored. A null result leaves the field unchanged.
                noblesse.Common.WaveInfo waveInfo = obj.wave_info;
                {
                    var token = ProtoReader.StartSubItem(reader);
                    noblesse.Common.WaveInfo ibnew = Read(waveInfo, reader);
                    ProtoReader.EndSubItem(token, reader);
                    waveInfo = ibnew;
                }
                if (waveInfo != null)
                {
                    obj.wave_info = waveInfo;
                }
                continue;
            }
            if (field == 6)
            {
                if (obj == null)
                {
                    noblesse.Response.WaveRankingList.WaveRank created = (new noblesse.Response.WaveRankingList.WaveRank());
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // This uses the same pattern as field 5, with the existing leader_info handed to
                // the nested ItemInfo Read.
                noblesse.Common.ItemInfo leaderInfo = obj.leader_info;
                {
                    var token = ProtoReader.StartSubItem(reader);
                    noblesse.Common.ItemInfo ibnew = Read(leaderInfo, reader);
                    ProtoReader.EndSubItem(token, reader);
                    leaderInfo = ibnew;
                }
                if (leaderInfo != null)
                {
                    obj.leader_info = leaderInfo;
                }
                continue;
            }
            // Any field number other than 1 to 6 arrives here. The object is still created, and
            // the field is kept through AppendExtensionData so that Write can emit it again later.
            if (obj == null)
            {
                noblesse.Response.WaveRankingList.WaveRank created = (new noblesse.Response.WaveRankingList.WaveRank());
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        // A message with no fields still produces a fresh instance, so this method never returns
        // null.
        if (obj == null)
        {
            noblesse.Response.WaveRankingList.WaveRank created = (new noblesse.Response.WaveRankingList.WaveRank());
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// WaveRankReward carries a single int, reward_index, as field 1, and it is written even when
    /// it is zero.
    /// </summary>
    private static void Write(noblesse.Response.WaveRankReward obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(noblesse.Response.WaveRankReward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.WaveRankReward), obj.GetType());
        }
        { int value = obj.reward_index; ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(value, writer); }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static noblesse.Response.WaveRankReward Read(noblesse.Response.WaveRankReward obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // This is the same dispatch as WaveRank with the test inverted: any field other than 1
            // is stored as extension data.
            if (field != 1)
            {
                if (obj == null)
                {
                    noblesse.Response.WaveRankReward created = (new noblesse.Response.WaveRankReward());
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    noblesse.Response.WaveRankReward created = (new noblesse.Response.WaveRankReward());
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                {int value = reader.ReadInt32(); obj.reward_index = value; }
            }
        }
        if (obj == null)
        {
            noblesse.Response.WaveRankReward created = (new noblesse.Response.WaveRankReward());
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    protected override int GetKeyImpl(Type key)
    {
        int index;
        // Looks the Type up in knownTypes and returns its stored index. A type not found there
        // gives -1.
        if (knownTypes.TryGetValue(key, out index))
        {
            return index;
        }
        return -1;
    }
}
