/*
 * Declares protobuf-net message contracts, all nested inside the Response class, that carry reply
 * data for adventures, power warfare scores and ranks, character decomposition and transcending,
 * soul weapon upgrades, post-improve items and costumes. Every type here is a passive data holder.
 * protobuf-net reads and writes it through the public properties and matches each property by the
 * tag number in its ProtoMember attribute, not by name or declaration order. Scalar properties are
 * required varint fields, and list properties are repeated fields exposed as getter-only readonly
 * lists that the deserializer fills in place. Each class forwards IExtensible to an
 * extensionObject field, which protobuf-net creates on demand to keep fields whose tags no
 * property claims. PowerWarfareReport and PowerWarfareZoneReport are nested inside
 * PowerWarfareInfo, and PowerWarfareZoneRank is nested inside PowerWarfareRank.
 */
namespace noblesse {
  public partial class Response : global::ProtoBuf.IExtensible {

     public partial class EquipEnchantMain : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Tag 4 is this field's identity on the wire. IsRequired makes protobuf-net write it even
        /// when it holds 0, and TwosComplement encodes it as a plain varint, so 50 goes out as the
        /// key byte 0x20 (tag 4, wire type 0) followed by 0x32. A negative value takes ten bytes
        /// under this format.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"use_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int use_honor {
          get { return _use_honor; }
          set { _use_honor = value; }
        }

