/*
 * Declares protobuf-net message contracts nested in the partial Response class; each is a plain
 * set of tagged fields that the ProtoBuf serializer reads and writes, and no member here computes
 * anything. Scalar fields sit behind get/set properties over private backing fields. Repeated
 * fields expose a readonly list with a getter only, so the serializer and callers add to that list
 * instead of assigning a new one. Most contracts implement IExtensible by passing their own
 * extensionObject field by reference to Extensible.GetExtensionObject. Two contracts, BuyInfo and
 * BattleLog, are nested inside the message that holds their list. The tag numbers and data formats
 * make up the wire layout shared with the peer, so they must change only in step with it.
 */
namespace noblesse
{
    public partial class Response : global::ProtoBuf.IExtensible
    {
        public partial class GuildBattleEnter : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// The list is created with the object and is readonly, so every GuildBattleEnter
            /// starts with an empty list rather than null. A message read without tag 1 leaves it
            /// empty. Because the property has no setter, protobuf-net fills this same instance by
            /// adding elements during deserialization.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Common.GuildBattleMember> _user_guild_member_info = new global::System.Collections.Generic.List<Common.GuildBattleMember>();
            /// <summary>
            /// This is a repeated field with no IsRequired. Each element is written as its own
            /// tag-1 entry, and an empty list writes nothing. Renumbering the tag breaks any peer
            /// still using 1.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"user_guild_member_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Common.GuildBattleMember> user_guild_member_info
            {
                // Returns the same list instance on every call, so callers that add or remove
                // items change what the next serialization writes.
                get { return _user_guild_member_info; }
            }

