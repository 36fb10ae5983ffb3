/*
 * Converts several end-of-content response messages, and one enchant response, to and from the
 * protobuf wire format by hand, one Write and one Read overload per message type. Each Write first
 * rejects any runtime subtype, then emits fields in ascending field-number order. Repeated message
 * fields call the shared HeroExpInfo and ItemInfo overloads, each wrapped in a length-delimited
 * sub-item. Each Read loops over field headers in whatever order they arrive, creates and
 * registers the target object on first need, and keeps unrecognised fields as extension data.
 * Write then appends that extension data back, so unknown fields survive a read-then-write round
 * trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes the daily dungeon result: hero experience entries as field 1, the ticket count as
    /// field 2 and reward items as field 3, then any stored unknown fields.
    /// </summary>
    private static void Write(noblesse.Response.EndDailyDungeon obj, ProtoBuf.ProtoWriter writer) {
        // The type test is exact rather than an "is" check, so a subclass instance throws instead
        // of being written with only the base fields and losing its own.
        if ((object)((object)obj).GetType() != (object)typeof(noblesse.Response.EndDailyDungeon))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.EndDailyDungeon), ((object)obj).GetType());
        // A null list and an empty list both write nothing at all, so the reader cannot tell them
        // apart.
        global::System.Collections.Generic.List<noblesse.Common.HeroExpInfo> heroExpList = obj.hero_exp_list;
        if (heroExpList != null)
            foreach (global::noblesse.Common.HeroExpInfo heroExp in heroExpList) {
                // A repeated message field carries no count or array header: every element gets
                // its own field-1 header with the length-delimited wire type, so three heroes
                // produce three separate field-1 records.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem must pair through the token so the nested
                // HeroExpInfo bytes get their length prefix; writing the element without them
                // would produce a record that readers cannot delimit.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(heroExp, writer);
                Write(heroExp, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        int useTicket = obj.use_ticket;
        // use_ticket is written even when it is 0, so a zero value still costs a header byte plus
        // a one-byte varint on the wire.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(useTicket, writer);
        global::System.Collections.Generic.List<noblesse.Common.ItemInfo> rewardList = obj.reward_list;
        if (rewardList != null)
            foreach (global::noblesse.Common.ItemInfo reward in rewardList) {
                // The reward list uses field 3 here, but EndSecretDungeon puts rewards at field 2
                // and EndStoryStage at field 6, so these numbers cannot be copied between
                // overloads.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
                Write(reward, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        // Appends any fields the Read overload kept as extension data but could not map, so they
        // go back out after the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills obj, or a new instance when obj is null, from the current message. The obj parameter
    /// lets a caller merge into an existing object, and the return value is the object actually
    /// filled.
    /// </summary>
    private static noblesse.Response.EndDailyDungeon Read(noblesse.Response.EndDailyDungeon obj, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the enclosing
        // sub-item, which ends the loop; fields may come in any order and may repeat.
        while ((field = reader.ReadFieldHeader()) > 0)
            if (field == (int)(1)) {
                // The object is created only once a field is seen, and NoteObject registers it
                // with the reader; the same guard repeats in every branch because any field may
                // arrive first.
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndDailyDungeon(), reader);
                List<global::noblesse.Common.HeroExpInfo> heroExpList = obj.hero_exp_list;
                if (heroExpList == null)
                    heroExpList = new List<global::noblesse.Common.HeroExpInfo>();
                // Records the field number just read so the do/while below can keep consuming
                // back-to-back records of that same field.
                int fieldNumber = reader.FieldNumber;
                // The do/while reads one HeroExpInfo per record; TryReadFieldHeader(fieldNumber)
                // only advances when the next header has the same number. For example, records
                // 1,1,3,1 read two heroes here, then a reward, then re-enter this branch for the
                // last hero.
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing default makes the HeroExpInfo reader build a fresh element for each
                    // record instead of merging into a previous one.
                    global::noblesse.Common.HeroExpInfo heroExp = Read(default(global::noblesse.Common.HeroExpInfo), reader);
                    // EndSubItem checks that the nested reader consumed the whole length-prefixed
                    // record and restores the outer message's limit; skipping it would leave the
                    // reader bounded by the element's length.
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    heroExpList.Add(heroExp);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else
                if (field == (int)(2)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndDailyDungeon(), reader);
                // ReadInt32 reads the varint that WriteInt32 produced; a later duplicate of field
                // 2 simply overwrites the earlier value.
                int value = reader.ReadInt32();
                obj.use_ticket = value;
            } else
                    if (field == (int)(3)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndDailyDungeon(), reader);
                List<global::noblesse.Common.ItemInfo> rewardList = obj.reward_list;
                if (rewardList == null)
                    rewardList = new List<global::noblesse.Common.ItemInfo>();
                int fieldNumber = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::noblesse.Common.ItemInfo reward = Read(default(global::noblesse.Common.ItemInfo), reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    rewardList.Add(reward);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else {
                // Any field number outside 1 to 3 is stored as extension data instead of being
                // skipped, which lets the matching Write emit it again.
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndDailyDungeon(), reader);
                reader.AppendExtensionData(obj);
            }
        // An empty message never enters the loop, so this final check still returns a new,
        // registered instance rather than null.
        if ((object)obj == null)
            global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndDailyDungeon(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the PvP result: win flag, result points, total rank and honor points as fields 1 to
    /// 4, which are always present, then adventure_index as field 5 only when it is nonzero.
    /// </summary>
    private static void Write(noblesse.Response.EndPVP obj, ProtoBuf.ProtoWriter writer) {
        if ((object)((object)obj).GetType() != (object)typeof(noblesse.Response.EndPVP))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.EndPVP), ((object)obj).GetType());
        bool winFlag = obj.win_flag;
        // Booleans go out as a varint field, one byte for the value of either true or false.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(winFlag, writer);
        int resultRp = obj.result_rp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // A negative result_rp is written as a sign-extended varint, so -1 takes ten bytes on the
        // wire while 5 takes one.
        global::ProtoBuf.ProtoWriter.WriteInt32(resultRp, writer);
        int totalRank = obj.total_rank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(totalRank, writer);
        int honorPoint = obj.honor_point;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(honorPoint, writer);
        int adventureIndex = obj.adventure_index;
        // A zero adventure_index is left out entirely; the reader then never assigns the field,
        // and it keeps whatever value the newly constructed object holds.
        if (adventureIndex != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(adventureIndex, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields 1 to 5 of a PvP result in any order; absent fields are never assigned, and
    /// unknown ones become extension data.
    /// </summary>
    private static noblesse.Response.EndPVP Read(noblesse.Response.EndPVP obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            if (field == (int)(1)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndPVP(), reader);
                // ReadBoolean expects the varint that WriteBoolean wrote for field 1.
                bool value = reader.ReadBoolean();
                obj.win_flag = value;
            } else
                if (field == (int)(2)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndPVP(), reader);
                int value = reader.ReadInt32();
                obj.result_rp = value;
            } else
                    if (field == (int)(3)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndPVP(), reader);
                int value = reader.ReadInt32();
                obj.total_rank = value;
            } else
                        if (field == (int)(4)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndPVP(), reader);
                int value = reader.ReadInt32();
                obj.honor_point = value;
            } else
                            if (field == (int)(5)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndPVP(), reader);
                // This is the only assignment of adventure_index, so a message written with a zero
                // index leaves this line unreached.
                int value = reader.ReadInt32();
                obj.adventure_index = value;
            } else {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndPVP(), reader);
                // Extension data keeps field numbers above 5 so that a later Write of the same
                // object puts them back.
                reader.AppendExtensionData(obj);
            }
        if ((object)obj == null)
            global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndPVP(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the secret dungeon result as two repeated message fields, hero experience at field 1
    /// and rewards at field 2, with no scalar fields, so null or empty lists give a body made only
    /// of extension data.
    /// </summary>
    private static void Write(noblesse.Response.EndSecretDungeon obj, ProtoBuf.ProtoWriter writer) {
        if ((object)((object)obj).GetType() != (object)typeof(noblesse.Response.EndSecretDungeon))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.EndSecretDungeon), ((object)obj).GetType());
        global::System.Collections.Generic.List<noblesse.Common.HeroExpInfo> heroExpList = obj.hero_exp_list;
        if (heroExpList != null)
            foreach (global::noblesse.Common.HeroExpInfo heroExp in heroExpList) {
                // Each hero entry is its own length-delimited field-1 record, framed the same way
                // as in the daily dungeon writer.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(heroExp, writer);
                Write(heroExp, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        global::System.Collections.Generic.List<noblesse.Common.ItemInfo> rewardList = obj.reward_list;
        if (rewardList != null)
            foreach (global::noblesse.Common.ItemInfo reward in rewardList) {
                // Rewards use field 2 in this message, one record per item, each wrapped so its
                // length prefix is written.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
                Write(reward, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads heroes from field 1 and rewards from field 2; an input with neither still returns a
    /// registered empty instance.
    /// </summary>
    private static noblesse.Response.EndSecretDungeon Read(noblesse.Response.EndSecretDungeon obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            if (field == (int)(1)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndSecretDungeon(), reader);
                List<global::noblesse.Common.HeroExpInfo> heroExpList = obj.hero_exp_list;
                if (heroExpList == null)
                    heroExpList = new List<global::noblesse.Common.HeroExpInfo>();
                int fieldNumber = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // A fresh HeroExpInfo is read for each record because default is passed
                    // instead of an existing element.
                    global::noblesse.Common.HeroExpInfo heroExp = Read(default(global::noblesse.Common.HeroExpInfo), reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    heroExpList.Add(heroExp);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else
                if (field == (int)(2)) {
                // Field 2 here means rewards, whereas in EndDailyDungeon field 2 is the ticket
                // count; every branch is tied to its own message's numbering.
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndSecretDungeon(), reader);
                List<global::noblesse.Common.ItemInfo> rewardList = obj.reward_list;
                if (rewardList == null)
                    rewardList = new List<global::noblesse.Common.ItemInfo>();
                int fieldNumber = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The ItemInfo reader is bounded by the sub-item started just above, so its
                    // loop stops at this reward's end and not at the end of the outer message.
                    global::noblesse.Common.ItemInfo reward = Read(default(global::noblesse.Common.ItemInfo), reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    rewardList.Add(reward);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndSecretDungeon(), reader);
                // Unrecognised field numbers, including any beyond 2, are kept as extension data.
                reader.AppendExtensionData(obj);
            }
        if ((object)obj == null)
            global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndSecretDungeon(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the story stage result across nine fields. Rewards at 6 and heroes at 4 sit between
    /// scalar fields, so the ascending write order interleaves lists and integers, and only
    /// total_energy at field 5 is optional.
    /// </summary>
    private static void Write(noblesse.Response.EndStoryStage obj, ProtoBuf.ProtoWriter writer) {
        if ((object)((object)obj).GetType() != (object)typeof(noblesse.Response.EndStoryStage))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.EndStoryStage), ((object)obj).GetType());
        int stageId = obj.stage_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // stage_id, act_level and act_exp are written unconditionally, so a zero is still sent
        // with its field header.
        global::ProtoBuf.ProtoWriter.WriteInt32(stageId, writer);
        int actLevel = obj.act_level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(actLevel, writer);
        int actExp = obj.act_exp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(actExp, writer);
        global::System.Collections.Generic.List<noblesse.Common.HeroExpInfo> heroExpList = obj.hero_exp_list;
        if (heroExpList != null)
            foreach (global::noblesse.Common.HeroExpInfo heroExp in heroExpList) {
                // Hero entries are field 4 in this message, not field 1, and each goes out as its
                // own length-delimited record.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(heroExp, writer);
                Write(heroExp, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        int totalEnergy = obj.total_energy;
        // total_energy is omitted when it is 0; a reader that sees no field 5 never sets the
        // property, unlike fields 7 to 9, which are written even when zero.
        if (totalEnergy != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(totalEnergy, writer);
        }
        global::System.Collections.Generic.List<noblesse.Common.ItemInfo> rewardList = obj.reward_list;
        if (rewardList != null)
            foreach (global::noblesse.Common.ItemInfo reward in rewardList) {
                // Rewards are field 6 here, one framed record per item in list order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
                Write(reward, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        int secretDungeonId = obj.secret_dungeon_id;
        // secret_dungeon_id is always written, even as 0, right after the reward records.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(secretDungeonId, writer);
        int totalActExp = obj.total_act_exp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(totalActExp, writer);
        int totalHeroExp = obj.total_hero_exp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(totalHeroExp, writer);
        // Extension data goes last, after field 9, whatever order the unknown fields were first
        // read in.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the nine story stage fields in any order; repeated scalar fields keep the last value,
    /// and consecutive list records are gathered by the do/while loops.
    /// </summary>
    private static noblesse.Response.EndStoryStage Read(noblesse.Response.EndStoryStage obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            if (field == (int)(1)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndStoryStage(), reader);
                int value = reader.ReadInt32();
                obj.stage_id = value;
            } else
                if (field == (int)(2)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndStoryStage(), reader);
                int value = reader.ReadInt32();
                obj.act_level = value;
            } else
                    if (field == (int)(3)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndStoryStage(), reader);
                int value = reader.ReadInt32();
                obj.act_exp = value;
            } else
                        if (field == (int)(4)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndStoryStage(), reader);
                List<global::noblesse.Common.HeroExpInfo> heroExpList = obj.hero_exp_list;
                if (heroExpList == null)
                    heroExpList = new List<global::noblesse.Common.HeroExpInfo>();
                int fieldNumber = reader.FieldNumber;
                // This loop handles the run of consecutive field-4 records; a field-4 record that
                // appears after another field re-enters this branch for another run.
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::noblesse.Common.HeroExpInfo heroExp = Read(default(global::noblesse.Common.HeroExpInfo), reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    heroExpList.Add(heroExp);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else
                            if (field == (int)(5)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndStoryStage(), reader);
                int value = reader.ReadInt32();
                // Assigned only when field 5 is present, which the matching writer guarantees only
                // for a nonzero total_energy.
                obj.total_energy = value;
            } else
                                if (field == (int)(6)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndStoryStage(), reader);
                List<global::noblesse.Common.ItemInfo> rewardList = obj.reward_list;
                if (rewardList == null)
                    rewardList = new List<global::noblesse.Common.ItemInfo>();
                int fieldNumber = reader.FieldNumber;
                // Rewards read from field 6 are added one per length-delimited record, each
                // through a fresh ItemInfo.
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::noblesse.Common.ItemInfo reward = Read(default(global::noblesse.Common.ItemInfo), reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    rewardList.Add(reward);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else
                                    if (field == (int)(7)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndStoryStage(), reader);
                int value = reader.ReadInt32();
                obj.secret_dungeon_id = value;
            } else
                                        if (field == (int)(8)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndStoryStage(), reader);
                int value = reader.ReadInt32();
                obj.total_act_exp = value;
            } else
                                            if (field == (int)(9)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndStoryStage(), reader);
                int value = reader.ReadInt32();
                // Field 9 is the last known number; anything else falls through to the
                // extension-data branch below.
                obj.total_hero_exp = value;
            } else {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndStoryStage(), reader);
                // Keeping unknown fields here is what lets the field-9 writer re-emit them via
                // AppendExtensionData.
                reader.AppendExtensionData(obj);
            }
        if ((object)obj == null)
            global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndStoryStage(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the tower dungeon result: SendPost at field 1 every time, rewards at field 2, and
    /// adventure_index at field 3 only when nonzero.
    /// </summary>
    private static void Write(noblesse.Response.EndTowerDungeon obj, ProtoBuf.ProtoWriter writer) {
        if ((object)((object)obj).GetType() != (object)typeof(noblesse.Response.EndTowerDungeon))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.EndTowerDungeon), ((object)obj).GetType());
        // SendPost is written even when false, so the flag is always present on the wire.
        bool sendPost = obj.SendPost;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(sendPost, writer);
        global::System.Collections.Generic.List<noblesse.Common.ItemInfo> rewardList = obj.reward_list;
        if (rewardList != null)
            foreach (global::noblesse.Common.ItemInfo reward in rewardList) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
                Write(reward, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        int adventureIndex = obj.adventure_index;
        // As in the PvP writer, a zero adventure_index writes nothing; here it uses field 3 rather
        // than 5.
        if (adventureIndex != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(adventureIndex, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SendPost, rewards and adventure_index from fields 1 to 3 in any order, lazily creating
    /// the object.
    /// </summary>
    private static noblesse.Response.EndTowerDungeon Read(noblesse.Response.EndTowerDungeon obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            if (field == (int)(1)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndTowerDungeon(), reader);
                // Field 1 is read back as a varint boolean to match WriteBoolean.
                bool value = reader.ReadBoolean();
                obj.SendPost = value;
            } else
                if (field == (int)(2)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndTowerDungeon(), reader);
                List<global::noblesse.Common.ItemInfo> rewardList = obj.reward_list;
                if (rewardList == null)
                    rewardList = new List<global::noblesse.Common.ItemInfo>();
                int fieldNumber = reader.FieldNumber;
                // Consecutive field-2 records are read in one pass, each framed as its own
                // sub-item.
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::noblesse.Common.ItemInfo reward = Read(default(global::noblesse.Common.ItemInfo), reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    rewardList.Add(reward);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else
                    if (field == (int)(3)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndTowerDungeon(), reader);
                int value = reader.ReadInt32();
                // Reached only if the writer found a nonzero index, so a zero index leaves this
                // property at its constructed value.
                obj.adventure_index = value;
            } else {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndTowerDungeon(), reader);
                reader.AppendExtensionData(obj);
            }
        if ((object)obj == null)
            global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndTowerDungeon(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the wave dungeon result: ranking, total count, refresh flag and honor points as
    /// fields 1 to 4, all always present, and adventure_index as field 5 only when nonzero.
    /// </summary>
    private static void Write(noblesse.Response.EndWaveDungeon obj, ProtoBuf.ProtoWriter writer) {
        if ((object)((object)obj).GetType() != (object)typeof(noblesse.Response.EndWaveDungeon))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.EndWaveDungeon), ((object)obj).GetType());
        int ranking = obj.ranking;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // ranking is written even as 0, costing two bytes: the header and a one-byte varint.
        global::ProtoBuf.ProtoWriter.WriteInt32(ranking, writer);
        int totalCount = obj.total_cnt;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(totalCount, writer);
        // refresh is sent as a varint boolean at field 3 whether true or false.
        bool refresh = obj.refresh;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(refresh, writer);
        int honorPoint = obj.honor_point;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(honorPoint, writer);
        int adventureIndex = obj.adventure_index;
        // Same zero-skip rule as the PvP and tower writers, so a zero index never reaches the
        // wire.
        if (adventureIndex != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(adventureIndex, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields 1 to 5 of the wave dungeon result, keeping the last value when a scalar field
    /// repeats and storing unknown fields as extension data.
    /// </summary>
    private static noblesse.Response.EndWaveDungeon Read(noblesse.Response.EndWaveDungeon obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            if (field == (int)(1)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndWaveDungeon(), reader);
                int value = reader.ReadInt32();
                obj.ranking = value;
            } else
                if (field == (int)(2)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndWaveDungeon(), reader);
                int value = reader.ReadInt32();
                obj.total_cnt = value;
            } else
                    if (field == (int)(3)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndWaveDungeon(), reader);
                // Field 3 is the one boolean in this message; every other known field is read as
                // Int32.
                bool flag = reader.ReadBoolean();
                obj.refresh = flag;
            } else
                        if (field == (int)(4)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndWaveDungeon(), reader);
                int value = reader.ReadInt32();
                obj.honor_point = value;
            } else
                            if (field == (int)(5)) {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndWaveDungeon(), reader);
                int value = reader.ReadInt32();
                obj.adventure_index = value;
            } else {
                if ((object)obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndWaveDungeon(), reader);
                // Unknown numbers are kept so the matching writer can append them after field 5.
                reader.AppendExtensionData(obj);
            }
        if ((object)obj == null)
            global::ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.EndWaveDungeon(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the enchant response as four always-present integers, type, level, experience and
    /// honor used, as fields 1 to 4, then any stored extension data.
    /// </summary>
    private static void Write(noblesse.Response.EquipEnchantMain obj, ProtoBuf.ProtoWriter writer) {
        if ((object)((object)obj).GetType() != (object)typeof(noblesse.Response.EquipEnchantMain))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.EquipEnchantMain), ((object)obj).GetType());
        // type is written as a plain Int32 varint at field 1, even when it is 0.
        int type = obj.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        int enchantLevel = obj.enchant_lv;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(enchantLevel, writer);
        int enchantExp = obj.enchant_exp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(enchantExp, writer);
        // use_honor is always written, with no zero-skip, so a zero costs a header and a one-byte
        // value like the other three fields.
        int useHonor = obj.use_honor;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(useHonor, writer);
        // Extension data is appended after field 4, preserving any unknown fields carried on the
        // object.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
