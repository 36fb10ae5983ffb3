/*
 * Converts a set of response message types to and from the protobuf wire format through static
 * Read and Write overloads on the serializer model. Each Read loops over field headers and creates
 * its instance the first time a field arrives. It then dispatches on the field number and hands
 * nested messages and repeated entries to the matching overload between StartSubItem and
 * EndSubItem. Each Write emits its known fields in ascending field-number order and then appends
 * whatever unknown fields a Read stored as extension data, so unrecognised fields survive a
 * read-then-write round trip. WaveDungeonInfo and WaveRankingList reach the WaveList and WaveRank
 * overloads through these calls, and the nested Common types such as ItemInfo, WaveInfo, TeamInfo
 * and Profile go through their own overloads of the same class.
 */
using noblesse;
using static noblesse.Common;
using static noblesse.Request;
using static noblesse.Response;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class noblesse_serializer : TypeModel
{
    /// <summary>
    /// Builds or fills a TutorialStageEnd from the current message. Fields 1, 2, 3, 5, 7 and 8 are
    /// int32 values (stage_id, act_level, act_exp, total_energy, total_act_exp, total_hero_exp),
    /// and fields 4 and 6 are repeated HeroExpInfo and ItemInfo sub-messages. Any other number is
    /// kept as extension data. A non-null instance is filled in place, so fields absent from the
    /// input keep their prior values, and a later occurrence of the same scalar field overwrites an
    /// earlier one.
    /// </summary>
    private static noblesse.Response.TutorialStageEnd Read(noblesse.Response.TutorialStageEnd instance, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 once the current message or sub-item
        // is exhausted, which ends the loop. Each branch below consumes exactly one field's value
        // and leaves the reader at the next header.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        List<noblesse.Common.HeroExpInfo> list;
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    if (num != 7)
                                    {
                                        if (num != 8)
                                        {
                                            // Unknown field number: the raw field is copied into
                                            // the instance's extension data instead of being
                                            // skipped, so a later ProtoWriter.AppendExtensionData
                                            // on this instance can emit it again.
                                            if (instance == null)
                                            {
                                                // Creation is repeated in every branch so that a
                                                // null instance is only created once a field
                                                // actually arrives. NoteObject registers the new
                                                // object with the reader before any of its fields
                                                // are read, as protobuf-net expects for reference
                                                // tracking.
                                                noblesse.Response.TutorialStageEnd tutorialStageEnd = new noblesse.Response.TutorialStageEnd();
                                                ProtoReader.NoteObject(tutorialStageEnd, reader);
                                                instance = tutorialStageEnd;
                                            }
                                            reader.AppendExtensionData(instance);
                                        }
                                        else
                                        {
                                            if (instance == null)
                                            {
                                                noblesse.Response.TutorialStageEnd tutorialStageEnd2 = new noblesse.Response.TutorialStageEnd();
                                                ProtoReader.NoteObject(tutorialStageEnd2, reader);
                                                instance = tutorialStageEnd2;
                                            }
                                            // Field 8 is a varint int32. A negative value arrives
                                            // as a ten-byte sign-extended varint and reads back
                                            // unchanged.
                                            int num2 = reader.ReadInt32();
                                            instance.total_hero_exp = num2;
                                        }
                                    }
                                    else
                                    {
                                        if (instance == null)
                                        {
                                            noblesse.Response.TutorialStageEnd tutorialStageEnd3 = new noblesse.Response.TutorialStageEnd();
                                            ProtoReader.NoteObject(tutorialStageEnd3, reader);
                                            instance = tutorialStageEnd3;
                                        }
                                        int num2 = reader.ReadInt32();
                                        instance.total_act_exp = num2;
                                    }
                                }
                                else
                                {
                                    if (instance == null)
                                    {
                                        noblesse.Response.TutorialStageEnd tutorialStageEnd4 = new noblesse.Response.TutorialStageEnd();
                                        ProtoReader.NoteObject(tutorialStageEnd4, reader);
                                        instance = tutorialStageEnd4;
                                    }
                                    // Field 6, repeated ItemInfo: when reward_list already exists,
                                    // entries are added to it, so reading into a pre-populated
                                    // instance appends to the list rather than replacing it.
                                    List<noblesse.Common.ItemInfo> list2 = instance.reward_list;
                                    if (list2 == null)
                                    {
                                        list2 = new List<noblesse.Common.ItemInfo>();
                                    }
                                    // FieldNumber is the header just consumed, 6 here. The
                                    // do-while reads the entry for that header, and
                                    // TryReadFieldHeader consumes the next header only if it
                                    // carries the same number. For example, three consecutive
                                    // field-6 records are read in one pass; if a field 7 sits
                                    // between the second and third, the loop stops after two and
                                    // the outer loop re-enters this branch for the third.
                                    int fieldNumber = reader.FieldNumber;
                                    do
                                    {
                                        List<noblesse.Common.ItemInfo> list3 = list2;
                                        // StartSubItem reads the length prefix and confines the
                                        // nested Read to that many bytes. EndSubItem must run
                                        // before the next header is read, or the reader would be
                                        // positioned wrongly. Each entry is read from null, so
                                        // every element is a fresh ItemInfo.
                                        SubItemToken token = ProtoReader.StartSubItem(reader);
                                        noblesse.Common.ItemInfo item = noblesse_serializer.Read((noblesse.Common.ItemInfo)null, reader);
                                        ProtoReader.EndSubItem(token, reader);
                                        list3.Add(item);
                                    }
                                    while (reader.TryReadFieldHeader(fieldNumber));
                                }
                            }
                            else
                            {
                                if (instance == null)
                                {
                                    noblesse.Response.TutorialStageEnd tutorialStageEnd5 = new noblesse.Response.TutorialStageEnd();
                                    ProtoReader.NoteObject(tutorialStageEnd5, reader);
                                    instance = tutorialStageEnd5;
                                }
                                int num2 = reader.ReadInt32();
                                instance.total_energy = num2;
                            }
                        }
                        else
                        {
                            if (instance == null)
                            {
                                noblesse.Response.TutorialStageEnd tutorialStageEnd6 = new noblesse.Response.TutorialStageEnd();
                                ProtoReader.NoteObject(tutorialStageEnd6, reader);
                                instance = tutorialStageEnd6;
                            }
                            // Field 4, repeated HeroExpInfo, follows the same pattern as field 6:
                            // when hero_exp_list already exists, its entries are kept and the new
                            // ones are appended in wire order.
                            list = instance.hero_exp_list;
                            if (list == null)
                            {
                                list = new List<noblesse.Common.HeroExpInfo>();
                            }
                            int fieldNumber = reader.FieldNumber;
                            SubItemToken token;
                            do
                            {
                                List<noblesse.Common.HeroExpInfo> list3 = list;
                                token = ProtoReader.StartSubItem(reader);
                                // A null instance is passed, so the HeroExpInfo overload creates a
                                // new object for every entry instead of merging consecutive
                                // entries into one.
                                noblesse.Common.HeroExpInfo item2 = noblesse_serializer.Read((noblesse.Common.HeroExpInfo)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                list3.Add(item2);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            noblesse.Response.TutorialStageEnd tutorialStageEnd7 = new noblesse.Response.TutorialStageEnd();
                            ProtoReader.NoteObject(tutorialStageEnd7, reader);
                            instance = tutorialStageEnd7;
                        }
                        int num2 = reader.ReadInt32();
                        instance.act_exp = num2;
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        noblesse.Response.TutorialStageEnd tutorialStageEnd8 = new noblesse.Response.TutorialStageEnd();
                        ProtoReader.NoteObject(tutorialStageEnd8, reader);
                        instance = tutorialStageEnd8;
                    }
                    int num2 = reader.ReadInt32();
                    instance.act_level = num2;
                }
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.TutorialStageEnd tutorialStageEnd9 = new noblesse.Response.TutorialStageEnd();
                    ProtoReader.NoteObject(tutorialStageEnd9, reader);
                    instance = tutorialStageEnd9;
                }
                int num2 = reader.ReadInt32();
                instance.stage_id = num2;
            }
        }
        // Reached when the loop ends. A message with no fields, such as a zero-length sub-item,
        // still yields a new, empty TutorialStageEnd, so this method never returns null.
        if (instance == null)
        {
            noblesse.Response.TutorialStageEnd tutorialStageEnd10 = new noblesse.Response.TutorialStageEnd();
            ProtoReader.NoteObject(tutorialStageEnd10, reader);
            instance = tutorialStageEnd10;
        }
        return instance;
    }

    /// <summary>
    /// Writes an UpgradeSoulWeapon as four varint int32 fields: 1 type, 2 data_index, 3 table_index
    /// and 4 use_honor. All four are emitted even when zero, followed by any stored extension data.
    /// </summary>
    private static void Write(noblesse.Response.UpgradeSoulWeapon instance, ProtoWriter writer)
    {
        // Exact-type check: a subclass instance is rejected through ThrowUnexpectedSubtype,
        // because this method writes only the fields declared on UpgradeSoulWeapon. The instance
        // must be non-null, since GetType on null throws NullReferenceException.
        if (instance.GetType() != typeof(noblesse.Response.UpgradeSoulWeapon))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.UpgradeSoulWeapon), instance.GetType());
        }
        int type = instance.type;
        // A header combines number and wire type as (number << 3) | 0 for varints, so fields 1 to
        // 4 start with the bytes 0x08, 0x10, 0x18 and 0x20. An all-zero instance therefore encodes
        // as 08 00 10 00 18 00 20 00, eight bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
        int data_index = instance.data_index;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(data_index, writer);
        int table_index = instance.table_index;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(table_index, writer);
        int use_honor = instance.use_honor;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(use_honor, writer);
        // Unknown fields captured by a Read are appended after the known ones; when none are
        // stored, nothing more is written.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Counterpart of the Write above: fields 1 to 4 fill type, data_index, table_index and
    /// use_honor, and other numbers go to extension data. A field missing from the input leaves the
    /// instance's existing value, or the default on a newly created instance.
    /// </summary>
    private static noblesse.Response.UpgradeSoulWeapon Read(noblesse.Response.UpgradeSoulWeapon instance, ProtoReader reader)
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
                            // Any number outside 1 to 4 lands here, including numbers a newer
                            // message layout might add, and is preserved rather than dropped.
                            if (instance == null)
                            {
                                noblesse.Response.UpgradeSoulWeapon upgradeSoulWeapon = new noblesse.Response.UpgradeSoulWeapon();
                                ProtoReader.NoteObject(upgradeSoulWeapon, reader);
                                instance = upgradeSoulWeapon;
                            }
                            reader.AppendExtensionData(instance);
                        }
                        else
                        {
                            if (instance == null)
                            {
                                noblesse.Response.UpgradeSoulWeapon upgradeSoulWeapon2 = new noblesse.Response.UpgradeSoulWeapon();
                                ProtoReader.NoteObject(upgradeSoulWeapon2, reader);
                                instance = upgradeSoulWeapon2;
                            }
                            int num2 = reader.ReadInt32();
                            instance.use_honor = num2;
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            noblesse.Response.UpgradeSoulWeapon upgradeSoulWeapon3 = new noblesse.Response.UpgradeSoulWeapon();
                            ProtoReader.NoteObject(upgradeSoulWeapon3, reader);
                            instance = upgradeSoulWeapon3;
                        }
                        int num2 = reader.ReadInt32();
                        instance.table_index = num2;
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        noblesse.Response.UpgradeSoulWeapon upgradeSoulWeapon4 = new noblesse.Response.UpgradeSoulWeapon();
                        ProtoReader.NoteObject(upgradeSoulWeapon4, reader);
                        instance = upgradeSoulWeapon4;
                    }
                    int num2 = reader.ReadInt32();
                    instance.data_index = num2;
                }
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.UpgradeSoulWeapon upgradeSoulWeapon5 = new noblesse.Response.UpgradeSoulWeapon();
                    ProtoReader.NoteObject(upgradeSoulWeapon5, reader);
                    instance = upgradeSoulWeapon5;
                }
                int num2 = reader.ReadInt32();
                instance.type = num2;
            }
        }
        // An empty message still produces a new UpgradeSoulWeapon, so callers never receive null.
        if (instance == null)
        {
            noblesse.Response.UpgradeSoulWeapon upgradeSoulWeapon6 = new noblesse.Response.UpgradeSoulWeapon();
            ProtoReader.NoteObject(upgradeSoulWeapon6, reader);
            instance = upgradeSoulWeapon6;
        }
        return instance;
    }

    /// <summary>
    /// Writes a VisitUser as up to two length-delimited sub-messages: field 1 is user_info
    /// (TeamInfo) and field 2 is profile (Profile). A null member is omitted entirely, so a Read of
    /// the output leaves that member as it was.
    /// </summary>
    private static void Write(noblesse.Response.VisitUser instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(noblesse.Response.VisitUser))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.VisitUser), instance.GetType());
        }
        noblesse.Common.TeamInfo user_info = instance.user_info;
        if (user_info != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem reserves the length prefix for the nested message, the TeamInfo
            // overload writes the body, and EndSubItem fills in the length. The three calls must
            // stay paired in this order.
            SubItemToken token = ProtoWriter.StartSubItem(user_info, writer);
            noblesse_serializer.Write(user_info, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        noblesse.Common.Profile profile = instance.profile;
        if (profile != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(profile, writer);
            noblesse_serializer.Write(profile, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Extension data goes last, after both sub-messages.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads VisitUser fields 1 and 2 and merges each into the object the instance already holds.
    /// The current user_info or profile is passed to the nested Read, which fills it in place when
    /// it is non-null.
    /// </summary>
    private static noblesse.Response.VisitUser Read(noblesse.Response.VisitUser instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (instance == null)
                    {
                        noblesse.Response.VisitUser visitUser = new noblesse.Response.VisitUser();
                        ProtoReader.NoteObject(visitUser, reader);
                        instance = visitUser;
                    }
                    reader.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        noblesse.Response.VisitUser visitUser2 = new noblesse.Response.VisitUser();
                        ProtoReader.NoteObject(visitUser2, reader);
                        instance = visitUser2;
                    }
                    noblesse.Common.Profile profile = instance.profile;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing the existing profile makes a repeated field 2 merge into one Profile
                    // rather than replace it, which matches protobuf's rule for embedded messages.
                    noblesse.Common.Profile value = noblesse_serializer.Read(profile, reader);
                    ProtoReader.EndSubItem(token, reader);
                    noblesse.Common.Profile obj = value;
                    // The result is assigned only when non-null, so a null return leaves the
                    // member untouched.
                    if (obj != null)
                    {
                        instance.profile = obj;
                    }
                }
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.VisitUser visitUser3 = new noblesse.Response.VisitUser();
                    ProtoReader.NoteObject(visitUser3, reader);
                    instance = visitUser3;
                }
                noblesse.Common.TeamInfo user_info = instance.user_info;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // Same merge as field 2: a second field-1 record updates the same TeamInfo instead
                // of creating another.
                noblesse.Common.TeamInfo value = noblesse_serializer.Read(user_info, reader);
                ProtoReader.EndSubItem(token, reader);
                noblesse.Common.TeamInfo obj = value;
                if (obj != null)
                {
                    instance.user_info = obj;
                }
            }
        }
        if (instance == null)
        {
            noblesse.Response.VisitUser visitUser4 = new noblesse.Response.VisitUser();
            ProtoReader.NoteObject(visitUser4, reader);
            instance = visitUser4;
        }
        return instance;
    }

    /// <summary>
    /// Writes a WakeChange with one optional field 1, change_info, as a length-delimited ItemInfo.
    /// When change_info is null, only extension data is written, which can be zero bytes.
    /// </summary>
    private static void Write(noblesse.Response.WakeChange instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(noblesse.Response.WakeChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.WakeChange), instance.GetType());
        }
        noblesse.Common.ItemInfo change_info = instance.change_info;
        if (change_info != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(change_info, writer);
            noblesse_serializer.Write(change_info, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads field 1 into change_info, merging into the existing ItemInfo when there is one. Every
    /// other field is stored as extension data, and an empty message still yields a new WakeChange.
    /// </summary>
    private static noblesse.Response.WakeChange Read(noblesse.Response.WakeChange instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (instance == null)
                {
                    noblesse.Response.WakeChange wakeChange = new noblesse.Response.WakeChange();
                    ProtoReader.NoteObject(wakeChange, reader);
                    instance = wakeChange;
                }
                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.WakeChange wakeChange2 = new noblesse.Response.WakeChange();
                    ProtoReader.NoteObject(wakeChange2, reader);
                    instance = wakeChange2;
                }
                // The current change_info, possibly null, is handed to the ItemInfo overload, so a
                // null member gets a new object and a non-null one is filled in place.
                noblesse.Common.ItemInfo change_info = instance.change_info;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                noblesse.Common.ItemInfo value = noblesse_serializer.Read(change_info, reader);
                ProtoReader.EndSubItem(token, reader);
                noblesse.Common.ItemInfo obj = value;
                if (obj != null)
                {
                    instance.change_info = obj;
                }
            }
        }
        if (instance == null)
        {
            noblesse.Response.WakeChange wakeChange3 = new noblesse.Response.WakeChange();
            ProtoReader.NoteObject(wakeChange3, reader);
            instance = wakeChange3;
        }
        return instance;
    }

    /// <summary>
    /// Writes a WaveDungeonInfo: field 1 holds repeated WaveList entries, field 2 holds cur_info as
    /// a WaveInfo sub-message, and fields 3 to 8 are scalars. Each scalar is omitted when it holds
    /// its default of 0 or false.
    /// </summary>
    private static void Write(noblesse.Response.WaveDungeonInfo instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(noblesse.Response.WaveDungeonInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.WaveDungeonInfo), instance.GetType());
        }
        List<noblesse.Response.WaveDungeonInfo.WaveList> wave_list = instance.wave_list;
        if (wave_list != null)
        {
            // Each list element becomes its own field-1 record with its own length prefix. A null
            // wave_list and an empty one both write nothing, so a reader cannot tell them apart.
            foreach (noblesse.Response.WaveDungeonInfo.WaveList current in wave_list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                noblesse_serializer.Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        noblesse.Common.WaveInfo cur_info = instance.cur_info;
        if (cur_info != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(cur_info, writer);
            noblesse_serializer.Write(cur_info, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int cur_ranking = instance.cur_ranking;
        // Zero is skipped, so a reader that gets no field 3 sees cur_ranking at its default. For
        // example, cur_ranking 0 with total_cnt 5 and the other scalars zero emits only field 4,
        // as the bytes 0x20 0x05.
        if (cur_ranking != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cur_ranking, writer);
        }
        int total_cnt = instance.total_cnt;
        if (total_cnt != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(total_cnt, writer);
        }
        int guage_score = instance.guage_score;
        if (guage_score != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(guage_score, writer);
        }
        int guage_last_reward = instance.guage_last_reward;
        if (guage_last_reward != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(guage_last_reward, writer);
        }
        // The boolean is written only when true, as header 0x38 followed by the single byte 0x01.
        bool rank_reward = instance.rank_reward;
        if (rank_reward)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(rank_reward, writer);
        }
        int total_count = instance.total_count;
        if (total_count != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(total_count, writer);
        }
        // Any stored unknown fields follow field 8.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads WaveDungeonInfo fields 1 to 8 back into their members. The scalars follow
    /// last-value-wins, cur_info merges into an existing WaveInfo, and field 1 entries accumulate
    /// in wire order. Other numbers become extension data.
    /// </summary>
    private static noblesse.Response.WaveDungeonInfo Read(noblesse.Response.WaveDungeonInfo instance, ProtoReader reader)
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
                                    if (num != 7)
                                    {
                                        if (num != 8)
                                        {
                                            if (instance == null)
                                            {
                                                noblesse.Response.WaveDungeonInfo waveDungeonInfo = new noblesse.Response.WaveDungeonInfo();
                                                ProtoReader.NoteObject(waveDungeonInfo, reader);
                                                instance = waveDungeonInfo;
                                            }
                                            reader.AppendExtensionData(instance);
                                        }
                                        else
                                        {
                                            if (instance == null)
                                            {
                                                noblesse.Response.WaveDungeonInfo waveDungeonInfo2 = new noblesse.Response.WaveDungeonInfo();
                                                ProtoReader.NoteObject(waveDungeonInfo2, reader);
                                                instance = waveDungeonInfo2;
                                            }
                                            int num2 = reader.ReadInt32();
                                            instance.total_count = num2;
                                        }
                                    }
                                    else
                                    {
                                        if (instance == null)
                                        {
                                            noblesse.Response.WaveDungeonInfo waveDungeonInfo3 = new noblesse.Response.WaveDungeonInfo();
                                            ProtoReader.NoteObject(waveDungeonInfo3, reader);
                                            instance = waveDungeonInfo3;
                                        }
                                        // Field 7 pairs with the Write's true-only emission: when
                                        // it is absent, a newly created instance keeps rank_reward
                                        // false.
                                        bool rank_reward = reader.ReadBoolean();
                                        instance.rank_reward = rank_reward;
                                    }
                                }
                                else
                                {
                                    if (instance == null)
                                    {
                                        noblesse.Response.WaveDungeonInfo waveDungeonInfo4 = new noblesse.Response.WaveDungeonInfo();
                                        ProtoReader.NoteObject(waveDungeonInfo4, reader);
                                        instance = waveDungeonInfo4;
                                    }
                                    int num2 = reader.ReadInt32();
                                    instance.guage_last_reward = num2;
                                }
                            }
                            else
                            {
                                if (instance == null)
                                {
                                    noblesse.Response.WaveDungeonInfo waveDungeonInfo5 = new noblesse.Response.WaveDungeonInfo();
                                    ProtoReader.NoteObject(waveDungeonInfo5, reader);
                                    instance = waveDungeonInfo5;
                                }
                                int num2 = reader.ReadInt32();
                                instance.guage_score = num2;
                            }
                        }
                        else
                        {
                            if (instance == null)
                            {
                                noblesse.Response.WaveDungeonInfo waveDungeonInfo6 = new noblesse.Response.WaveDungeonInfo();
                                ProtoReader.NoteObject(waveDungeonInfo6, reader);
                                instance = waveDungeonInfo6;
                            }
                            int num2 = reader.ReadInt32();
                            instance.total_cnt = num2;
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            noblesse.Response.WaveDungeonInfo waveDungeonInfo7 = new noblesse.Response.WaveDungeonInfo();
                            ProtoReader.NoteObject(waveDungeonInfo7, reader);
                            instance = waveDungeonInfo7;
                        }
                        int num2 = reader.ReadInt32();
                        instance.cur_ranking = num2;
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        noblesse.Response.WaveDungeonInfo waveDungeonInfo8 = new noblesse.Response.WaveDungeonInfo();
                        ProtoReader.NoteObject(waveDungeonInfo8, reader);
                        instance = waveDungeonInfo8;
                    }
                    // The existing cur_info, if any, is filled in place; a later field-2 record
                    // merges into the same WaveInfo.
                    noblesse.Common.WaveInfo cur_info = instance.cur_info;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    noblesse.Common.WaveInfo value = noblesse_serializer.Read(cur_info, reader);
                    ProtoReader.EndSubItem(token, reader);
                    noblesse.Common.WaveInfo obj = value;
                    if (obj != null)
                    {
                        instance.cur_info = obj;
                    }
                }
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.WaveDungeonInfo waveDungeonInfo9 = new noblesse.Response.WaveDungeonInfo();
                    ProtoReader.NoteObject(waveDungeonInfo9, reader);
                    instance = waveDungeonInfo9;
                }
                // Field 1, repeated WaveList: entries accumulate on wave_list when the instance
                // already has one, and each entry is read into a new WaveList.
                List<noblesse.Response.WaveDungeonInfo.WaveList> list = instance.wave_list;
                if (list == null)
                {
                    list = new List<noblesse.Response.WaveDungeonInfo.WaveList>();
                }
                // Two consecutive field-1 records are read in one pass: ReadFieldHeader consumed
                // the first header and TryReadFieldHeader(1) consumes the second. A following
                // field-2 header makes TryReadFieldHeader return false without consuming it, so
                // the outer loop reads it next.
                int fieldNumber = reader.FieldNumber;
                SubItemToken token;
                do
                {
                    List<noblesse.Response.WaveDungeonInfo.WaveList> list2 = list;
                    token = ProtoReader.StartSubItem(reader);
                    noblesse.Response.WaveDungeonInfo.WaveList item = noblesse_serializer.Read((noblesse.Response.WaveDungeonInfo.WaveList)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list2.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        // An empty message still yields a new WaveDungeonInfo, so the result is never null.
        if (instance == null)
        {
            noblesse.Response.WaveDungeonInfo waveDungeonInfo10 = new noblesse.Response.WaveDungeonInfo();
            ProtoReader.NoteObject(waveDungeonInfo10, reader);
            instance = waveDungeonInfo10;
        }
        return instance;
    }

    /// <summary>
    /// Writes one WaveList entry. wave_inning (field 1) and ranking (field 3) are always emitted,
    /// zero included, while wave_info (field 2) is omitted when null. An all-default entry
    /// therefore still takes four bytes, 08 00 18 00, plus its header and length prefix in the
    /// parent.
    /// </summary>
    private static void Write(noblesse.Response.WaveDungeonInfo.WaveList instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(noblesse.Response.WaveDungeonInfo.WaveList))
        {
            // Same exact-type rule as the other writers: a derived WaveList is refused instead of
            // being written with only its base fields.
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.WaveDungeonInfo.WaveList), instance.GetType());
        }
        int wave_inning = instance.wave_inning;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(wave_inning, writer);
        noblesse.Common.WaveInfo wave_info = instance.wave_info;
        if (wave_info != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(wave_info, writer);
            noblesse_serializer.Write(wave_info, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int ranking = instance.ranking;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(ranking, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads one WaveList entry: field 1 is wave_inning, field 2 merges into wave_info, and field 3
    /// is ranking. When called from the WaveDungeonInfo loop it receives null, so a new WaveList is
    /// created on the first field or at the end.
    /// </summary>
    private static noblesse.Response.WaveDungeonInfo.WaveList Read(noblesse.Response.WaveDungeonInfo.WaveList instance, ProtoReader reader)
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
                        if (instance == null)
                        {
                            noblesse.Response.WaveDungeonInfo.WaveList waveList = new noblesse.Response.WaveDungeonInfo.WaveList();
                            ProtoReader.NoteObject(waveList, reader);
                            instance = waveList;
                        }
                        reader.AppendExtensionData(instance);
                    }
                    else
                    {
                        if (instance == null)
                        {
                            noblesse.Response.WaveDungeonInfo.WaveList waveList2 = new noblesse.Response.WaveDungeonInfo.WaveList();
                            ProtoReader.NoteObject(waveList2, reader);
                            instance = waveList2;
                        }
                        int num2 = reader.ReadInt32();
                        instance.ranking = num2;
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        noblesse.Response.WaveDungeonInfo.WaveList waveList3 = new noblesse.Response.WaveDungeonInfo.WaveList();
                        ProtoReader.NoteObject(waveList3, reader);
                        instance = waveList3;
                    }
                    // The existing wave_info, or null, goes to the WaveInfo overload; only a
                    // non-null result replaces the member.
                    noblesse.Common.WaveInfo wave_info = instance.wave_info;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    noblesse.Common.WaveInfo value = noblesse_serializer.Read(wave_info, reader);
                    ProtoReader.EndSubItem(token, reader);
                    noblesse.Common.WaveInfo obj = value;
                    if (obj != null)
                    {
                        instance.wave_info = obj;
                    }
                }
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.WaveDungeonInfo.WaveList waveList4 = new noblesse.Response.WaveDungeonInfo.WaveList();
                    ProtoReader.NoteObject(waveList4, reader);
                    instance = waveList4;
                }
                int num2 = reader.ReadInt32();
                instance.wave_inning = num2;
            }
        }
        if (instance == null)
        {
            noblesse.Response.WaveDungeonInfo.WaveList waveList5 = new noblesse.Response.WaveDungeonInfo.WaveList();
            ProtoReader.NoteObject(waveList5, reader);
            instance = waveList5;
        }
        return instance;
    }

    /// <summary>
    /// Writes WaveGuageReward as a single int32 field 1, reward_index, which is emitted even when
    /// zero. For example, reward_index 3 encodes as 08 03, followed by any extension data.
    /// </summary>
    private static void Write(noblesse.Response.WaveGuageReward instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(noblesse.Response.WaveGuageReward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.WaveGuageReward), instance.GetType());
        }
        int reward_index = instance.reward_index;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(reward_index, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads field 1 into reward_index and keeps other fields as extension data. An empty message
    /// yields a new instance with reward_index at its default.
    /// </summary>
    private static noblesse.Response.WaveGuageReward Read(noblesse.Response.WaveGuageReward instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (instance == null)
                {
                    noblesse.Response.WaveGuageReward waveGuageReward = new noblesse.Response.WaveGuageReward();
                    ProtoReader.NoteObject(waveGuageReward, reader);
                    instance = waveGuageReward;
                }
                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.WaveGuageReward waveGuageReward2 = new noblesse.Response.WaveGuageReward();
                    ProtoReader.NoteObject(waveGuageReward2, reader);
                    instance = waveGuageReward2;
                }
                int reward_index = reader.ReadInt32();
                instance.reward_index = reward_index;
            }
        }
        if (instance == null)
        {
            noblesse.Response.WaveGuageReward waveGuageReward3 = new noblesse.Response.WaveGuageReward();
            ProtoReader.NoteObject(waveGuageReward3, reader);
            instance = waveGuageReward3;
        }
        return instance;
    }

    /// <summary>
    /// Writes WaveRankingList as a run of field-1 length-delimited WaveRank records, one per list
    /// element in list order. A null list writes only extension data.
    /// </summary>
    private static void Write(noblesse.Response.WaveRankingList instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(noblesse.Response.WaveRankingList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.WaveRankingList), instance.GetType());
        }
        // Each element is written by the WaveRank overload, which applies its own field rules
        // inside the sub-item.
        List<noblesse.Response.WaveRankingList.WaveRank> wave_rank = instance.wave_rank;
        if (wave_rank != null)
        {
            foreach (noblesse.Response.WaveRankingList.WaveRank current in wave_rank)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                noblesse_serializer.Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads repeated WaveRank entries from field 1 and accumulates them on wave_rank when the list
    /// exists. Each entry is read into a new WaveRank by its own overload, and every other field is
    /// stored as extension data.
    /// </summary>
    private static noblesse.Response.WaveRankingList Read(noblesse.Response.WaveRankingList instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (instance == null)
                {
                    noblesse.Response.WaveRankingList waveRankingList = new noblesse.Response.WaveRankingList();
                    ProtoReader.NoteObject(waveRankingList, reader);
                    instance = waveRankingList;
                }
                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    noblesse.Response.WaveRankingList waveRankingList2 = new noblesse.Response.WaveRankingList();
                    ProtoReader.NoteObject(waveRankingList2, reader);
                    instance = waveRankingList2;
                }
                List<noblesse.Response.WaveRankingList.WaveRank> list = instance.wave_rank;
                if (list == null)
                {
                    list = new List<noblesse.Response.WaveRankingList.WaveRank>();
                }
                // Contiguous field-1 records are consumed by the do-while through
                // TryReadFieldHeader. Records separated by another field are picked up when the
                // outer loop returns to this branch.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<noblesse.Response.WaveRankingList.WaveRank> list2 = list;
                    // The length prefix bounds the WaveRank read, so a nested entry cannot consume
                    // bytes that belong to the next record.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    noblesse.Response.WaveRankingList.WaveRank item = noblesse_serializer.Read((noblesse.Response.WaveRankingList.WaveRank)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list2.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        // A message with no fields still returns a new, empty WaveRankingList rather than null.
        if (instance == null)
        {
            noblesse.Response.WaveRankingList waveRankingList3 = new noblesse.Response.WaveRankingList();
            ProtoReader.NoteObject(waveRankingList3, reader);
            instance = waveRankingList3;
        }
        return instance;
    }
}