            /// <summary>
            /// This second list of the same element type has its own tag, 2. Entries read under tag
            /// 1 never land here and entries here never go out under tag 1. The two lists are told
            /// apart only by tag number, so swapping the numbers would silently swap their
            /// contents.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Common.GuildBattleMember> _target_guild_member_info = new global::System.Collections.Generic.List<Common.GuildBattleMember>();
            [global::ProtoBuf.ProtoMember(2, Name = @"target_guild_member_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Common.GuildBattleMember> target_guild_member_info
            {
                get { return _target_guild_member_info; }
            }

            /// <summary>
            /// Explicit interface implementation: it is reachable only through an IExtensible
            /// reference. It passes the backing field by ref so the library helper can create the
            /// store on demand when createIfMissing is true and keep it in this instance. That
            /// store holds incoming fields whose tags this class does not declare.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"GuildBattleMemberCombatInfo")]
        public partial class GuildBattleMemberCombatInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// This field holds a message-typed value and stays null until it is set or tag 1 is
            /// read.
            /// </summary>
            private Common.GuildBattleTeam _target_team_list;
            /// <summary>
            /// IsRequired on a message member marks it as expected in every message.
            /// DataFormat.Default writes the nested GuildBattleTeam as a length-prefixed embedded
            /// message under tag 1.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"target_team_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.GuildBattleTeam target_team_list
            {
                get { return _target_team_list; }
                set { _target_team_list = value; }
            }

            /// <summary>
            /// The skill block travels as a second embedded message under tag 2. It is read and
            /// written independently of the team under tag 1, so either can be replaced without
            /// touching the other.
            /// </summary>
            private Common.PlayerSkill _target_skill;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"target_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.PlayerSkill target_skill
            {
                get { return _target_skill; }
                set { _target_skill = value; }
            }

            /// <summary>
            /// This field is the per-instance store for unknown fields that the GetExtensionObject
            /// below hands to the library. It stays null until something asks for it with
            /// createIfMissing set.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::ProtoBuf.ProtoContract(Name = @"GuildBattleMemberCombatStart")]
        public partial class GuildBattleMemberCombatStart : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// ZigZag encoding maps signed values to unsigned ones before the varint step, so small
            /// negative numbers stay short. For example, -1 becomes 1 and takes one byte, 3 becomes
            /// 6, and -3 becomes 5. A plain int32 varint would spend ten bytes on any negative
            /// value. The peer must use the same signed encoding for tag 1.
            /// </summary>
            private int _target_pos;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"target_pos", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int target_pos
            {
                get { return _target_pos; }
                set { _target_pos = value; }
            }

            /// <summary>
            /// This member is also ZigZag-encoded, under tag 2. Because IsRequired is set,
            /// protobuf-net writes it even when it is 0 instead of dropping it as a default value.
            /// </summary>
            private int _target_hp;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"target_hp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int target_hp
            {
                get { return _target_hp; }
                set { _target_hp = value; }
            }

            /// <summary>
            /// daily_point is tag 3 here but tag 2 in GuildBattleMemberCombatEnd. Tag numbers only
            /// mean something inside their own message, so a field's name is no guide to its wire
            /// position.
            /// </summary>
            private int _daily_point;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"daily_point", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int daily_point
            {
                get { return _daily_point; }
                set { _daily_point = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"GuildBattleRank")]
        public partial class GuildBattleRank : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// This is the only member of the message, a repeated embedded RaidGuildInfo under tag
            /// 1. An empty ranking serializes to zero bytes, and reading it back gives an empty
            /// list, not null.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Common.RaidGuildInfo> _guild_list = new global::System.Collections.Generic.List<Common.RaidGuildInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Common.RaidGuildInfo> guild_list
            {
                get { return _guild_list; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::ProtoBuf.ProtoContract(Name = @"GuildBattleMemberCombatEnd")]
        public partial class GuildBattleMemberCombatEnd : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// DataFormat.Default writes a bool as a varint 0 or 1. With IsRequired set, false is
            /// written explicitly instead of being omitted.
            /// </summary>
            private bool _combat_end_flag;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"combat_end_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool combat_end_flag
            {
                get { return _combat_end_flag; }
                set { _combat_end_flag = value; }
            }

            /// <summary>
            /// The value is ZigZag-encoded under tag 2, the same name and encoding as in
            /// GuildBattleMemberCombatStart but a different tag number.
            /// </summary>
            private int _daily_point;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"daily_point", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int daily_point
            {
                get { return _daily_point; }
                set { _daily_point = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"GuildBattleDailyLog")]
        public partial class GuildBattleDailyLog : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// The elements are Common.GuildBattleCombatLog messages, one tag-1 entry each. Items
            /// keep the order in which they were added or read.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Common.GuildBattleCombatLog> _battle_log = new global::System.Collections.Generic.List<Common.GuildBattleCombatLog>();
            [global::ProtoBuf.ProtoMember(1, Name = @"battle_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Common.GuildBattleCombatLog> battle_log
            {
                get { return _battle_log; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"GuildBattleLog")]
        public partial class GuildBattleLog : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Common. is required here. Inside Response.GuildBattleLog, an unqualified
            /// GuildBattleLog would bind to this enclosing class itself, and the list would then
            /// hold the wrong element type on the wire.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Common.GuildBattleLog> _battle_log = new global::System.Collections.Generic.List<Common.GuildBattleLog>();
            [global::ProtoBuf.ProtoMember(1, Name = @"battle_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Common.GuildBattleLog> battle_log
            {
                get { return _battle_log; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"GuildRaidDamageRank")]
        public partial class GuildRaidDamageRank : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// This is a repeated embedded RaidMemberInfo under tag 1. It stays an empty list when
            /// the message carries no entries.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Common.RaidMemberInfo> _raid_member_list = new global::System.Collections.Generic.List<Common.RaidMemberInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"raid_member_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Common.RaidMemberInfo> raid_member_list
            {
                get { return _raid_member_list; }
            }

            /// <summary>
            /// This single value has the same type as the list elements but is written on its own
            /// under tag 2. Changing an entry in raid_member_list does not change this field, and
            /// the reverse also holds.
            /// </summary>
            private Common.RaidMemberInfo _my_raid_info;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"my_raid_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.RaidMemberInfo my_raid_info
            {
                get { return _my_raid_info; }
                set { _my_raid_info = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"HotDealShopList")]
        public partial class HotDealShopList : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// This is a repeated int with ZigZag and no packing option, so each value is written
            /// with its own tag-1 key. For example, [5, -1] goes out as two sint32 entries carrying
            /// 10 and 1.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _shop_id = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(1, Name = @"shop_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public global::System.Collections.Generic.List<int> shop_id
            {
                get { return _shop_id; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::ProtoBuf.ProtoContract(Name = @"MyHotDealBuyList")]
        public partial class MyHotDealBuyList : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// The element type is the BuyInfo class nested inside this message, written with its
            /// full path. Each element is an embedded message under tag 1.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::noblesse.Response.MyHotDealBuyList.BuyInfo> _buy_info_list = new global::System.Collections.Generic.List<global::noblesse.Response.MyHotDealBuyList.BuyInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"buy_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Response.MyHotDealBuyList.BuyInfo> buy_info_list
            {
                get { return _buy_info_list; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            [global::ProtoBuf.ProtoContract(Name = @"BuyInfo")]
            public partial class BuyInfo : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Within BuyInfo, this is tag 1 and ZigZag-encoded. The numbering restarts at 1
                /// inside each nested contract.
                /// </summary>
                private int _shop_id;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"shop_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                public int shop_id
                {
                    get { return _shop_id; }
                    set { _shop_id = value; }
                }

                /// <summary>
                /// This member is ZigZag-encoded under tag 2 and is written even when it is 0
                /// because IsRequired is set.
                /// </summary>
                private int _buy_cnt;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"buy_cnt", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                public int buy_cnt
                {
                    get { return _buy_cnt; }
                    set { _buy_cnt = value; }
                }
                /// <summary>
                /// BuyInfo keeps its own unknown-field store, separate from the one in the
                /// enclosing MyHotDealBuyList. Unknown fields inside a nested entry stay with that
                /// entry.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"HeroRemodeling")]
        public partial class HeroRemodeling : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// This is the first of two required ZigZag scalars. It is written even when 0, so the
            /// receiver can tell a zero value from an old peer that never sent the field.
            /// </summary>
            private int _lab_index;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"lab_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int lab_index
            {
                get { return _lab_index; }
                set { _lab_index = value; }
            }

            /// <summary>
            /// Although named as an id, this is a 32-bit int under ZigZag. Values outside the int
            /// range cannot be carried by this field.
            /// </summary>
            private int _use_hero_uid;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"use_hero_uid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int use_hero_uid
            {
                get { return _use_hero_uid; }
                set { _use_hero_uid = value; }
            }

            /// <summary>
            /// This is a repeated ItemInfo under tag 3, following the two scalars. It may be empty,
            /// in which case nothing is written for tag 3.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Common.ItemInfo> _use_item = new global::System.Collections.Generic.List<Common.ItemInfo>();
            [global::ProtoBuf.ProtoMember(3, Name = @"use_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Common.ItemInfo> use_item
            {
                get { return _use_item; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"GetGuildBattlePosition")]
        public partial class GetGuildBattlePosition : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// This is a repeated embedded GuildBattlePosition under tag 1. It is filled by adding
            /// elements into the readonly list.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Common.GuildBattlePosition> _member_info = new global::System.Collections.Generic.List<Common.GuildBattlePosition>();
            [global::ProtoBuf.ProtoMember(1, Name = @"member_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Common.GuildBattlePosition> member_info
            {
                get { return _member_info; }
            }

            /// <summary>
            /// This is a second, independent repeated list of ZigZag ints under tag 2. Nothing in
            /// this class ties its length or order to member_info, so any pairing between them is
            /// up to the code that fills them.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _position_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(2, Name = @"position_list", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public global::System.Collections.Generic.List<int> position_list
            {
                get { return _position_list; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"RemodelingChange")]
        public partial class RemodelingChange : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// The use_item list here is tag 1, while the member with the same name in
            /// HeroRemodeling is tag 3. Bytes of one message cannot be read as the other.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Common.ItemInfo> _use_item = new global::System.Collections.Generic.List<Common.ItemInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"use_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Common.ItemInfo> use_item
            {
                get { return _use_item; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"WakeChange")]
        public partial class WakeChange : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// This is a single embedded ItemInfo under tag 1. It stays null until it is set or
            /// read.
            /// </summary>
            private Common.ItemInfo _change_info;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.ItemInfo change_info
            {
                get { return _change_info; }
                set { _change_info = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"FriendShipFight")]
        public partial class FriendShipFight : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Unlike the GuildBattleTeam members in the other contracts, this member is typed
            /// Common.TeamInfo. Its payload is therefore a different embedded message layout.
            /// </summary>
            private Common.TeamInfo _target_info;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"target_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.TeamInfo target_info
            {
                get { return _target_info; }
                set { _target_info = value; }
            }

            /// <summary>
            /// This is an embedded PlayerSkill under tag 2, the same pattern as
            /// GuildBattleMemberCombatInfo.target_skill.
            /// </summary>
            private Common.PlayerSkill _target_skill;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"target_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.PlayerSkill target_skill
            {
                get { return _target_skill; }
                set { _target_skill = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"HallOfFame")]
        public partial class HallOfFame : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// This is a repeated embedded HallOfFameInfo under tag 1. It is the message's only
            /// data member.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Common.HallOfFameInfo> _hall_of_fame_info = new global::System.Collections.Generic.List<Common.HallOfFameInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"hall_of_fame_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Common.HallOfFameInfo> hall_of_fame_info
            {
                get { return _hall_of_fame_info; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::ProtoBuf.ProtoContract(Name = @"StaminaBattleEnd")]
        public partial class StaminaBattleEnd : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// This is the first of three required ZigZag ints in this message. All three are
            /// written on every serialization, zeros included.
            /// </summary>
            private int _honor_point;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"honor_point", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int honor_point
            {
                get { return _honor_point; }
                set { _honor_point = value; }
            }

            /// <summary>
            /// This member is tag 2. ZigZag keeps it compact for small or negative values.
            /// </summary>
            private int _cur_rank;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"cur_rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int cur_rank
            {
                get { return _cur_rank; }
                set { _cur_rank = value; }
            }

            /// <summary>
            /// This member is tag 3. The other contracts in this document that declare battle_point
            /// use different tag numbers for it.
            /// </summary>
            private int _battle_point;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"battle_point", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int battle_point
            {
                get { return _battle_point; }
                set { _battle_point = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"StaminaBattleInfo")]
        public partial class StaminaBattleInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The element type is the BattleLog class nested below, not a Common type. Entries are
            /// embedded messages under tag 1, and the list comes first in tag order ahead of twelve
            /// scalar or message members.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::noblesse.Response.StaminaBattleInfo.BattleLog> _battle_log = new global::System.Collections.Generic.List<global::noblesse.Response.StaminaBattleInfo.BattleLog>();
            [global::ProtoBuf.ProtoMember(1, Name = @"battle_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Response.StaminaBattleInfo.BattleLog> battle_log
            {
                get { return _battle_log; }
            }

            /// <summary>
            /// Required ZigZag int under tag 2. The numbering continues on from the list at tag 1.
            /// </summary>
            private int _my_rank;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"my_rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int my_rank
            {
                get { return _my_rank; }
                set { _my_rank = value; }
            }

            /// <summary>
            /// This member is tag 3. In StaminaBattleReMatch the same name is tag 2.
            /// </summary>
            private int _battle_start_rank;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"battle_start_rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int battle_start_rank
            {
                get { return _battle_start_rank; }
                set { _battle_start_rank = value; }
            }

            /// <summary>
            /// This member is tag 4 and ZigZag-encoded. BattleLog below also has a member named
            /// win_cnt, which is a separate field in a separate message.
            /// </summary>
            private int _win_cnt;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"win_cnt", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int win_cnt
            {
                get { return _win_cnt; }
                set { _win_cnt = value; }
            }

            /// <summary>
            /// This member is tag 5 and ZigZag-encoded. It is written even when 0.
            /// </summary>
            private int _lose_cnt;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"lose_cnt", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int lose_cnt
            {
                get { return _lose_cnt; }
                set { _lose_cnt = value; }
            }

            /// <summary>
            /// This member is tag 6 and ZigZag-encoded.
            /// </summary>
            private int _battle_point;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"battle_point", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int battle_point
            {
                get { return _battle_point; }
                set { _battle_point = value; }
            }

            /// <summary>
            /// A string with DataFormat.Default goes on the wire as length-prefixed UTF-8 under tag
            /// 7. It stays null until it is set or read.
            /// </summary>
            private string _target_nick_name;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"target_nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string target_nick_name
            {
                get { return _target_nick_name; }
                set { _target_nick_name = value; }
            }

            /// <summary>
            /// This member is tag 8 and ZigZag-encoded.
            /// </summary>
            private int _target_level;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"target_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int target_level
            {
                get { return _target_level; }
                set { _target_level = value; }
            }

            /// <summary>
            /// This member is tag 9 and ZigZag-encoded.
            /// </summary>
            private int _target_point;
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"target_point", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int target_point
            {
                get { return _target_point; }
                set { _target_point = value; }
            }

            /// <summary>
            /// This member is tag 10. Tags 10 and above still fit a one-byte key for these wire
            /// types, so the numbering does not make them more costly.
            /// </summary>
            private int _target_rank;
            [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"target_rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int target_rank
            {
                get { return _target_rank; }
                set { _target_rank = value; }
            }

            /// <summary>
            /// This is an embedded ItemInfo under tag 11.
            /// </summary>
            private Common.ItemInfo _target_leader_info;
            [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"target_leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.ItemInfo target_leader_info
            {
                get { return _target_leader_info; }
                set { _target_leader_info = value; }
            }

            /// <summary>
            /// This is the backing field for the tag-12 GuildBattleTeam. It is null until it is set
            /// or read.
            /// </summary>
            private Common.GuildBattleTeam _target_team;

            [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"target_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.GuildBattleTeam target_team
            {
                get { return _target_team; }
                set { _target_team = value; }
            }

            /// <summary>
            /// This is an embedded PlayerSkill under tag 13, the last declared member. Anything
            /// past tag 13 from the peer ends up in the extension store.
            /// </summary>
            private Common.PlayerSkill _target_skill;
            [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"target_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.PlayerSkill target_skill
            {
                get { return _target_skill; }
                set { _target_skill = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [global::ProtoBuf.ProtoContract(Name = @"BattleLog")]
            public partial class BattleLog : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Within BattleLog, numbering restarts at 1. This string is written as
                /// length-prefixed UTF-8.
                /// </summary>
                private string _nick_name;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string nick_name
                {
                    get { return _nick_name; }
                    set { _nick_name = value; }
                }

                /// <summary>
                /// This member is tag 2 and ZigZag-encoded.
                /// </summary>
                private int _level;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                public int level
                {
                    get { return _level; }
                    set { _level = value; }
                }

                /// <summary>
                /// This member is tag 3 and ZigZag-encoded.
                /// </summary>
                private int _battle_point;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"battle_point", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                public int battle_point
                {
                    get { return _battle_point; }
                    set { _battle_point = value; }
                }

                /// <summary>
                /// This member is tag 4 and ZigZag-encoded.
                /// </summary>
                private int _win_cnt;
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"win_cnt", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                public int win_cnt
                {
                    get { return _win_cnt; }
                    set { _win_cnt = value; }
                }
                /// <summary>
                /// Each BattleLog entry keeps its own unknown-field store, separate from the parent
                /// StaminaBattleInfo.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"StaminaBattleReMatch")]
        public partial class StaminaBattleReMatch : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The names here match the members of StaminaBattleInfo from tag 2 onward, but they
            /// are numbered from 1. For example, target_nick_name is tag 3 here and tag 7 there, so
            /// the two messages are not interchangeable on the wire.
            /// </summary>
            private int _my_rank;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"my_rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int my_rank
            {
                get { return _my_rank; }
                set { _my_rank = value; }
            }

            /// <summary>
            /// This member is tag 2 and ZigZag-encoded.
            /// </summary>
            private int _battle_start_rank;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"battle_start_rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int battle_start_rank
            {
                get { return _battle_start_rank; }
                set { _battle_start_rank = value; }
            }

            /// <summary>
            /// This member is a length-prefixed UTF-8 string under tag 3.
            /// </summary>
            private string _target_nick_name;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"target_nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string target_nick_name
            {
                get { return _target_nick_name; }
                set { _target_nick_name = value; }
            }

            /// <summary>
            /// This member is tag 4 and ZigZag-encoded.
            /// </summary>
            private int _target_level;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"target_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int target_level
            {
                get { return _target_level; }
                set { _target_level = value; }
            }

            /// <summary>
            /// This member is tag 5 and ZigZag-encoded.
            /// </summary>
            private int _target_point;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"target_point", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int target_point
            {
                get { return _target_point; }
                set { _target_point = value; }
            }

            /// <summary>
            /// This member is tag 6 and ZigZag-encoded.
            /// </summary>
            private int _target_rank;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"target_rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int target_rank
            {
                get { return _target_rank; }
                set { _target_rank = value; }
            }

            /// <summary>
            /// This is an embedded ItemInfo under tag 7.
            /// </summary>
            private Common.ItemInfo _target_leader_info;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"target_leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.ItemInfo target_leader_info
            {
                get { return _target_leader_info; }
                set { _target_leader_info = value; }
            }

            /// <summary>
            /// This is an embedded GuildBattleTeam under tag 8.
            /// </summary>
            private Common.GuildBattleTeam _target_team;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"target_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.GuildBattleTeam target_team
            {
                get { return _target_team; }
                set { _target_team = value; }
            }

            /// <summary>
            /// This is an embedded PlayerSkill under tag 9.
            /// </summary>
            private Common.PlayerSkill _target_skill;
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"target_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.PlayerSkill target_skill
            {
                get { return _target_skill; }
                set { _target_skill = value; }
            }

            /// <summary>
            /// This member is tag 10, the one field that StaminaBattleInfo lacks. It is
            /// ZigZag-encoded and written even when 0.
            /// </summary>
            private int _use_cash;
            [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"use_cash", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int use_cash
            {
                get { return _use_cash; }
                set { _use_cash = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::ProtoBuf.ProtoContract(Name = @"StaminaBattleRank")]
        public partial class StaminaBattleRank : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// This is a repeated embedded PVPListInfo under tag 1. Reading it adds into the
            /// existing list.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Common.PVPListInfo> _rank_info = new global::System.Collections.Generic.List<Common.PVPListInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"rank_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Common.PVPListInfo> rank_info
            {
                get { return _rank_info; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::ProtoBuf.ProtoContract(Name = @"EquipEnchantMain")]
        public partial class EquipEnchantMain : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// This is a required ZigZag int under tag 1.
            /// </summary>
            private int _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }

            /// <summary>
            /// This member is tag 2 and ZigZag-encoded. It is written even when 0 because
            /// IsRequired is set.
            /// </summary>
            private int _enchant_lv;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"enchant_lv", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int enchant_lv
            {
                get { return _enchant_lv; }
                set { _enchant_lv = value; }
            }

            /// <summary>
            /// This member is tag 3 and ZigZag-encoded.
            /// </summary>
            private int _enchant_exp;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"enchant_exp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int enchant_exp
            {
                get { return _enchant_exp; }
                set { _enchant_exp = value; }
            }

            private int _use_honor;
            private global::ProtoBuf.IExtension extensionObject;
        }
    }
}
