/*
 * Defines protobuf-net contracts for response messages, each nested in Response, whose properties
 * map to numbered protobuf fields. To read a payload, protobuf-net creates an instance through its
 * parameterless constructor, sets each scalar field through its setter, and appends repeated
 * fields to the list each getter returns. Writing goes the other way and produces the same layout.
 * Only tag numbers and encodings go on the wire, not member or contract names, so a tag must not
 * change while any peer still uses the old one. Each class implements IExtensible, which gives
 * protobuf-net somewhere to keep fields whose tags the class does not declare.
 */
namespace noblesse
{
    public partial class Response : global::ProtoBuf.IExtensible
    {
        public partial class TutorialStageEnd : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Optional field with an explicit default of 0: protobuf-net skips writing it whenever
            /// the value equals 0, so a zero value and an absent tag 5 reach the receiver the same
            /// way.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_energy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int total_energy
            {
                get { return _total_energy; }
                set { _total_energy = value; }
            }
            /// <summary>
            /// Repeated field with no setter: protobuf-net decodes each tag-6 entry as a
            /// length-prefixed ItemInfo message and adds it to the list this getter returns, so the
            /// getter must hand back the live list rather than a copy or null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> reward_list
            {
                get { return _reward_list; }
            }
        
            /// <summary>
            /// Required fixed32 field, written on every serialization even when 0: one key byte
            /// plus 4 data bytes makes 5 bytes. FixedSize keeps that size for any value, so a
            /// negative number also takes 4 bytes where a varint would take 10.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"total_act_exp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int total_act_exp
            {
                get { return _total_act_exp; }
                set { _total_act_exp = value; }
            }
            /// <summary>
            /// Same 5-byte required fixed32 layout as total_act_exp, under tag 8; keys for tags 1
            /// through 15 fit in a single byte.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"total_hero_exp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int total_hero_exp
            {
                get { return _total_hero_exp; }
                set { _total_hero_exp = value; }
            }
            /// <summary>
            /// Explicit interface implementation, so it can be reached only through an IExtensible
            /// reference. When protobuf-net meets an unknown tag while reading, it calls this with
            /// createIfMissing true, and the shared helper assigns the storage through the ref
            /// argument the first time. For messages without unknown fields the storage stays
            /// unset.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// Pairs a required package_item integer with an optional nested Receipt message; only the
        /// integer is written unconditionally.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"PackageItemShop")]
        public class PackageItemShop : global::ProtoBuf.IExtensible
        {
            private int _package_item ;
            /// <summary>
            /// Starts null, matching DefaultValue(null) on the receipt property, so a newly built
            /// instance serializes without any tag 2.
            /// </summary>
            private global::noblesse.Common.Receipt _receipt = null;

