/*
 * Declares protobuf-net message contracts nested under Response, each a plain data holder that
 * protobuf-net reads and writes by the numeric tags in its ProtoMember attributes. A message is
 * filled either by protobuf-net during deserialization or by code setting properties before
 * serialization. No member calls another. Each class keeps its own lazily created extension store
 * for fields its contract does not declare. Scalar and nested-message members are settable, while
 * repeated members are getter-only lists created empty with the object, so the serializer appends
 * into them and callers add items instead of replacing the list. Most scalars are marked required
 * and are written even when zero or false; the two adventure_index members are the only optional
 * scalars.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace noblesse
{
    public partial class Response : global::ProtoBuf.IExtensible
    {
        public partial class InvenExtend : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tag 3 on the wire, so its key byte is (3 &lt;&lt; 3) | 0 = 0x18. Because IsRequired
            /// is true, protobuf-net writes the value even when it is 0. TwosComplement stores it
            /// as a plain varint: 300 becomes the two bytes 0xAC 0x02, while any negative value
            /// takes ten bytes.
            /// </summary>
            [ProtoMember(3, IsRequired = true, Name = @"use_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_cash
            {
                get { return _use_cash; }
                set { _use_cash = value; }
            }
            /// <summary>
            /// Gives protobuf-net a place to keep fields read from the stream that this contract
            /// has no member for, so they are written out again if the object is reserialized. When
            /// createIfMissing is false and nothing has been stored yet, it returns null instead of
            /// allocating.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Reply with a single required int at tag 1. The Name in ProtoContract and ProtoMember
        /// only labels the message and field in generated schemas. The bytes on the wire depend
        /// only on the tag numbers, so renaming is harmless, but changing a number breaks every
        /// peer that still uses the old one.
        /// </summary>
        [ProtoContract(Name = @"SellItem")]
        public  class SellItem : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Starts at 0 until it is set or deserialized. As the member is required, a 0 here is
            /// still sent, so a receiver sees an explicit 0 and not a missing field.
            /// </summary>
            private int _money;
            [ProtoMember(1, IsRequired = true, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int money
            {
                get { return _money; }
                set { _money = value; }
            }
            /// <summary>
            /// Stays null until protobuf-net first needs to hold an unknown field or a caller asks
            /// for the store with createIfMissing true. Only that one call creates it, through the
            /// ref argument.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Same shape as ChangeNickName and StartSecretDungeon: one required int under tag 1,
        /// written as key byte 0x08 followed by the varint value.
        /// </summary>
        [ProtoContract(Name = @"StartDailyDungeon")]
        public  class StartDailyDungeon : global::ProtoBuf.IExtensible
        {
            private int _use_cash;
            [ProtoMember(1, IsRequired = true, Name = @"use_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_cash
            {
                get { return _use_cash; }
                set { _use_cash = value; }
            }
            /// <summary>
            /// Per-instance store for unrecognised fields, shared by nothing else in this class.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Holds one required int at tag 1. The only difference from StartDailyDungeon on the wire
        /// is the meaning a reader gives the value; the encoded bytes have the same layout.
        /// </summary>
        [ProtoContract(Name = @"StartTowerDungeon")]
        public  class StartTowerDungeon : global::ProtoBuf.IExtensible
        {
            private int _use_energy;
            [ProtoMember(1, IsRequired = true, Name = @"use_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_energy
            {
                get { return _use_energy; }
                set { _use_energy = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Combines all three kinds of member used in this file: a required bool at tag 1, a
        /// repeated nested message at tag 2 and an optional int at tag 3. Each kind behaves
        /// differently when its value is empty or zero.
        /// </summary>
        [ProtoContract(Name = @"EndTowerDungeon")]
        public  class EndTowerDungeon : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Encoded by DataFormat.Default as a varint 0 or 1. Being required, false is still
            /// written.
            /// </summary>
            private bool _SendPost;
            /// <summary>
            /// Readonly and created empty, so reward_list is never null. protobuf-net adds decoded
            /// items to this same list, so reading a second payload into an existing instance
            /// appends to the items already there.
            /// </summary>
            private readonly List<noblesse.Common.ItemInfo> _reward_list = new List<noblesse.Common.ItemInfo>();
            /// <summary>
            /// Explicitly 0 to match the DefaultValue attribute below. protobuf-net skips writing
            /// an optional member whose value equals its declared default, so this pairing decides
            /// when tag 3 appears at all.
            /// </summary>
            private int _adventure_index = default(int);
            [ProtoMember(1, IsRequired = true, Name = @"SendPost", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool SendPost
            {
                get { return _SendPost; }
                set { _SendPost = value; }
            }
            /// <summary>
            /// Repeated field with no IsRequired. An empty list writes nothing. Each ItemInfo is
            /// written as its own length-delimited entry under key byte (2 &lt;&lt; 3) | 2 = 0x12,
            /// so three rewards produce three tag-2 entries in list order.
            /// </summary>
            [ProtoMember(2, Name = @"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<noblesse.Common.ItemInfo> reward_list
            {
                // Getter only, so code that builds a reply must Add or Clear items on this list;
                // it cannot assign a new one.
                get { return _reward_list; }
            }

            /// <summary>
            /// Optional with default 0: when the value is 0 nothing is written, and a reader that
            /// finds no tag 3 keeps the field at 0. A sent 0 and an absent field therefore look the
            /// same to the receiver, while 5 is written as 0x18 0x05.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"adventure_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int adventure_index
            {
                get { return _adventure_index; }
                set { _adventure_index = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// One required int at tag 1, laid out exactly like the other single-int replies in this
        /// file.
        /// </summary>
        [ProtoContract(Name = @"ChangeNickName")]
        public  class ChangeNickName : global::ProtoBuf.IExtensible
        {
            private int _use_cash;
            [ProtoMember(1, IsRequired = true, Name = @"use_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_cash
            {
                get { return _use_cash; }
                set { _use_cash = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Pairs a required enum at tag 1 with a repeated friend list at tag 2. The enum travels as
        /// its underlying integer, written as a twos-complement varint.
        /// </summary>
        [ProtoContract(Name = @"GetFriendList")]
        public  class GetFriendList : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Starts at the enum's zero value, which is what a freshly constructed message carries
            /// if type is never set.
            /// </summary>
            private noblesse.Define.GetFriendType _type;
            /// <summary>
            /// Never null; deserialized FriendInfo entries are appended here in the order they
            /// arrive.
            /// </summary>
            private readonly List<noblesse.Common.FriendInfo> _friend_list = new List<noblesse.Common.FriendInfo>();
            [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public noblesse.Define.GetFriendType type
            {
                get { return _type; }
                set { _type = value; }
            }
            /// <summary>
            /// With no entries, only tag 1 is written and the list stays empty on the receiving
            /// side.
            /// </summary>
            [ProtoMember(2, Name = @"friend_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<noblesse.Common.FriendInfo> friend_list
            {
                get { return _friend_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Wraps one nested FriendInfo message under tag 1, written length-delimited with key byte
        /// 0x0A.
        /// </summary>
        [ProtoContract(Name = @"FindFriendName")]
        public  class FindFriendName : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Null until it is assigned or read from a stream. The setter stores the given
            /// reference as is.
            /// </summary>
            private noblesse.Common.FriendInfo _friend_info;
            [ProtoMember(1, IsRequired = true, Name = @"friend_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public noblesse.Common.FriendInfo friend_info
            {
                get { return _friend_info; }
                set { _friend_info = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Carries two nested messages, a TeamInfo at tag 1 and a Profile at tag 2, both marked
        /// required and both written length-delimited.
        /// </summary>
        [ProtoContract(Name = @"VisitUser")]
        public  class VisitUser : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Holds whatever reference was last assigned; nothing here builds a default instance.
            /// </summary>
            private noblesse.Common.TeamInfo _user_info;
            /// <summary>
            /// Starts null, like user_info, until it is set or deserialized.
            /// </summary>
            private noblesse.Common.Profile _profile;
            [ProtoMember(1, IsRequired = true, Name = @"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public noblesse.Common.TeamInfo user_info
            {
                get { return _user_info; }
                set { _user_info = value; }
            }
            [ProtoMember(2, IsRequired = true, Name = @"profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public noblesse.Common.Profile profile
            {
                get { return _profile; }
                set { _profile = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Reply holding only a repeated int list at tag 1.
        /// </summary>
        [ProtoContract(Name = @"SendFriendPoint")]
        public  class SendFriendPoint : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Created empty and never replaced. An empty list produces a zero-length message body.
            /// </summary>
            private readonly List<int> _uid_list = new List<int>();
            /// <summary>
            /// IsPacked is not set, so each id is written as its own key and varint. For example,
            /// ids 1, 2 and 3 become 0x08 0x01 0x08 0x02 0x08 0x03 rather than one packed block.
            /// </summary>
            [ProtoMember(1, Name = @"uid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> uid_list
            {
                get { return _uid_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Holds a list of the PostInfo messages declared inside this class. The outer message has
        /// only tag 1, and each entry is a nested message.
        /// </summary>
        [ProtoContract(Name = @"GetPostList")]
        public  class GetPostList : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Never null; entries are appended in wire order during deserialization.
            /// </summary>
            private readonly List<Response.GetPostList.PostInfo> _post_info = new List<Response.GetPostList.PostInfo>();
            [ProtoMember(1, Name = @"post_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<Response.GetPostList.PostInfo> post_info
            {
                get { return _post_info; }
            }

            /// <summary>
            /// This store belongs to the outer message only. Each PostInfo keeps its own separate
            /// store.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// Nested message with eight required fields at tags 1 through 8, mixing ints and
            /// strings. Every int is always written, even when 0.
            /// </summary>
            [ProtoContract(Name = @"PostInfo")]
            public class PostInfo : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Tag 1, key byte 0x08.
                /// </summary>
                private int _post_uid;
                [ProtoMember(1, IsRequired = true, Name = @"post_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int post_uid
                {
                    get { return _post_uid; }
                    set { _post_uid = value; }
                }
                /// <summary>
                /// Strings use DataFormat.Default, which writes them length-delimited as UTF-8. A
                /// two-character ASCII nick takes key 0x12, length 0x02, then two bytes.
                /// </summary>
                private string _send_nick;
                [ProtoMember(2, IsRequired = true, Name = @"send_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string send_nick
                {
                    get { return _send_nick; }
                    set { _send_nick = value; }
                }
                /// <summary>
                /// Tag 3, written as a twos-complement varint like the other ints here.
                /// </summary>
                private int _item_id;
                [ProtoMember(3, IsRequired = true, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int item_id
                {
                    get { return _item_id; }
                    set { _item_id = value; }
                }
                /// <summary>
                /// Tag 4; its value is passed through as a number with no enum type attached.
                /// </summary>
                private int _category;
                [ProtoMember(4, IsRequired = true, Name = @"category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int category
                {
                    get { return _category; }
                    set { _category = value; }
                }
                /// <summary>
                /// Tag 5. A negative count would take ten bytes on the wire.
                /// </summary>
                private int _count;
                [ProtoMember(5, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int count
                {
                    get { return _count; }
                    set { _count = value; }
                }
                /// <summary>
                /// Tag 6; a plain int, so any value is accepted with no range check.
                /// </summary>
                private int _mail_type;
                [ProtoMember(6, IsRequired = true, Name = @"mail_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int mail_type
                {
                    get { return _mail_type; }
                    set { _mail_type = value; }
                }
                /// <summary>
                /// Tag 7, always written. No unit is recorded in this contract.
                /// </summary>
                private int _remain_time;
                [ProtoMember(7, IsRequired = true, Name = @"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int remain_time
                {
                    get { return _remain_time; }
                    set { _remain_time = value; }
                }
                /// <summary>
                /// Tag 8, the last field, written as a length-delimited string like send_nick.
                /// </summary>
                private string _msg;
                [ProtoMember(8, IsRequired = true, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string msg
                {
                    get { return _msg; }
                    set { _msg = value; }
                }
                /// <summary>
                /// Holds unknown fields for this PostInfo entry only.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

        }
        /// <summary>
        /// Groups three repeated fields: two int lists at tags 1 and 2 and a reward list at tag 3.
        /// Any of them may be empty, and empty ones are left off the wire.
        /// </summary>
        [ProtoContract(Name = @"GetPostItem")]
        public  class GetPostItem : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Not packed, so each id in get_uids carries its own 0x08 key.
            /// </summary>
            private readonly List<int> _get_uids = new List<int>();
            [ProtoMember(1, Name = @"get_uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> get_uids
            {
                get { return _get_uids; }
            }

            /// <summary>
            /// Not packed either, so each id in del_uids carries key 0x10, which is (2 &lt;&lt; 3)
            /// | 0.
            /// </summary>
            private readonly List<int> _del_uids = new List<int>();
            [ProtoMember(2, Name = @"del_uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> del_uids
            {
                get { return _del_uids; }
            }

            /// <summary>
            /// Each ItemInfo is written length-delimited under key 0x1A.
            /// </summary>
            private readonly List<noblesse.Common.ItemInfo> _reward_list = new List<noblesse.Common.ItemInfo>();
            [ProtoMember(3, Name = @"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<noblesse.Common.ItemInfo> reward_list
            {
                get { return _reward_list; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// One required int at tag 1.
        /// </summary>
        [ProtoContract(Name = @"StartSecretDungeon")]
        public  class StartSecretDungeon : global::ProtoBuf.IExtensible
        {
            private int _use_ticket;
            [ProtoMember(1, IsRequired = true, Name = @"use_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_ticket
            {
                get { return _use_ticket; }
                set { _use_ticket = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Two repeated nested-message fields, tags 1 and 2. protobuf-net reads them regardless of
        /// their order in the stream and appends each item to its own list.
        /// </summary>
        [ProtoContract(Name = @"EndSecretDungeon")]
        public  class EndSecretDungeon : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Starts empty and is only added to, never replaced.
            /// </summary>
            private readonly List<noblesse.Common.HeroExpInfo> _hero_exp_list = new List<noblesse.Common.HeroExpInfo>();
            [ProtoMember(1, Name = @"hero_exp_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<noblesse.Common.HeroExpInfo> hero_exp_list
            {
                get { return _hero_exp_list; }
            }

            /// <summary>
            /// Same append-only rule as hero_exp_list, but under tag 2.
            /// </summary>
            private readonly List<noblesse.Common.ItemInfo> _reward_list = new List<noblesse.Common.ItemInfo>();
            [ProtoMember(2, Name = @"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<noblesse.Common.ItemInfo> reward_list
            {
                get { return _reward_list; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Holds only a repeated list of SecretDungeonInfo messages at tag 1.
        /// </summary>
        [ProtoContract(Name = @"SecretDungeonList")]
        public  class SecretDungeonList : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// An empty list encodes as an empty message body.
            /// </summary>
            private readonly List<noblesse.Common.SecretDungeonInfo> _dungeon_list = new List<noblesse.Common.SecretDungeonInfo>();
            [ProtoMember(1, Name = @"dungeon_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<noblesse.Common.SecretDungeonInfo> dungeon_list
            {
                get { return _dungeon_list; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Nine required scalars at tags 1 through 9, in the same order as the backing fields
        /// declared just below. Every value is written even when it is 0 or false.
        /// </summary>
        [ProtoContract(Name = @"GetPvpInfo")]
        public  class GetPvpInfo : global::ProtoBuf.IExtensible
        {
            private int _win_cnt;
            private int _lose_cnt;
            private int _total_rank;
            private int _pvp_score;
            private int _successive_win;
            private int _reward_point;
            private int _last_reward;
            /// <summary>
            /// The only bool among the nine. It is written as a varint 0 or 1 under tag 8, so its
            /// key byte is 0x40.
            /// </summary>
            private bool _rank_reward;
            /// <summary>
            /// Tag 9; a receiver reads it as an independent value, and nothing in this class
            /// derives it from the other counts.
            /// </summary>
            private int _total_count;
            [ProtoMember(1, IsRequired = true, Name = @"win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int win_cnt
            {
                get { return _win_cnt; }
                set { _win_cnt = value; }
            }
            [ProtoMember(2, IsRequired = true, Name = @"lose_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int lose_cnt
            {
                get { return _lose_cnt; }
                set { _lose_cnt = value; }
            }
            [ProtoMember(3, IsRequired = true, Name = @"total_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int total_rank
            {
                get { return _total_rank; }
                set { _total_rank = value; }
            }
            [ProtoMember(4, IsRequired = true, Name = @"pvp_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int pvp_score
            {
                get { return _pvp_score; }
                set { _pvp_score = value; }
            }
            [ProtoMember(5, IsRequired = true, Name = @"successive_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int successive_win
            {
                get { return _successive_win; }
                set { _successive_win = value; }
            }
            [ProtoMember(6, IsRequired = true, Name = @"reward_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int reward_point
            {
                get { return _reward_point; }
                set { _reward_point = value; }
            }
            [ProtoMember(7, IsRequired = true, Name = @"last_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int last_reward
            {
                get { return _last_reward; }
                set { _last_reward = value; }
            }
            [ProtoMember(8, IsRequired = true, Name = @"rank_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool rank_reward
            {
                get { return _rank_reward; }
                set { _rank_reward = value; }
            }
            [ProtoMember(9, IsRequired = true, Name = @"total_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int total_count
            {
                get { return _total_count; }
                set { _total_count = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Seven scalars at tags 1 through 7, then two required nested messages at tags 8 and 9,
        /// written length-delimited.
        /// </summary>
        [ProtoContract(Name = @"StartPVP")]
        public  class StartPVP : global::ProtoBuf.IExtensible
        {
            private int _total_ticket;
            private int _ticket_time;
            private int _use_cash;
            /// <summary>
            /// The one string among the scalars, written as length-delimited UTF-8 under tag 4, so
            /// its key byte is 0x22.
            /// </summary>
            private string _target_nick;
            private int _target_score;
            private int _target_rank;
            private int _level;
            /// <summary>
            /// TeamInfo is the same type VisitUser carries as user_info. Here it sits at tag 8 with
            /// key byte 0x42.
            /// </summary>
            private noblesse.Common.TeamInfo _target_info;
            /// <summary>
            /// Tag 9, key byte 0x4A; starts null until it is assigned.
            /// </summary>
            private noblesse.Common.PlayerSkill _target_skill;
            [ProtoMember(1, IsRequired = true, Name = @"total_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int total_ticket
            {
                get { return _total_ticket; }
                set { _total_ticket = value; }
            }
            [ProtoMember(2, IsRequired = true, Name = @"ticket_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int ticket_time
            {
                get { return _ticket_time; }
                set { _ticket_time = value; }
            }
            [ProtoMember(3, IsRequired = true, Name = @"use_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int use_cash
            {
                get { return _use_cash; }
                set { _use_cash = value; }
            }
            [ProtoMember(4, IsRequired = true, Name = @"target_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string target_nick
            {
                get { return _target_nick; }
                set { _target_nick = value; }
            }
            [ProtoMember(5, IsRequired = true, Name = @"target_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int target_score
            {
                get { return _target_score; }
                set { _target_score = value; }
            }
            [ProtoMember(6, IsRequired = true, Name = @"target_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int target_rank
            {
                get { return _target_rank; }
                set { _target_rank = value; }
            }
            [ProtoMember(7, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            [ProtoMember(8, IsRequired = true, Name = @"target_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public noblesse.Common.TeamInfo target_info
            {
                get { return _target_info; }
                set { _target_info = value; }
            }
            [ProtoMember(9, IsRequired = true, Name = @"target_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public noblesse.Common.PlayerSkill target_skill
            {
                get { return _target_skill; }
                set { _target_skill = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Four required members at tags 1 to 4 and an optional adventure_index at tag 5. Tag 5 is
        /// written only when its value is non-zero.
        /// </summary>
        [ProtoContract(Name = @"EndPVP")]
        public  class EndPVP : global::ProtoBuf.IExtensible
        {
            private bool _win_flag;
            private int _result_rp;
            private int _total_rank;
            private int _honor_point;
            /// <summary>
            /// The explicit 0 matches DefaultValue below, so a non-zero value is what causes tag 5
            /// to be written. For example, 2 is written as 0x28 0x02.
            /// </summary>
            private int _adventure_index = default(int);
            [ProtoMember(1, IsRequired = true, Name = @"win_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool win_flag
            {
                get { return _win_flag; }
                set { _win_flag = value; }
            }
            [ProtoMember(2, IsRequired = true, Name = @"result_rp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int result_rp
            {
                get { return _result_rp; }
                set { _result_rp = value; }
            }
            [ProtoMember(3, IsRequired = true, Name = @"total_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int total_rank
            {
                get { return _total_rank; }
                set { _total_rank = value; }
            }
            [ProtoMember(4, IsRequired = true, Name = @"honor_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int honor_point
            {
                get { return _honor_point; }
                set { _honor_point = value; }
            }
            /// <summary>
            /// Optional with default 0, so a receiver that gets no tag 5 leaves this at 0, the same
            /// result as a sent 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"adventure_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int adventure_index
            {
                get { return _adventure_index; }
                set { _adventure_index = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Pairs a required enum at tag 1 with a repeated PVPListInfo list at tag 2, following the
        /// same pattern as GetFriendList.
        /// </summary>
        [ProtoContract(Name = @"GetPvpList")]
        public  class GetPvpList : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Defaults to the enum's zero value and is always written as its integer value.
            /// </summary>
            private noblesse.Define.PvpListType _type;
            /// <summary>
            /// Readonly and never null; entries are appended during reads.
            /// </summary>
            private readonly List<noblesse.Common.PVPListInfo> _pvp_info = new List<noblesse.Common.PVPListInfo>();
            [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public noblesse.Define.PvpListType type
            {
                get { return _type; }
                set { _type = value; }
            }
            [ProtoMember(2, Name = @"pvp_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<noblesse.Common.PVPListInfo> pvp_info
            {
                get { return _pvp_info; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Holds only a repeated EventList list at tag 1.
        /// </summary>
        [ProtoContract(Name = @"GetEventList")]
        public  class GetEventList : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Starts empty; each element is encoded as its own length-delimited tag-1 entry.
            /// </summary>
            private readonly List<noblesse.Common.EventList> _event_list = new List<noblesse.Common.EventList>();
            [ProtoMember(1, Name = @"event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<noblesse.Common.EventList> event_list
            {
                get { return _event_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Two required ints at tags 1 and 2 and two required strings at tags 3 and 4.
        /// </summary>
        [ProtoContract(Name = @"GuildDetailInfo")]
        public  class GuildDetailInfo : global::ProtoBuf.IExtensible
        {
            private int _attend_cnt;
            private int _yester_attend;
            private string _msg;
            /// <summary>
            /// Written length-delimited under tag 4 with key byte 0x22.
            /// </summary>
            private string _notify;
            [ProtoMember(1, IsRequired = true, Name = @"attend_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int attend_cnt
            {
                get { return _attend_cnt; }
                set { _attend_cnt = value; }
            }
            [ProtoMember(2, IsRequired = true, Name = @"yester_attend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int yester_attend
            {
                get { return _yester_attend; }
                set { _yester_attend = value; }
            }
            [ProtoMember(3, IsRequired = true, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }
            [ProtoMember(4, IsRequired = true, Name = @"notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string notify
            {
                get { return _notify; }
                set { _notify = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// One required int at tag 1.
        /// </summary>
        [ProtoContract(Name = @"PvpGuageReward")]
        public  class PvpGuageReward : global::ProtoBuf.IExtensible
        {
            private int _reward_index;
            [ProtoMember(1, IsRequired = true, Name = @"reward_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int reward_index
            {
                get { return _reward_index; }
                set { _reward_index = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Two required ints at tags 1 and 2. Both are always sent, so a reader can tell a 0 that
        /// was sent from a field that is missing.
        /// </summary>
        [ProtoContract(Name = @"PvpRankReward")]
        public  class PvpRankReward : global::ProtoBuf.IExtensible
        {
            private int _league_reward;
            private int _total_reward;
            [ProtoMember(1, IsRequired = true, Name = @"league_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int league_reward
            {
                get { return _league_reward; }
                set { _league_reward = value; }
            }
            [ProtoMember(2, IsRequired = true, Name = @"total_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int total_reward
            {
                get { return _total_reward; }
                set { _total_reward = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [ProtoContract(Name = @"PvpRecord")]
        public  partial class PvpRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Elements are Response.PvpRecord.RecordInfo messages, each written length-delimited
            /// under key byte 0x0A. The list is readonly and starts empty, so it is never null.
            /// </summary>
            private readonly List<Response.PvpRecord.RecordInfo> _record = new List<Response.PvpRecord.RecordInfo>();
            [ProtoMember(1, Name = @"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<Response.PvpRecord.RecordInfo> record
            {
                // Getter only. Callers fill or clear the existing list instead of assigning a new
                // one.
                get { return _record; }
            }
            /// <summary>
            /// Lazily created store for unknown fields, private to each PvpRecord instance.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
}
