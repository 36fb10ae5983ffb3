/*
 * Converts the guild-raid and hero response messages to and from the protobuf wire format, with
 * one static Write and one static Read overload per message type. Write emits each field with its
 * field number and wire type. Read loops over incoming field headers and fills an instance. Nested
 * messages and list elements go through the matching overload inside a StartSubItem/EndSubItem
 * pair, so each one is framed as a length-delimited sub-message. Field numbers that Read does not
 * know are stored on the instance through AppendExtensionData, and each Write emits that stored
 * data after its known fields.
 */
using ProtoBuf;
using static noblesse.Common;
using static noblesse.Response;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel {
	#region Write noblesse.Response.GuildRaidRank
	/// <summary>
	/// Each guild entry becomes its own field-1 length-delimited record, with header byte 0x0A
	/// (field 1 shifted left by 3, or-ed with wire type 2), rather than one packed block. A null
	/// list and an empty list both write nothing.
	/// </summary>
	private static void Write(noblesse.Response.GuildRaidRank instance, ProtoWriter dest) {
		// Only the exact type passes this check. An instance whose runtime type is a subclass is
		// handed to ThrowUnexpectedSubtype and is not written.
		if (instance.GetType() != typeof(noblesse.Response.GuildRaidRank)) ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildRaidRank), instance.GetType());
		var list = instance.guild_list;
		if (list != null) {
			foreach (var item in list) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// StartSubItem and EndSubItem bracket the nested Write so the element's bytes are
				// framed with their length. The token returned here must go to the matching
				// EndSubItem, and nested pairs must close in reverse order of opening.
				var token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Emits the unknown fields that Read stored on this instance, placing them after every
		// known field.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion
	#region Read noblesse.Response.GuildRaidRank
	/// <summary>
	/// The instance argument may be null. In that case the first field header seen, or the end of
	/// an empty message, creates the object.
	/// </summary>
	private static noblesse.Response.GuildRaidRank Read(noblesse.Response.GuildRaidRank instance, ProtoReader source) {
		int fieldNumber;
		// ReadFieldHeader returns 0 when the current message or sub-item runs out, which ends the
		// loop. Every case ends in continue, which returns control here for the next header.
		while ((fieldNumber = source.ReadFieldHeader()) > 0) { switch (fieldNumber)
		{
		// The object is created lazily, on the first header, and registered with the reader
		// through NoteObject before any of its contents are read.
		case 1: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.GuildRaidRank(), source); }
		var list = instance.guild_list;
			if (list == null) list = new System.Collections.Generic.List<noblesse.Common.RaidGuildInfo>();
			// Keeps the field number so that the do-while below can consume a run of consecutive
			// field-1 records without going back to the outer switch.
			int lgcurr = source.FieldNumber;
			do {
				var token = ProtoReader.StartSubItem(source);
				// Passing null makes each element a fresh RaidGuildInfo rather than a merge into
				// an existing object.
				var item = Read((noblesse.Common.RaidGuildInfo)null, source);
				ProtoReader.EndSubItem(token, source);
				list.Add(item);
			}
			while(source.TryReadFieldHeader(lgcurr));
			continue;
		// Field numbers this overload does not handle are stored as extension data rather than
		// dropped, so the matching Write can emit them again.
		default: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.GuildRaidRank(), source); }
		source.AppendExtensionData(instance);
			continue;
		} }
		// Reached with a null instance only when the message had no fields at all. The caller
		// therefore always gets an object, with default values, and never null.
		if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.GuildRaidRank(), source); }
		return instance;
	}
	#endregion
	#region Write noblesse.Response.GuildRaidStart
	private static void Write(noblesse.Response.GuildRaidStart instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(noblesse.Response.GuildRaidStart)) ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildRaidStart), instance.GetType());
		// total_damage is the only 64-bit field in these messages. It is written as a varint under
		// header 0x08. Scalars are written even when zero, so a zero here still costs two bytes.
		long value = (instance.total_damage);
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt64(value, dest);
		// cur_page goes out as field 2 with header byte 0x10. As a varint, a negative int32 is
		// sign-extended and takes ten bytes.
		int value1 = (instance.cur_page);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value1, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion
	#region Read noblesse.Response.GuildRaidStart
	private static noblesse.Response.GuildRaidStart Read(noblesse.Response.GuildRaidStart instance, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) { switch (fieldNumber)
		{
		case 1: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.GuildRaidStart(), source); }
			// If field 1 appears more than once in the input, the last value read wins.
			instance.total_damage = source.ReadInt64();
			continue;
		case 2: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.GuildRaidStart(), source); }
			instance.cur_page = source.ReadInt32();
			continue;
		default: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.GuildRaidStart(), source); }
		source.AppendExtensionData(instance);
			continue;
		} }
		if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.GuildRaidStart(), source); }
		return instance;
	}
	#endregion
	#region Write noblesse.Response.HallOfFame
	/// <summary>
	/// Follows the same pattern as GuildRaidRank. Each hall_of_fame_info entry is a separate
	/// field-1 sub-message, and a null list emits nothing.
	/// </summary>
	private static void Write(noblesse.Response.HallOfFame instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(noblesse.Response.HallOfFame)) ThrowUnexpectedSubtype(typeof(noblesse.Response.HallOfFame), instance.GetType());
		var list = instance.hall_of_fame_info;
		if (list != null) {
			foreach (var item in list) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				var token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion
	#region Read noblesse.Response.HallOfFame
	private static noblesse.Response.HallOfFame Read(noblesse.Response.HallOfFame instance, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) { switch (fieldNumber)
		{
		// Like the other list cases, this runs at most once per run of consecutive field-1
		// records. A later, separated run of field 1 enters this case again.
		case 1: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HallOfFame(), source); }
		var list = instance.hall_of_fame_info;
			if (list == null) list = new System.Collections.Generic.List<noblesse.Common.HallOfFameInfo>();
			int lgcurr = source.FieldNumber;
			do {
				var token = ProtoReader.StartSubItem(source);
				// Each element is read into a new HallOfFameInfo, because null is passed as the
				// target.
				var item = Read((noblesse.Common.HallOfFameInfo)null, source);
				ProtoReader.EndSubItem(token, source);
				list.Add(item);
			}
			while(source.TryReadFieldHeader(lgcurr));
			continue;
		default: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HallOfFame(), source); }
		source.AppendExtensionData(instance);
			continue;
		} }
		if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HallOfFame(), source); }
		return instance;
	}
	#endregion
	#region Write noblesse.Response.HeroCompose
	/// <summary>
	/// Writes six fields in number order. Five are varint ints, written even when zero, and field 3
	/// is an optional nested ItemInfo.
	/// </summary>
	private static void Write(noblesse.Response.HeroCompose instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(noblesse.Response.HeroCompose)) ThrowUnexpectedSubtype(typeof(noblesse.Response.HeroCompose), instance.GetType());
		int value = (instance.hero_uid);
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value1 = (instance.delete_uid);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value1, dest);
		// A null new_hero is skipped entirely, with no header and no bytes. The int fields around
		// it are always written.
		noblesse.Common.ItemInfo value2 = instance.new_hero;
		if (value2 != null) {
			// Header byte 0x1A marks field 3 as length-delimited, and the nested Write fills the
			// framed body.
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			var token = ProtoWriter.StartSubItem(value2, dest);
			Write(value2, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		// Fields 4 to 6 follow with headers 0x20, 0x28 and 0x30. Each header is followed by the
		// varint value.
		int value3 = (instance.use_money);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
		int value4 = (instance.use_main_cnt);
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value4, dest);
		int value5 = (instance.use_sub_cnt);
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value5, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion
	#region Read noblesse.Response.HeroCompose
	private static noblesse.Response.HeroCompose Read(noblesse.Response.HeroCompose instance, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) { switch (fieldNumber)
		{
		case 1: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroCompose(), source); }
			instance.hero_uid = source.ReadInt32();
			continue;
		case 2: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroCompose(), source); }
			instance.delete_uid = source.ReadInt32();
			continue;
		case 3: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroCompose(), source); }
		// The existing new_hero is passed in, so a second field-3 record merges into the object
		// already read instead of replacing it. This is protobuf's rule for repeated singular
		// message fields.
		noblesse.Common.ItemInfo value2 = instance.new_hero;
			var token = ProtoReader.StartSubItem(source);
			var value1 = Read(value2, source);
			ProtoReader.EndSubItem(token, source);
			// The result is assigned only when it is non-null, so an existing new_hero is kept if
			// the nested read yields nothing.
			if (value1 != null) instance.new_hero = value1;
			continue;
		case 4: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroCompose(), source); }
			instance.use_money = source.ReadInt32();
			continue;
		case 5: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroCompose(), source); }
			instance.use_main_cnt = source.ReadInt32();
			continue;
		case 6: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroCompose(), source); }
			instance.use_sub_cnt = source.ReadInt32();
			continue;
		default: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroCompose(), source); }
		source.AppendExtensionData(instance);
			continue;
		} }
		if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroCompose(), source); }
		return instance;
	}
	#endregion
	#region Write noblesse.Response.HeroEnchant
	/// <summary>
	/// Writes three varint ints, then the material_list entries under field 4, then use_money as
	/// field 5 with header 0x28.
	/// </summary>
	private static void Write(noblesse.Response.HeroEnchant instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(noblesse.Response.HeroEnchant)) ThrowUnexpectedSubtype(typeof(noblesse.Response.HeroEnchant), instance.GetType());
		int value = (instance.hero_uid);
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value1 = (instance.enchant_lv);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value1, dest);
		int value2 = (instance.enchant_exp);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
		var list = instance.material_list;
		if (list != null) {
			foreach (var item in list) {
				// The ints are written unpacked, with a field-4 varint header (0x20) before each
				// value. For example, a list holding 7 and 9 becomes the bytes 20 07 20 09.
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(item, dest);
			}
		}
		int value3 = (instance.use_money);
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion
	#region Read noblesse.Response.HeroEnchant
	private static noblesse.Response.HeroEnchant Read(noblesse.Response.HeroEnchant instance, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) { switch (fieldNumber)
		{
		case 1: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroEnchant(), source); }
			instance.hero_uid = source.ReadInt32();
			continue;
		case 2: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroEnchant(), source); }
			instance.enchant_lv = source.ReadInt32();
			continue;
		case 3: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroEnchant(), source); }
			instance.enchant_exp = source.ReadInt32();
			continue;
		// Both encodings of a repeated int field are accepted here, so input from a writer that
		// packs the list still parses.
		case 4: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroEnchant(), source); }
		var list = instance.material_list;
			if (list == null) list = new System.Collections.Generic.List<int>();
			// Any wire type other than String means unpacked varints. The do-while reads one
			// value, then keeps reading while the next header is again field 4.
			if (source.WireType != WireType.String) {
				int lgcurr = source.FieldNumber;
				do { list.Add(source.ReadInt32()); }
				while(source.TryReadFieldHeader(lgcurr));
			} else {
				// String wire type means a packed block: one length prefix, then varints back to
				// back with no headers between them.
				var lgtoken = ProtoReader.StartSubItem(source);
				// HasSubValue reports more data until the block's length is used up. For example,
				// the bytes 22 02 07 09 open field 4 packed with length 2, and the loop reads 7
				// and then 9.
				while (ProtoReader.HasSubValue(WireType.Variant, source)) { list.Add(source.ReadInt32());}
				// EndSubItem closes the packed block and returns the reader to the enclosing
				// message, so that ReadFieldHeader sees the next real header.
				ProtoReader.EndSubItem(lgtoken, source);
			}
			continue;
		case 5: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroEnchant(), source); }
			instance.use_money = source.ReadInt32();
			continue;
		default: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroEnchant(), source); }
		source.AppendExtensionData(instance);
			continue;
		} }
		if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroEnchant(), source); }
		return instance;
	}
	#endregion
	#region Write noblesse.Response.HeroEvolution
	/// <summary>
	/// Writes three varint ints under fields 1, 2 and 3, with headers 0x08, 0x10 and 0x18. All
	/// three are written even when zero.
	/// </summary>
	private static void Write(noblesse.Response.HeroEvolution instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(noblesse.Response.HeroEvolution)) ThrowUnexpectedSubtype(typeof(noblesse.Response.HeroEvolution), instance.GetType());
		int value = (instance.new_hero_id);
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value1 = (instance.use_money);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value1, dest);
		int value2 = (instance.use_stone);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion
	#region Read noblesse.Response.HeroEvolution
	private static noblesse.Response.HeroEvolution Read(noblesse.Response.HeroEvolution instance, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) { switch (fieldNumber)
		{
		// Each scalar case stores the value directly. If the same field is repeated in the input,
		// the last one read wins.
		case 1: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroEvolution(), source); }
			instance.new_hero_id = source.ReadInt32();
			continue;
		case 2: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroEvolution(), source); }
			instance.use_money = source.ReadInt32();
			continue;
		case 3: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroEvolution(), source); }
			instance.use_stone = source.ReadInt32();
			continue;
		default: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroEvolution(), source); }
		source.AppendExtensionData(instance);
			continue;
		} }
		if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroEvolution(), source); }
		return instance;
	}
	#endregion
	#region Write noblesse.Response.HeroRemodeling
	/// <summary>
	/// Writes two varint ints under fields 1 and 2, then each use_item entry as its own field-3
	/// sub-message with header 0x1A.
	/// </summary>
	private static void Write(noblesse.Response.HeroRemodeling instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(noblesse.Response.HeroRemodeling)) ThrowUnexpectedSubtype(typeof(noblesse.Response.HeroRemodeling), instance.GetType());
		int value = (instance.lab_index);
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value1 = (instance.use_hero_uid);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value1, dest);
		var list = instance.use_item;
		if (list != null) {
			foreach (var item in list) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				var token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion
	#region Read noblesse.Response.HeroRemodeling
	private static noblesse.Response.HeroRemodeling Read(noblesse.Response.HeroRemodeling instance, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) { switch (fieldNumber)
		{
		case 1: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroRemodeling(), source); }
			instance.lab_index = source.ReadInt32();
			continue;
		case 2: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroRemodeling(), source); }
			instance.use_hero_uid = source.ReadInt32();
			continue;
		case 3: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroRemodeling(), source); }
		// Like the other list cases, a run of consecutive field-3 records is consumed by the
		// do-while below.
		var list = instance.use_item;
			if (list == null) list = new System.Collections.Generic.List<noblesse.Common.ItemInfo>();
			int lgcurr = source.FieldNumber;
			do {
				var token = ProtoReader.StartSubItem(source);
				// A new ItemInfo is built for each element, because null is passed. Elements are
				// not merged with each other.
				var item = Read((noblesse.Common.ItemInfo)null, source);
				ProtoReader.EndSubItem(token, source);
				list.Add(item);
			}
			while(source.TryReadFieldHeader(lgcurr));
			continue;
		default: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroRemodeling(), source); }
		source.AppendExtensionData(instance);
			continue;
		} }
		if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroRemodeling(), source); }
		return instance;
	}
	#endregion
	#region Write noblesse.Response.HeroSkillEnchant
	/// <summary>
	/// Writes two varint ints under headers 0x08 and 0x10. A message whose values are both zero
	/// still encodes as the four bytes 08 00 10 00.
	/// </summary>
	private static void Write(noblesse.Response.HeroSkillEnchant instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(noblesse.Response.HeroSkillEnchant)) ThrowUnexpectedSubtype(typeof(noblesse.Response.HeroSkillEnchant), instance.GetType());
		int value = (instance.use_skill_scroll);
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value1 = (instance.use_gold);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value1, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion
	#region Read noblesse.Response.HeroSkillEnchant
	private static noblesse.Response.HeroSkillEnchant Read(noblesse.Response.HeroSkillEnchant instance, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) { switch (fieldNumber)
		{
		case 1: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroSkillEnchant(), source); }
			instance.use_skill_scroll = source.ReadInt32();
			continue;
		case 2: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroSkillEnchant(), source); }
			instance.use_gold = source.ReadInt32();
			continue;
		// An unknown field is kept as extension data, so a message carrying a field this overload
		// does not handle is read without error.
		default: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroSkillEnchant(), source); }
		source.AppendExtensionData(instance);
			continue;
		} }
		if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroSkillEnchant(), source); }
		return instance;
	}
	#endregion
	#region Write noblesse.Response.HeroTranscend
	/// <summary>
	/// Writes four varint ints under fields 1 to 4, always in that order and even when zero, then
	/// any stored extension data.
	/// </summary>
	private static void Write(noblesse.Response.HeroTranscend instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(noblesse.Response.HeroTranscend)) ThrowUnexpectedSubtype(typeof(noblesse.Response.HeroTranscend), instance.GetType());
		int value = (instance.hero_uid);
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value1 = (instance.material_uid);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value1, dest);
		int value2 = (instance.transcend_lv);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
		int value3 = (instance.use_money);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion
	#region Read noblesse.Response.HeroTranscend
	private static noblesse.Response.HeroTranscend Read(noblesse.Response.HeroTranscend instance, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) { switch (fieldNumber)
		{
		// Fields can arrive in any order. Each header selects its own case, so reading does not
		// depend on the order Write uses.
		case 1: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroTranscend(), source); }
			instance.hero_uid = source.ReadInt32();
			continue;
		case 2: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroTranscend(), source); }
			instance.material_uid = source.ReadInt32();
			continue;
		case 3: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroTranscend(), source); }
			instance.transcend_lv = source.ReadInt32();
			continue;
		case 4: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroTranscend(), source); }
			instance.use_money = source.ReadInt32();
			continue;
		default: if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroTranscend(), source); }
		source.AppendExtensionData(instance);
			continue;
		} }
		// Returns a new, all-zero HeroTranscend when the input held no fields.
		if (instance == null) { ProtoReader.NoteObject(instance = new noblesse.Response.HeroTranscend(), source); }
		return instance;
	}
	#endregion
	#region Write noblesse.Response.HeroWake
	/// <summary>
	/// Writes four varint ints under fields 1 to 4, with headers 0x08, 0x10, 0x18 and 0x20. Zero
	/// values are written, and extension data is appended last.
	/// </summary>
	private static void Write(noblesse.Response.HeroWake instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(noblesse.Response.HeroWake)) ThrowUnexpectedSubtype(typeof(noblesse.Response.HeroWake), instance.GetType());
		int value = (instance.hero_uid);
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value1 = (instance.select_id);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value1, dest);
		int value2 = (instance.use_money);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
		int value3 = (instance.use_stone);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
		// The extension data goes out after field 4, so unknown field numbers that Read stored
		// trail the known ones in the output.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	#endregion
}