        /// <summary>
        /// Hands protobuf-net the per-instance store for unrecognized fields. Passing the field by
        /// ref lets the library create and assign it on first use when createIfMissing is true.
        /// With false, the call returns the current value, which stays null until an unknown field
        /// has been read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
     }



     [ProtoBuf.ProtoContractAttribute(Name=@"AdventureInfo")]
     public partial class AdventureInfo : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Created once at construction and readonly, so this list is never null and is never
        /// replaced. protobuf-net adds decoded items to it, so deserializing into an instance that
        /// already holds reports appends to them rather than clearing them.
        /// </summary>
        private readonly System.Collections.Generic.List<Common.AdventureReport> _adventure_data = new System.Collections.Generic.List<Common.AdventureReport>();
        /// <summary>
        /// There is no IsRequired here because this is a repeated field. An empty list writes
        /// nothing. Each AdventureReport is written as its own length-delimited entry under key
        /// byte 0x0A (tag 1, wire type 2), so three reports produce three keyed entries.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"adventure_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Common.AdventureReport> adventure_data {
          // Getter only: callers change the contents in place and cannot swap in a different list
          // instance.
          get { return _adventure_data; }
        }


        /// <summary>
        /// Stays null until GetExtensionObject is asked to create it, so a decoded message without
        /// unknown tags carries no extension buffer.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
     }



     [ProtoBuf.ProtoContractAttribute(Name=@"AdventureStart")]
     public partial class AdventureStart : global::ProtoBuf.IExtensible {

        private int _success_rate;
        /// <summary>
        /// Required tag 1. protobuf-net sends it even when it is 0, so the reader always receives
        /// an explicit value instead of filling in a local default.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"success_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int success_rate {
          get { return _success_rate; }
          set { _success_rate = value; }
        }

        /// <summary>
        /// Each message class keeps its own unknown-field store. Fields with unrecognized tags are
        /// kept here so they are written back out on a later encode of the same instance.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
     }



     [ProtoBuf.ProtoContractAttribute(Name=@"AdventureEnd")]
     public partial class AdventureEnd : global::ProtoBuf.IExtensible {

        private int _adventure_success;
        /// <summary>
        /// Declared as int, not bool, so the wire carries whatever integer the sender set, and code
        /// reading it sees that raw number.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"adventure_success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int adventure_success {
          get { return _adventure_success; }
          set { _adventure_success = value; }
        }

        private int _adventure_difficulty;
        /// <summary>
        /// Tag 2 follows adventure_success at tag 1, and both are required, so the encoded message
        /// is never empty. For example, the values 1 and 3 encode as 08 01 10 03.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"adventure_difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int adventure_difficulty {
          get { return _adventure_difficulty; }
          set { _adventure_difficulty = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
     }



     [ProtoBuf.ProtoContractAttribute(Name=@"PowerWarfareInfo")]
     public partial class PowerWarfareInfo : global::ProtoBuf.IExtensible {

        /// <summary>
        /// PowerWarfareReport resolves to the class nested inside this one, declared further down,
        /// so code outside refers to it as Response.PowerWarfareInfo.PowerWarfareReport.
        /// </summary>
        private readonly System.Collections.Generic.List<PowerWarfareReport> _power_warfare_data = new System.Collections.Generic.List<PowerWarfareReport>();
        /// <summary>
        /// Tag 2 is declared before tag 1 here. protobuf-net identifies fields by number, so
        /// reordering these declarations does not change what the bytes mean. Changing any tag
        /// number, however, breaks exchange with the peer that encodes or decodes this message.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"power_warfare_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<PowerWarfareReport> power_warfare_data {
          get { return _power_warfare_data; }
        }


        /// <summary>
        /// Uses the same readonly, append-on-deserialize list as power_warfare_data. Zone reports
        /// and warfare reports travel as separate repeated fields under tags 3 and 2.
        /// </summary>
        private readonly System.Collections.Generic.List<PowerWarfareZoneReport> _power_warfare_zone_data = new System.Collections.Generic.List<PowerWarfareZoneReport>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"power_warfare_zone_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<PowerWarfareZoneReport> power_warfare_zone_data {
          get { return _power_warfare_zone_data; }
        }


        private int _power_warfare_season;
        /// <summary>
        /// A required varint under tag 4, with key byte 0x20; a season value of 12 encodes as 20
        /// 0C.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"power_warfare_season", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power_warfare_season {
          get { return _power_warfare_season; }
          set { _power_warfare_season = value; }
        }

        /// <summary>
        /// Holds tag 1 even though it is declared last. As an int it is capped at int.MaxValue,
        /// whereas the per-report power_warfare_score is a long.
        /// </summary>
        private int _user_season_score;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"user_season_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_season_score {
          get { return _user_season_score; }
          set { _user_season_score = value; }
        }
        /// <summary>
        /// This unknown-field store belongs to PowerWarfareInfo alone. The two classes nested below
        /// it each keep their own.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [ProtoBuf.ProtoContractAttribute(Name=@"PowerWarfareReport")]
    public partial class PowerWarfareReport : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Nested in PowerWarfareInfo, and each instance is one element of power_warfare_data. All
        /// five fields are required and are written for every element, so an all-zero report still
        /// costs ten bytes inside its length-delimited entry: five keys plus five single-byte
        /// zeros.
        /// </summary>
        private int _power_warfare_uid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power_warfare_uid {
          get { return _power_warfare_uid; }
          set { _power_warfare_uid = value; }
        }

        private int _member_count_rate;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"member_count_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int member_count_rate {
          get { return _member_count_rate; }
          set { _member_count_rate = value; }
        }

        /// <summary>
        /// A long varint, so totals above int.MaxValue (2,147,483,647) fit here. For example,
        /// 3,000,000,000 would overflow an int but encodes here as a five-byte varint.
        /// </summary>
        private long _power_warfare_score;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"power_warfare_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long power_warfare_score {
          get { return _power_warfare_score; }
          set { _power_warfare_score = value; }
        }

        private int _power_warfare_occupy;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"power_warfare_occupy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power_warfare_occupy {
          get { return _power_warfare_occupy; }
          set { _power_warfare_occupy = value; }
        }

        private int _power_warfare_buff_rate;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"power_warfare_buff_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power_warfare_buff_rate {
          get { return _power_warfare_buff_rate; }
          set { _power_warfare_buff_rate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoBuf.ProtoContractAttribute(Name=@"PowerWarfareZoneReport")]
    public partial class PowerWarfareZoneReport : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Nested in PowerWarfareInfo like PowerWarfareReport, and carried in
        /// power_warfare_zone_data. zone_number is the only distinguishing value inside an element,
        /// and nothing here stops two elements from carrying the same number.
        /// </summary>
        private int _zone_number;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"zone_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int zone_number {
          get { return _zone_number; }
          set { _zone_number = value; }
        }

        /// <summary>
        /// The three scores under tags 2 to 4 are longs, so adding them into an int needs an
        /// explicit narrowing cast, and the cast would lose values above int.MaxValue.
        /// </summary>
        private long _noblesse_score;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"noblesse_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long noblesse_score {
          get { return _noblesse_score; }
          set { _noblesse_score = value; }
        }

        private long _werewolf_score;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"werewolf_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long werewolf_score {
          get { return _werewolf_score; }
          set { _werewolf_score = value; }
        }

        private long _union_score;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"union_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long union_score {
          get { return _union_score; }
          set { _union_score = value; }
        }

        /// <summary>
        /// An int, unlike the three scores above; it is written under tag 5 with key byte 0x28.
        /// </summary>
        private int _first_attack_uid;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"first_attack_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int first_attack_uid {
          get { return _first_attack_uid; }
          set { _first_attack_uid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }



    [ProtoBuf.ProtoContractAttribute(Name=@"PowerWarfareZoneInfo")]
    public partial class PowerWarfareZoneInfo : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Sits directly in Response but has the same five tags with the same types (int, long,
        /// long, long, int) as PowerWarfareZoneReport. Only tags and wire types reach the stream,
        /// so bytes written from one decode field for field into the other under different property
        /// names.
        /// </summary>
        private int _user_zone_score;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"user_zone_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_zone_score {
          get { return _user_zone_score; }
          set { _user_zone_score = value; }
        }

        private long _noblesse_zone_score;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"noblesse_zone_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long noblesse_zone_score {
          get { return _noblesse_zone_score; }
          set { _noblesse_zone_score = value; }
        }

        private long _werewolf_zone_score;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"werewolf_zone_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long werewolf_zone_score {
          get { return _werewolf_zone_score; }
          set { _werewolf_zone_score = value; }
        }

        private long _union_zone_score;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"union_zone_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long union_zone_score {
          get { return _union_zone_score; }
          set { _union_zone_score = value; }
        }

        private int _first_attack_uid;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"first_attack_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int first_attack_uid {
          get { return _first_attack_uid; }
          set { _first_attack_uid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoBuf.ProtoContractAttribute(Name=@"PowerWarfareCombatStart")]
    public partial class PowerWarfareCombatStart : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Both ticket fields are required varints, so values of 5 and 0 still encode both fields:
        /// 08 05 10 00.
        /// </summary>
        private int _total_ticket;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"total_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int total_ticket {
          get { return _total_ticket; }
          set { _total_ticket = value; }
        }

        private int _ticket_time;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"ticket_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ticket_time {
          get { return _ticket_time; }
          set { _ticket_time = value; }
        }

        /// <summary>
        /// An unknown-field store for this class only; it is created lazily through the explicit
        /// IExtensible member below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoBuf.ProtoContractAttribute(Name=@"PowerWarfareCombatEnd")]
    public partial class PowerWarfareCombatEnd : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Required tag 1. Like every scalar in this message, it is sent even when it is zero.
        /// </summary>
        private int _obtain_score;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"obtain_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int obtain_score {
          get { return _obtain_score; }
          set { _obtain_score = value; }
        }

        private int _user_zone_score;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"user_zone_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_zone_score {
          get { return _user_zone_score; }
          set { _user_zone_score = value; }
        }

        /// <summary>
        /// This field is a long, whereas PowerWarfareRank.user_power_warfare_score has the same
        /// name but is an int under tag 2, not tag 3. Copying this value into that field needs an
        /// explicit cast, and a value above int.MaxValue would not fit.
        /// </summary>
        private long _user_power_warfare_score;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"user_power_warfare_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long user_power_warfare_score {
          get { return _user_power_warfare_score; }
          set { _user_power_warfare_score = value; }
        }

        /// <summary>
        /// reward_index and reward_count are separate required fields, both sent even when they are
        /// zero, so a reply always carries explicit values for both.
        /// </summary>
        private int _reward_index;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"reward_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_index {
          get { return _reward_index; }
          set { _reward_index = value; }
        }

        private int _reward_count;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"reward_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_count {
          get { return _reward_count; }
          set { _reward_count = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoBuf.ProtoContractAttribute(Name=@"ChoiceOfPowerWarfare")]
    public partial class ChoiceOfPowerWarfare : global::ProtoBuf.IExtensible {

        /// <summary>
        /// The only field of this message, and it is required, so the encoded message is never
        /// empty: a value of 0 encodes as 08 00.
        /// </summary>
        private int _used_ruby_count;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"used_ruby_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int used_ruby_count {
          get { return _used_ruby_count; }
          set { _used_ruby_count = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoBuf.ProtoContractAttribute(Name=@"PowerWarfareRank")]
    public partial class PowerWarfareRank : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Declared first but tagged 3, while the two scalar fields below take tags 1 and 2. The
        /// list is readonly, so decoding into an existing instance appends to it.
        /// </summary>
        private readonly System.Collections.Generic.List<PowerWarfareZoneRank> _power_warfare_rank = new System.Collections.Generic.List<PowerWarfareZoneRank>();
        /// <summary>
        /// Each PowerWarfareZoneRank is written as its own length-delimited entry under key byte
        /// 0x1A (tag 3, wire type 2); an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"power_warfare_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<PowerWarfareZoneRank> power_warfare_rank {
          get { return _power_warfare_rank; }
        }


        private int _user_power_warfare_rank;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"user_power_warfare_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_power_warfare_rank {
          get { return _user_power_warfare_rank; }
          set { _user_power_warfare_rank = value; }
        }

        /// <summary>
        /// An int here, while PowerWarfareCombatEnd carries a long of the same name, so values from
        /// that message must be narrowed to be stored here.
        /// </summary>
        private int _user_power_warfare_score;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"user_power_warfare_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_power_warfare_score {
          get { return _user_power_warfare_score; }
          set { _user_power_warfare_score = value; }
        }
        /// <summary>
        /// Belongs to PowerWarfareRank only. PowerWarfareZoneRank, declared inside these braces,
        /// keeps a store of its own.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [ProtoBuf.ProtoContractAttribute(Name=@"PowerWarfareZoneRank")]
    public partial class PowerWarfareZoneRank : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Nested in PowerWarfareRank, and each instance is one element of power_warfare_rank;
        /// outside code refers to it as Response.PowerWarfareRank.PowerWarfareZoneRank.
        /// </summary>
        private int _user_rank;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"user_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_rank {
          get { return _user_rank; }
          set { _user_rank = value; }
        }

        private int _user_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_id {
          get { return _user_id; }
          set { _user_id = value; }
        }

        /// <summary>
        /// DataFormat.Default for a string means protobuf-net writes UTF-8 bytes behind a length
        /// prefix, so the prefix counts bytes, not characters. A three-character name made of
        /// two-byte UTF-8 characters takes six bytes plus the prefix.
        /// </summary>
        private string _nick_name;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nick_name {
          get { return _nick_name; }
          set { _nick_name = value; }
        }

        private int _user_level;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"user_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_level {
          get { return _user_level; }
          set { _user_level = value; }
        }

        /// <summary>
        /// An int, unlike the long power_warfare_score in PowerWarfareReport, so the two cannot be
        /// assigned to each other without a cast.
        /// </summary>
        private int _power_warfare_score;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"power_warfare_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power_warfare_score {
          get { return _power_warfare_score; }
          set { _power_warfare_score = value; }
        }

        /// <summary>
        /// Common.ItemInfo is written as a nested message under key byte 0x32 (tag 6, wire type 2),
        /// with its own fields encoded inside the length prefix.
        /// </summary>
        private Common.ItemInfo _leader_info;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.ItemInfo leader_info {
          get { return _leader_info; }
          set { _leader_info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }


    [ProtoBuf.ProtoContractAttribute(Name=@"CharacterDecomposition")]
    public partial class CharacterDecomposition : global::ProtoBuf.IExtensible {

        /// <summary>
        /// The three amounts under tags 1 to 3 are required varints and are sent even when zero.
        /// </summary>
        private int _soul_fragment_count;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"soul_fragment_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int soul_fragment_count {
          get { return _soul_fragment_count; }
          set { _soul_fragment_count = value; }
        }

        private int _high_soul_fragment_count;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"high_soul_fragment_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int high_soul_fragment_count {
          get { return _high_soul_fragment_count; }
          set { _high_soul_fragment_count = value; }
        }

        private int _money;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int money {
          get { return _money; }
          set { _money = value; }
        }

        /// <summary>
        /// A repeated int without IsPacked, so each element goes out with its own key byte 0x20:
        /// the list [5, 7] encodes as 20 05 20 07. An empty list writes nothing, and decoding
        /// appends to the readonly list.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _lucky_chance = new System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"lucky_chance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> lucky_chance {
          get { return _lucky_chance; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoBuf.ProtoContractAttribute(Name=@"TranscendingLimits")]
    public partial class TranscendingLimits : global::ProtoBuf.IExtensible {

        private int _character_uid;
        /// <summary>
        /// All four fields of this message are required ints under tags 1 to 4, so each is present
        /// in every encoded message, including when its value is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"character_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int character_uid {
          get { return _character_uid; }
          set { _character_uid = value; }
        }

        private int _transcend_level;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"transcend_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int transcend_level {
          get { return _transcend_level; }
          set { _transcend_level = value; }
        }

        private int _used_money;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"used_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int used_money {
          get { return _used_money; }
          set { _used_money = value; }
        }

        private int _used_soul_fragment;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"used_soul_fragment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int used_soul_fragment {
          get { return _used_soul_fragment; }
          set { _used_soul_fragment = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoBuf.ProtoContractAttribute(Name=@"UpgradeSoulWeapon")]
    public partial class UpgradeSoulWeapon : global::ProtoBuf.IExtensible {

        /// <summary>
        /// UpgradeSoulWeapon and ComposeSoulWeapon declare identical tags, names and int types, so
        /// their encodings are interchangeable. use_honor sits at tag 4 here, as it does in
        /// EquipEnchantMain.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type {
          get { return _type; }
          set { _type = value; }
        }

        private int _data_index;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"data_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int data_index {
          get { return _data_index; }
          set { _data_index = value; }
        }

        private int _table_index;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"table_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int table_index {
          get { return _table_index; }
          set { _table_index = value; }
        }

        private int _use_honor;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"use_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int use_honor {
          get { return _use_honor; }
          set { _use_honor = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoBuf.ProtoContractAttribute(Name=@"ComposeSoulWeapon")]
    public partial class ComposeSoulWeapon : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Same layout as UpgradeSoulWeapon. A change to one class's tags or types breaks that
        /// match unless the same change is made in the other.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type {
          get { return _type; }
          set { _type = value; }
        }

        private int _data_index;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"data_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int data_index {
          get { return _data_index; }
          set { _data_index = value; }
        }

        private int _table_index;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"table_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int table_index {
          get { return _table_index; }
          set { _table_index = value; }
        }

        private int _use_honor;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"use_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int use_honor {
          get { return _use_honor; }
          set { _use_honor = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoBuf.ProtoContractAttribute(Name=@"GetPostImproveItem")]
    public partial class GetPostImproveItem : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Two required ints under tags 1 and 2. For example, lab_index 2 and target_uid 300 encode
        /// as 08 02 10 AC 02, because 300 needs a two-byte varint.
        /// </summary>
        private int _lab_index;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"lab_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lab_index {
          get { return _lab_index; }
          set { _lab_index = value; }
        }

        private int _target_uid;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_uid {
          get { return _target_uid; }
          set { _target_uid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoBuf.ProtoContractAttribute(Name=@"SetHeroCostume")]
    public partial class SetHeroCostume : global::ProtoBuf.IExtensible {

        /// <summary>
        /// costume_index is tag 2 here but tag 4 in CostumeWear, so the two messages do not share a
        /// layout, even though both carry hero_uid at tag 1.
        /// </summary>
        private int _hero_uid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hero_uid {
          get { return _hero_uid; }
          set { _hero_uid = value; }
        }

        private int _costume_index;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"costume_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int costume_index {
          get { return _costume_index; }
          set { _costume_index = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoBuf.ProtoContractAttribute(Name=@"CostumeInfo")]
    public partial class CostumeInfo : global::ProtoBuf.IExtensible {

        /// <summary>
        /// A readonly costume list, repeated under key byte 0x0A (tag 1, wire type 2).
        /// Deserializing into an existing CostumeInfo appends to whatever entries it already holds.
        /// </summary>
        private readonly System.Collections.Generic.List<Common.CostumeData> _costume_list = new System.Collections.Generic.List<Common.CostumeData>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"costume_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Common.CostumeData> costume_list {
          get { return _costume_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoBuf.ProtoContractAttribute(Name=@"CostumeWear")]
    public partial class CostumeWear : global::ProtoBuf.IExtensible {

        /// <summary>
        /// All four fields are required ints. costume_type, costume_uid and costume_index sit at
        /// tags 2, 3 and 4, with key bytes 0x10, 0x18 and 0x20.
        /// </summary>
        private int _hero_uid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hero_uid {
          get { return _hero_uid; }
          set { _hero_uid = value; }
        }

        private int _costume_type;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"costume_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int costume_type {
          get { return _costume_type; }
          set { _costume_type = value; }
        }

        private int _costume_uid;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"costume_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int costume_uid {
          get { return _costume_uid; }
          set { _costume_uid = value; }
        }

        private int _costume_index;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"costume_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int costume_index {
          get { return _costume_index; }
          set { _costume_index = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  }
}
