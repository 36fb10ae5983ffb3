/*
 * Declares protobuf-net message contracts nested inside Response, one per server reply: hero
 * enchant, compose, evolution, transcend and wake results, equipment changes, daily and wave
 * dungeon results, wave rankings, reward claims and inventory size. None of the types contain
 * logic. A protobuf-net serializer creates each one through its parameterless constructor, then
 * fills properties by the numeric tag in each ProtoMember attribute, and writes them back out by
 * the same tags. Collection properties are get-only lists created with the object, so decoding
 * appends into them. Nested types such as leaderInfo, WaveList and WaveRank travel as
 * length-prefixed submessages of their parent.
 */
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;


namespace noblesse
{
    public partial class Response : global::ProtoBuf.IExtensible
    {

        public partial class HeroEnchant : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// Tag 2 is the wire identity of this value, not the property name. Renaming the
            /// property is harmless, but changing the number stops the two sides from matching
            /// fields. IsRequired = true makes the serializer write the field even when it holds 0,
            /// so a value of 0 still goes out as the key byte 0x10 (field 2, varint wire type)
            /// followed by one zero byte.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int enchant_lv
            {
                get { return _enchant_lv; }
                set { _enchant_lv = value; }
            }

            /// <summary>
            /// TwosComplement encodes the int as a plain varint, so small non-negative values are
            /// short: 5 takes one byte and 300 takes two. A negative value is sign-extended to 64
            /// bits and takes ten bytes, which matters only if a sender ever puts a negative number
            /// here.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int enchant_exp
            {
                get { return _enchant_exp; }
                set { _enchant_exp = value; }
            }

            /// <summary>
            /// There is no setter: on decode, protobuf-net calls Add on the list this getter
            /// returns, once per element. Without IsPacked, each int is written as its own tag-4
            /// entry, so a list of three values produces three key/value pairs. An empty list
            /// writes nothing, and a reader cannot tell that apart from an absent field.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name = @"material_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> material_list
            {
                get { return _material_list; }
            }

            /// <summary>
            /// Required like the other scalar fields, so a cost of 0 is written explicitly rather
            /// than left out. Decoding therefore always overwrites this property when the sender
            /// followed the same contract.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_money
            {
                get { return _use_money; }
                set { _use_money = value; }
            }

            /// <summary>
            /// Explicit interface implementation that protobuf-net calls to park fields whose tag
            /// has no matching property. The store is created only when createIfMissing is true, so
            /// a message with no unknown tags allocates nothing. Unknown fields then survive a
            /// decode and are emitted again on re-encode instead of being dropped.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Reply with two uid ints, one Common.ItemInfo and three count ints, all marked required.
        /// The five ints are therefore on the wire even at 0, and their tags 1 to 6 follow
        /// declaration order, which is also the order protobuf-net writes them.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"HeroCompose")]
        public class HeroCompose : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The empty public constructor gives protobuf-net an instance to fill before it
            /// assigns decoded fields. Every int starts at 0 and new_hero at null until tag 3 is
            /// read.
            /// </summary>
            public HeroCompose()
            {
            }

            private int _hero_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int hero_uid
            {
                get { return _hero_uid; }
                set { _hero_uid = value; }
            }
            private int _delete_uid;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"delete_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int delete_uid
            {
                get { return _delete_uid; }
                set { _delete_uid = value; }
            }
            /// <summary>
            /// A class-typed member with DataFormat.Default is encoded as a length-prefixed
            /// embedded message under tag 3. Decoding builds a Common.ItemInfo from those bytes and
            /// assigns it through the setter, so the property holds a separate object from anything
            /// the caller had set before decoding.
            /// </summary>
            private Common.ItemInfo _new_hero;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"new_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.ItemInfo new_hero
            {
                get { return _new_hero; }
                set { _new_hero = value; }
            }
            private int _use_money;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_money
            {
                get { return _use_money; }
                set { _use_money = value; }
            }
            private int _use_main_cnt;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"use_main_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_main_cnt
            {
                get { return _use_main_cnt; }
                set { _use_main_cnt = value; }
            }
            private int _use_sub_cnt;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"use_sub_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_sub_cnt
            {
                get { return _use_sub_cnt; }
                set { _use_sub_cnt = value; }
            }