            /// <summary>
            /// protobuf-net needs a parameterless constructor to create instances while reading;
            /// this one and the others in this file do nothing beyond the field initializers.
            /// </summary>
            public PackageItemShop()
            {
            }

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"package_item", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int package_item
            {
                get { return _package_item; }
                set { _package_item = value; }
            }
            /// <summary>
            /// Length-prefixed nested message at tag 2, written only when non-null. Under protobuf
            /// rules for singular message fields, a tag 2 that appears twice is merged into the
            /// same Receipt, not appended.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public global::noblesse.Common.Receipt receipt
            {
                get { return _receipt; }
                set { _receipt = value; }
            }
            /// <summary>
            /// Null until extension data is needed. It must remain a field, not a property, because
            /// the helper below takes it by ref.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// Carries a list of PackageInfo entries, each written as its own length-prefixed message
        /// under tag 1; an empty list writes nothing at all.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"GetBuyPackageItem")]
        public class GetBuyPackageItem : global::ProtoBuf.IExtensible
        {
            public GetBuyPackageItem() { }
            /// <summary>
            /// Readonly and created at construction, so package_list is never null and protobuf-net
            /// always has a list to append to. Callers change it in place; they cannot replace it.
            /// </summary>
            private readonly global::System.Collections.Generic.List<PackageInfo> _package_list = new global::System.Collections.Generic.List<PackageInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"package_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<PackageInfo> package_list
            {
                get { return _package_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Per-entry contract with five required fixed32 integers at tags 1 to 5 and a repeated
            /// integer list at tag 6. Its body is 25 bytes plus 5 per reward entry: three rewards
            /// give 40 bytes, and inside GetBuyPackageItem that entry costs 42 with the key and
            /// length byte. Because it is declared inside GetBuyPackageItem, outside code must name
            /// it GetBuyPackageItem.PackageInfo.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name = @"PackageInfo")]
            public class PackageInfo : global::ProtoBuf.IExtensible
            {
                public PackageInfo() { }

                private int _package_item;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"package_item", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public int package_item
                {
                    get { return _package_item; }
                    set { _package_item = value; }
                }
                private int _remain_day;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"remain_day", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public int remain_day
                {
                    get { return _remain_day; }
                    set { _remain_day = value; }
                }
                private int _buy_cnt;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"buy_cnt", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public int buy_cnt
                {
                    get { return _buy_cnt; }
                    set { _buy_cnt = value; }
                }
                private int _daily_buff;
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"daily_buff", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public int daily_buff
                {
                    get { return _daily_buff; }
                    set { _daily_buff = value; }
                }
                private int _daily_cnt;
                [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"daily_cnt", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public int daily_cnt
                {
                    get { return _daily_cnt; }
                    set { _daily_cnt = value; }
                }
                /// <summary>
                /// Repeated fixed32 without IsPacked, so each element carries its own key. Key byte
                /// 53, that is (6 &lt;&lt; 3) | 5, plus 4 data bytes makes 5 bytes per element.
                /// Elements keep list order through a round trip.
                /// </summary>
                private readonly global::System.Collections.Generic.List<int> _reward_list = new global::System.Collections.Generic.List<int>();
                [global::ProtoBuf.ProtoMember(6, Name = @"reward_list", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public global::System.Collections.Generic.List<int> reward_list
                {
                    get { return _reward_list; }
                }

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Pairs a required Define.OptionChangeType value at tag 1 with a repeated list of integer
        /// options at tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EquipOptionChange")]
        public class EquipOptionChange : global::ProtoBuf.IExtensible
        {
            public EquipOptionChange() {}
            
            /// <summary>
            /// Required, so tag 1 is written even when change_type holds the enum's zero value.
            /// </summary>
            private Define.OptionChangeType _change_type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"change_type", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public Define.OptionChangeType change_type
            {
              get { return _change_type; }
              set { _change_type = value; }
            }
            /// <summary>
            /// Each option is a separate fixed32 entry under tag 2, 5 bytes apiece. protobuf-net
            /// appends entries in arrival order, so index positions survive serialization and
            /// deserialization.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _option_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(2, Name=@"option_list", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public global::System.Collections.Generic.List<int> option_list
            {
              get { return _option_list; }
            }
          
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Block-bodied form of the same call the other classes make with an expression body;
            /// it behaves the same.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Holds only a required session identifier as raw bytes under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"RegisterUser")]
        public class RegisterUser : global::ProtoBuf.IExtensible
        {
            public RegisterUser() { }

            /// <summary>
            /// A byte array is written length-prefixed: a 16-byte id takes 1 key byte, 1 length
            /// byte and 16 data bytes. The setter stores the caller's array reference, so changing
            /// that array later changes what gets serialized.
            /// </summary>
            private byte[] _session_id ;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] session_id
            {
                get { return _session_id; }
                set { _session_id = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Two required fixed32 integers at tags 1 and 2. Both are written even when 0, so every
        /// instance encodes to exactly 10 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"CheckGoodsList")]
        public class CheckGoodsList : global::ProtoBuf.IExtensible
        {
            public CheckGoodsList() { }

            private int _cash ;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cash", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int cash
            {
                get { return _cash; }
                set { _cash = value; }
            }

            private int _money;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int money
            {
                get { return _money; }
                set { _money = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// A single required fixed32 counter, so each instance encodes to a fixed 5 bytes. Its Name
        /// uses a regular string literal instead of a verbatim one, which gives the same value.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EventLoginAttend")]
        public class EventLoginAttend : global::ProtoBuf.IExtensible
        {
          public EventLoginAttend() {}
          
          private int _attend_cnt;
          [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name= "attend_cnt", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
          public int attend_cnt
          {
              get { return _attend_cnt; }
              set { _attend_cnt = value; }
          }

          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Combines a required nickname at tag 1, a repeated EventList message list at tag 2 and a
        /// required session byte array at tag 3. The list between the two required fields may be
        /// empty, and then contributes no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"DirectLogin")]
        public class DirectLogin : global::ProtoBuf.IExtensible
        {
            public DirectLogin() { }

            /// <summary>
            /// Encoded as length-prefixed UTF-8, so the byte count sets the size, not the character
            /// count: a five-character name containing one é takes 6 data bytes.
            /// </summary>
            private string _nickname;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }

            /// <summary>
            /// Each EventList is its own length-prefixed entry under tag 2, appended to this
            /// readonly list in arrival order.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::noblesse.Common.EventList> _event_list = new global::System.Collections.Generic.List<global::noblesse.Common.EventList>();
            [global::ProtoBuf.ProtoMember(2, Name = @"event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.EventList> event_list
            {
                get { return _event_list; }
            }

            /// <summary>
            /// Same byte-array encoding as RegisterUser.session_id, but at tag 3. The two contracts
            /// are not interchangeable on the wire even though both carry a session id.
            /// </summary>
            private byte[] _session_id;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] session_id
            {
                get { return _session_id; }
                set { _session_id = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }


        /// <summary>
        /// Two required fixed32 integers, guild_uid at tag 1 and guild_grade at tag 2, for a fixed
        /// 10 bytes per instance.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"CheckJoinGuild")]
        public class CheckJoinGuild : global::ProtoBuf.IExtensible
        {
            public CheckJoinGuild() { }

            private int _guild_uid ;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"guild_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int guild_uid
            {
                get { return _guild_uid; }
                set { _guild_uid = value; }
            }
            private int _guild_grade;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"guild_grade", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int guild_grade
            {
                get { return _guild_grade; }
                set { _guild_grade = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Three independent repeated fields: two fixed32 integer lists and a list of
        /// CollectionInfo messages. Nothing here ties the lengths of collect_group_list and
        /// collect_maxlv_list together, so any pairing by index depends on whoever fills them.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"CollectionList")]
        public class CollectionList : global::ProtoBuf.IExtensible
        {
            public CollectionList() { }

            /// <summary>
            /// Like every list in this file, readonly and created up front, so a message without
            /// tag 1 still decodes to an empty list, not null.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _collect_group_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(1, Name = @"collect_group_list", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public global::System.Collections.Generic.List<int> collect_group_list
            {
                get { return _collect_group_list; }
            }
            private readonly global::System.Collections.Generic.List<int> _collect_maxlv_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(2, Name = @"collect_maxlv_list", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public global::System.Collections.Generic.List<int> collect_maxlv_list
            {
                get { return _collect_maxlv_list; }
            }
            private readonly global::System.Collections.Generic.List<global::noblesse.Common.CollectionInfo> _collect_reward_list = new global::System.Collections.Generic.List<global::noblesse.Common.CollectionInfo>();
            [global::ProtoBuf.ProtoMember(3, Name = @"collect_reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.CollectionInfo> collect_reward_list
            {
                get { return _collect_reward_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Wraps one required ItemInfo at tag 1, written as a length-prefixed nested message.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"CollectionReward")]
        public class CollectionReward : global::ProtoBuf.IExtensible
        {
            public CollectionReward() { }
            
            private global::noblesse.Common.ItemInfo _reward_item;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"reward_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.ItemInfo reward_item
            {
                get { return _reward_item; }
                set { _reward_item = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Holds only a repeated fixed32 list at tag 1. An empty list encodes to a zero-length
        /// message, since nothing else is written.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"SetCollection")]
        public class SetCollection : global::ProtoBuf.IExtensible
        {
            public SetCollection() { }

            private readonly global::System.Collections.Generic.List<int> _hero_group = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(1, Name = @"hero_group", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public global::System.Collections.Generic.List<int> hero_group
            {
                get { return _hero_group; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Holds only a repeated EventQuestInfo message list at tag 1. As with SetCollection, an
        /// empty list gives a zero-length payload, which decodes back to an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EventQuestList")]
        public class EventQuestList : global::ProtoBuf.IExtensible
        {
            public EventQuestList() { }

            private readonly global::System.Collections.Generic.List<global::noblesse.Common.EventQuestInfo> _quest_info_list = new global::System.Collections.Generic.List<global::noblesse.Common.EventQuestInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"quest_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.EventQuestInfo> quest_info_list
            {
                get { return _quest_info_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// A required fixed64 total at tag 1 plus a required fixed32 integer at tag 2: 9 + 5 = 14
        /// bytes per instance.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"GuildRaidStart")]
        public class GuildRaidStart : global::ProtoBuf.IExtensible
        {
            public GuildRaidStart() { }

            /// <summary>
            /// A long with FixedSize is encoded as fixed64: key byte 9, that is (1 &lt;&lt; 3) | 1,
            /// then 8 data bytes. Every value, however small, costs 9 bytes.
            /// </summary>
            private long _total_damage;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"total_damage", DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
            public long total_damage
            {
                get { return _total_damage; }
                set { _total_damage = value; }
            }

            private int _cur_page;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"cur_page", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int cur_page
            {
                get { return _cur_page; }
                set { _cur_page = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// A fixed64 total followed by two fixed32 integers, all required, so 9 + 5 + 5 = 19 bytes
        /// per instance. Tag 1 matches GuildRaidStart in both type and encoding, but the two
        /// contracts differ from tag 2 on.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"GuildRaidEnd")]
        public class GuildRaidEnd : global::ProtoBuf.IExtensible
        {
            public GuildRaidEnd() { }
            
            private long _total_damage;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"total_damage", DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
            public long total_damage
            {
                get { return _total_damage; }
                set { _total_damage = value; }
            }
            private int _guild_rank;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"guild_rank", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int guild_rank
            {
                get { return _guild_rank; }
                set { _guild_rank = value; }
            }
            private int _reward_guild_coin;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"reward_guild_coin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int reward_guild_coin
            {
                get { return _reward_guild_coin; }
                set { _reward_guild_coin = value; }
            }
            
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Twelve fields, eleven of them required. The fixed part is 61 bytes: four fixed64 fields
        /// at 9 bytes and five fixed32 fields at 5 bytes. On top come the UTF-8 win_guild_name, the
        /// nested raid_hero message and 5 bytes for each use_hero_gruop entry.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"GuildRaidInfo")]
        public class GuildRaidInfo : global::ProtoBuf.IExtensible
        {
            public GuildRaidInfo() { }

            private long _guild_damage;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"guild_damage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public long guild_damage
            {
                get { return _guild_damage; }
                set { _guild_damage = value; }
            }
            private int _guild_raid_rank;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"guild_raid_rank", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int guild_raid_rank
            {
                get { return _guild_raid_rank; }
                set { _guild_raid_rank = value; }
            }
            private long _yesterweek_damage;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"yesterweek_damage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public long yesterweek_damage
            {
                get { return _yesterweek_damage; }
                set { _yesterweek_damage = value; }
            }
            /// <summary>
            /// Length-prefixed UTF-8 at tag 4. Fields are matched by tag, not by position, so
            /// placing this among the fixed-size members has no effect on decoding.
            /// </summary>
            private string _win_guild_name;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"win_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string win_guild_name
            {
                get { return _win_guild_name; }
                set { _win_guild_name = value; }
            }
            private int _win_guild_symbol;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"win_guild_symbol", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int win_guild_symbol
            {
                get { return _win_guild_symbol; }
                set { _win_guild_symbol = value; }
            }
            private int _win_guild_mark;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"win_guild_mark", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int win_guild_mark
            {
                get { return _win_guild_mark; }
                set { _win_guild_mark = value; }
            }
            private long _win_guild_damage;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"win_guild_damage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public long win_guild_damage
            {
                get { return _win_guild_damage; }
                set { _win_guild_damage = value; }
            }
            /// <summary>
            /// Nested ItemInfo at tag 8, the same message type that TutorialStageEnd.reward_list
            /// and CollectionReward carry, written with its own length prefix.
            /// </summary>
            private global::noblesse.Common.ItemInfo _raid_hero;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"raid_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.ItemInfo raid_hero
            {
                get { return _raid_hero; }
                set { _raid_hero = value; }
            }
            private int _support_cnt;
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"support_cnt", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int support_cnt
            {
                get { return _support_cnt; }
                set { _support_cnt = value; }
            }
            /// <summary>
            /// The only repeated member of this class. Key byte 85, that is (10 &lt;&lt; 3) | 5,
            /// plus 4 data bytes makes 5 bytes per entry. Being readonly, the list can be cleared
            /// or filled in place but never swapped.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _use_hero_gruop = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(10, Name = @"use_hero_gruop", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public global::System.Collections.Generic.List<int> use_hero_gruop
            {
                get { return _use_hero_gruop; }
            }

            /// <summary>
            /// Tag 11 still uses a one-byte key, 89, as do all tags through 15. A field numbered 16
            /// or higher would need a two-byte key.
            /// </summary>
            private long _my_damage;
            [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"my_damage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public long my_damage
            {
                get { return _my_damage; }
                set { _my_damage = value; }
            }

            /// <summary>
            /// The highest tag in this contract. A new field must take an unused number, because
            /// reusing 1 through 12 would clash with peers that still send the existing fields.
            /// </summary>
            private int _guild_total_cnt;
            [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"guild_total_cnt", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int guild_total_cnt
            {
                get { return _guild_total_cnt; }
                set { _guild_total_cnt = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Holds a repeated list of RaidMemberInfo messages at tag 1. Each entry is decoded into
        /// its own instance and appended in arrival order.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"GuildMemberRaidInfo")]
        public class GuildMemberRaidInfo : global::ProtoBuf.IExtensible
        {
            public GuildMemberRaidInfo() { }
            
            private readonly global::System.Collections.Generic.List<global::noblesse.Common.RaidMemberInfo> _raid_member_list = new global::System.Collections.Generic.List<global::noblesse.Common.RaidMemberInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"raid_member_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.RaidMemberInfo> raid_member_list
            {
                get { return _raid_member_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Holds a repeated list of RaidGuildInfo messages at tag 1. List order follows wire order,
        /// so whatever order the sender used is the order readers see.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"GuildRaidRank")]
        public class GuildRaidRank : global::ProtoBuf.IExtensible
        {
            public GuildRaidRank() { }

            private readonly global::System.Collections.Generic.List<global::noblesse.Common.RaidGuildInfo> _guild_list = new global::System.Collections.Generic.List<global::noblesse.Common.RaidGuildInfo>();

            [global::ProtoBuf.ProtoMember(1, Name = @"guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.RaidGuildInfo> guild_list
            {
                get { return _guild_list; }
            }
            
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// A single required fixed32 integer, encoded as a constant 5 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"GuildRaidHeorReward")]
        public class GuildRaidHeorReward : global::ProtoBuf.IExtensible
        {
            public GuildRaidHeorReward() { }

            private int _reward_money;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"reward_money", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int reward_money
            {
                get { return _reward_money; }
                set { _reward_money = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// An integer at tag 1, a nested ItemInfo at tag 2, and two fixed32 integers at tags 3 and
        /// 4, all required. The three integers account for 15 fixed bytes; new_hero adds its key, a
        /// length prefix and its body.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ConvertHeroStone")]
        public class ConvertHeroStone : global::ProtoBuf.IExtensible
        {
            public ConvertHeroStone() { }
            
            private int _delete_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"delete_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int delete_uid
            {
                get { return _delete_uid; }
                set { _delete_uid = value; }
            }

            private global::noblesse.Common.ItemInfo _new_hero;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"new_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.ItemInfo new_hero
            {
                get { return _new_hero; }
                set { _new_hero = value; }
            }

            private int _use_money;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"use_money", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int use_money
            {
                get { return _use_money; }
                set { _use_money = value; }
            }

            private int _use_stone;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"use_stone", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public int use_stone
            {
                get { return _use_stone; }
                set { _use_stone = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Holds a repeated list of ItemInfo messages at tag 1, the same element type as
        /// TutorialStageEnd.reward_list, but under a different tag.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"CombinationHero")]
        public class CombinationHero : global::ProtoBuf.IExtensible
        {
            public CombinationHero() { }
            
            private readonly global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> _use_item = new global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"use_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> use_item
            {
                get { return _use_item; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Repeated CombiInfo entries at tag 1. A CombiInfo body is two required fixed32 fields, 10
        /// bytes, so each entry costs 12 bytes inside this message: key byte, length byte 10, body.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"CombinationList")]
        public class CombinationList : global::ProtoBuf.IExtensible
        {
            public CombinationList() { }
            
            private readonly global::System.Collections.Generic.List<CombiInfo> _combi_list = new global::System.Collections.Generic.List<CombiInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"combi_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<CombiInfo> combi_list
            {
                get { return _combi_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Declared inside CombinationList, which lets combi_list name it unqualified; code
            /// outside must write CombinationList.CombiInfo.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name = @"CombiInfo")]
            public class CombiInfo : global::ProtoBuf.IExtensible
            {
                public CombiInfo() { }

                private int _index;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public int index
                {
                    get { return _index; }
                    set { _index = value; }
                }
                private int _remain_time;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"remain_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public int remain_time
                {
                    get { return _remain_time; }
                    set { _remain_time = value; }
                }

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Two required GuildBattleRecord messages of the same type, at tags 1 and 2. Only the tag
        /// tells user_guild_info from target_guild_info, so exchanging the tag numbers would swap
        /// the two records on decode.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"GuildBattleInfo")]
        public class GuildBattleInfo : global::ProtoBuf.IExtensible
        {
            public GuildBattleInfo() { }

            private global::noblesse.Common.GuildBattleRecord _user_guild_info;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"user_guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.GuildBattleRecord user_guild_info
            {
                get { return _user_guild_info; }
                set { _user_guild_info = value; }
            }

            private global::noblesse.Common.GuildBattleRecord _target_guild_info;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"target_guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.GuildBattleRecord target_guild_info
            {
                get { return _target_guild_info; }
                set { _target_guild_info = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoContract(Name = @"GuildBattleEnter")]
        public partial class GuildBattleEnter : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Extension storage for this contract, starting null. As a field, it can be passed by
            /// ref to Extensible.GetExtensionObject, the way the other classes here pass their own
            /// copies.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
        }

    }        

}
