/*
 * Converts five response messages (PvP info, PvP list, quest list, team list and user info) to and
 * from the protobuf wire format, using protobuf-net's ProtoWriter and ProtoReader. Each Write
 * emits its fields in ascending field-number order. Nested messages go through the matching Write
 * overload, bracketed by StartSubItem and EndSubItem, and every Write ends by appending any
 * extension data kept from an earlier read. Each Read loops over field headers, creates its target
 * object when the first field arrives, and sends unknown field numbers into extension data so they
 * survive a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel {
	/// <summary>
	/// Writes all nine fields, 1 through 9, on every call, zeros included. For example, win_cnt = 5
	/// becomes the header byte 0x08 ((1 &lt;&lt; 3) | 0 for varint) followed by 0x05.
	/// </summary>
	private static void Write(noblesse.Response.GetPvpInfo obj, ProtoWriter dest) {
		// The exact type comparison rejects derived instances instead of quietly writing them as
		// the base message and dropping their extra state.
		if (obj.GetType() != typeof(noblesse.Response.GetPvpInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GetPvpInfo), obj.GetType());
		int tmp1 = obj.win_cnt;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp1, dest);
		int tmp2 = obj.lose_cnt;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp2, dest);
		int tmp3 = obj.total_rank;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp3, dest);
		int tmp4 = obj.pvp_score;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp4, dest);
		int tmp5 = obj.successive_win;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp5, dest);
		int tmp6 = obj.reward_point;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp6, dest);
		int tmp7 = obj.last_reward;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp7, dest);
		bool tmp8 = obj.rank_reward;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
		// Booleans travel as a varint of 0 or 1 under the same varint wire type as the integers.
		ProtoWriter.WriteBoolean(tmp8, dest);
		int tmp9 = obj.total_count;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp9, dest);
		// Unknown fields that Read stored on this object are written back after the known ones, so
		// data from a peer with a newer schema is not lost when the object is re-serialized.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// When obj is non-null, incoming fields are merged into that instance. The loop stops when
	/// ReadFieldHeader returns zero, which marks the end of the message or of the enclosing
	/// sub-item.
	/// </summary>
	private static noblesse.Response.GetPvpInfo Read(noblesse.Response.GetPvpInfo obj, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		switch (num) {
		case 1: {
			// Every case creates the instance only if none exists yet and registers it with the
			// reader through NoteObject. This lazy creation is repeated in each branch because any
			// field number may arrive first.
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpInfo(), source);
			}
			int tmp = source.ReadInt32();
			obj.win_cnt = tmp;
			break;
		}
		case 2: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpInfo(), source);
			}
			int tmp = source.ReadInt32();
			obj.lose_cnt = tmp;
			break;
		}
		case 3: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpInfo(), source);
			}
			int tmp = source.ReadInt32();
			obj.total_rank = tmp;
			break;
		}
		case 4: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpInfo(), source);
			}
			int tmp = source.ReadInt32();
			obj.pvp_score = tmp;
			break;
		}
		case 5: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpInfo(), source);
			}
			int tmp = source.ReadInt32();
			obj.successive_win = tmp;
			break;
		}
		case 6: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpInfo(), source);
			}
			int tmp = source.ReadInt32();
			obj.reward_point = tmp;
			break;
		}
		case 7: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpInfo(), source);
			}
			int tmp = source.ReadInt32();
			obj.last_reward = tmp;
			break;
		}
		case 8: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpInfo(), source);
			}
			bool tmp = source.ReadBoolean();
			obj.rank_reward = tmp;
			break;
		}
		case 9: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpInfo(), source);
			}
			int tmp = source.ReadInt32();
			obj.total_count = tmp;
			break;
		}
		// A field number not listed above is kept as extension data rather than skipped, which is
		// what lets Write re-emit it later.
		default: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpInfo(), source);
			}
			source.AppendExtensionData(obj);
			break;
		}
		}
		// An empty message has no field headers, so the loop never runs and this creates a default
		// instance. The caller therefore gets an object rather than null.
		if (obj == null) {
			ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpInfo(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes the list type as field 1 and each PVPListInfo entry as a length-delimited field 2.
	/// </summary>
	private static void Write(noblesse.Response.GetPvpList obj, ProtoWriter dest) {
		if (obj.GetType() != typeof(noblesse.Response.GetPvpList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GetPvpList), obj.GetType());
		var tmp1 = obj.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// The enum is mapped by member name to fixed wire numbers 1 to 3, so changing the enum's
		// underlying values would not change the bytes. Any other value throws instead of writing
		// an arbitrary number.
		switch (tmp1) {
		case noblesse.Define.PvpListType.PVP_A: ProtoWriter.WriteInt32(1, dest); break;
		case noblesse.Define.PvpListType.PVP_B: ProtoWriter.WriteInt32(2, dest); break;
		case noblesse.Define.PvpListType.FRIEND: ProtoWriter.WriteInt32(3, dest); break;
		default: ProtoWriter.ThrowEnumException(dest, tmp1); break;
		}
		var tmp2 = obj.pvp_info;
		// A null list writes nothing. Each element gets its own field-2 header, whose byte is 0x12
		// ((2 << 3) | 2 for length-delimited).
		if (tmp2 != null) foreach (var tmp3 in tmp2) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			// StartSubItem and EndSubItem give the nested message its length prefix. The Write
			// overload is picked by the element's static type, PVPListInfo.
			var tmp4 = ProtoWriter.StartSubItem(tmp3, dest);
			Write(tmp3, dest);
			ProtoWriter.EndSubItem(tmp4, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static noblesse.Response.GetPvpList Read(noblesse.Response.GetPvpList obj, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		switch (num) {
		case 1: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpList(), source);
			}
			var tmp5 = source.ReadInt32();
			noblesse.Define.PvpListType tmp6 = default(noblesse.Define.PvpListType);
			// This is the reverse of the mapping in Write. A number outside 1 to 3, such as 4,
			// throws through ThrowEnumException instead of being stored as an undefined enum
			// value.
			switch (tmp5) {
			case 1: tmp6 = noblesse.Define.PvpListType.PVP_A; break;
			case 2: tmp6 = noblesse.Define.PvpListType.PVP_B; break;
			case 3: tmp6 = noblesse.Define.PvpListType.FRIEND; break;
			default: source.ThrowEnumException(typeof(noblesse.Define.PvpListType), tmp5); break;
			}
			var tmp7 = tmp6;
			obj.type = tmp7;
			break;
		}
		case 2: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpList(), source);
			}
			var tmp8 = obj.pvp_info;
			if (tmp8 == null) tmp8 = new List<noblesse.Common.PVPListInfo>();
			int tmp9 = source.FieldNumber;
			// The outer loop has already read the first header. TryReadFieldHeader consumes the
			// next header only when it carries this same field number, so a run of consecutive
			// entries is read in one pass. A different header is left for the outer loop.
			do {
				var tmp10 = tmp8;
				var tmp12 = ProtoReader.StartSubItem(source);
				// Passing null tells the nested Read to build a fresh element for each entry.
				var tmp11 = Read((noblesse.Common.PVPListInfo)null, source);
				ProtoReader.EndSubItem(tmp12, source);
				tmp10.Add(tmp11);
			} while (source.TryReadFieldHeader(tmp9));
			break;
		}
		default: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpList(), source);
			}
			source.AppendExtensionData(obj);
			break;
		}
		}
		if (obj == null) {
			ProtoReader.NoteObject(obj = new noblesse.Response.GetPvpList(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes quest_type, then each ActionInfo as a length-delimited field 2, then each
	/// tutorial_complete value as an unpacked varint field 3.
	/// </summary>
	private static void Write(noblesse.Response.GetQuestList obj, ProtoWriter dest) {
		if (obj.GetType() != typeof(noblesse.Response.GetQuestList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GetQuestList), obj.GetType());
		int tmp1 = obj.quest_type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp1, dest);
		var tmp2 = obj.action_list;
		if (tmp2 != null) foreach (var tmp3 in tmp2) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			var tmp4 = ProtoWriter.StartSubItem(tmp3, dest);
			Write(tmp3, dest);
			ProtoWriter.EndSubItem(tmp4, dest);
		}
		var tmp5 = obj.tutorial_complete;
		// Each int gets its own header byte, 0x18 ((3 << 3) | 0), so five values take five
		// headers.
		if (tmp5 != null) foreach (var tmp6 in tmp5) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp6, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static noblesse.Response.GetQuestList Read(noblesse.Response.GetQuestList obj, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		switch (num) {
		case 1: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetQuestList(), source);
			}
			int tmp = source.ReadInt32();
			obj.quest_type = tmp;
			break;
		}
		case 2: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetQuestList(), source);
			}
			var tmp5 = obj.action_list;
			if (tmp5 == null) tmp5 = new List<noblesse.Common.ActionInfo>();
			int tmp6 = source.FieldNumber;
			do {
				var tmp7 = tmp5;
				var tmp9 = ProtoReader.StartSubItem(source);
				var tmp8 = Read((noblesse.Common.ActionInfo)null, source);
				ProtoReader.EndSubItem(tmp9, source);
				tmp7.Add(tmp8);
			} while (source.TryReadFieldHeader(tmp6));
			break;
		}
		case 3: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetQuestList(), source);
			}
			var tmp10 = obj.tutorial_complete;
			if (tmp10 == null) tmp10 = new List<int>();
			// Both encodings of the repeated int are accepted. Unpacked values arrive one varint
			// per header. A packed block arrives with the length-delimited wire type (header
			// 0x1A), a byte length, and then the bare varints.
			if (source.WireType != WireType.String) {
				int tmp11 = source.FieldNumber;
				do {
					var tmp12 = source.ReadInt32();
					tmp10.Add(tmp12);
				} while (source.TryReadFieldHeader(tmp11));
			} else {
				var tmp16 = ProtoReader.StartSubItem(source);
				// HasSubValue stays true while bytes remain inside the length-delimited block, so
				// the loop reads exactly as many varints as the length covers.
				while (ProtoReader.HasSubValue(WireType.Variant, source)) {
					var tmp17 = source.ReadInt32();
					tmp10.Add(tmp17);
				}
				ProtoReader.EndSubItem(tmp16, source);
			}
			break;
		}
		default: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetQuestList(), source);
			}
			source.AppendExtensionData(obj);
			break;
		}
		}
		if (obj == null) {
			ProtoReader.NoteObject(obj = new noblesse.Response.GetQuestList(), source);
		}
		return obj;
	}
	/// <summary>
	/// This message has a single repeated field, 1, holding MyTeamInfo entries. An empty or null
	/// list produces only the extension data.
	/// </summary>
	private static void Write(noblesse.Response.GetTeamList obj, ProtoWriter dest) {
		if (obj.GetType() != typeof(noblesse.Response.GetTeamList)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GetTeamList), obj.GetType());
		var tmp1 = obj.TeamInfo;
		if (tmp1 != null) foreach (var tmp2 in tmp1) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			var tmp3 = ProtoWriter.StartSubItem(tmp2, dest);
			Write(tmp2, dest);
			ProtoWriter.EndSubItem(tmp3, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads the team list, filling the TeamInfo list entry by entry with the same
	/// consecutive-header loop used for the other repeated messages.
	/// </summary>
	private static noblesse.Response.GetTeamList Read(noblesse.Response.GetTeamList obj, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		switch (num) {
		case 1: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetTeamList(), source);
			}
			var tmp6 = obj.TeamInfo;
			if (tmp6 == null) tmp6 = new List<noblesse.Common.MyTeamInfo>();
			int tmp7 = source.FieldNumber;
			do {
				var tmp8 = tmp6;
				var tmp10 = ProtoReader.StartSubItem(source);
				var tmp9 = Read((noblesse.Common.MyTeamInfo)null, source);
				ProtoReader.EndSubItem(tmp10, source);
				tmp8.Add(tmp9);
			} while (source.TryReadFieldHeader(tmp7));
			break;
		}
		default: {
			if (obj == null) {
				ProtoReader.NoteObject(obj = new noblesse.Response.GetTeamList(), source);
			}
			source.AppendExtensionData(obj);
			break;
		}
		}
		if (obj == null) {
			ProtoReader.NoteObject(obj = new noblesse.Response.GetTeamList(), source);
		}
		return obj;
	}
	/// <summary>
	/// Scalar fields are written on every call. The single nested messages (17 and 30) are written
	/// only when non-null. Repeated messages (18, 20, 26) and repeated ints (21 to 23) get one
	/// header per element.
	/// </summary>
	private static void Write(noblesse.Response.GetUserInfo obj, ProtoWriter dest) {
		if (obj.GetType() != typeof(noblesse.Response.GetUserInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GetUserInfo), obj.GetType());
		int tmp1 = obj.level;
		// Headers for fields 1 to 15 fit in one byte. From field 16 on, the header needs two
		// varint bytes: for example, field 17 length-delimited is (17 << 3) | 2 = 138, which is at
		// least 128.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp1, dest);
		int tmp2 = obj.exp;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp2, dest);
		int tmp3 = obj.cash;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp3, dest);
		int tmp4 = obj.money;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp4, dest);
		int tmp5 = obj.toutorial_lv;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp5, dest);
		int tmp6 = obj.equip_max;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp6, dest);
		int tmp7 = obj.hero_max;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp7, dest);
		int tmp8 = obj.energy_max;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp8, dest);
		int tmp9 = obj.energy_time;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp9, dest);
		int tmp10 = obj.energy;
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp10, dest);
		int tmp11 = obj.skill_scroll;
		ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp11, dest);
		int tmp12 = obj.wake_stone;
		ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp12, dest);
		int tmp13 = obj.attack_stone;
		ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp13, dest);
		int tmp14 = obj.defense_stone;
		ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp14, dest);
		int tmp15 = obj.support_stone;
		ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp15, dest);
		int tmp16 = obj.friend_point;
		ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp16, dest);
		var tmp17 = obj.profile_info;
		// A null profile_info is omitted entirely, so the encoded message contains no field 17 at
		// all rather than an empty sub-message.
		if (tmp17 != null) {
			ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
			var tmp18 = ProtoWriter.StartSubItem(tmp17, dest);
			Write(tmp17, dest);
			ProtoWriter.EndSubItem(tmp18, dest);
		}
		var tmp19 = obj.ticket_list;
		// Each ticket entry is written as its own length-delimited field 18, and its contents go
		// through the overload for the element's type.
		if (tmp19 != null) foreach (var tmp20 in tmp19) {
			ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
			var tmp21 = ProtoWriter.StartSubItem(tmp20, dest);
			Write(tmp20, dest);
			ProtoWriter.EndSubItem(tmp21, dest);
		}
		int tmp22 = obj.mileage;
		ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp22, dest);
		var tmp23 = obj.free_info;
		if (tmp23 != null) foreach (var tmp24 in tmp23) {
			ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
			var tmp25 = ProtoWriter.StartSubItem(tmp24, dest);
			Write(tmp24, dest);
			ProtoWriter.EndSubItem(tmp25, dest);
		}
		var tmp26 = obj.attack_skill;
		if (tmp26 != null) foreach (var tmp27 in tmp26) {
			// The skill ids in fields 21, 22 and 23 are written unpacked, like tutorial_complete,
			// with one varint header per value.
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp27, dest);
		}
		var tmp28 = obj.defense_skill;
		if (tmp28 != null) foreach (var tmp29 in tmp28) {
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp29, dest);
		}
		var tmp30 = obj.util_skill;
		if (tmp30 != null) foreach (var tmp31 in tmp30) {
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp31, dest);
		}
		int tmp32 = obj.guild_uid;
		ProtoWriter.WriteFieldHeader(24, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp32, dest);
		int tmp33 = obj.wait_guild;
		ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp33, dest);
		var tmp34 = obj.attend_list;
		if (tmp34 != null) foreach (var tmp35 in tmp34) {
			ProtoWriter.WriteFieldHeader(26, WireType.String, dest);
			var tmp36 = ProtoWriter.StartSubItem(tmp35, dest);
			Write(tmp35, dest);
			ProtoWriter.EndSubItem(tmp36, dest);
		}
		int tmp37 = obj.guild_retry_time;
		ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp37, dest);
		int tmp38 = obj.honor_point;
		ProtoWriter.WriteFieldHeader(28, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp38, dest);
		bool tmp39 = obj.rematch_mode;
		ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(tmp39, dest);
		var tmp40 = obj.rematch_data;
		// rematch_data follows the same rule as profile_info: it is written as field 30 only when
		// present.
		if (tmp40 != null) {
			ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
			var tmp41 = ProtoWriter.StartSubItem(tmp40, dest);
			Write(tmp40, dest);
			ProtoWriter.EndSubItem(tmp41, dest);
		}
		int tmp42 = obj.guild_coin;
		ProtoWriter.WriteFieldHeader(31, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp42, dest);
		int tmp43 = obj.event_coin;
		ProtoWriter.WriteFieldHeader(32, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp43, dest);
		int tmp44 = obj.event_point;
		ProtoWriter.WriteFieldHeader(33, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp44, dest);
		int tmp45 = obj.power_warfare_uid;
		ProtoWriter.WriteFieldHeader(34, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp45, dest);
		int tmp46 = obj.soul_weapon_max;
		ProtoWriter.WriteFieldHeader(35, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp46, dest);
		int tmp47 = obj.soul_fragment;
		ProtoWriter.WriteFieldHeader(36, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp47, dest);
		int tmp48 = obj.high_soul_fragment;
		ProtoWriter.WriteFieldHeader(37, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp48, dest);
		// Extension data goes last, after field 37, as in the other Write methods, so unknown
		// fields from an earlier read are preserved.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
}
