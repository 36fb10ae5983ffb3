/*
 * Converts a group of guild-related response messages to and from the protocol buffer wire format,
 * as one part of a partial TypeModel class. The other parts of that class provide the Read and
 * Write overloads for the nested types called here. Each Write checks the exact runtime type,
 * writes its fields in ascending field-number order and ends with any extension data the instance
 * holds. Each Read loops over field headers until the reader reports the end of the current
 * message or sub-item, and dispatches on the field number. Nested messages sit inside
 * StartSubItem/EndSubItem pairs, which must stay balanced and in that order around the nested
 * call. Unknown field numbers are kept on the instance as extension data, so a later Write can
 * emit them again.
 */
using noblesse;
using static noblesse.Common;
using static noblesse.Response;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class noblesse_serializer : TypeModel
{
  /// <summary>
  /// Merges fields from source into instance, and creates the object only when the first field
  /// arrives or the input ends. Passing an existing instance therefore adds to it instead of
  /// replacing it. Fields 1 and 2 are both repeated nested messages of the same element type, and
  /// identical loops read them.
  /// </summary>
  private static global::noblesse.Response.GuildBattleEnter Read(global::noblesse.Response.GuildBattleEnter instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    // ReadFieldHeader returns 0 once the current message or length-delimited sub-item is used up,
    // which ends the loop; any positive value is the number of the next field.
    while((num = source.ReadFieldHeader()) > 0)
      switch(num)
    {
      // Unrecognised field numbers are not dropped. The raw field is stored on the instance
      // through its IExtensible interface, so the instance has to exist before the call.
      default:
        // NoteObject registers a newly created object with the reader before any of its contents
        // are read, which protobuf-net needs for reference tracking. The same create-if-null step
        // appears in every case because any field may be the first one seen.
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleEnter()), source);
        source.AppendExtensionData((IExtensible) instance);
        continue;
      case 1:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleEnter()), source);
        // The element list is the one already on the instance when it exists, otherwise a new
        // empty list. Decoded elements are only appended, so earlier entries are never replaced.
        List<global::noblesse.Common.GuildBattleMember> list1 = instance.user_guild_member_info ?? new List<global::noblesse.Common.GuildBattleMember>();
        // The current field number is captured so the do/while can keep consuming adjacent entries
        // of this same repeated field without going back through the outer switch.
        int fieldNumber1 = source.FieldNumber;
        // TryReadFieldHeader advances only when the next header has the same field number. For
        // example, three adjacent field-1 entries followed by a field-2 entry give three passes,
        // and the field-2 header is left for the outer loop. A field-1 entry that appears later,
        // after other fields, enters this case again.
        do
        {
          List<global::noblesse.Common.GuildBattleMember> guildBattleMemberList = list1;
          // Each element is length-prefixed. StartSubItem limits the reader to that element's
          // bytes so the nested Read stops at its end. EndSubItem then checks the element was
          // fully consumed and restores the outer limit.
          SubItemToken token = ProtoReader.StartSubItem(source);
          // A null instance is passed, so each element is a new object and is not merged into an
          // earlier one.
          global::noblesse.Common.GuildBattleMember guildBattleMember = noblesse_serializer.Read((global::noblesse.Common.GuildBattleMember) null, source);
          ProtoReader.EndSubItem(token, source);
          guildBattleMemberList.Add(guildBattleMember);
        }
        while(source.TryReadFieldHeader(fieldNumber1));
        continue;
      case 2:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleEnter()), source);
        // Field 2 follows exactly the same steps as field 1, working on the second list.
        List<global::noblesse.Common.GuildBattleMember> list2 = instance.target_guild_member_info ?? new List<global::noblesse.Common.GuildBattleMember>();
        int fieldNumber2 = source.FieldNumber;
        do
        {
          List<global::noblesse.Common.GuildBattleMember> guildBattleMemberList = list2;
          SubItemToken token = ProtoReader.StartSubItem(source);
          global::noblesse.Common.GuildBattleMember guildBattleMember = noblesse_serializer.Read((global::noblesse.Common.GuildBattleMember) null, source);
          ProtoReader.EndSubItem(token, source);
          guildBattleMemberList.Add(guildBattleMember);
        }
        while(source.TryReadFieldHeader(fieldNumber2));
        continue;
    }
    // For an empty message no case runs, but an empty object is still created here, so this method
    // never returns null.
    if(instance == null)
      ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleEnter()), source);
    return instance;
  }

  /// <summary>
  /// Writes the two nested records as fields 1 and 2 and leaves out either one that is null, so a
  /// reader sees it as absent.
  /// </summary>
  private static void Write(global::noblesse.Response.GuildBattleInfo instance, global::ProtoBuf.ProtoWriter dest)
  {
    // The check compares the exact runtime type, so a subclass instance is rejected with an
    // exception instead of being written as the base type.
    if((object) ((object) instance).GetType() != (object) typeof (global::noblesse.Response.GuildBattleInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::noblesse.Response.GuildBattleInfo), ((object) instance).GetType());
    global::noblesse.Common.GuildBattleRecord userGuildInfo = instance.user_guild_info;
    if(userGuildInfo != null)
    {
      // WireType.String is the length-delimited wire type, used here for a nested message; for
      // field 1 the header byte is 0x0A, that is (1 << 3) | 2.
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      // EndSubItem completes the length prefix for the bytes written since StartSubItem, so the
      // nested Write must come between the two, and the token must be passed back unchanged.
      SubItemToken token = ProtoWriter.StartSubItem((object) userGuildInfo, dest);
      noblesse_serializer.Write(userGuildInfo, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    global::noblesse.Common.GuildBattleRecord targetGuildInfo = instance.target_guild_info;
    if(targetGuildInfo != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) targetGuildInfo, dest);
      noblesse_serializer.Write(targetGuildInfo, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    // Extension data captured by an earlier Read is written after the known fields, so fields this
    // model does not know about survive a read-then-write round trip.
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Unlike the list fields, a second occurrence of a singular nested field is merged into the
  /// existing record, because the current value is passed to the nested Read instead of null.
  /// </summary>
  private static global::noblesse.Response.GuildBattleInfo Read(global::noblesse.Response.GuildBattleInfo instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
      switch(num)
    {
      default:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleInfo()), source);
        source.AppendExtensionData((IExtensible) instance);
        continue;
      case 1:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleInfo()), source);
        SubItemToken token1 = ProtoReader.StartSubItem(source);
        global::noblesse.Common.GuildBattleRecord record1 = noblesse_serializer.Read(instance.user_guild_info, source);
        ProtoReader.EndSubItem(token1, source);
        global::noblesse.Common.GuildBattleRecord guildBattleRecord1 = record1;
        // Only a non-null result is assigned, so this step never overwrites the field with null.
        if(guildBattleRecord1 != null)
        {
          instance.user_guild_info = guildBattleRecord1;
          continue;
        }
        continue;
      case 2:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleInfo()), source);
        SubItemToken token2 = ProtoReader.StartSubItem(source);
        // Field 2 is merged into target_guild_info in the same way.
        global::noblesse.Common.GuildBattleRecord record2 = noblesse_serializer.Read(instance.target_guild_info, source);
        ProtoReader.EndSubItem(token2, source);
        global::noblesse.Common.GuildBattleRecord guildBattleRecord2 = record2;
        if(guildBattleRecord2 != null)
        {
          instance.target_guild_info = guildBattleRecord2;
          continue;
        }
        continue;
    }
    if(instance == null)
      ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleInfo()), source);
    return instance;
  }

  /// <summary>
  /// Each list element becomes its own field-1 entry with its own header and length prefix, so a
  /// list of three elements gives three consecutive field-1 records. A null list and an empty list
  /// both write nothing for the field.
  /// </summary>
  private static void Write(global::noblesse.Response.GuildBattleLog instance, global::ProtoBuf.ProtoWriter dest)
  {
    if((object) ((object) instance).GetType() != (object) typeof (global::noblesse.Response.GuildBattleLog))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::noblesse.Response.GuildBattleLog), ((object) instance).GetType());
    List<global::noblesse.Common.GuildBattleLog> battleLog = instance.battle_log;
    if(battleLog != null)
    {
      foreach(global::noblesse.Common.GuildBattleLog instance1 in battleLog)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) instance1, dest);
        noblesse_serializer.Write(instance1, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads repeated field 1 with the same adjacent-entry loop used for GuildBattleEnter, and reads
  /// each element as a new object.
  /// </summary>
  private static global::noblesse.Response.GuildBattleLog Read(global::noblesse.Response.GuildBattleLog instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
      switch(num)
    {
      default:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleLog()), source);
        source.AppendExtensionData((IExtensible) instance);
        continue;
      case 1:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleLog()), source);
        List<global::noblesse.Common.GuildBattleLog> list = instance.battle_log ?? new List<global::noblesse.Common.GuildBattleLog>();
        int fieldNumber = source.FieldNumber;
        do
        {
          List<global::noblesse.Common.GuildBattleLog> guildBattleLogList = list;
          SubItemToken token = ProtoReader.StartSubItem(source);
          global::noblesse.Common.GuildBattleLog guildBattleLog = noblesse_serializer.Read((global::noblesse.Common.GuildBattleLog) null, source);
          ProtoReader.EndSubItem(token, source);
          guildBattleLogList.Add(guildBattleLog);
        }
        while(source.TryReadFieldHeader(fieldNumber));
        continue;
    }
    if(instance == null)
      ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleLog()), source);
    return instance;
  }

  /// <summary>
  /// Both scalars are always written, so false and 0 still appear on the wire. For example,
  /// combat_end_flag true and daily_point 5 give the bytes 08 01 10 05: 0x08 is the header for
  /// field 1 as a varint, 0x01 is true, 0x10 is the header for field 2, and 0x05 is the value.
  /// </summary>
  private static void Write(global::noblesse.Response.GuildBattleMemberCombatEnd instance, global::ProtoBuf.ProtoWriter dest)
  {
    if((object) ((object) instance).GetType() != (object) typeof (global::noblesse.Response.GuildBattleMemberCombatEnd))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::noblesse.Response.GuildBattleMemberCombatEnd), ((object) instance).GetType());
    bool combatEndFlag = instance.combat_end_flag;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteBoolean(combatEndFlag, dest);
    int dailyPoint = instance.daily_point;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(dailyPoint, dest);
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Scalar cases overwrite the current value each time their field appears, so the last occurrence
  /// wins. An absent field leaves whatever the supplied instance held, or whatever a new object
  /// starts with.
  /// </summary>
  private static global::noblesse.Response.GuildBattleMemberCombatEnd Read(global::noblesse.Response.GuildBattleMemberCombatEnd instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
      switch(num)
    {
      default:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatEnd()), source);
        source.AppendExtensionData((IExtensible) instance);
        continue;
      case 1:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatEnd()), source);
        bool flag2 = source.ReadBoolean();
        instance.combat_end_flag = flag2;
        continue;
      case 2:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatEnd()), source);
        int num1 = source.ReadInt32();
        instance.daily_point = num1;
        continue;
    }
    if(instance == null)
      ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatEnd()), source);
    return instance;
  }

  /// <summary>
  /// Both fields are nested messages of different types; each is written as a length-delimited
  /// sub-item and left out when null.
  /// </summary>
  private static void Write(global::noblesse.Response.GuildBattleMemberCombatInfo instance, global::ProtoBuf.ProtoWriter dest)
  {
    if((object) ((object) instance).GetType() != (object) typeof (global::noblesse.Response.GuildBattleMemberCombatInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::noblesse.Response.GuildBattleMemberCombatInfo), ((object) instance).GetType());
    global::noblesse.Common.GuildBattleTeam targetTeamList = instance.target_team_list;
    if(targetTeamList != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) targetTeamList, dest);
      noblesse_serializer.Write(targetTeamList, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    global::noblesse.Common.PlayerSkill targetSkill = instance.target_skill;
    if(targetSkill != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) targetSkill, dest);
      noblesse_serializer.Write(targetSkill, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Both nested fields are merged into their current values in the same way as in GuildBattleInfo,
  /// and only a non-null result is assigned.
  /// </summary>
  private static global::noblesse.Response.GuildBattleMemberCombatInfo Read(global::noblesse.Response.GuildBattleMemberCombatInfo instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
      switch(num)
    {
      default:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatInfo()), source);
        source.AppendExtensionData((IExtensible) instance);
        continue;
      case 1:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatInfo()), source);
        SubItemToken token1 = ProtoReader.StartSubItem(source);
        global::noblesse.Common.GuildBattleTeam team = noblesse_serializer.Read(instance.target_team_list, source);
        ProtoReader.EndSubItem(token1, source);
        global::noblesse.Common.GuildBattleTeam guildBattleTeam = team;
        if(guildBattleTeam != null)
        {
          instance.target_team_list = guildBattleTeam;
          continue;
        }
        continue;
      case 2:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatInfo()), source);
        SubItemToken token2 = ProtoReader.StartSubItem(source);
        global::noblesse.Common.PlayerSkill skill = noblesse_serializer.Read(instance.target_skill, source);
        ProtoReader.EndSubItem(token2, source);
        global::noblesse.Common.PlayerSkill playerSkill = skill;
        if(playerSkill != null)
        {
          instance.target_skill = playerSkill;
          continue;
        }
        continue;
    }
    if(instance == null)
      ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatInfo()), source);
    return instance;
  }

  /// <summary>
  /// Writes three int32 values as varints in field order 1, 2, 3, each one always present. A
  /// negative value such as target_hp of -1 is sign-extended and takes ten bytes after its header,
  /// while 0 takes a single byte.
  /// </summary>
  private static void Write(global::noblesse.Response.GuildBattleMemberCombatStart instance, global::ProtoBuf.ProtoWriter dest)
  {
    if((object) ((object) instance).GetType() != (object) typeof (global::noblesse.Response.GuildBattleMemberCombatStart))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::noblesse.Response.GuildBattleMemberCombatStart), ((object) instance).GetType());
    int targetPos = instance.target_pos;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(targetPos, dest);
    int targetHp = instance.target_hp;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(targetHp, dest);
    int dailyPoint = instance.daily_point;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(dailyPoint, dest);
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Each numbered case reads one varint into its property. Any other field number, such as a
  /// fourth field, goes to extension data and does not make the read fail.
  /// </summary>
  private static global::noblesse.Response.GuildBattleMemberCombatStart Read(global::noblesse.Response.GuildBattleMemberCombatStart instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
      switch(num)
    {
      default:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatStart()), source);
        source.AppendExtensionData((IExtensible) instance);
        continue;
      case 1:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatStart()), source);
        int num1 = source.ReadInt32();
        instance.target_pos = num1;
        continue;
      case 2:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatStart()), source);
        int num2 = source.ReadInt32();
        instance.target_hp = num2;
        continue;
      case 3:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatStart()), source);
        int num3 = source.ReadInt32();
        instance.daily_point = num3;
        continue;
    }
    if(instance == null)
      ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleMemberCombatStart()), source);
    return instance;
  }

  /// <summary>
  /// Writes each entry of guild_list as a separate field-1 sub-item in list order; a null list
  /// writes no field-1 entries.
  /// </summary>
  private static void Write(global::noblesse.Response.GuildBattleRank instance, global::ProtoBuf.ProtoWriter dest)
  {
    if((object) ((object) instance).GetType() != (object) typeof (global::noblesse.Response.GuildBattleRank))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::noblesse.Response.GuildBattleRank), ((object) instance).GetType());
    List<global::noblesse.Common.RaidGuildInfo> guildList = instance.guild_list;
    if(guildList != null)
    {
      foreach(global::noblesse.Common.RaidGuildInfo instance1 in guildList)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) instance1, dest);
        noblesse_serializer.Write(instance1, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads the consecutive field-1 entries into the guild list, and creates each element as a new
  /// object through the nested Read.
  /// </summary>
  private static global::noblesse.Response.GuildBattleRank Read(global::noblesse.Response.GuildBattleRank instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
      switch(num)
    {
      default:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleRank()), source);
        source.AppendExtensionData((IExtensible) instance);
        continue;
      case 1:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleRank()), source);
        List<global::noblesse.Common.RaidGuildInfo> list = instance.guild_list ?? new List<global::noblesse.Common.RaidGuildInfo>();
        int fieldNumber = source.FieldNumber;
        do
        {
          List<global::noblesse.Common.RaidGuildInfo> raidGuildInfoList = list;
          SubItemToken token = ProtoReader.StartSubItem(source);
          global::noblesse.Common.RaidGuildInfo raidGuildInfo = noblesse_serializer.Read((global::noblesse.Common.RaidGuildInfo) null, source);
          ProtoReader.EndSubItem(token, source);
          raidGuildInfoList.Add(raidGuildInfo);
        }
        while(source.TryReadFieldHeader(fieldNumber));
        continue;
    }
    if(instance == null)
      ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildBattleRank()), source);
    return instance;
  }

  /// <summary>
  /// The two counts are always written, and the two strings only when non-null. An empty string is
  /// still written: for msg that is header 0x1A followed by length 0.
  /// </summary>
  private static void Write(global::noblesse.Response.GuildDetailInfo instance, global::ProtoBuf.ProtoWriter dest)
  {
    if((object) ((object) instance).GetType() != (object) typeof (global::noblesse.Response.GuildDetailInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::noblesse.Response.GuildDetailInfo), ((object) instance).GetType());
    int attendCnt = instance.attend_cnt;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(attendCnt, dest);
    int yesterAttend = instance.yester_attend;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(yesterAttend, dest);
    string msg = instance.msg;
    if(msg != null)
    {
      // Protobuf strings are written as a varint byte length followed by the UTF-8 bytes.
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      ProtoWriter.WriteString(msg, dest);
    }
    string notify = instance.notify;
    if(notify != null)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
      ProtoWriter.WriteString(notify, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Two varint counts and two strings are read; the string cases assign only a non-null result.
  /// </summary>
  private static global::noblesse.Response.GuildDetailInfo Read(global::noblesse.Response.GuildDetailInfo instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
      switch(num)
    {
      default:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildDetailInfo()), source);
        source.AppendExtensionData((IExtensible) instance);
        continue;
      case 1:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildDetailInfo()), source);
        int num1 = source.ReadInt32();
        instance.attend_cnt = num1;
        continue;
      case 2:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildDetailInfo()), source);
        int num2 = source.ReadInt32();
        instance.yester_attend = num2;
        continue;
      case 3:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildDetailInfo()), source);
        // A null read result would leave msg unchanged. Any string that is read replaces the
        // previous value, so if field 3 is repeated, the last one wins.
        string addr3 = source.ReadString();
        string str3 = addr3;
        if(addr3 != null)
        {
          instance.msg = str3;
          continue;
        }
        continue;
      case 4:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildDetailInfo()), source);
        // Field 4 fills notify with the same replace-on-non-null rule as msg.
        string addr4 = source.ReadString();
        string str4 = addr4;
        if(addr4 != null)
        {
          instance.notify = str4;
          continue;
        }
        continue;
    }
    if(instance == null)
      ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildDetailInfo()), source);
    return instance;
  }

  /// <summary>
  /// Both values are always written: the flag as a one-byte varint, 0 or 1, and the uid as an int32
  /// varint.
  /// </summary>
  private static void Write(global::noblesse.Response.GuildJoin instance, global::ProtoBuf.ProtoWriter dest)
  {
    if((object) ((object) instance).GetType() != (object) typeof (global::noblesse.Response.GuildJoin))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::noblesse.Response.GuildJoin), ((object) instance).GetType());
    bool joinFlag = instance.join_flag;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteBoolean(joinFlag, dest);
    int powerWarfareUid = instance.power_warfare_uid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(powerWarfareUid, dest);
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Each case overwrites its property with the value read, and unknown fields go to extension
  /// data.
  /// </summary>
  private static global::noblesse.Response.GuildJoin Read(global::noblesse.Response.GuildJoin instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
      switch(num)
    {
      default:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildJoin()), source);
        source.AppendExtensionData((IExtensible) instance);
        continue;
      case 1:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildJoin()), source);
        bool flag2 = source.ReadBoolean();
        instance.join_flag = flag2;
        continue;
      case 2:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildJoin()), source);
        int num1 = source.ReadInt32();
        instance.power_warfare_uid = num1;
        continue;
    }
    if(instance == null)
      ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildJoin()), source);
    return instance;
  }

  /// <summary>
  /// Writes each GuildInfo in guild_info as its own length-delimited field-1 record, in list order.
  /// </summary>
  private static void Write(global::noblesse.Response.GuildList instance, global::ProtoBuf.ProtoWriter dest)
  {
    if((object) ((object) instance).GetType() != (object) typeof (global::noblesse.Response.GuildList))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::noblesse.Response.GuildList), ((object) instance).GetType());
    List<global::noblesse.Common.GuildInfo> guildInfo = instance.guild_info;
    if(guildInfo != null)
    {
      foreach(global::noblesse.Common.GuildInfo instance1 in guildInfo)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) instance1, dest);
        noblesse_serializer.Write(instance1, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads consecutive field-1 records, one new GuildInfo each, with the same adjacent-entry loop
  /// as the other list readers.
  /// </summary>
  private static global::noblesse.Response.GuildList Read(global::noblesse.Response.GuildList instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
      switch(num)
    {
      default:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildList()), source);
        source.AppendExtensionData((IExtensible) instance);
        continue;
      case 1:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildList()), source);
        List<global::noblesse.Common.GuildInfo> list = instance.guild_info ?? new List<global::noblesse.Common.GuildInfo>();
        int fieldNumber = source.FieldNumber;
        do
        {
          List<global::noblesse.Common.GuildInfo> guildInfoList = list;
          SubItemToken token = ProtoReader.StartSubItem(source);
          global::noblesse.Common.GuildInfo guildInfo = noblesse_serializer.Read((global::noblesse.Common.GuildInfo) null, source);
          ProtoReader.EndSubItem(token, source);
          guildInfoList.Add(guildInfo);
        }
        while(source.TryReadFieldHeader(fieldNumber));
        continue;
    }
    if(instance == null)
      ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildList()), source);
    return instance;
  }

  /// <summary>
  /// The single int32 is always written, so even a change_grade of 0 takes two bytes, 08 00.
  /// </summary>
  private static void Write(global::noblesse.Response.GuildMasterChange instance, global::ProtoBuf.ProtoWriter dest)
  {
    if((object) ((object) instance).GetType() != (object) typeof (global::noblesse.Response.GuildMasterChange))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::noblesse.Response.GuildMasterChange), ((object) instance).GetType());
    int changeGrade = instance.change_grade;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(changeGrade, dest);
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// If field 1 appears more than once the last value wins. If it is missing, the created or
  /// supplied instance keeps its existing value.
  /// </summary>
  private static global::noblesse.Response.GuildMasterChange Read(global::noblesse.Response.GuildMasterChange instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
      switch(num)
    {
      default:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildMasterChange()), source);
        source.AppendExtensionData((IExtensible) instance);
        continue;
      case 1:
        if(instance == null)
          ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildMasterChange()), source);
        int num1 = source.ReadInt32();
        instance.change_grade = num1;
        continue;
    }
    if(instance == null)
      ProtoReader.NoteObject((object) (instance = new global::noblesse.Response.GuildMasterChange()), source);
    return instance;
  }
}
