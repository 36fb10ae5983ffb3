/*
 * Converts response messages and the Result code to and from protobuf wire data through
 * protobuf-net's reader and writer. One reader turns a bare integer into a Result member, and
 * paired Write/Read methods encode and decode each message's fields by field number. Writers
 * reject subclasses, emit every known field with its own header, and append stored extension data
 * last so that unrecognised fields survive a round trip. Readers loop over field headers until the
 * message ends, create the target object on its first field, register it with NoteObject, and send
 * unknown fields to its extension data. Nested messages are framed by StartSubItem/EndSubItem
 * token pairs that must surround each recursive Read or Write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    #pragma warning disable 1591

    /// <summary>
    /// The Result arrives as one bare int32 varint with no field header of its own, and this switch
    /// alone fixes which member each number means. Accepted codes are 0 to 95, 200 to 206 and 220
    /// to 252; for example a wire value of 22 returns ENERGY_LACK and 205 returns
    /// GUILD_BATTLE_TARGET_HP_ZERO. The result depends only on the number read from source, never
    /// on anything passed in.
    /// </summary>
    private static noblesse.Response.Result Read(noblesse.Response.Result value, ProtoBuf.ProtoReader source)
    {
        // Holds the enum's default only until a case assigns it; every matched case returns at
        // once, so this default can only reach the final return if ThrowEnumException comes back
        // without throwing.
        noblesse.Response.Result result = default(noblesse.Response.Result);
        // A varint that decodes to a negative number, or to any value outside the listed cases,
        // finds no match and drops to the exception below.
        int fieldNumber = source.ReadInt32();
        switch (fieldNumber)
        {
            // Each case maps one wire number to one member, so renumbering or reordering the cases
            // changes how every server code is read, even if the enum itself stays the same.
            case 0:
            {
                result = noblesse.Response.Result.SUCCESS;
                return result;
            }
            case 1:
            {
                result = noblesse.Response.Result.FAILURE;
                return result;
            }
            case 2:
            {
                result = noblesse.Response.Result.FIELD_MISSING;
                return result;
            }
            case 3:
            {
                result = noblesse.Response.Result.SESSION_EXPIRED;
                return result;
            }
            case 4:
            {
                result = noblesse.Response.Result.USER_NOT_FOUND;
                return result;
            }
            case 5:
            {
                result = noblesse.Response.Result.USER_BLOCKED;
                return result;
            }
            case 6:
            {
                result = noblesse.Response.Result.USER_WITHDRAW;
                return result;
            }
            case 7:
            {
                result = noblesse.Response.Result.EXIST_NICKNAME_TOKEN;
                return result;
            }
            case 8:
            {
                result = noblesse.Response.Result.USER_INVALID;
                return result;
            }
            case 9:
            {
                result = noblesse.Response.Result.ITEM_INVALID;
                return result;
            }
            case 10:
            {
                result = noblesse.Response.Result.TEAM_INVALID;
                return result;
            }
            case 11:
            {
                result = noblesse.Response.Result.EXIST_TEAM_HERO;
                return result;
            }
            case 12:
            {
                result = noblesse.Response.Result.NOT_EMPTY_TEAM_SLOT;
                return result;
            }
            case 13:
            {
                result = noblesse.Response.Result.DELETE_LEADER_ERROR;
                return result;
            }
            case 14:
            {
                result = noblesse.Response.Result.EMPTY_TEAM_SLOT;
                return result;
            }
            case 15:
            {
                result = noblesse.Response.Result.TEAM_SLOT_INVALID;
                return result;
            }
            case 16:
            {
                result = noblesse.Response.Result.MOVE_SLOT_INVALID;
                return result;
            }
            case 17:
            {
                result = noblesse.Response.Result.LAST_PLAY_MODE_NOT_MATCH;
                return result;
            }
            case 18:
            {
                result = noblesse.Response.Result.LAST_PLAY_ID_NOT_MATCH;
                return result;
            }
            case 19:
            {
                result = noblesse.Response.Result.EXIST_TEAM_GROUP;
                return result;
            }
            case 20:
            {
                result = noblesse.Response.Result.INVALID_RESOURCE;
                return result;
            }
            case 21:
            {
                result = noblesse.Response.Result.PREVIOUS_STAGE_ERROR;
                return result;
            }
            case 22:
            {
                result = noblesse.Response.Result.ENERGY_LACK;
                return result;
            }
            case 23:
            {
                result = noblesse.Response.Result.ATTACH_TEAM_HERO;
                return result;
            }
            case 24:
            {
                result = noblesse.Response.Result.LOCK_ITEM;
                return result;
            }
            case 25:
            {
                result = noblesse.Response.Result.MAX_ENCHANT;
                return result;
            }
            case 26:
            {
                result = noblesse.Response.Result.MONEY_LACK;
                return result;
            }
            case 27:
            {
                result = noblesse.Response.Result.GRADE_ERROR;
                return result;
            }
            case 28:
            {
                result = noblesse.Response.Result.LEVEL_ERROR;
                return result;
            }
            case 29:
            {
                result = noblesse.Response.Result.ENCHANT_ERROR;
                return result;
            }
            case 30:
            {
                result = noblesse.Response.Result.ITEM_COUNT_LACK;
                return result;
            }
            case 31:
            {
                result = noblesse.Response.Result.MATERIAL_ERROR;
                return result;
            }
            case 32:
            {
                result = noblesse.Response.Result.MAX_TRANSCEND;
                return result;
            }
            case 33:
            {
                result = noblesse.Response.Result.EQUIP_SLOT_TYPE_ERROR;
                return result;
            }
            case 34:
            {
                result = noblesse.Response.Result.EMPTY_EQUIP_ITEM;
                return result;
            }
            case 35:
            {
                result = noblesse.Response.Result.TICKET_LACK;
                return result;
            }
            case 36:
            {
                result = noblesse.Response.Result.CASH_LACK;
                return result;
            }
            case 37:
            {
                result = noblesse.Response.Result.VERSION_CHECK_FAIL;
                return result;
            }
            case 38:
            {
                result = noblesse.Response.Result.FRIEND_MAX_COUNT;
                return result;
            }
            case 39:
            {
                result = noblesse.Response.Result.FRIEND_DELETE_MAX;
                return result;
            }
            case 40:
            {
                result = noblesse.Response.Result.INVEN_MAX;
                return result;
            }
            case 41:
            {
                result = noblesse.Response.Result.GET_POAST_ITEM_ALL_ERROR;
                return result;
            }
            case 42:
            {
                result = noblesse.Response.Result.POST_TYPE_ITEM_ERROR;
                return result;
            }
            case 43:
            {
                result = noblesse.Response.Result.FIND_FRIEND_FAIL;
                return result;
            }
            case 44:
            {
                result = noblesse.Response.Result.END_SECRET_DUNGEON;
                return result;
            }
            case 45:
            {
                result = noblesse.Response.Result.SECRET_DUNGEON_ID_FAIL;
                return result;
            }
            case 46:
            {
                result = noblesse.Response.Result.FRIEND_SUMMON_TIME_ERROR;
                return result;
            }
            case 47:
            {
                result = noblesse.Response.Result.LOW_LEVEL;
                return result;
            }
            case 48:
            {
                result = noblesse.Response.Result.PVP_MATCH_NOT_USER;
                return result;
            }
            case 49:
            {
                result = noblesse.Response.Result.REVENGE_FAIL;
                return result;
            }
            case 50:
            {
                result = noblesse.Response.Result.FRIEND_POINT_LACK;
                return result;
            }
            case 51:
            {
                result = noblesse.Response.Result.MILEAGE_LACK;
                return result;
            }
            case 52:
            {
                result = noblesse.Response.Result.FREE_TIME_ERROR;
                return result;
            }
            case 53:
            {
                result = noblesse.Response.Result.INVALID_PREV_SKILL;
                return result;
            }
            case 54:
            {
                result = noblesse.Response.Result.EXIST_GUILD_NAME;
                return result;
            }
            case 55:
            {
                result = noblesse.Response.Result.JOIN_GUILD_INVALID;
                return result;
            }
            case 56:
            {
                result = noblesse.Response.Result.INVALID_GUILD_INFO;
                return result;
            }
            case 57:
            {
                result = noblesse.Response.Result.DUPLICATION_REWARD;
                return result;
            }
            case 58:
            {
                result = noblesse.Response.Result.QUEST_ACTION_LACK;
                return result;
            }
            case 59:
            {
                result = noblesse.Response.Result.GUILD_MEMBER_MAX;
                return result;
            }
            case 60:
            {
                result = noblesse.Response.Result.GUILD_JOIN_MEMBER;
                return result;
            }
            case 61:
            {
                result = noblesse.Response.Result.GUILD_CONTENTS_TIME_ERROR;
                return result;
            }
            case 62:
            {
                result = noblesse.Response.Result.GUILD_ATTEND_TIME_ERROR;
                return result;
            }
            case 63:
            {
                result = noblesse.Response.Result.GUILD_GRADE_ERROR;
                return result;
            }
            case 64:
            {
                result = noblesse.Response.Result.GUILD_DROP_ERROR_CNT;
                return result;
            }
            case 65:
            {
                result = noblesse.Response.Result.DUPLICATED_PAY_ID;
                return result;
            }
            case 66:
            {
                result = noblesse.Response.Result.INVALID_COUPON;
                return result;
            }
            case 67:
            {
                result = noblesse.Response.Result.SAME_COUOPN_GROUP;
                return result;
            }
            case 68:
            {
                result = noblesse.Response.Result.HERO_SKILL_LEVEL_ERROR;
                return result;
            }
            case 69:
            {
                result = noblesse.Response.Result.SKILL_SCROLL_LACK;
                return result;
            }
            case 70:
            {
                result = noblesse.Response.Result.TUTORIAL_ERROR;
                return result;
            }
            case 71:
            {
                result = noblesse.Response.Result.EXTEND_INVEN_MAX;
                return result;
            }
            case 72:
            {
                result = noblesse.Response.Result.STORY_STAR_LACK;
                return result;
            }
            case 73:
            {
                result = noblesse.Response.Result.DUPLICATED_USER;
                return result;
            }
            case 74:
            {
                result = noblesse.Response.Result.BUY_PACKAGE_ITEM_TIME_ERROR;
                return result;
            }
            case 75:
            {
                result = noblesse.Response.Result.BUY_PACKAGE_ITEM_MAX;
                return result;
            }
            case 76:
            {
                result = noblesse.Response.Result.BUY_PACKAGE_PREV_ERROR;
                return result;
            }
            case 77:
            {
                result = noblesse.Response.Result.HONOR_POINT_LACK;
                return result;
            }
            case 78:
            {
                result = noblesse.Response.Result.DIFFERENT_GUILD;
                return result;
            }
            case 79:
            {
                result = noblesse.Response.Result.EVENT_ATTEND_NOT_OPEN;
                return result;
            }
            case 80:
            {
                result = noblesse.Response.Result.PREVIOUS_INDEX_ERROR;
                return result;
            }
            case 81:
            {
                result = noblesse.Response.Result.ACCESS_TIME_ERROR;
                return result;
            }
            case 82:
            {
                result = noblesse.Response.Result.RANK_CALC_TIME;
                return result;
            }
            case 83:
            {
                result = noblesse.Response.Result.RAID_TEAM_ERROR;
                return result;
            }
            case 84:
            {
                result = noblesse.Response.Result.RAID_TEAM_ADD_ERROR;
                return result;
            }
            case 85:
            {
                result = noblesse.Response.Result.RAID_REWARD_ERROR;
                return result;
            }
            case 86:
            {
                result = noblesse.Response.Result.RAID_GUILD_MEMBER;
                return result;
            }
            case 87:
            {
                result = noblesse.Response.Result.RAID_GUILD_HELPER_ERROR;
                return result;
            }
            case 88:
            {
                result = noblesse.Response.Result.RAID_TIME_OVER;
                return result;
            }
            case 89:
            {
                result = noblesse.Response.Result.GUILD_COIN_LACK;
                return result;
            }
            case 90:
            {
                result = noblesse.Response.Result.CHAOS_BATTLE_USER;
                return result;
            }
            case 91:
            {
                result = noblesse.Response.Result.CHAOS_BATTLE_LIST_EMPTY;
                return result;
            }
            case 92:
            {
                result = noblesse.Response.Result.CHAOS_TARGET_INFO_ERROR;
                return result;
            }
            case 93:
            {
                result = noblesse.Response.Result.CHAOS_REFRESH_TIME_ERROR;
                return result;
            }
            case 94:
            {
                result = noblesse.Response.Result.COMBINATION_COOL_TIME;
                return result;
            }
            case 95:
            {
                result = noblesse.Response.Result.PMANG_API_ERROR;
                return result;
            }
            // No case exists for 96 to 199, so a server value such as 150 falls through to
            // ThrowEnumException instead of producing a member.
            case 200:
            {
                result = noblesse.Response.Result.INVALID_GUILD_BATTLE_POSITION;
                return result;
            }
            case 201:
            {
                result = noblesse.Response.Result.INVALID_GUILD_BATTLE_RANK;
                return result;
            }
            case 202:
            {
                result = noblesse.Response.Result.INVALID_GUILD_BATTLE_TARGET_UID;
                return result;
            }
            case 203:
            {
                result = noblesse.Response.Result.INVALID_GUILD_BATTLE_TEAM;
                return result;
            }
            case 204:
            {
                result = noblesse.Response.Result.GUILD_BATTLE_TARGET_COMBAT;
                return result;
            }
            case 205:
            {
                result = noblesse.Response.Result.GUILD_BATTLE_TARGET_HP_ZERO;
                return result;
            }
            case 206:
            {
                result = noblesse.Response.Result.SHOP_HOT_DEAL_DAY_ERROR;
                return result;
            }
            // The codes 207 to 219 have no case either and also end in the exception.
            case 220:
            {
                result = noblesse.Response.Result.EVENT_COIN_LACK;
                return result;
            }
            case 221:
            {
                result = noblesse.Response.Result.REMODELING_INVALID;
                return result;
            }
            case 222:
            {
                result = noblesse.Response.Result.HALL_OF_FAME_INVALID;
                return result;
            }
            case 223:
            {
                result = noblesse.Response.Result.INVALID_ADVENTURE;
                return result;
            }
            case 224:
            {
                result = noblesse.Response.Result.SAME_CHARACTER_GROUP;
                return result;
            }
            case 225:
            {
                result = noblesse.Response.Result.INVALID_ADVENTURE_CHARACTER_MIN;
                return result;
            }
            case 226:
            {
                result = noblesse.Response.Result.INVALID_ADVENTURE_CHARACTER_MAX;
                return result;
            }
            case 227:
            {
                result = noblesse.Response.Result.CHARACTER_ALREADY_ADVENTURE;
                return result;
            }
            case 228:
            {
                result = noblesse.Response.Result.INVALID_ADVENTURE_CHARACTER;
                return result;
            }
            case 229:
            {
                result = noblesse.Response.Result.NO_POWER_WARFARE;
                return result;
            }
            case 230:
            {
                result = noblesse.Response.Result.EQUIP_ITEM_INVALID;
                return result;
            }
            case 231:
            {
                result = noblesse.Response.Result.SOUL_WEAPON_ITEM_INVALID;
                return result;
            }
            case 232:
            {
                result = noblesse.Response.Result.SOUL_WEAPON_SLOT_TYPE_ERROR;
                return result;
            }
            case 233:
            {
                result = noblesse.Response.Result.INVALID_POWER_WARFARE_UID;
                return result;
            }
            case 234:
            {
                result = noblesse.Response.Result.INVALID_POWER_WARFARE_CHOICE_TIME;
                return result;
            }
            case 235:
            {
                result = noblesse.Response.Result.INVALID_CHANGE_POWER_WARFARE_UID;
                return result;
            }
            case 236:
            {
                result = noblesse.Response.Result.INVALID_POWER_WARFARE_TIME;
                return result;
            }
            case 237:
            {
                result = noblesse.Response.Result.INVALID_POWER_WARFARE_ZONE_NUMBER;
                return result;
            }
            case 238:
            {
                result = noblesse.Response.Result.INVALID_POWER_WARFARE_USER_ZONE_DATA;
                return result;
            }
            case 239:
            {
                result = noblesse.Response.Result.INVALID_POWER_WARFARE_ZONE_DATA;
                return result;
            }
            case 240:
            {
                result = noblesse.Response.Result.INVALID_USER_POWER_WARFARE_DATA;
                return result;
            }
            case 241:
            {
                result = noblesse.Response.Result.INVALID_POWER_WARFARE_DATA;
                return result;
            }
            case 242:
            {
                result = noblesse.Response.Result.POWER_WARFARE_TRUCE_TIME;
                return result;
            }
            case 243:
            {
                result = noblesse.Response.Result.EMPTY_SOUL_WEAPON_ITEM;
                return result;
            }
            case 244:
            {
                result = noblesse.Response.Result.SOUL_WEAPON_GRADE_NOT_CORRECT;
                return result;
            }
            case 245:
            {
                result = noblesse.Response.Result.CHARACTER_INVALID;
                return result;
            }
            case 246:
            {
                result = noblesse.Response.Result.SOUL_FRAGMENT_LACK;
                return result;
            }
            case 247:
            {
                result = noblesse.Response.Result.MAX_ENCHANT_NOT;
                return result;
            }
            case 248:
            {
                result = noblesse.Response.Result.INVEN_MAX_HERO;
                return result;
            }
            case 249:
            {
                result = noblesse.Response.Result.INVEN_MAX_BLOODSTONE;
                return result;
            }
            case 250:
            {
                result = noblesse.Response.Result.INVEN_MAX_SOULWEAPON;
                return result;
            }
            case 251:
            {
                result = noblesse.Response.Result.GUILD_JOIN_WARFARE_ERROR;
                return result;
            }
            // 252 is the highest number accepted; a server code above it needs a new case here, or
            // every response carrying it fails to deserialize.
            case 252:
            {
                result = noblesse.Response.Result.POWER_WARFARE_SEASON_NOT_FOUND;
                return result;
            }
        }
        // Raises protobuf-net's enum error, naming the Result type and the number that had no
        // mapping, so an unknown code aborts the whole read rather than yielding a default member.
        source.ThrowEnumException(typeof(noblesse.Response.Result), fieldNumber);
        // Only reached if the call above returns; C# needs a value on this path because the switch
        // does not cover every int.
        return result;

    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// Writes each dungeon_list element as a separate field 1 entry with wire type String, that is,
    /// a length-delimited nested message. Elements go out in list order, and nothing is written for
    /// the list when it is null or empty.
    /// </summary>
    private static void Write(noblesse.Response.SecretDungeonList instance, ProtoBuf.ProtoWriter dest)
     {
        // The comparison is on the exact runtime type, so an instance of a derived class throws
        // here instead of being written with this class's field layout.
        if ((object)instance.GetType() != (object)typeof(noblesse.Response.SecretDungeonList))
        { TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.SecretDungeonList), instance.GetType()); }
        // A null list and an empty list both write no bytes for field 1, so a reader cannot tell
        // them apart.
        if (instance.dungeon_list != null)
        {
            // List<T>.Enumerator is a struct, so the loop avoids allocating an enumerator;
            // changing the list while the loop runs makes MoveNext throw
            // InvalidOperationException.
            System.Collections.Generic.List<noblesse.Common.SecretDungeonInfo>.Enumerator en = instance.dungeon_list.GetEnumerator();
            while (en.MoveNext())
             { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem opens a length-prefixed block for this element, and the token it
            // returns must go back to EndSubItem so the writer can record how many bytes the
            // nested message took.
            ProtoBuf.SubItemToken token_ = ProtoWriter.StartSubItem(en.Current, dest);
            // The SecretDungeonInfo overload writes the element's own fields between the start and
            // end calls, so it must not write a header for field 1 itself.
            Write((noblesse.Common.SecretDungeonInfo)en.Current, dest);
            ProtoWriter.EndSubItem(token_, dest); }
        }
        // Extension data goes after all known fields, so any fields kept from an earlier read are
        // written back out unchanged.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// Fills the given instance or, when it is null, creates one the first time any field arrives;
    /// it always returns a non-null object, even for an empty message.
    /// </summary>
    private static noblesse.Response.SecretDungeonList Read(noblesse.Response.SecretDungeonList instance, ProtoBuf.ProtoReader source)
     {
        // Holds the field number of the current header; the loop stops when it reaches 0.
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, so this
        // loop consumes exactly one message and leaves the rest for the caller.
        while ((num = source.ReadFieldHeader()) > 0)
          
        { switch (num)
            {
                // Field 1 carries the repeated nested SecretDungeonInfo messages.
                case 1 :
                {
                    // The instance is created only when a field actually arrives, so a
                    // caller-supplied instance is filled in place and never replaced.
                    if ((object)instance == null)
                    
                    { instance = new noblesse.Response.SecretDungeonList();
                    // The new object is registered with the reader straight after construction and
                    // before any nested read, the same order used at every creation point in these
                    // readers.
                    ProtoReader.NoteObject(instance, source); }
                    // Elements are read into the list found on the instance; when that list is
                    // null, a new one is created for this group of elements.
                    System.Collections.Generic.List<noblesse.Common.SecretDungeonInfo> items = instance.dungeon_list;
                    if (items == null)
                    
                    { items = new System.Collections.Generic.List<noblesse.Common.SecretDungeonInfo>(); }
                    // The current field number is saved so that TryReadFieldHeader below consumes
                    // the next header only when it is also field 1, which lets a run of adjacent
                    // elements be read in one pass.
                    int fieldNumber = source.FieldNumber;
                    // At least one element is read, since the header for the first has already
                    // been consumed by the outer loop.
                    do
                     { System.Collections.Generic.List<noblesse.Common.SecretDungeonInfo> list = items;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested Read sees the element's end as its own end of message.
                    ProtoBuf.SubItemToken token_ = ProtoReader.StartSubItem(source);
                    // Passing null makes the element reader build a fresh SecretDungeonInfo for
                    // each entry rather than reuse one.
                    noblesse.Common.SecretDungeonInfo item = Read((noblesse.Common.SecretDungeonInfo)null, source);
                    // EndSubItem closes the length limit opened for this element; the two calls
                    // must stay paired around the nested Read.
                    ProtoReader.EndSubItem(token_, source);
                    // Elements are added in wire order, so list order matches the order the server
                    // sent.
                    list.Add(item); }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // continue skips the extension-data path below, which handles only fields this
                    // switch does not recognise.
                    continue;
                }
            }
            // Reached for any field number other than 1; the instance is created here too, in case
            // an unknown field is the first one in the message.
            if ((object)instance == null)
            
            { instance = new noblesse.Response.SecretDungeonList();
            ProtoReader.NoteObject(instance, source); }
            // AppendExtensionData stores the unrecognised field's raw bytes on the instance, and
            // the matching Write emits them again after the known fields.
            source.AppendExtensionData((IExtensible)instance);
        }
        // An empty message, or one holding only the end marker, still returns a new object instead
        // of null.
        if ((object)instance == null)
        
        { instance = new noblesse.Response.SecretDungeonList();
        ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// Writes money as field 1 every time, even when it is 0, because there is no default-value
    /// check.
    /// </summary>
    private static void Write(noblesse.Response.SellItem instance, ProtoBuf.ProtoWriter dest)
     {
        if ((object)instance.GetType() != (object)typeof(noblesse.Response.SellItem))
        { TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.SellItem), instance.GetType()); }
        {
            int val = instance.money;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // money is encoded as a varint after the header 0x08; for example 300 becomes AC 02
            // (low seven bits 0x2C with the continuation bit set, then 300 >> 7 = 2), and a
            // negative value takes ten bytes, as protobuf does for int32.
            ProtoWriter.WriteInt32(val, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// Fields may arrive in any order, and unknown numbers go to extension data; an empty message
    /// returns an instance with money left at its initial value.
    /// </summary>
    private static noblesse.Response.SellItem Read(noblesse.Response.SellItem instance, ProtoBuf.ProtoReader source)
     {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
          
        { switch (num)
            {
                case 1 :
                {
                    if ((object)instance == null)
                    
                    { instance = new noblesse.Response.SellItem();
                    ProtoReader.NoteObject(instance, source); }
                    // If field 1 occurs more than once, each read overwrites the last, so the
                    // final value on the wire wins.
                    instance.money = source.ReadInt32();
                    continue;
                }
            }
            if ((object)instance == null)
            
            { instance = new noblesse.Response.SellItem();
            ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData((IExtensible)instance);
        }
        if ((object)instance == null)
        
        { instance = new noblesse.Response.SellItem();
        ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// uid_list is written unpacked, one header per value; for example [5, 7] becomes 08 05 08 07,
    /// and a null or empty list writes nothing.
    /// </summary>
    private static void Write(noblesse.Response.SendFriendPoint instance, ProtoBuf.ProtoWriter dest)
     {
        if ((object)instance.GetType() != (object)typeof(noblesse.Response.SendFriendPoint))
        { TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.SendFriendPoint), instance.GetType()); }
        if (instance.uid_list != null)
        {
            System.Collections.Generic.List<int>.Enumerator _temp = instance.uid_list.GetEnumerator();
            while (_temp.MoveNext())
             { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // Each id is a varint after its own header, so negative ids take ten bytes each.
            ProtoWriter.WriteInt32((int)_temp.Current, dest); }
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// The uid_list decoder accepts both the unpacked form this class's Write produces and the
    /// packed form another protobuf encoder may produce.
    /// </summary>
    private static noblesse.Response.SendFriendPoint Read(noblesse.Response.SendFriendPoint instance, ProtoBuf.ProtoReader source)
     {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
          
        { switch (num)
            {
                case 1 :
                {
                    if ((object)instance == null)
                    
                    { instance = new noblesse.Response.SendFriendPoint();
                    ProtoReader.NoteObject(instance, source); }
                    // Values are read into the list on the instance; when that list is null, a new
                    // list is created for this field occurrence.
                    System.Collections.Generic.List<int> items = instance.uid_list;
                    if (items == null)
                    
                    { items = new System.Collections.Generic.List<int>(); }
                    // A wire type other than String means one unpacked value per header, for
                    // example 08 05 08 07; String means a length-delimited block of varints, for
                    // example 0A 02 05 07, which also yields 5 and 7.
                    if (source.WireType != ProtoBuf.WireType.String)
                    
                    { int fieldNumber = source.FieldNumber;
                    // Unpacked values are read in a run while the following headers stay on field
                    // 1; any other header goes back to the outer loop.
                    do
                     { items.Add(source.ReadInt32()); }
                    while (source.TryReadFieldHeader(fieldNumber)); }
                    
                    else
                    
                    { ProtoBuf.SubItemToken token_ = ProtoReader.StartSubItem(source);
                    while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                     { items.Add(source.ReadInt32()); }
                    // Closing the sub-item returns the reader to the enclosing message's limits,
                    // after which the outer loop reads the next header.
                    ProtoReader.EndSubItem(token_, source); }
                    
                    continue;
                }
            }
            if ((object)instance == null)
            
            { instance = new noblesse.Response.SendFriendPoint();
            ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData((IExtensible)instance);
        }
        if ((object)instance == null)
        
        { instance = new noblesse.Response.SendFriendPoint();
        ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// hero_group is written unpacked, one field 1 header and int32 varint per entry in list order;
    /// a null or empty list writes nothing.
    /// </summary>
    private static void Write(noblesse.Response.SetCollection instance, ProtoBuf.ProtoWriter dest)
     {
        if ((object)instance.GetType() != (object)typeof(noblesse.Response.SetCollection))
        { TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.SetCollection), instance.GetType()); }
        if (instance.hero_group != null)
        {
            System.Collections.Generic.List<int>.Enumerator _temp = instance.hero_group.GetEnumerator();
            while (_temp.MoveNext())
             { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)_temp.Current, dest); }
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// Decodes hero_group the same way uid_list is decoded above, taking either repeated varint
    /// headers or one packed length-delimited block for field 1.
    /// </summary>
    private static noblesse.Response.SetCollection Read(noblesse.Response.SetCollection instance, ProtoBuf.ProtoReader source)
     {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
          
        { switch (num)
            {
                case 1 :
                {
                    if ((object)instance == null)
                    
                    { instance = new noblesse.Response.SetCollection();
                    ProtoReader.NoteObject(instance, source); }
                    System.Collections.Generic.List<int> items = instance.hero_group;
                    if (items == null)
                    
                    { items = new System.Collections.Generic.List<int>(); }
                    // Unpacked: 08 03 08 09 gives 3 then 9; packed: 0A 02 03 09 gives the same two
                    // values from one header.
                    if (source.WireType != ProtoBuf.WireType.String)
                    
                    { int fieldNumber = source.FieldNumber;
                    do
                     { items.Add(source.ReadInt32()); }
                    while (source.TryReadFieldHeader(fieldNumber)); }
                    
                    else
                    
                    { ProtoBuf.SubItemToken token_ = ProtoReader.StartSubItem(source);
                    // Reads varints until the packed block's length runs out; an empty block, 0A
                    // 00, adds nothing.
                    while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                     { items.Add(source.ReadInt32()); }
                    ProtoReader.EndSubItem(token_, source); }
                    
                    continue;
                }
            }
            if ((object)instance == null)
            
            { instance = new noblesse.Response.SetCollection();
            ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData((IExtensible)instance);
        }
        if ((object)instance == null)
        
        { instance = new noblesse.Response.SetCollection();
        ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// Both fields are always written, field 1 with header 0x08 and then field 2 with header 0x10,
    /// even when their values are 0.
    /// </summary>
    private static void Write(noblesse.Response.SetHeroCostume instance, ProtoBuf.ProtoWriter dest)
     {
        if ((object)instance.GetType() != (object)typeof(noblesse.Response.SetHeroCostume))
        { TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.SetHeroCostume), instance.GetType()); }
        {
            int val = instance.hero_uid;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            // costume_index 4, for example, is written as 10 04 after the hero_uid bytes.
            int val = instance.costume_index;
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// Each field sets its own member, and either may come first; a field that never arrives keeps
    /// the value the instance already had, or its initial value on a newly created instance.
    /// </summary>
    private static noblesse.Response.SetHeroCostume Read(noblesse.Response.SetHeroCostume instance, ProtoBuf.ProtoReader source)
     {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
          
        { switch (num)
            {
                case 1 :
                {
                    if ((object)instance == null)
                    
                    { instance = new noblesse.Response.SetHeroCostume();
                    ProtoReader.NoteObject(instance, source); }
                    // A repeated field 1 overwrites the earlier hero_uid, so the last value on the
                    // wire wins.
                    instance.hero_uid = source.ReadInt32();
                    continue;
                }
                case 2 :
                {
                    if ((object)instance == null)
                    
                    { instance = new noblesse.Response.SetHeroCostume();
                    ProtoReader.NoteObject(instance, source); }
                    // Field 2 is handled the same way, and its own lazy creation means a message
                    // holding only costume_index still yields an instance.
                    instance.costume_index = source.ReadInt32();
                    continue;
                }
            }
            if ((object)instance == null)
            
            { instance = new noblesse.Response.SetHeroCostume();
            ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData((IExtensible)instance);
        }
        if ((object)instance == null)
        
        { instance = new noblesse.Response.SetHeroCostume();
        ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// Writes each reward_list entry as its own length-delimited field 1 message in list order; a
    /// null or empty list writes nothing, and subclasses are rejected by the exact-type check.
    /// </summary>
    private static void Write(noblesse.Response.SetTutorialLv instance, ProtoBuf.ProtoWriter dest)
     {
        if ((object)instance.GetType() != (object)typeof(noblesse.Response.SetTutorialLv))
        { TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.SetTutorialLv), instance.GetType()); }
        if (instance.reward_list != null)
        {
            System.Collections.Generic.List<noblesse.Common.ItemInfo>.Enumerator en = instance.reward_list.GetEnumerator();
            while (en.MoveNext())
             { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // The token from StartSubItem must be passed to EndSubItem after the nested ItemInfo
            // write so the element's length prefix can be completed.
            ProtoBuf.SubItemToken token_ = ProtoWriter.StartSubItem(en.Current, dest);
            Write((noblesse.Common.ItemInfo)en.Current, dest);
            ProtoWriter.EndSubItem(token_, dest); }
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// Decodes reward_list the same way dungeon_list is decoded above: a run of consecutive field 1
    /// entries, each read as a separate ItemInfo inside its own length limit.
    /// </summary>
    private static noblesse.Response.SetTutorialLv Read(noblesse.Response.SetTutorialLv instance, ProtoBuf.ProtoReader source)
     {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
          
        { switch (num)
            {
                case 1 :
                {
                    if ((object)instance == null)
                    
                    { instance = new noblesse.Response.SetTutorialLv();
                    ProtoReader.NoteObject(instance, source); }
                    System.Collections.Generic.List<noblesse.Common.ItemInfo> items = instance.reward_list;
                    if (items == null)
                    
                    { items = new System.Collections.Generic.List<noblesse.Common.ItemInfo>(); }
                    // Saving the field number lets TryReadFieldHeader continue the run only while
                    // the next header is also field 1, so interleaved fields are handled by later
                    // loop passes.
                    int fieldNumber = source.FieldNumber;
                    do
                     { System.Collections.Generic.List<noblesse.Common.ItemInfo> list = items;
                    ProtoBuf.SubItemToken token_ = ProtoReader.StartSubItem(source);
                    // Passing null makes each ItemInfo a new object, so entries never share state.
                    noblesse.Common.ItemInfo item = Read((noblesse.Common.ItemInfo)null, source);
                    ProtoReader.EndSubItem(token_, source);
                    list.Add(item); }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
            }
            if ((object)instance == null)
            
            { instance = new noblesse.Response.SetTutorialLv();
            ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData((IExtensible)instance);
        }
        if ((object)instance == null)
        
        { instance = new noblesse.Response.SetTutorialLv();
        ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    #pragma warning restore 1591


    #pragma warning disable 1591

    /// <summary>
    /// Writes three int32 varint fields in number order, headers 0x08, 0x10 and 0x18, with no
    /// default check; for example honor_point 0, cur_rank 12 and battle_point 300 give 08 00 10 0C
    /// 18 AC 02.
    /// </summary>
    private static void Write(noblesse.Response.StaminaBattleEnd instance, ProtoBuf.ProtoWriter dest)
     {
        if ((object)instance.GetType() != (object)typeof(noblesse.Response.StaminaBattleEnd))
        { TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.StaminaBattleEnd), instance.GetType()); }
        {
            int val = instance.honor_point;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            // cur_rank is written as field 2, between honor_point and battle_point, so the bytes
            // keep field-number order.
            int val = instance.cur_rank;
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = instance.battle_point;
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        // Any extension data kept on the instance is written after field 3, so unrecognised fields
        // follow the known ones.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }

    #pragma warning restore 1591
}
