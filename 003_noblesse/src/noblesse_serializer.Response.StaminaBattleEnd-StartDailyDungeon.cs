public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads a StaminaBattleEnd message from the reader's current bounds. Fields 1 to 3 are written
	/// into the passed object, or into a new one if it is null. A field that is absent from the
	/// stream keeps whatever value the passed object already had, so the call merges rather than
	/// replaces. It returns an object even when the stream held no fields.
	/// </summary>
	private static noblesse.Response.StaminaBattleEnd Read(noblesse.Response.StaminaBattleEnd value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 once the current message or sub-item bounds are used up, so
		// the loop ends there. The fields may arrive in any order.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				// The object is created lazily and handed to the reader through NoteObject as soon
				// as it exists. The same pair of steps repeats in every branch, so whichever field
				// arrives first creates the instance.
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleEnd();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				// Each occurrence overwrites the field. If field 1 appears twice, for example with
				// 3 and then 7, honor_point ends as 7.
				val = source.ReadInt32();
				value.honor_point = (int)val;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleEnd();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.cur_rank = (int)val;
				continue;
			}
			if (fieldNumber == 3)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleEnd();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.battle_point = (int)val;
				continue;
			}
			// Any other field number is not dropped but stored as extension data on the object.
			// That needs an instance, so one is created first even if no known field came before.
			if (value == null)
			{
				value = new noblesse.Response.StaminaBattleEnd();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.AppendExtensionData(value);
		}
		// An empty message, such as a zero-length sub-item, still yields a fresh instance, so
		// callers never get null back from this reader.
		if (value == null)
		{
			value = new noblesse.Response.StaminaBattleEnd();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Writes a StaminaBattleInfo in ascending field order, 1 to 13. The numbers must stay
	/// identical to those the matching Read expects, for example my_rank as 2 and target_skill as
	/// 13.
	/// </summary>
	private static void Write(noblesse.Response.StaminaBattleInfo value, ProtoBuf.ProtoWriter destination)
	{
		// Only the exact type is accepted. A derived instance throws, because this writer knows
		// only this type's fields and would silently lose the rest.
		if (value.GetType() != typeof(noblesse.Response.StaminaBattleInfo))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.StaminaBattleInfo), value.GetType());
		// A null or empty list writes nothing. Otherwise every element gets its own field-1 header
		// as a length-delimited entry (wire type 2), not a packed block. Each header is therefore
		// the byte (1<<3)|2 = 10.
		if (value.battle_log != null)
		{
			foreach (var __item in (System.Collections.Generic.List<noblesse.Response.StaminaBattleInfo.BattleLog>)value.battle_log)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, destination);
				// StartSubItem and EndSubItem must pair up around the element so that the length
				// prefix can be filled in after the element's bytes are known.
				var __subWriter = ProtoBuf.ProtoWriter.StartSubItem(__item, destination);
				// Overload resolution on the element's static type selects the BattleLog writer
				// further down in this class.
				Write(__item, destination);
				ProtoBuf.ProtoWriter.EndSubItem(__subWriter, destination);
			}
		}
		// The integer fields are written unconditionally, even when zero. For instance, my_rank =
		// 0 produces the header byte (2<<3)|0 = 16 followed by 0. A negative value is encoded as a
		// ten-byte varint, as the protobuf standard does for int32.
		int val;
		val = (int)value.my_rank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		val = (int)value.battle_start_rank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		val = (int)value.win_cnt;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		val = (int)value.lose_cnt;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		val = (int)value.battle_point;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		// A null name is omitted, and the reader then leaves target_nick_name as it was. An empty
		// string is still written, as a header plus a zero length.
		if (value.target_nick_name != null)
		{
			string text;
			text = (string)value.target_nick_name;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, destination);
			ProtoBuf.ProtoWriter.WriteString((string)text, destination);
		}
		val = (int)value.target_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		val = (int)value.target_point;
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		val = (int)value.target_rank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		// Nested objects are written only when they are non-null. Each one goes out as a
		// length-delimited sub-item under field 11, 12 or 13, using the writer overload for its
		// own type.
		if (value.target_leader_info != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, destination);
			var __subWriter = ProtoBuf.ProtoWriter.StartSubItem(value.target_leader_info, destination);
			Write(value.target_leader_info, destination);
			ProtoBuf.ProtoWriter.EndSubItem(__subWriter, destination);
		}
		if (value.target_team != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, destination);
			var __subWriter = ProtoBuf.ProtoWriter.StartSubItem(value.target_team, destination);
			Write(value.target_team, destination);
			ProtoBuf.ProtoWriter.EndSubItem(__subWriter, destination);
		}
		if (value.target_skill != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, destination);
			var __subWriter = ProtoBuf.ProtoWriter.StartSubItem(value.target_skill, destination);
			Write(value.target_skill, destination);
			ProtoBuf.ProtoWriter.EndSubItem(__subWriter, destination);
		}
		// Unknown fields that the reader stored as extension data are emitted after the known
		// ones, so they survive a read-then-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, destination);
	}
	/// <summary>
	/// Mirrors the writer above. It merges fields 1 to 13 into the given object or a lazily created
	/// one, and sends unknown numbers to extension data.
	/// </summary>
	private static noblesse.Response.StaminaBattleInfo Read(noblesse.Response.StaminaBattleInfo value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// The repeated field's current value is reused if it is a List of BattleLog.
				// Otherwise a new list is started.
				var obj = value.battle_log as System.Collections.Generic.List<noblesse.Response.StaminaBattleInfo.BattleLog>;
				if (obj == null)
					obj = new System.Collections.Generic.List<noblesse.Response.StaminaBattleInfo.BattleLog>();
				// The field number is remembered so that TryReadFieldHeader consumes the next
				// header only if it carries the same number. A run of consecutive field-1 entries
				// is read in one pass, and any other number is left for the outer loop to
				// dispatch.
				int __fieldNumber = source.FieldNumber;
				do
		        {
					var subItem = ProtoBuf.ProtoReader.StartSubItem(source);
		            // Each element is read starting from null, so every entry becomes a separate
		            // BattleLog. The BattleLog reader below never returns null.
		            var newItem = Read((noblesse.Response.StaminaBattleInfo.BattleLog)null, source);
		            ProtoBuf.ProtoReader.EndSubItem(subItem, source);
		            obj.Add(newItem);
		        } while (source.TryReadFieldHeader(__fieldNumber));
				continue;
			}
			if (fieldNumber == 2)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.my_rank = (int)val;
				continue;
			}
			if (fieldNumber == 3)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.battle_start_rank = (int)val;
				continue;
			}
			if (fieldNumber == 4)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.win_cnt = (int)val;
				continue;
			}
			if (fieldNumber == 5)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.lose_cnt = (int)val;
				continue;
			}
			if (fieldNumber == 6)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.battle_point = (int)val;
				continue;
			}
			if (fieldNumber == 7)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				string val;
				val = source.ReadString();
				// The string is assigned only when the reader returns non-null, which keeps any
				// earlier value intact.
				if (val != null)
					value.target_nick_name = (string)val;
				continue;
			}
			if (fieldNumber == 8)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.target_level = (int)val;
				continue;
			}
			if (fieldNumber == 9)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.target_point = (int)val;
				continue;
			}
			if (fieldNumber == 10)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.target_rank = (int)val;
				continue;
			}
			if (fieldNumber == 11)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// The current nested object is passed in so the nested reader can merge into it.
				// The result replaces the field only when it is non-null.
				var __subValue = value.target_leader_info;
				// StartSubItem confines the reader to the nested message's length, so the nested
				// loop's ReadFieldHeader returns 0 at its end. EndSubItem then restores the outer
				// bounds, and it must be called before the next outer field is read.
				var subItem = ProtoBuf.ProtoReader.StartSubItem(source);
				var newVal = Read(__subValue, source);
				ProtoBuf.ProtoReader.EndSubItem(subItem, source);
				noblesse.Common.ItemInfo val = newVal;
				if (val != null)
					value.target_leader_info = (noblesse.Common.ItemInfo)val;
				continue;
			}
			if (fieldNumber == 12)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				var __subValue = value.target_team;
				var subItem = ProtoBuf.ProtoReader.StartSubItem(source);
				var newVal = Read(__subValue, source);
				ProtoBuf.ProtoReader.EndSubItem(subItem, source);
				noblesse.Common.GuildBattleTeam val = newVal;
				if (val != null)
					value.target_team = (noblesse.Common.GuildBattleTeam)val;
				continue;
			}
			if (fieldNumber == 13)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				var __subValue = value.target_skill;
				var subItem = ProtoBuf.ProtoReader.StartSubItem(source);
				var newVal = Read(__subValue, source);
				ProtoBuf.ProtoReader.EndSubItem(subItem, source);
				noblesse.Common.PlayerSkill val = newVal;
				if (val != null)
					value.target_skill = (noblesse.Common.PlayerSkill)val;
				continue;
			}
			if (value == null)
			{
				value = new noblesse.Response.StaminaBattleInfo();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			// The unknown field's contents are attached to the object here. The Write method above
			// writes them back at its end.
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			value = new noblesse.Response.StaminaBattleInfo();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Writes one BattleLog entry, called once per element from the StaminaBattleInfo writer. The
	/// name is written only when non-null, while level, battle_point and win_cnt are always
	/// written.
	/// </summary>
	private static void Write(noblesse.Response.StaminaBattleInfo.BattleLog value, ProtoBuf.ProtoWriter destination)
	{
		if (value.GetType() != typeof(noblesse.Response.StaminaBattleInfo.BattleLog))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.StaminaBattleInfo.BattleLog), value.GetType());
		if (value.nick_name != null)
		{
			string text;
			text = (string)value.nick_name;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, destination);
			ProtoBuf.ProtoWriter.WriteString((string)text, destination);
		}
		int val;
		val = (int)value.level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		val = (int)value.battle_point;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		val = (int)value.win_cnt;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, destination);
	}
	/// <summary>
	/// Reads a single BattleLog within the sub-item bounds set by its caller. For example, an entry
	/// holding only field 2 with value 12 yields an object whose level is 12 and whose other fields
	/// keep their initial values.
	/// </summary>
	private static noblesse.Response.StaminaBattleInfo.BattleLog Read(noblesse.Response.StaminaBattleInfo.BattleLog value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo.BattleLog();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				string val;
				val = source.ReadString();
				if (val != null)
					value.nick_name = (string)val;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo.BattleLog();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.level = (int)val;
				continue;
			}
			if (fieldNumber == 3)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo.BattleLog();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.battle_point = (int)val;
				continue;
			}
			if (fieldNumber == 4)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleInfo.BattleLog();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.win_cnt = (int)val;
				continue;
			}
			if (value == null)
			{
				value = new noblesse.Response.StaminaBattleInfo.BattleLog();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			value = new noblesse.Response.StaminaBattleInfo.BattleLog();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// This message carries only the repeated rank_info entries plus any extension data. With a
	/// null list the output may be empty, which the reader below turns back into a default
	/// instance.
	/// </summary>
	private static void Write(noblesse.Response.StaminaBattleRank value, ProtoBuf.ProtoWriter destination)
	{
		if (value.GetType() != typeof(noblesse.Response.StaminaBattleRank))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.StaminaBattleRank), value.GetType());
		if (value.rank_info != null)
		{
			// Each PVPListInfo is written as its own field-1 length-delimited sub-item, in list
			// order, through the writer for that type.
			foreach (var __item in (System.Collections.Generic.List<noblesse.Common.PVPListInfo>)value.rank_info)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, destination);
				var __subWriter = ProtoBuf.ProtoWriter.StartSubItem(__item, destination);
				Write(__item, destination);
				ProtoBuf.ProtoWriter.EndSubItem(__subWriter, destination);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, destination);
	}
	/// <summary>
	/// Reads StaminaBattleRank. Field 1 is the only known number, and everything else goes to
	/// extension data.
	/// </summary>
	private static noblesse.Response.StaminaBattleRank Read(noblesse.Response.StaminaBattleRank value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleRank();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				var obj = value.rank_info as System.Collections.Generic.List<noblesse.Common.PVPListInfo>;
				if (obj == null)
					obj = new System.Collections.Generic.List<noblesse.Common.PVPListInfo>();
				// As in StaminaBattleInfo, consecutive field-1 headers are consumed inside the
				// do-while loop. A field-1 run interrupted by another number is picked up again on
				// the next outer iteration.
				int __fieldNumber = source.FieldNumber;
				do
		        {
					var subItem = ProtoBuf.ProtoReader.StartSubItem(source);
		            // Elements start from null, so each list entry is a new PVPListInfo rather
		            // than a merge into an existing one.
		            var newItem = Read((noblesse.Common.PVPListInfo)null, source);
		            ProtoBuf.ProtoReader.EndSubItem(subItem, source);
		            obj.Add(newItem);
		        } while (source.TryReadFieldHeader(__fieldNumber));
				continue;
			}
			if (value == null)
			{
				value = new noblesse.Response.StaminaBattleRank();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			value = new noblesse.Response.StaminaBattleRank();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// This message uses the same field names as StaminaBattleInfo but different numbers. Here
	/// my_rank is 1 instead of 2 and target_skill is 9 instead of 13, so bytes written for one type
	/// cannot be read as the other.
	/// </summary>
	private static void Write(noblesse.Response.StaminaBattleReMatch value, ProtoBuf.ProtoWriter destination)
	{
		if (value.GetType() != typeof(noblesse.Response.StaminaBattleReMatch))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.StaminaBattleReMatch), value.GetType());
		int val;
		val = (int)value.my_rank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		val = (int)value.battle_start_rank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		// A null target_nick_name is skipped, while the surrounding integers are always present in
		// the output.
		if (value.target_nick_name != null)
		{
			string text;
			text = (string)value.target_nick_name;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, destination);
			ProtoBuf.ProtoWriter.WriteString((string)text, destination);
		}
		val = (int)value.target_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		val = (int)value.target_point;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		val = (int)value.target_rank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		if (value.target_leader_info != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, destination);
			var __subWriter = ProtoBuf.ProtoWriter.StartSubItem(value.target_leader_info, destination);
			Write(value.target_leader_info, destination);
			ProtoBuf.ProtoWriter.EndSubItem(__subWriter, destination);
		}
		if (value.target_team != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, destination);
			var __subWriter = ProtoBuf.ProtoWriter.StartSubItem(value.target_team, destination);
			Write(value.target_team, destination);
			ProtoBuf.ProtoWriter.EndSubItem(__subWriter, destination);
		}
		if (value.target_skill != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, destination);
			var __subWriter = ProtoBuf.ProtoWriter.StartSubItem(value.target_skill, destination);
			Write(value.target_skill, destination);
			ProtoBuf.ProtoWriter.EndSubItem(__subWriter, destination);
		}
		// use_cash is the last field, number 10, and it is written even when zero.
		val = (int)value.use_cash;
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, destination);
	}
	/// <summary>
	/// Reads StaminaBattleReMatch with the numbering used by its writer, 1 to 10. Absent fields
	/// keep their previous values in the passed object.
	/// </summary>
	private static noblesse.Response.StaminaBattleReMatch Read(noblesse.Response.StaminaBattleReMatch value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleReMatch();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.my_rank = (int)val;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleReMatch();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.battle_start_rank = (int)val;
				continue;
			}
			if (fieldNumber == 3)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleReMatch();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				string val;
				val = source.ReadString();
				if (val != null)
					value.target_nick_name = (string)val;
				continue;
			}
			if (fieldNumber == 4)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleReMatch();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.target_level = (int)val;
				continue;
			}
			if (fieldNumber == 5)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleReMatch();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.target_point = (int)val;
				continue;
			}
			if (fieldNumber == 6)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleReMatch();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.target_rank = (int)val;
				continue;
			}
			if (fieldNumber == 7)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleReMatch();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// The existing target_leader_info is merged into, and it is replaced only when the
				// nested reader yields a non-null result.
				var __subValue = value.target_leader_info;
				var subItem = ProtoBuf.ProtoReader.StartSubItem(source);
				var newVal = Read(__subValue, source);
				ProtoBuf.ProtoReader.EndSubItem(subItem, source);
				noblesse.Common.ItemInfo val = newVal;
				if (val != null)
					value.target_leader_info = (noblesse.Common.ItemInfo)val;
				continue;
			}
			if (fieldNumber == 8)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleReMatch();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				var __subValue = value.target_team;
				var subItem = ProtoBuf.ProtoReader.StartSubItem(source);
				var newVal = Read(__subValue, source);
				ProtoBuf.ProtoReader.EndSubItem(subItem, source);
				noblesse.Common.GuildBattleTeam val = newVal;
				if (val != null)
					value.target_team = (noblesse.Common.GuildBattleTeam)val;
				continue;
			}
			if (fieldNumber == 9)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleReMatch();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				var __subValue = value.target_skill;
				var subItem = ProtoBuf.ProtoReader.StartSubItem(source);
				var newVal = Read(__subValue, source);
				ProtoBuf.ProtoReader.EndSubItem(subItem, source);
				noblesse.Common.PlayerSkill val = newVal;
				if (val != null)
					value.target_skill = (noblesse.Common.PlayerSkill)val;
				continue;
			}
			if (fieldNumber == 10)
			{
				if (value == null)
				{
					value = new noblesse.Response.StaminaBattleReMatch();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.use_cash = (int)val;
				continue;
			}
			if (value == null)
			{
				value = new noblesse.Response.StaminaBattleReMatch();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			value = new noblesse.Response.StaminaBattleReMatch();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// The smallest message in the group. Only use_cash is written, always, under field 1. For
	/// example, a value of 5 encodes as the bytes 8 and 5, followed by any stored extension data.
	/// </summary>
	private static void Write(noblesse.Response.StartDailyDungeon value, ProtoBuf.ProtoWriter destination)
	{
		if (value.GetType() != typeof(noblesse.Response.StartDailyDungeon))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.StartDailyDungeon), value.GetType());
		int val;
		val = (int)value.use_cash;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt32((int)val, destination);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, destination);
	}
	/// <summary>
	/// Reads StartDailyDungeon. Field 1 sets use_cash, and any other number is kept as extension
	/// data.
	/// </summary>
	private static noblesse.Response.StartDailyDungeon Read(noblesse.Response.StartDailyDungeon value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (value == null)
				{
					value = new noblesse.Response.StartDailyDungeon();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				int val;
				val = source.ReadInt32();
				value.use_cash = (int)val;
				continue;
			}
			if (value == null)
			{
				value = new noblesse.Response.StartDailyDungeon();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.AppendExtensionData(value);
		}
		// With no fields at all, the result is a new instance whose use_cash is whatever its
		// parameterless constructor leaves.
		if (value == null)
		{
			value = new noblesse.Response.StartDailyDungeon();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
}
