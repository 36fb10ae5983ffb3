/*
 * Defines protobuf-net message contracts for server responses, nested in the partial Response
 * class; each is a plain data holder whose numbered ProtoMember attributes fix the wire layout
 * that ProtoBuf serialization reads and writes. Data moves one way: the serializer fills the
 * public properties from a stream, and callers then read them, or callers set them and the
 * serializer writes them out. Collections are read-only lists created up front, which
 * deserialization appends into. The types hold no logic, so no call order is needed beyond filling
 * properties before reading them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace noblesse
{
  using static Common;
  public partial class Response : IExtensible
  {
    public partial class PvpRecord : IExtensible
    {
        
      /// <summary>
      /// A PVP record entry with three required ints. IsRequired = true makes protobuf-net write
      /// each value even when it equals zero, so a record with pvp_score 0 still carries field 2 on
      /// the wire.
      /// </summary>
      [ProtoContract(Name=@"RecordInfo")]
      public class RecordInfo : IExtensible
      {
          
          
        /// <summary>
        /// TwosComplement encodes the int as a plain varint. 300 takes two bytes, while a negative
        /// value such as -1 is sign-extended to 64 bits and takes ten bytes, so negative values
        /// cost far more space than with ZigZag encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pvp_inning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pvp_inning
        {
          get { return _pvp_inning; }
          set { _pvp_inning = value; }
        }
        private int _pvp_inning;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pvp_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pvp_score
        {
          get { return _pvp_score; }
          set { _pvp_score = value; }
        }
        private int _pvp_score;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"total_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int total_rank
        {
          get { return _total_rank; }
          set { _total_rank = value; }
        }
        private int _total_rank;
        /// <summary>
        /// Holds any fields read from the wire whose numbers match no ProtoMember here, so they are
        /// kept rather than dropped. It stays null until protobuf-net asks for it with
        /// createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the store lazily through the ref parameter. With
        /// createIfMissing false it hands back the current value, which is null if nothing unknown
        /// was ever read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
    
    /// <summary>
    /// The response to a shop purchase. Fields 1, 2 and 4 are required scalars, field 3 is a
    /// repeated list of rewards, and field 5 is an optional receipt.
    /// </summary>
    [ProtoContract(Name=@"BuyShop")]
    public class BuyShop : IExtensible
    {
      private int _shop_id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int shop_id
      {
        get { return _shop_id; }
        set { _shop_id = value; }
      }
      private int _use_value;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"use_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int use_value
      {
        get { return _use_value; }
        set { _use_value = value; }
      }
      /// <summary>
      /// The list is created once and has no setter, so protobuf-net adds each decoded ItemInfo to
      /// this same instance. An empty list writes nothing and reads back empty, never null.
      /// </summary>
      private readonly List<ItemInfo> _reward_list = new List<ItemInfo>();
      [global::ProtoBuf.ProtoMember(3, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<ItemInfo> reward_list
      {
        get { return _reward_list; }
      }
  
      /// <summary>
      /// Tag 4 follows the list's tag 3. On the wire, field identity comes only from these numbers,
      /// not from declaration order, so reordering members is harmless but renumbering breaks
      /// compatibility.
      /// </summary>
      private int _add_mileage;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"add_mileage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int add_mileage
      {
        get { return _add_mileage; }
        set { _add_mileage = value; }
      }
      /// <summary>
      /// Starts null. With IsRequired false and DefaultValue(null), a null receipt is left off the
      /// wire, and a message without field 5 leaves it null after reading, so readers must check
      /// for null before using it.
      /// </summary>
      private Receipt _receipt = null;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Receipt receipt
      {
        get { return _receipt; }
        set { _receipt = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// The response to adding a player skill: the skill id plus a repeated list of UseGoods
    /// entries.
    /// </summary>
    [ProtoContract(Name=@"AddPlayerSkill")]
    public class AddPlayerSkill : IExtensible
    {
      private int _skill_id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int skill_id
      {
        get { return _skill_id; }
        set { _skill_id = value; }
      }
      /// <summary>
      /// Read-only and filled by appending during deserialization. If no use_list entries arrive,
      /// it stays as the empty list created here.
      /// </summary>
      private readonly List<UseGoods> _use_list = new List<UseGoods>();
      [global::ProtoBuf.ProtoMember(2, Name=@"use_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<UseGoods> use_list
      {
        get { return _use_list; }
      }
  
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Five required scalars. Each bool is written as varint 0 or 1, and because they are required,
    /// a false flag still costs a tag and a byte instead of being omitted.
    /// </summary>
    [ProtoContract(Name=@"CheckUpdate")]
    public class CheckUpdate : IExtensible
    {
      private bool _post_update;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"post_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool post_update
      {
        get { return _post_update; }
        set { _post_update = value; }
      }
      private bool _friend_update;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"friend_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool friend_update
      {
        get { return _friend_update; }
        set { _friend_update = value; }
      }
      /// <summary>
      /// The wire identifies this flag only by tag 3, and the Name text is used for schema output.
      /// Renaming the C# property leaves the encoding unchanged, while changing the number does
      /// not.
      /// </summary>
      private bool _sercret_update;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sercret_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool sercret_update
      {
        get { return _sercret_update; }
        set { _sercret_update = value; }
      }
      private bool _attend_reward;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"attend_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool attend_reward
      {
        get { return _attend_reward; }
        set { _attend_reward = value; }
      }
      /// <summary>
      /// The only int in this message, encoded as two's-complement varint like the others, so a
      /// negative value takes ten bytes.
      /// </summary>
      private int _plus_second;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"plus_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int plus_second
      {
        get { return _plus_second; }
        set { _plus_second = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Wraps a single required ItemInfo as field 1. It is serialized as a length-delimited nested
    /// message and starts null until assigned or read.
    /// </summary>
    [ProtoContract(Name=@"GetPostChoiceItem")]
    public class GetPostChoiceItem : IExtensible
    {
      private ItemInfo _item_info;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ItemInfo item_info
      {
        get { return _item_info; }
        set { _item_info = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// A single required int. A use_money of 0 is still written because the field is marked
    /// required.
    /// </summary>
    [ProtoContract(Name=@"CreateGuild")]
    public class CreateGuild : IExtensible
    {
      private int _use_money;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int use_money
      {
        get { return _use_money; }
        set { _use_money = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Carries one required nested Profile message as field 1, which starts null until
    /// deserialization or a caller sets it.
    /// </summary>
    [ProtoContract(Name=@"GetProfileInfo")]
    public class GetProfileInfo : IExtensible
    {
      private Profile _profile_info;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"profile_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public Profile profile_info
      {
        get { return _profile_info; }
        set { _profile_info = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Guild details plus battle and season figures, all eight fields required. Field 1 is a nested
    /// GuildInfo message, field 3 a string, field 2 a bool, and the rest two's-complement ints.
    /// </summary>
    [ProtoContract(Name=@"GetGuildInfo")]
    public class GetGuildInfo : IExtensible
    {
      private GuildInfo _guild_info;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public GuildInfo guild_info
      {
        get { return _guild_info; }
        set { _guild_info = value; }
      }
      private bool _attend_flag;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attend_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool attend_flag
      {
        get { return _attend_flag; }
        set { _attend_flag = value; }
      }
      /// <summary>
      /// Encoded as a length-prefixed UTF-8 string. A two-character name takes one length byte
      /// followed by its UTF-8 bytes.
      /// </summary>
      private string _battle_guild_name;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"battle_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string battle_guild_name
      {
        get { return _battle_guild_name; }
        set { _battle_guild_name = value; }
      }
      private int _battle_point;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"battle_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int battle_point
      {
        get { return _battle_point; }
        set { _battle_point = value; }
      }
      /// <summary>
      /// Stored as a raw int. This code gives no meaning to particular values, so any
      /// interpretation lives with the code that reads it.
      /// </summary>
      private int _win_status;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"win_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int win_status
      {
        get { return _win_status; }
        set { _win_status = value; }
      }
      private int _season_rank;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"season_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int season_rank
      {
        get { return _season_rank; }
        set { _season_rank = value; }
      }
      private int _season_score;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"season_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int season_score
      {
        get { return _season_score; }
        set { _season_score = value; }
      }
      private int _season_cash;
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"season_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int season_cash
      {
        get { return _season_cash; }
        set { _season_cash = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// A repeated list of GuildMember messages as field 1. Each element is written with its own tag
    /// 1, and an empty guild writes no bytes for the list.
    /// </summary>
    [ProtoContract(Name=@"GetGuildMember")]
    public class GetGuildMember : IExtensible
    {
      private readonly List<GuildMember> _guild_member = new List<GuildMember>();
      [global::ProtoBuf.ProtoMember(1, Name=@"guild_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<GuildMember> guild_member
      {
        get { return _guild_member; }
      }
  
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// A quest type plus two repeated fields. These are independent lists, and nothing in this
    /// class links their lengths.
    /// </summary>
    [ProtoContract(Name=@"GetQuestList")]
    public class GetQuestList : IExtensible
    {
      private int _quest_type;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quest_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int quest_type
      {
        get { return _quest_type; }
        set { _quest_type = value; }
      }
      private readonly List<ActionInfo> _action_list = new List<ActionInfo>();
      [global::ProtoBuf.ProtoMember(2, Name=@"action_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<ActionInfo> action_list
      {
        get { return _action_list; }
      }
  
      /// <summary>
      /// Without IsPacked, each int is written with its own tag 3. For example, three completed ids
      /// produce three tag-and-varint pairs rather than one length-prefixed block.
      /// </summary>
      private readonly List<int> _tutorial_complete = new List<int>();
      [global::ProtoBuf.ProtoMember(3, Name=@"tutorial_complete", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public List<int> tutorial_complete
      {
        get { return _tutorial_complete; }
      }
  
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Has the same single-field shape as GetGuildInfo's first member: a required GuildInfo under
    /// tag 1.
    /// </summary>
    [ProtoContract(Name=@"FindGuildInfo")]
    public class FindGuildInfo : IExtensible
    {
      private GuildInfo _guild_info;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public GuildInfo guild_info
      {
        get { return _guild_info; }
        set { _guild_info = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// AttendReward and GuildAttend below share an identical layout, a single required int under
    /// tag 1, so their bytes cannot be told apart without knowing which message was expected.
    /// </summary>
    [ProtoContract(Name=@"AttendReward")]
    public class AttendReward : IExtensible
    {
      private int _attend_cnt;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attend_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int attend_cnt
      {
        get { return _attend_cnt; }
        set { _attend_cnt = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    [ProtoContract(Name=@"GuildAttend")]
    public class GuildAttend : IExtensible
    {
      private int _attend_cnt;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attend_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int attend_cnt
      {
        get { return _attend_cnt; }
        set { _attend_cnt = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// A repeated GuildInfo list. Deserializing appends to the existing list, so reusing one
    /// instance for a second read would add to the entries already there.
    /// </summary>
    [ProtoContract(Name=@"GuildList")]
    public class GuildList : IExtensible
    {
      private readonly List<GuildInfo> _guild_info = new List<GuildInfo>();
      [global::ProtoBuf.ProtoMember(1, Name=@"guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<GuildInfo> guild_info
      {
        get { return _guild_info; }
      }
  
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Holds one required int, change_grade, under tag 1.
    /// </summary>
    [ProtoContract(Name=@"GuildMasterChange")]
    public class GuildMasterChange : IExtensible
    {
      private int _change_grade;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"change_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int change_grade
      {
        get { return _change_grade; }
        set { _change_grade = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Holds one required int, use_cash, under tag 1.
    /// </summary>
    [ProtoContract(Name=@"GuildNameChange")]
    public class GuildNameChange : IExtensible
    {
      private int _use_cash;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"use_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int use_cash
      {
        get { return _use_cash; }
        set { _use_cash = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Holds one required int, member_cnt, under tag 1.
    /// </summary>
    [ProtoContract(Name=@"GuildMemberKick")]
    public class GuildMemberKick : IExtensible
    {
      private int _member_cnt;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"member_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int member_cnt
      {
        get { return _member_cnt; }
        set { _member_cnt = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// A required bool and a required int. power_warfare_uid is also tag 1 of GuildAccept, but tag
    /// numbers are local to each message, so the two layouts do not interact.
    /// </summary>
    [ProtoContract(Name=@"GuildJoin")]
    public class GuildJoin : IExtensible
    {
      private bool _join_flag;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"join_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool join_flag
      {
        get { return _join_flag; }
        set { _join_flag = value; }
      }
      private int _power_warfare_uid;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int power_warfare_uid
      {
        get { return _power_warfare_uid; }
        set { _power_warfare_uid = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Holds only power_warfare_uid, required under tag 1.
    /// </summary>
    [ProtoContract(Name=@"GuildAccept")]
    public class GuildAccept : IExtensible
    {
      private int _power_warfare_uid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int power_warfare_uid
      {
        get { return _power_warfare_uid; }
        set { _power_warfare_uid = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// A list of guild news entries, with the entry type declared as a nested contract so its name
    /// is scoped to this message.
    /// </summary>
    [ProtoContract(Name=@"GuildNewsList")]
    public class GuildNewsList : IExtensible
    {
        
      /// <summary>
      /// One news entry with four required fields: type, nickname, a value and a date, the last
      /// held as a 32-bit int.
      /// </summary>
      [ProtoContract(Name=@"NewsInfo")]
      public class NewsInfo : IExtensible
      {
          
        private int _news_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"news_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int news_type
        {
          get { return _news_type; }
          set { _news_type = value; }
        }
        private string _nick_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nick_name
        {
          get { return _nick_name; }
          set { _nick_name = value; }
        }
        /// <summary>
        /// Inside this property's setter, value refers to the implicit setter parameter and not to
        /// the property itself, so the assignment stores the incoming number instead of reading the
        /// property.
        /// </summary>
        private int _value;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
          get { return _value; }
          set { _value = value; }
        }
        /// <summary>
        /// Held as a 32-bit signed int and encoded as a two's-complement varint. This code applies
        /// no conversion, so any time unit is defined by whoever fills it.
        /// </summary>
        private int _date;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int date
        {
          get { return _date; }
          set { _date = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
      /// <summary>
      /// A read-only list of NewsInfo, appended to during deserialization. With no news it is an
      /// empty list, never null.
      /// </summary>
      private readonly List<NewsInfo> _news_list = new List<NewsInfo>();
      [global::ProtoBuf.ProtoMember(1, Name=@"news_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<NewsInfo> news_list
      {
        get { return _news_list; }
      }
  
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Carries only a repeated reward list. A message with no rewards is zero bytes long yet still
    /// deserializes into an instance with an empty list.
    /// </summary>
    [ProtoContract(Name=@"SetTutorialLv")]
    public class SetTutorialLv : IExtensible
    {
      private readonly List<ItemInfo> _reward_list = new List<ItemInfo>();
      [global::ProtoBuf.ProtoMember(1, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<ItemInfo> reward_list
      {
        get { return _reward_list; }
      }
  
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Two required costs, scroll count and gold. Both are written even when zero.
    /// </summary>
    [ProtoContract(Name=@"HeroSkillEnchant")]
    public class HeroSkillEnchant : IExtensible
    {
      private int _use_skill_scroll;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"use_skill_scroll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int use_skill_scroll
      {
        get { return _use_skill_scroll; }
        set { _use_skill_scroll = value; }
      }
      private int _use_gold;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"use_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int use_gold
      {
        get { return _use_gold; }
        set { _use_gold = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Two independent repeated int fields. Nothing here ties an entry in target_list to one in
    /// last_login, so any pairing by index is up to the code that reads them.
    /// </summary>
    [ProtoContract(Name=@"GetLastLoginUpdate")]
    public class GetLastLoginUpdate : IExtensible
    {
      private readonly List<int> _target_list = new List<int>();
      [global::ProtoBuf.ProtoMember(1, Name=@"target_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public List<int> target_list
      {
        get { return _target_list; }
      }
  
      /// <summary>
      /// Each element is written with its own tag 2, unpacked, the same way as target_list uses tag
      /// 1.
      /// </summary>
      private readonly List<int> _last_login = new List<int>();
      [global::ProtoBuf.ProtoMember(2, Name=@"last_login", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public List<int> last_login
      {
        get { return _last_login; }
      }
  
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// A single required reward id under tag 1.
    /// </summary>
    [ProtoContract(Name=@"StoryStartReward")]
    public class StoryStartReward : IExtensible
    {
      private int _reward_id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_id
      {
        get { return _reward_id; }
        set { _reward_id = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    /// <summary>
    /// Account summary: two required ints and a required string, then money and a nested ItemInfo
    /// as field 5. leader_info starts null until it is set or read.
    /// </summary>
    [ProtoContract(Name=@"FindAccountInfo")]
    public class FindAccountInfo : IExtensible
    {
      private int _level;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int level
      {
        get { return _level; }
        set { _level = value; }
      }
      private string _nickname;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string nickname
      {
        get { return _nickname; }
        set { _nickname = value; }
      }
      private int _cash;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int cash
      {
        get { return _cash; }
        set { _cash = value; }
      }
      private int _money;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int money
      {
        get { return _money; }
        set { _money = value; }
      }
      private ItemInfo _leader_info;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ItemInfo leader_info
      {
        get { return _leader_info; }
        set { _leader_info = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    
    [ProtoContract(Name=@"TutorialStageEnd")]
    public partial class TutorialStageEnd : IExtensible
    {
      /// <summary>
      /// First member of this partial contract. Tags 1 to 3 are required ints, and tag 4 is the
      /// repeated hero experience list.
      /// </summary>
      private int _stage_id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int stage_id
      {
        get { return _stage_id; }
        set { _stage_id = value; }
      }
      private int _act_level;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"act_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int act_level
      {
        get { return _act_level; }
        set { _act_level = value; }
      }
      private int _act_exp;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"act_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int act_exp
      {
        get { return _act_exp; }
        set { _act_exp = value; }
      }
      /// <summary>
      /// These backing fields carry no ProtoMember attribute in this declaration. Only stage_id,
      /// act_level, act_exp and hero_exp_list are mapped to tags here.
      /// </summary>
      private int _total_act_exp;
      private int _total_hero_exp;
      /// <summary>
      /// Serves the same role as the extension field in the other contracts, a store for
      /// unrecognized wire fields, and is null until created.
      /// </summary>
      private IExtension extensionObject;
      /// <summary>
      /// Created once and exposed without a setter, so deserialized HeroExpInfo entries are
      /// appended to this instance under tag 4.
      /// </summary>
      private readonly List<HeroExpInfo> _hero_exp_list = new List<HeroExpInfo>();
      [global::ProtoBuf.ProtoMember(4, Name=@"hero_exp_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<HeroExpInfo> hero_exp_list
      {
        get { return _hero_exp_list; }
      }
  
      /// <summary>
      /// Explicitly starts at zero, the same value an int field would have anyway.
      /// </summary>
      private int _total_energy = default(int);
      /// <summary>
      /// A reward list created empty, with no attribute in this declaration, so the tags shown here
      /// do not cover it.
      /// </summary>
      private readonly List<ItemInfo> _reward_list = new List<ItemInfo>();
    }
  
  }
  
}
