/*
 * Declares protobuf-net message contracts for server responses, each nested in the partial
 * Response class and each holding data only. The serializer creates an instance through its public
 * parameterless constructor. It sets every scalar through its property, adds the elements of each
 * repeated field to a list created at construction, and keeps any unknown tags in a per-instance
 * extension object. GetUserInfo is the largest message; it carries a profile, several lists and an
 * optional nested RematchPvp. The classes share no state, and no method computes or checks a
 * value, so every rule a value must follow is left to the code that sets or reads it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;


namespace noblesse {
    public partial class Response : IExtensible
    {
        [ProtoContract(Name=@"GetUserInfo")]
        public partial class GetUserInfo : IExtensible
        {
            /// <summary>
            /// A public parameterless constructor lets protobuf-net create the instance before
            /// filling its members.
            /// </summary>
            public GetUserInfo() {}
            
            /// <summary>
            /// Every GetUserInfo int that is marked IsRequired is written as a varint after its
            /// key, where the key is the tag shifted left by three. For example, level 5 under tag
            /// 1 becomes the bytes 0x08 0x05, and level 0 becomes 0x08 0x00, so even a zero costs
            /// two bytes.
            /// </summary>
            private int _level;
            /// <summary>
            /// The number in ProtoMember is the field's identity on the wire, and the Name only
            /// labels it in the contract. A member can be renamed safely, but changing or reusing a
            /// number makes old and new peers misread each other.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                // No setter in these classes checks its value, so any int is stored and sent as
                // given, including a negative one.
                set { _level = value; }
            }
            /// <summary>
            /// exp and level are independent fields. Nothing here derives one from the other or
            /// resets exp when level changes.
            /// </summary>
            private int _exp;
            [ProtoMember(2, IsRequired = true, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
            public int exp
            {
                get { return _exp; }
                set { _exp = value; }
            }
            /// <summary>
            /// cash and money use tags 3 and 4. Peers match them only by these numbers, so swapping
            /// the numbers would swap the two values on the other side.
            /// </summary>
            private int _cash;
            [ProtoMember(3, IsRequired = true, Name=@"cash", DataFormat = DataFormat.TwosComplement)]
            public int cash
            {
                get { return _cash; }
                set { _cash = value; }
            }
            private int _money;
            [ProtoMember(4, IsRequired = true, Name=@"money", DataFormat = DataFormat.TwosComplement)]
            public int money
            {
                get { return _money; }
                set { _money = value; }
            }
            /// <summary>
            /// The property keeps the spelling toutorial_lv. Only tag 5 reaches the wire, so
            /// renaming the C# property would not change the bytes.
            /// </summary>
            private int _toutorial_lv;
            [ProtoMember(5, IsRequired = true, Name=@"toutorial_lv", DataFormat = DataFormat.TwosComplement)]
            public int toutorial_lv
            {
                get { return _toutorial_lv; }
                set { _toutorial_lv = value; }
            }
            /// <summary>
            /// equip_max and hero_max are plain counts. They are not compared here with the length
            /// of any list in this or another message.
            /// </summary>
            private int _equip_max;
            [ProtoMember(6, IsRequired = true, Name=@"equip_max", DataFormat = DataFormat.TwosComplement)]
            public int equip_max
            {
                get { return _equip_max; }
                set { _equip_max = value; }
            }
            private int _hero_max;
            [ProtoMember(7, IsRequired = true, Name=@"hero_max", DataFormat = DataFormat.TwosComplement)]
            public int hero_max
            {
                get { return _hero_max; }
                set { _hero_max = value; }
            }
            /// <summary>
            /// default(int) is 0, the same value the field would hold without an initializer.
            /// </summary>
            private int _energy_max = default(int);
            /// <summary>
            /// Even though the field starts at 0, IsRequired makes the serializer write tag 8 with
            /// the value 0, rather than skip it as it does with the optional fields of later
            /// classes.
            /// </summary>
            [ProtoMember(8, IsRequired = true, Name=@"energy_max", DataFormat = DataFormat.TwosComplement)]
            public int energy_max
            {
                get { return _energy_max; }
                set { _energy_max = value; }
            }
            /// <summary>
            /// energy_time is a plain int passed through unchanged. Nothing here converts it or
            /// relates it to energy.
            /// </summary>
            private int _energy_time;
            [ProtoMember(9, IsRequired = true, Name=@"energy_time", DataFormat = DataFormat.TwosComplement)]
            public int energy_time
            {
                get { return _energy_time; }
                set { _energy_time = value; }
            }
            /// <summary>
            /// energy is not clamped to energy_max. A value above energy_max is stored and sent
            /// unchanged.
            /// </summary>
            private int _energy = default(int);
            [ProtoMember(10, IsRequired = true, Name=@"energy", DataFormat = DataFormat.TwosComplement)]
            public int energy
            {
                get { return _energy; }
                set { _energy = value; }
            }
            /// <summary>
            /// skill_scroll is a standalone count and is not tied to the skill lists at tags 21 to
            /// 23.
            /// </summary>
            private int _skill_scroll;
            [ProtoMember(11, IsRequired = true, Name=@"skill_scroll", DataFormat = DataFormat.TwosComplement)]
            public int skill_scroll
            {
                get { return _skill_scroll; }
                set { _skill_scroll = value; }
            }
            /// <summary>
            /// The four stone fields use tags 12 to 15. Each is its own required int, and no two
            /// share storage.
            /// </summary>
            private int _wake_stone = default(int);
            [ProtoMember(12, IsRequired = true, Name=@"wake_stone", DataFormat = DataFormat.TwosComplement)]
            public int wake_stone
            {
                get { return _wake_stone; }
                set { _wake_stone = value; }
            }
            private int _attack_stone = default(int);
            [ProtoMember(13, IsRequired = true, Name=@"attack_stone", DataFormat = DataFormat.TwosComplement)]
            public int attack_stone
            {
                get { return _attack_stone; }
                set { _attack_stone = value; }
            }
            private int _defense_stone = default(int);
            [ProtoMember(14, IsRequired = true, Name=@"defense_stone", DataFormat = DataFormat.TwosComplement)]
            public int defense_stone
            {
                get { return _defense_stone; }
                set { _defense_stone = value; }
            }
            private int _support_stone = default(int);
            [ProtoMember(15, IsRequired = true, Name=@"support_stone", DataFormat = DataFormat.TwosComplement)]
            public int support_stone
            {
                get { return _support_stone; }
                set { _support_stone = value; }
            }
            /// <summary>
            /// friend_point is a required int that is sent even when it is 0.
            /// </summary>
            private int _friend_point;
            [ProtoMember(16, IsRequired = true, Name=@"friend_point", DataFormat = DataFormat.TwosComplement)]
            public int friend_point
            {
                get { return _friend_point; }
                set { _friend_point = value; }
            }
            /// <summary>
            /// profile_info is a required message field. It is null until it is set or read from
            /// the wire.
            /// </summary>
            private Common.Profile _profile_info;
            /// <summary>
            /// For a message type, DataFormat.Default writes the value as a length-prefixed nested
            /// message under tag 17. Common.Profile must itself be a protobuf contract for this to
            /// serialize.
            /// </summary>
            [ProtoMember(17, IsRequired = true, Name=@"profile_info", DataFormat = DataFormat.Default)]
            public Common.Profile profile_info
            {
                get { return _profile_info; }
                set { _profile_info = value; }
            }
            /// <summary>
            /// A repeated field has a getter only. protobuf-net fills it by adding to the list
            /// created here, so the list is never null. An empty list writes nothing, and reading
            /// it back yields an empty list.
            /// </summary>
            private readonly List<Common.TicketInfo> _ticket_list = new List<Common.TicketInfo>();
            /// <summary>
            /// A repeated field cannot be IsRequired. Each element becomes its own tag 18 entry, in
            /// list order. When data is merged into an instance that already holds elements, the
            /// new elements are appended after the old ones rather than replacing them.
            /// </summary>
            [ProtoMember(18, Name=@"ticket_list", DataFormat = DataFormat.Default)]
            public List<Common.TicketInfo> ticket_list
            {
                get { return _ticket_list; }
            }
        
            /// <summary>
            /// mileage is a required int, written even when it is 0.
            /// </summary>
            private int _mileage;
            [ProtoMember(19, IsRequired = true, Name=@"mileage", DataFormat = DataFormat.TwosComplement)]
            public int mileage
            {
                get { return _mileage; }
                set { _mileage = value; }
            }
            /// <summary>
            /// Each FreeGachaInfo is written as a separate length-prefixed tag 20 entry. An empty
            /// list adds no bytes.
            /// </summary>
            private readonly List<Common.FreeGachaInfo> _free_info = new List<Common.FreeGachaInfo>();
            [ProtoMember(20, Name=@"free_info", DataFormat = DataFormat.Default)]
            public List<Common.FreeGachaInfo> free_info
            {
                get { return _free_info; }
            }
        
            /// <summary>
            /// No IsPacked is set, so each int in the list is written as its own tagged varint, and
            /// the order of the list is kept.
            /// </summary>
            private readonly List<int> _attack_skill = new List<int>();
            /// <summary>
            /// Tag 21 gives the key 21 shifted left by three, which is 168 and takes two varint
            /// bytes (0xA8 0x01). So the list [3, 7] is written as 0xA8 0x01 0x03 0xA8 0x01 0x07.
            /// </summary>
            [ProtoMember(21, Name=@"attack_skill", DataFormat = DataFormat.TwosComplement)]
            public List<int> attack_skill
            {
                get { return _attack_skill; }
            }
        
            /// <summary>
            /// defense_skill follows the same unpacked rule as attack_skill under tag 22. The three
            /// skill lists are independent, and an id may appear in more than one.
            /// </summary>
            private readonly List<int> _defense_skill = new List<int>();
            [ProtoMember(22, Name=@"defense_skill", DataFormat = DataFormat.TwosComplement)]
            public List<int> defense_skill
            {
                get { return _defense_skill; }
            }
        
            /// <summary>
            /// util_skill is the third skill list under tag 23. Its key is also two bytes, so each
            /// element costs at least three bytes.
            /// </summary>
            private readonly List<int> _util_skill = new List<int>();
            [ProtoMember(23, Name=@"util_skill", DataFormat = DataFormat.TwosComplement)]
            public List<int> util_skill
            {
                get { return _util_skill; }
            }
        
            /// <summary>
            /// guild_uid is always written, including 0. What 0 means is decided by the code that
            /// reads it.
            /// </summary>
            private int _guild_uid;
            [ProtoMember(24, IsRequired = true, Name=@"guild_uid", DataFormat = DataFormat.TwosComplement)]
            public int guild_uid
            {
                get { return _guild_uid; }
                set { _guild_uid = value; }
            }
            /// <summary>
            /// wait_guild is a separate required int. Nothing here ties its value to guild_uid.
            /// </summary>
            private int _wait_guild;
            [ProtoMember(25, IsRequired = true, Name=@"wait_guild", DataFormat = DataFormat.TwosComplement)]
            public int wait_guild
            {
                get { return _wait_guild; }
                set { _wait_guild = value; }
            }
            /// <summary>
            /// attend_list holds Common.AttendInfo messages under tag 26, written in list order.
            /// </summary>
            private readonly List<Common.AttendInfo> _attend_list = new List<Common.AttendInfo>();
            [ProtoMember(26, Name=@"attend_list", DataFormat = DataFormat.Default)]
            public List<Common.AttendInfo> attend_list
            {
                get { return _attend_list; }
            }
        
            /// <summary>
            /// guild_retry_time is passed through unchanged. No unit or conversion is applied here.
            /// </summary>
            private int _guild_retry_time;
            [ProtoMember(27, IsRequired = true, Name=@"guild_retry_time", DataFormat = DataFormat.TwosComplement)]
            public int guild_retry_time
            {
                get { return _guild_retry_time; }
                set { _guild_retry_time = value; }
            }
            /// <summary>
            /// honor_point is a required int and is written even when it is 0.
            /// </summary>
            private int _honor_point;
            [ProtoMember(28, IsRequired = true, Name=@"honor_point", DataFormat = DataFormat.TwosComplement)]
            public int honor_point
            {
                get { return _honor_point; }
                set { _honor_point = value; }
            }
            /// <summary>
            /// rematch_mode is always sent, but rematch_data is optional. A reader should check
            /// rematch_data for null rather than rely on the flag alone.
            /// </summary>
            private bool _rematch_mode;
            /// <summary>
            /// A bool is a varint of 0 or 1. Because the field is required, false under tag 29 is
            /// still sent, as 0xE8 0x01 0x00.
            /// </summary>
            [ProtoMember(29, IsRequired = true, Name=@"rematch_mode", DataFormat = DataFormat.Default)]
            public bool rematch_mode
            {
                get { return _rematch_mode; }
                set { _rematch_mode = value; }
            }

            /// <summary>
            /// When this is null, nothing is written for tag 30, and a reader that gets no tag 30
            /// keeps null.
            /// </summary>
            private RematchPvp _rematch_data = null;
            /// <summary>
            /// RematchPvp is the nested contract declared further down in this class. IsRequired =
            /// false together with DefaultValue(null) makes the whole submessage optional.
            /// </summary>
            [ProtoMember(30, IsRequired = false, Name=@"rematch_data", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public RematchPvp rematch_data
            {
                get { return _rematch_data; }
                set { _rematch_data = value; }
            }
            /// <summary>
            /// guild_coin, event_coin and event_point use tags 31 to 33. Each is a required int
            /// with no link to the others.
            /// </summary>
            private int _guild_coin;
            [ProtoMember(31, IsRequired = true, Name=@"guild_coin", DataFormat = DataFormat.TwosComplement)]
            public int guild_coin
            {
                get { return _guild_coin; }
                set { _guild_coin = value; }
            }
            private int _event_coin;
            [ProtoMember(32, IsRequired = true, Name=@"event_coin", DataFormat = DataFormat.TwosComplement)]
            public int event_coin
            {
                get { return _event_coin; }
                set { _event_coin = value; }
            }
            private int _event_point;
            [ProtoMember(33, IsRequired = true, Name=@"event_point", DataFormat = DataFormat.TwosComplement)]
            public int event_point
            {
                get { return _event_point; }
                set { _event_point = value; }
            }
            /// <summary>
            /// power_warfare_uid is written as 0 when unset, because it is required. This class
            /// gives 0 no special meaning.
            /// </summary>
            private int _power_warfare_uid;
            [ProtoMember(34, IsRequired = true, Name=@"power_warfare_uid", DataFormat = DataFormat.TwosComplement)]
            public int power_warfare_uid
            {
                get { return _power_warfare_uid; }
                set { _power_warfare_uid = value; }
            }
            /// <summary>
            /// soul_weapon_max is a plain count. It is not checked against any soul weapon list,
            /// such as DataSoulweapon.item_list.
            /// </summary>
            private int _soul_weapon_max;
            [ProtoMember(35, IsRequired = true, Name=@"soul_weapon_max", DataFormat = DataFormat.TwosComplement)]
            public int soul_weapon_max
            {
                get { return _soul_weapon_max; }
                set { _soul_weapon_max = value; }
            }
            /// <summary>
            /// soul_fragment and high_soul_fragment are two separate counters with no conversion
            /// between them.
            /// </summary>
            private int _soul_fragment;
            [ProtoMember(36, IsRequired = true, Name=@"soul_fragment", DataFormat = DataFormat.TwosComplement)]
            public int soul_fragment
            {
                get { return _soul_fragment; }
                set { _soul_fragment = value; }
            }
            /// <summary>
            /// Tags 1 to 37 are all taken in GetUserInfo, so a new field here needs an unused
            /// number such as 38.
            /// </summary>
            private int _high_soul_fragment;
            [ProtoMember(37, IsRequired = true, Name=@"high_soul_fragment", DataFormat = DataFormat.TwosComplement)]
            public int high_soul_fragment
            {
                get { return _high_soul_fragment; }
                set { _high_soul_fragment = value; }
            }
            /// <summary>
            /// extensionObject starts null. Extensible.GetExtensionObject creates it only when it
            /// is asked with createIfMissing set to true, and returns the same object afterwards.
            /// </summary>
            private IExtension extensionObject;

            /// <summary>
            /// Fields with tag numbers this class does not know are kept in extensionObject, so a
            /// message can be read and re-serialized without losing them.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            
              [ProtoContract(Name=@"RematchPvp")]
              public partial class RematchPvp : IExtensible
              {
                /// <summary>
                /// RematchPvp is created empty by the serializer and then filled field by field, in
                /// the same way as its parent.
                /// </summary>
                public RematchPvp() {}

                /// <summary>
                /// A string field is written as length-prefixed UTF-8 text. target_nick is
                /// required, so it should be set before serializing.
                /// </summary>
                private string _target_nick;
                /// <summary>
                /// RematchPvp's tags run from 4 to 9. Tag numbers only need to be unique within one
                /// message, so they need not start at 1.
                /// </summary>
                [ProtoMember(4, IsRequired = true, Name=@"target_nick", DataFormat = DataFormat.Default)]
                public string target_nick
                {
                  get { return _target_nick; }
                  set { _target_nick = value; }
                }
                /// <summary>
                /// target_score is a required int. A negative score is sent as a ten-byte varint.
                /// </summary>
                private int _target_score;
                [ProtoMember(5, IsRequired = true, Name=@"target_score", DataFormat = DataFormat.TwosComplement)]
                public int target_score
                {
                  get { return _target_score; }
                  set { _target_score = value; }
                }
                /// <summary>
                /// target_rank is passed through as an int with no range check.
                /// </summary>
                private int _target_rank;
                [ProtoMember(6, IsRequired = true, Name=@"target_rank", DataFormat = DataFormat.TwosComplement)]
                public int target_rank
                {
                  get { return _target_rank; }
                  set { _target_rank = value; }
                }
                /// <summary>
                /// This level is a different field from GetUserInfo.level. Tags are scoped per
                /// message, so tag 7 here does not clash with tag 7 (hero_max) in the parent.
                /// </summary>
                private int _level;
                [ProtoMember(7, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
                public int level
                {
                  get { return _level; }
                  set { _level = value; }
                }
                private Common.TeamInfo _target_info;
                /// <summary>
                /// target_info and target_skill are required message fields, so they should be set
                /// before serializing. Their contents come from Common types.
                /// </summary>
                [ProtoMember(8, IsRequired = true, Name=@"target_info", DataFormat = DataFormat.Default)]
                public Common.TeamInfo target_info
                {
                  get { return _target_info; }
                  set { _target_info = value; }
                }
                /// <summary>
                /// target_skill is a nested Common.PlayerSkill message written under tag 9.
                /// </summary>
                private Common.PlayerSkill _target_skill;
                [ProtoMember(9, IsRequired = true, Name=@"target_skill", DataFormat = DataFormat.Default)]
                public Common.PlayerSkill target_skill
                {
                  get { return _target_skill; }
                  set { _target_skill = value; }
                }
                private IExtension extensionObject;

                /// <summary>
                /// This keeps unknown fields of the nested message, in the same way as the parent.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
              }

        }

      [ProtoContract(Name=@"GetInventory")]
      public partial class GetInventory : IExtensible
      {
          /// <summary>
          /// GetInventory pairs a required inventory type with a list of items.
          /// </summary>
          public GetInventory() {}

          /// <summary>
          /// inven_type is a plain int. Nothing here limits it to known inventory kinds, and
          /// ItemLock uses the same name under its own tag 1.
          /// </summary>
          private int _inven_type;
          [ProtoMember(1, IsRequired = true, Name=@"inven_type", DataFormat = DataFormat.TwosComplement)]
          public int inven_type
          {
            get { return _inven_type; }
            set { _inven_type = value; }
          }
          /// <summary>
          /// item_list may be empty, for example for an inventory with no items; it is still never
          /// null.
          /// </summary>
          private readonly List<Common.ItemInfo> _item_list = new List<Common.ItemInfo>();
          [ProtoMember(2, Name=@"item_list", DataFormat = DataFormat.Default)]
          public List<Common.ItemInfo> item_list
          {
            get { return _item_list; }
          }

          /// <summary>
          /// The extension object of GetInventory is separate from those of the other messages;
          /// each instance keeps its own.
          /// </summary>
          private IExtension extensionObject;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

      [ProtoContract(Name=@"DataHero")]
      public partial class DataHero : IExtensible
      {
          /// <summary>
          /// DataHero has only a repeated field. With an empty hero_list the serialized body is
          /// zero bytes long.
          /// </summary>
          public DataHero() {}

          /// <summary>
          /// Each HeroInfo is written as its own tag 1 entry, in list order.
          /// </summary>
          private readonly List<Common.HeroInfo> _hero_list = new List<Common.HeroInfo>();
          [ProtoMember(1, Name=@"hero_list", DataFormat = DataFormat.Default)]
          public List<Common.HeroInfo> hero_list
          {
            get { return _hero_list; }
          }

          private IExtension extensionObject;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

      [ProtoContract(Name=@"DataBloodstone")]
      public partial class DataBloodstone : IExtensible
      {
          /// <summary>
          /// DataBloodstone carries two item lists that differ only by tag.
          /// </summary>
          public DataBloodstone() {}

          /// <summary>
          /// item_list and pick_list both hold Common.ItemInfo under tags 1 and 2. Nothing here
          /// stops the same item from appearing in both.
          /// </summary>
          private readonly List<Common.ItemInfo> _item_list = new List<Common.ItemInfo>();
          [ProtoMember(1, Name=@"item_list", DataFormat = DataFormat.Default)]
          public List<Common.ItemInfo> item_list
          {
            get { return _item_list; }
          }

          /// <summary>
          /// pick_list is filled independently of item_list, and both start empty.
          /// </summary>
          private readonly List<Common.ItemInfo> _pick_list = new List<Common.ItemInfo>();
          [ProtoMember(2, Name=@"pick_list", DataFormat = DataFormat.Default)]
          public List<Common.ItemInfo> pick_list
          {
            get { return _pick_list; }
          }

          private IExtension extensionObject;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

      [ProtoContract(Name=@"DataSoulweapon")]
      public partial class DataSoulweapon : IExtensible
      {
          /// <summary>
          /// DataSoulweapon has the same tags and element types as DataBloodstone. The bytes of one
          /// can therefore be read as the other without error, so the message type must come from
          /// context.
          /// </summary>
          public DataSoulweapon() {}

          /// <summary>
          /// Each element of item_list is a separate tag 1 entry, and reading keeps the order in
          /// which the entries appear.
          /// </summary>
          private readonly List<Common.ItemInfo> _item_list = new List<Common.ItemInfo>();
          [ProtoMember(1, Name=@"item_list", DataFormat = DataFormat.Default)]
          public List<Common.ItemInfo> item_list
          {
            get { return _item_list; }
          }

          /// <summary>
          /// pick_list appends in the order of the tag 2 entries.
          /// </summary>
          private readonly List<Common.ItemInfo> _pick_list = new List<Common.ItemInfo>();
          [ProtoMember(2, Name=@"pick_list", DataFormat = DataFormat.Default)]
          public List<Common.ItemInfo> pick_list
          {
            get { return _pick_list; }
          }

          private IExtension extensionObject;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

      [ProtoContract(Name=@"GetTeamList")]
      public partial class GetTeamList : IExtensible
      {
          /// <summary>
          /// GetTeamList holds only one repeated field, TeamInfo.
          /// </summary>
          public GetTeamList() {}

          /// <summary>
          /// The property is named TeamInfo and its element type is Common.MyTeamInfo. The wire
          /// name comes from the Name argument, not from the element type.
          /// </summary>
          private readonly List<Common.MyTeamInfo> _TeamInfo = new List<Common.MyTeamInfo>();
          [ProtoMember(1, Name=@"TeamInfo", DataFormat = DataFormat.Default)]
          public List<Common.MyTeamInfo> TeamInfo
          {
            get { return _TeamInfo; }
          }

          private IExtension extensionObject;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

      [ProtoContract(Name=@"TeamSetting")]
      public partial class TeamSetting : IExtensible
      {
          /// <summary>
          /// TeamSetting mixes two required fields with three optional ints that are written only
          /// when they are nonzero.
          /// </summary>
          public TeamSetting() {}
          
          /// <summary>
          /// The enum is sent as a varint of its numeric value. Renumbering a
          /// Define.TeamSettingType member changes what peers decode.
          /// </summary>
          private Define.TeamSettingType _type;
          /// <summary>
          /// With TwosComplement an enum is written as a plain varint. A negative underlying value
          /// would take ten bytes.
          /// </summary>
          [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
          public Define.TeamSettingType type
          {
            get { return _type; }
            set { _type = value; }
          }
          /// <summary>
          /// team_idx is required, so index 0 is sent explicitly, unlike target_slot.
          /// </summary>
          private int _team_idx;
          [ProtoMember(2, IsRequired = true, Name=@"team_idx", DataFormat = DataFormat.TwosComplement)]
          public int team_idx
          {
            get { return _team_idx; }
            set { _team_idx = value; }
          }
          /// <summary>
          /// With IsRequired = false and DefaultValue(0), a 0 is not written at all. A reader
          /// cannot tell an explicit 0 from an absent field and sees 0 either way.
          /// </summary>
          private int _target_slot = default(int);
          /// <summary>
          /// The same rule applies to move_slot and hero_uid below: a slot or uid of 0 is
          /// indistinguishable from "not given".
          /// </summary>
          [ProtoMember(3, IsRequired = false, Name=@"target_slot", DataFormat = DataFormat.TwosComplement)]
          [DefaultValue(default(int))]
          public int target_slot
          {
            get { return _target_slot; }
            set { _target_slot = value; }
          }
          /// <summary>
          /// move_slot follows the same zero-is-absent rule as target_slot, under tag 4.
          /// </summary>
          private int _move_slot = default(int);
          [ProtoMember(4, IsRequired = false, Name=@"move_slot", DataFormat = DataFormat.TwosComplement)]
          [DefaultValue(default(int))]
          public int move_slot
          {
            get { return _move_slot; }
            set { _move_slot = value; }
          }
          /// <summary>
          /// Here hero_uid is optional, so a value of 0 leaves tag 5 out of the message entirely.
          /// </summary>
          private int _hero_uid = default(int);
          [ProtoMember(5, IsRequired = false, Name=@"hero_uid", DataFormat = DataFormat.TwosComplement)]
          [DefaultValue(default(int))]
          public int hero_uid
          {
            get { return _hero_uid; }
            set { _hero_uid = value; }
          }
          private IExtension extensionObject;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

      [ProtoContract(Name=@"ClearStageList")]
      public partial class ClearStageList : IExtensible
      {
        /// <summary>
        /// ClearStageList pairs a required stage type with optional counts and two lists.
        /// </summary>
        public ClearStageList() {}
        
        /// <summary>
        /// stage_type is required and always written, unlike the optional fields that follow it.
        /// </summary>
        private int _stage_type;
        [ProtoMember(1, IsRequired = true, Name=@"stage_type", DataFormat = DataFormat.TwosComplement)]
        public int stage_type
        {
          get { return _stage_type; }
          set { _stage_type = value; }
        }
        /// <summary>
        /// act is omitted when it is 0, so a reader sees 0 both when no act applies and when act 0
        /// is meant.
        /// </summary>
        private int _act = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"act", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int act
        {
          get { return _act; }
          set { _act = value; }
        }
        /// <summary>
        /// stage_list holds Common.StageInfo under tag 3. An empty list writes nothing.
        /// </summary>
        private readonly List<Common.StageInfo> _stage_list = new List<Common.StageInfo>();
        [ProtoMember(3, Name=@"stage_list", DataFormat = DataFormat.Default)]
        public List<Common.StageInfo> stage_list
        {
          get { return _stage_list; }
        }

        /// <summary>
        /// total_star is a separate field from stage_list. Nothing here computes it from the stars
        /// in the list.
        /// </summary>
        private int _total_star = default(int);
        /// <summary>
        /// For example, total_star 12 is written as 0x20 0x0C, while total_star 0 writes no bytes
        /// at all because it equals the declared default.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"total_star", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int total_star
        {
            get { return _total_star; }
            set { _total_star = value; }
        }
        /// <summary>
        /// star_reward_list is unpacked, so each int gets its own tag 5 key in list order, for
        /// example [1, 2] becomes 0x28 0x01 0x28 0x02.
        /// </summary>
        private readonly List<int> _star_reward_list = new List<int>();
        [ProtoMember(5, Name=@"star_reward_list", DataFormat = DataFormat.TwosComplement)]
        public List<int> star_reward_list
        {
            get { return _star_reward_list; }
        }

        /// <summary>
        /// The extension object keeps unknown tags of ClearStageList, so a copy written back out
        /// still carries them.
        /// </summary>
        private IExtension extensionObject;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

      [ProtoContract(Name=@"StartStoryStage")]
      public partial class StartStoryStage : IExtensible
      {
        /// <summary>
        /// StartStoryStage holds three required ints, a box list and a required flag.
        /// </summary>
        public StartStoryStage() {}
        
        /// <summary>
        /// stage_id is required and is written even when it is 0.
        /// </summary>
        private int _stage_id;
        [ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = DataFormat.TwosComplement)]
        public int stage_id
        {
          get { return _stage_id; }
          set { _stage_id = value; }
        }
        /// <summary>
        /// total_energy is required here but optional in EndStoryStage, so the two messages treat a
        /// 0 differently on the wire.
        /// </summary>
        private int _total_energy;
        [ProtoMember(2, IsRequired = true, Name=@"total_energy", DataFormat = DataFormat.TwosComplement)]
        public int total_energy
        {
          get { return _total_energy; }
          set { _total_energy = value; }
        }
        /// <summary>
        /// remain_time is passed through unchanged. No unit is applied here.
        /// </summary>
        private int _remain_time;
        [ProtoMember(3, IsRequired = true, Name=@"remain_time", DataFormat = DataFormat.TwosComplement)]
        public int remain_time
        {
          get { return _remain_time; }
          set { _remain_time = value; }
        }
        /// <summary>
        /// box_list under tag 4 writes each int with the one-byte key 0x20, so [5] becomes 0x20
        /// 0x05.
        /// </summary>
        private readonly List<int> _box_list = new List<int>();
        [ProtoMember(4, Name=@"box_list", DataFormat = DataFormat.TwosComplement)]
        public List<int> box_list
        {
          get { return _box_list; }
        }

        /// <summary>
        /// use_energy_flag is required, so false is written explicitly rather than being left out.
        /// </summary>
        private bool _use_energy_flag;
        [ProtoMember(5, IsRequired = true, Name=@"use_energy_flag", DataFormat = DataFormat.Default)]
        public bool use_energy_flag
        {
          get { return _use_energy_flag; }
          set { _use_energy_flag = value; }
        }
        /// <summary>
        /// Unknown tags of StartStoryStage are kept in this object.
        /// </summary>
        private IExtension extensionObject;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

      [ProtoContract(Name=@"EndStoryStage")]
      public partial class EndStoryStage : IExtensible
      {
          /// <summary>
          /// EndStoryStage mixes required ints with an optional total_energy and two lists.
          /// </summary>
          public EndStoryStage() {}
          
          /// <summary>
          /// stage_id is required, so a 0 is still written under tag 1.
          /// </summary>
          private int _stage_id;
          [ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = DataFormat.TwosComplement)]
          public int stage_id
          {
            get { return _stage_id; }
            set { _stage_id = value; }
          }
          /// <summary>
          /// act_level and act_exp are independent required ints. No level-up is computed from exp
          /// here.
          /// </summary>
          private int _act_level;
          [ProtoMember(2, IsRequired = true, Name=@"act_level", DataFormat = DataFormat.TwosComplement)]
          public int act_level
          {
            get { return _act_level; }
            set { _act_level = value; }
          }
          private int _act_exp;
          [ProtoMember(3, IsRequired = true, Name=@"act_exp", DataFormat = DataFormat.TwosComplement)]
          public int act_exp
          {
            get { return _act_exp; }
            set { _act_exp = value; }
          }
          /// <summary>
          /// hero_exp_list holds Common.HeroExpInfo under tag 4, one entry per element, in order.
          /// </summary>
          private readonly List<Common.HeroExpInfo> _hero_exp_list = new List<Common.HeroExpInfo>();
          [ProtoMember(4, Name=@"hero_exp_list", DataFormat = DataFormat.Default)]
          public List<Common.HeroExpInfo> hero_exp_list
          {
            get { return _hero_exp_list; }
          }

          /// <summary>
          /// Unlike most fields here, total_energy is optional. A 0 is not sent, so a reader gets 0
          /// when it is absent.
          /// </summary>
          private int _total_energy = default(int);
          [ProtoMember(5, IsRequired = false, Name=@"total_energy", DataFormat = DataFormat.TwosComplement)]
          [DefaultValue(default(int))]
          public int total_energy
          {
            get { return _total_energy; }
            set { _total_energy = value; }
          }
          /// <summary>
          /// reward_list holds Common.ItemInfo under tag 6. An empty list writes nothing, and
          /// reading it back leaves the list empty.
          /// </summary>
          private readonly List<Common.ItemInfo> _reward_list = new List<Common.ItemInfo>();
          [ProtoMember(6, Name=@"reward_list", DataFormat = DataFormat.Default)]
          public List<Common.ItemInfo> reward_list
          {
            get { return _reward_list; }
          }

          /// <summary>
          /// secret_dungeon_id is required, so 0 is sent explicitly whenever no other value is set.
          /// </summary>
          private int _secret_dungeon_id;
          [ProtoMember(7, IsRequired = true, Name=@"secret_dungeon_id", DataFormat = DataFormat.TwosComplement)]
          public int secret_dungeon_id
          {
            get { return _secret_dungeon_id; }
            set { _secret_dungeon_id = value; }
          }
          /// <summary>
          /// total_act_exp and total_hero_exp are separate fields from act_exp and hero_exp_list.
          /// This class derives neither from the other.
          /// </summary>
          private int _total_act_exp;
          [ProtoMember(8, IsRequired = true, Name=@"total_act_exp", DataFormat = DataFormat.TwosComplement)]
          public int total_act_exp
          {
            get { return _total_act_exp; }
            set { _total_act_exp = value; }
          }
          /// <summary>
          /// total_hero_exp is a single int, written as given and not summed from hero_exp_list.
          /// </summary>
          private int _total_hero_exp;
          [ProtoMember(9, IsRequired = true, Name=@"total_hero_exp", DataFormat = DataFormat.TwosComplement)]
          public int total_hero_exp
          {
            get { return _total_hero_exp; }
            set { _total_hero_exp = value; }
          }
          /// <summary>
          /// The extension object of EndStoryStage starts null and is shared by no other instance.
          /// </summary>
          private IExtension extensionObject;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

      [ProtoContract(Name=@"ItemLock")]
      public partial class ItemLock : IExtensible
      {
          /// <summary>
          /// ItemLock names one item by inventory type and uid, together with a required lock flag.
          /// </summary>
          public ItemLock() {}
          /// <summary>
          /// inven_type is required, so 0 is written as 0x08 0x00.
          /// </summary>
          private int _inven_type;
          [ProtoMember(1, IsRequired = true, Name=@"inven_type", DataFormat = DataFormat.TwosComplement)]
          public int inven_type
          {
            get { return _inven_type; }
            set { _inven_type = value; }
          }
          /// <summary>
          /// item_uid is a 32-bit int, and a negative uid is encoded in ten bytes.
          /// </summary>
          private int _item_uid;
          /// <summary>
          /// For example, item_uid -1 under tag 2 is written as 0x10, then nine 0xFF bytes, then
          /// 0x01.
          /// </summary>
          [ProtoMember(2, IsRequired = true, Name=@"item_uid", DataFormat = DataFormat.TwosComplement)]
          public int item_uid
          {
            get { return _item_uid; }
            set { _item_uid = value; }
          }
          /// <summary>
          /// is_lock is required, so unlocking (false) is sent as 0x18 0x00 rather than being left
          /// out.
          /// </summary>
          private bool _is_lock;
          [ProtoMember(3, IsRequired = true, Name=@"is_lock", DataFormat = DataFormat.Default)]
          public bool is_lock
          {
            get { return _is_lock; }
            set { _is_lock = value; }
          }
          /// <summary>
          /// Unknown tags of ItemLock are kept here, in the same way as in the other messages.
          /// </summary>
          private IExtension extensionObject;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

      [ProtoContract(Name=@"HeroEnchant")]
      public partial class HeroEnchant : IExtensible
      {
        /// <summary>
        /// The serializer creates HeroEnchant through this parameterless constructor.
        /// </summary>
        public HeroEnchant() {}

        /// <summary>
        /// hero_uid is required here, unlike in TeamSetting, so a 0 is written explicitly.
        /// </summary>
        private int _hero_uid;
        /// <summary>
        /// For example, hero_uid 0 is written as 0x08 0x00, so a reader can tell that it was given.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = DataFormat.TwosComplement)]
        public int hero_uid
        {
          get { return _hero_uid; }
          set { _hero_uid = value; }
        }
        /// <summary>
        /// material_list is created at construction and is readonly, so it is never null and is
        /// only ever filled by adding to it.
        /// </summary>
        private readonly List<int> _material_list = new List<int>();
        /// <summary>
        /// enchant_lv uses tag 3. Tags already in use must not be given to a new member, or peers
        /// will misread it.
        /// </summary>
        private int _enchant_lv;
        /// <summary>
        /// _enchant_exp is a plain int field that starts at 0.
        /// </summary>
        private int _enchant_exp;
        /// <summary>
        /// _use_money is a plain int field that starts at 0.
        /// </summary>
        private int _use_money;
        /// <summary>
        /// extensionObject starts null, like those of the other classes in this file.
        /// </summary>
        private IExtension extensionObject;
      }
    }
}