            /// <summary>
            /// Backing slot for the unknown-field store used by GetExtensionObject below. It stays
            /// null until the serializer asks for it with createIfMissing true, which it does only
            /// when it meets a tag this class does not declare.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Reply whose body is only a repeated list of leaderInfo entries, each a team_index and
        /// slot_num pair. With an empty list, the encoded message body is zero bytes long.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"DeleteTeamAll")]
        public class DeleteTeamAll : global::ProtoBuf.IExtensible
        {
            public DeleteTeamAll()
            {
            }

            /// <summary>
            /// Readonly and initialised inline, so it is never null: callers can iterate without a
            /// null check. Decoding appends one leaderInfo per tag-1 submessage in wire order, so
            /// list order matches the sender's order, and duplicates are kept as separate entries.
            /// </summary>
            private readonly List<Response.DeleteTeamAll.leaderInfo> _leader_list = new List<Response.DeleteTeamAll.leaderInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"leader_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<Response.DeleteTeamAll.leaderInfo> leader_list
            {
                get { return _leader_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// Contract for one element of leader_list. Its tags 1 and 2 are numbered inside its
            /// own submessage, independent of the parent, so reusing tag 1 here does not clash with
            /// leader_list's tag 1.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name = @"leaderInfo")]
            public class leaderInfo : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Needed so protobuf-net can create a fresh element for each tag-1 submessage
                /// before reading team_index and slot_num into it.
                /// </summary>
                public leaderInfo()
                {
                }

                private int _team_index;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"team_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int team_index
                {
                    get { return _team_index; }
                    set { _team_index = value; }
                }
                private int _slot_num;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"slot_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int slot_num
                {
                    get { return _slot_num; }
                    set { _slot_num = value; }
                }

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

        }

        /// <summary>
        /// Flat reply of three required ints under tags 1 to 3. Each is always written, so a
        /// receiver sees explicit zeros rather than absent fields when a cost is nothing.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"HeroEvolution")]
        public class HeroEvolution : global::ProtoBuf.IExtensible
        {
            public HeroEvolution()
            {
            }

            /// <summary>
            /// Tag 1 carries the id as a varint; the value passes through unchanged and is not
            /// checked against anything in this class.
            /// </summary>
            private int _new_hero_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"new_hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int new_hero_id
            {
                get { return _new_hero_id; }
                set { _new_hero_id = value; }
            }
            private int _use_money;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_money
            {
                get { return _use_money; }
                set { _use_money = value; }
            }
            private int _use_stone;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"use_stone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// Reply with four required ints. hero_uid and material_uid share the same varint encoding
        /// and differ only by tag (1 and 2), so swapping their tag numbers would silently swap the
        /// values on decode.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"HeroTranscend")]
        public class HeroTranscend : global::ProtoBuf.IExtensible
        {
            public HeroTranscend()
            {
            }

            private int _hero_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int hero_uid
            {
                get { return _hero_uid; }
                set { _hero_uid = value; }
            }
            private int _material_uid;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"material_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int material_uid
            {
                get { return _material_uid; }
                set { _material_uid = value; }
            }
            /// <summary>
            /// A plain int, so any value the sender encodes, including 0 or a negative number, is
            /// accepted as is. A negative value costs ten bytes on the wire.
            /// </summary>
            private int _transcend_lv;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"transcend_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int transcend_lv
            {
                get { return _transcend_lv; }
                set { _transcend_lv = value; }
            }
            private int _use_money;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_money
            {
                get { return _use_money; }
                set { _use_money = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Same shape as HeroEvolution plus a leading hero_uid and a select_id; all four ints are
        /// required and written in tag order 1 to 4.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"HeroWake")]
        public class HeroWake : global::ProtoBuf.IExtensible
        {
            public HeroWake()
            {
            }

            private int _hero_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int hero_uid
            {
                get { return _hero_uid; }
                set { _hero_uid = value; }
            }
            private int _select_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"select_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int select_id
            {
                get { return _select_id; }
                set { _select_id = value; }
            }
            private int _use_money;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_money
            {
                get { return _use_money; }
                set { _use_money = value; }
            }
            private int _use_stone;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"use_stone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// Flat reply of four required ints. The cost field here is named use_gold, while the hero
        /// replies use use_money, so code reading costs across several of these types must handle
        /// both property names.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EquipItem")]
        public class EquipItem : global::ProtoBuf.IExtensible
        {
            public EquipItem()
            {
            }

            private int _hero_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int hero_uid
            {
                get { return _hero_uid; }
                set { _hero_uid = value; }
            }
            private int _equip_uid;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"equip_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int equip_uid
            {
                get { return _equip_uid; }
                set { _equip_uid = value; }
            }
            /// <summary>
            /// Tag 3, required; the int is stored exactly as decoded with no bounds applied by this
            /// class.
            /// </summary>
            private int _slot;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int slot
            {
                get { return _slot; }
                set { _slot = value; }
            }
            private int _use_gold;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"use_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_gold
            {
                get { return _use_gold; }
                set { _use_gold = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Reply sharing its layout idea with EvolutionEquipItem below: tag 1 is type and tag 4 is
        /// use_honor in both. Tags 2 and 3 differ in meaning between the two contracts, so a
        /// payload decoded with the wrong one still parses without error but fills the wrong
        /// properties.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EnchantEquipItem")]
        public class EnchantEquipItem : global::ProtoBuf.IExtensible
        {
            public EnchantEquipItem()
            {
            }

            private int _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _enchant_lv;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int enchant_lv
            {
                get { return _enchant_lv; }
                set { _enchant_lv = value; }
            }
            /// <summary>
            /// Required, so it is written even when 0; a value of 300 encodes as the key byte for
            /// tag 3 plus two varint bytes.
            /// </summary>
            private int _enchant_exp;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int enchant_exp
            {
                get { return _enchant_exp; }
                set { _enchant_exp = value; }
            }
            private int _use_honor;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"use_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_honor
            {
                get { return _use_honor; }
                set { _use_honor = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Reply of two required ints, a repeated int list and a required cost. The list sits
        /// between the scalar tags at tag 3, but protobuf-net matches by tag, not position, so the
        /// order of declarations in the class does not affect decoding.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EvolutionEquipItem")]
        public class EvolutionEquipItem : global::ProtoBuf.IExtensible
        {
            public EvolutionEquipItem()
            {
            }

            private int _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _next_index;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"next_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int next_index
            {
                get { return _next_index; }
                set { _next_index = value; }
            }

            /// <summary>
            /// Readonly and created with the object, so it is never null. Each decoded tag-3 int is
            /// appended, and because it is not packed, every element is written as its own
            /// key/value pair; two entries such as 4 and 4 are kept as duplicates.
            /// </summary>
            private readonly List<int> _add_option = new List<int>();
            [global::ProtoBuf.ProtoMember(3, Name = @"add_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> add_option
            {
                get { return _add_option; }
            }

            private int _use_honor;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"use_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_honor
            {
                get { return _use_honor; }
                set { _use_honor = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Reply mixing two repeated message lists (tags 1 and 3) with a required int (tag 2).
        /// Lists that are empty contribute no bytes, while use_ticket is always present.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EndDailyDungeon")]
        public class EndDailyDungeon : global::ProtoBuf.IExtensible
        {
            public EndDailyDungeon()
            {
            }

            /// <summary>
            /// Each Common.HeroExpInfo travels as its own length-prefixed tag-1 submessage and is
            /// appended in wire order. The list is never null, but it may be empty when the sender
            /// wrote no entries.
            /// </summary>
            private readonly List<Common.HeroExpInfo> _hero_exp_list = new List<Common.HeroExpInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"hero_exp_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<Common.HeroExpInfo> hero_exp_list
            {
                get { return _hero_exp_list; }
            }

            /// <summary>
            /// Required varint under tag 2; it is written even at 0, so the field's presence alone
            /// never signals that anything was spent.
            /// </summary>
            private int _use_ticket;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"use_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_ticket
            {
                get { return _use_ticket; }
                set { _use_ticket = value; }
            }

            /// <summary>
            /// Appended to on decode like hero_exp_list. Entries are separate Common.ItemInfo
            /// objects, and repeated items are not merged, so two entries for the same item stay
            /// two entries.
            /// </summary>
            private readonly List<Common.ItemInfo> _reward_list = new List<Common.ItemInfo>();
            [global::ProtoBuf.ProtoMember(3, Name = @"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<Common.ItemInfo> reward_list
            {
                get { return _reward_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Reply pairing one required hero_uid with a repeated list of int uids. An empty
        /// equip_uid_list encodes to nothing, leaving only the hero_uid field in the body.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EquipItemAllRelease")]
        public class EquipItemAllRelease : global::ProtoBuf.IExtensible
        {
            public EquipItemAllRelease()
            {
            }

            private int _hero_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int hero_uid
            {
                get { return _hero_uid; }
                set { _hero_uid = value; }
            }

            /// <summary>
            /// Unpacked repeated int under tag 2: each uid is its own key/value pair, appended in
            /// wire order into a list that exists from construction.
            /// </summary>
            private readonly List<int> _equip_uid_list = new List<int>();
            [global::ProtoBuf.ProtoMember(2, Name = @"equip_uid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> equip_uid_list
            {
                get { return _equip_uid_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Reply of two required ints. Both are sent even at 0, so a receiver can read both costs
        /// without presence checks.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"StartWaveDungeon")]
        public class StartWaveDungeon : global::ProtoBuf.IExtensible
        {
            public StartWaveDungeon()
            {
            }

            private int _use_ticket;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"use_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_ticket
            {
                get { return _use_ticket; }
                set { _use_ticket = value; }
            }
            private int _use_cash;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"use_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_cash
            {
                get { return _use_cash; }
                set { _use_cash = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Reply with four required fields and one optional int. The optional one behaves
        /// differently on the wire from the others.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EndWaveDungeon")]
        public class EndWaveDungeon : global::ProtoBuf.IExtensible
        {
            public EndWaveDungeon()
            {
            }

            private int _ranking;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int ranking
            {
                get { return _ranking; }
                set { _ranking = value; }
            }
            private int _total_cnt;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"total_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int total_cnt
            {
                get { return _total_cnt; }
                set { _total_cnt = value; }
            }
            /// <summary>
            /// A bool with DataFormat.Default is a varint of 0 or 1 under tag 3. Because it is
            /// required, false is still written as an explicit zero.
            /// </summary>
            private bool _refresh;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"refresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool refresh
            {
                get { return _refresh; }
                set { _refresh = value; }
            }
            private int _honor_point;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"honor_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int honor_point
            {
                get { return _honor_point; }
                set { _honor_point = value; }
            }
            /// <summary>
            /// IsRequired = false together with DefaultValue(0) lets protobuf-net skip the field
            /// when it equals 0. A receiver then sees the initial 0 from this initialiser, so an
            /// index of 0 and an absent index decode to the same value.
            /// </summary>
            private int _adventure_index = default(int);
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"adventure_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int adventure_index
            {
                get { return _adventure_index; }
                set { _adventure_index = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Reply with one repeated WaveList and seven optional members. Every optional scalar has
        /// DefaultValue matching its initialiser, so a value equal to the default is left off the
        /// wire and decodes back to that same default. A reply holding only defaults and an empty
        /// list therefore encodes to zero bytes.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"WaveDungeonInfo")]
        public class WaveDungeonInfo : global::ProtoBuf.IExtensible
        {
            public WaveDungeonInfo()
            {
            }

            /// <summary>
            /// Never null and filled by appending one WaveList per tag-1 submessage, preserving the
            /// sender's order.
            /// </summary>
            private readonly List<Response.WaveDungeonInfo.WaveList> _wave_list = new List<Response.WaveDungeonInfo.WaveList>();
            [global::ProtoBuf.ProtoMember(1, Name = @"wave_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<Response.WaveDungeonInfo.WaveList> wave_list
            {
                get { return _wave_list; }
            }

            /// <summary>
            /// Optional submessage with default null. When null it is not written, and after
            /// decoding it stays null unless tag 2 was present, so readers must null-check before
            /// using it.
            /// </summary>
            private Common.WaveInfo _cur_info = null;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cur_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [DefaultValue(null)]
            public Common.WaveInfo cur_info
            {
                get { return _cur_info; }
                set { _cur_info = value; }
            }
            /// <summary>
            /// Optional varint defaulting to 0. A sender's 0 is omitted and decodes back to 0, so 0
            /// cannot be told apart from "not sent".
            /// </summary>
            private int _cur_ranking = default(int);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cur_ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int cur_ranking
            {
                get { return _cur_ranking; }
                set { _cur_ranking = value; }
            }
            /// <summary>
            /// Tag 4, optional. It is distinct from total_count under tag 8; the two are separate
            /// fields, and setting one leaves the other unchanged.
            /// </summary>
            private int _total_cnt = default(int);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"total_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int total_cnt
            {
                get { return _total_cnt; }
                set { _total_cnt = value; }
            }
            /// <summary>
            /// Optional int under tag 5 with default 0. Only non-zero values are written; for
            /// example, 150 encodes as one key byte plus two varint bytes.
            /// </summary>
            private int _guage_score = default(int);
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"guage_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int guage_score
            {
                get { return _guage_score; }
                set { _guage_score = value; }
            }
            private int _guage_last_reward = default(int);
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"guage_last_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int guage_last_reward
            {
                get { return _guage_last_reward; }
                set { _guage_last_reward = value; }
            }
            /// <summary>
            /// Optional bool defaulting to false. Only true is written, as a single varint 1, and
            /// an absent tag 7 leaves it false.
            /// </summary>
            private bool _rank_reward = default(bool);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"rank_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool rank_reward
            {
                get { return _rank_reward; }
                set { _rank_reward = value; }
            }
            /// <summary>
            /// Separate optional int under tag 8, independent of total_cnt above. Each has its own
            /// tag, and both are omitted when 0.
            /// </summary>
            private int _total_count = default(int);
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"total_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int total_count
            {
                get { return _total_count; }
                set { _total_count = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

          /// <summary>
          /// Element type of wave_list. Its three fields are required and numbered within its own
          /// submessage, so its tag 1 is unrelated to the parent's tag 1.
          /// </summary>
          [global::ProtoBuf.ProtoContract(Name = @"WaveList")]
          public class WaveList : global::ProtoBuf.IExtensible
          {
            public WaveList()
            {
            }


            /// <summary>
            /// Required varint, so it is present even when 0 and decodes as written for every
            /// element.
            /// </summary>
            private int _wave_inning;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"wave_inning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int wave_inning
            {
              get { return _wave_inning; }
              set { _wave_inning = value; }
            }
            /// <summary>
            /// Required embedded Common.WaveInfo. Each WaveList gets its own instance built from
            /// its submessage bytes.
            /// </summary>
            private Common.WaveInfo _wave_info;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"wave_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.WaveInfo wave_info
            {
              get { return _wave_info; }
              set { _wave_info = value; }
            }
            private int _ranking;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int ranking
            {
              get { return _ranking; }
              set { _ranking = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
          }
        }

        /// <summary>
        /// Reply holding only a repeated WaveRank list. With no entries, the body encodes to zero
        /// bytes and decodes to an empty, non-null list.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"WaveRankingList")]
        public class WaveRankingList : global::ProtoBuf.IExtensible
        {
            public WaveRankingList()
            {
            }

            /// <summary>
            /// Decoding appends one WaveRank per tag-1 submessage in wire order. The rank values
            /// inside the entries are not used to sort or deduplicate anything here.
            /// </summary>
            private readonly List<Response.WaveRankingList.WaveRank> _wave_rank = new List<Response.WaveRankingList.WaveRank>();
            [global::ProtoBuf.ProtoMember(1, Name = @"wave_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<Response.WaveRankingList.WaveRank> wave_rank
            {
              get { return _wave_rank; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

          /// <summary>
          /// One ranking row: four scalar fields and two embedded messages, all required, numbered
          /// 1 to 6 inside the row's own submessage.
          /// </summary>
          [global::ProtoBuf.ProtoContract(Name = @"WaveRank")]
          public class WaveRank : global::ProtoBuf.IExtensible
          {
            public WaveRank()
            {
            }


            /// <summary>
            /// Plain int; the list position and this value are independent, so code wanting rank
            /// order must read this field rather than rely on the index.
            /// </summary>
            private int _rank;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int rank
            {
              get { return _rank; }
              set { _rank = value; }
            }
            private int _user_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int user_id
            {
              get { return _user_id; }
              set { _user_id = value; }
            }
            /// <summary>
            /// With DataFormat.Default, a string is written as a length-prefixed UTF-8 byte
            /// sequence under tag 3. Non-ASCII characters take more than one byte each, so the
            /// length prefix can exceed the character count.
            /// </summary>
            private string _nick_name;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string nick_name
            {
              get { return _nick_name; }
              set { _nick_name = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int level
            {
              get { return _level; }
              set { _level = value; }
            }
            /// <summary>
            /// Embedded message under tag 5, built as a new Common.WaveInfo per row. This is the
            /// same contract type used by WaveDungeonInfo.cur_info and WaveList.wave_info.
            /// </summary>
            private Common.WaveInfo _wave_info;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"wave_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.WaveInfo wave_info
            {
              get { return _wave_info; }
              set { _wave_info = value; }
            }
            /// <summary>
            /// Required embedded Common.ItemInfo under tag 6, the same contract type HeroCompose
            /// uses for new_hero.
            /// </summary>
            private Common.ItemInfo _leader_info;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public Common.ItemInfo leader_info
            {
              get { return _leader_info; }
              set { _leader_info = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
          }
        }

        /// <summary>
        /// Single required int under tag 1. WaveRankReward below has the identical layout, so a
        /// payload for one decodes as the other without error; only the surrounding code decides
        /// which contract to apply.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"WaveGuageReward")]
        public class WaveGuageReward : global::ProtoBuf.IExtensible
        {
            public WaveGuageReward()
            {
            }

            private int _reward_index;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"reward_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int reward_index
            {
                get { return _reward_index; }
                set { _reward_index = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Same wire layout as WaveGuageReward: one required reward_index varint under tag 1,
        /// always written even at 0.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"WaveRankReward")]
        public class WaveRankReward : global::ProtoBuf.IExtensible
        {
            public WaveRankReward()
            {
            }

            private int _reward_index;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"reward_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int reward_index
            {
                get { return _reward_index; }
                set { _reward_index = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoContract(Name = @"InvenExtend")]
        public partial class InvenExtend : global::ProtoBuf.IExtensible
        {
          /// <summary>
          /// Gives protobuf-net an empty instance to fill; both ints start at 0 until their tags
          /// are read.
          /// </summary>
          public InvenExtend()
          {
          }

          /// <summary>
          /// Required varint under tag 1, written even at 0, so a receiver always gets an explicit
          /// value.
          /// </summary>
          private int _inven_type;
          [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"inven_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int inven_type
          {
            get { return _inven_type; }
            set { _inven_type = value; }
          }
          /// <summary>
          /// Required varint under tag 2; the number is passed through unchanged, with no cap or
          /// lower bound enforced by this class.
          /// </summary>
          private int _inven_max;
          [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"inven_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int inven_max
          {
            get { return _inven_max; }
            set { _inven_max = value; }
          }
          private int _use_cash;
          private global::ProtoBuf.IExtension extensionObject;
        }
  }
}
