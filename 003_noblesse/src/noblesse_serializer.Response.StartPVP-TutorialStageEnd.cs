/*
 * Converts a set of response messages to and from the protobuf wire format using protobuf-net's
 * low-level ProtoWriter and ProtoReader. Each Write method emits the message's members under fixed
 * field numbers in ascending order. Nested messages are written as length-delimited sub-items
 * through the matching Write overload. Each Write ends by re-emitting any stored extension data.
 * Each Read method loops over field headers and creates the target object the first time it needs
 * it. It dispatches on the field number, keeps unknown fields as extension data, and returns a
 * non-null object even for an empty payload.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes fields 1 to 9 in order. Fields 1–3 and 5–7 are written even when zero, so they always
	/// appear on the wire. Fields 4, 8 and 9 are left out only when their reference is null.
	/// </summary>
	private static void Write(noblesse.Response.StartPVP obj, ProtoBuf.ProtoWriter writer) {
		// Only the exact type is accepted, because only this type's members are written. Passing a
		// subclass instance makes ThrowUnexpectedSubtype throw instead of silently losing the
		// subclass's data.
		var actualType = obj.GetType();
		if(actualType != typeof(noblesse.Response.StartPVP)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.StartPVP), actualType);
		int num = obj.total_ticket;
		// Variant is the varint wire type. A negative Int32 is sign-extended on the wire, so a
		// value such as -1 takes ten bytes rather than one.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.ticket_time;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		int num3 = obj.use_cash;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		string text = obj.target_nick;
		// A null nickname writes nothing for field 4. Reading the message back then leaves
		// target_nick at whatever the receiving object already holds.
		if(text != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		int num4 = obj.target_score;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
		int num5 = obj.target_rank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
		int num6 = obj.level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
		noblesse.Common.TeamInfo concreteType = obj.target_info;
		if(concreteType != null) {
			// A nested message uses the length-delimited wire type. StartSubItem reserves room for
			// the length, Write fills in the body, and EndSubItem patches the length. The token
			// must be handed back to EndSubItem before the next field is written.
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)concreteType, writer);
			// Overload resolution picks the TeamInfo writer here and the PlayerSkill writer for
			// field 9.
			Write(concreteType, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		noblesse.Common.PlayerSkill concreteType2 = obj.target_skill;
		if(concreteType2 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem((object)concreteType2, writer);
			Write(concreteType2, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
		}
		// Re-emits fields that Read stored in its default branch. A message read and then written
		// again therefore keeps field numbers this code does not know.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// obj may be an existing instance, and incoming fields are merged into it; or obj may be null.
	/// When null, an instance is created on the first field and registered with the reader through
	/// NoteObject before any member is set.
	/// </summary>
	private static noblesse.Response.StartPVP Read(noblesse.Response.StartPVP obj, ProtoBuf.ProtoReader reader) {
		// ReadFieldHeader returns 0 at the end of the message, or at the end of the current
		// sub-item when this is called for a nested message. That 0 ends the loop.
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartPVP()), reader);
					int num = reader.ReadInt32();
					obj.total_ticket = num;
					break;
				}
				case 2: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartPVP()), reader);
					int num2 = reader.ReadInt32();
					obj.ticket_time = num2;
					break;
				}
				case 3: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartPVP()), reader);
					int num3 = reader.ReadInt32();
					obj.use_cash = num3;
					break;
				}
				case 4: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartPVP()), reader);
					string text = reader.ReadString();
					// The current nickname is overwritten only when the reader returns a non-null
					// string.
					if(text != null) obj.target_nick = text;
					break;
				}
				case 5: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartPVP()), reader);
					int num4 = reader.ReadInt32();
					obj.target_score = num4;
					break;
				}
				case 6: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartPVP()), reader);
					int num5 = reader.ReadInt32();
					obj.target_rank = num5;
					break;
				}
				case 7: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartPVP()), reader);
					int num6 = reader.ReadInt32();
					obj.level = num6;
					break;
				}
				case 8: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartPVP()), reader);
					// The existing target_info is passed into the nested Read, so its fields are
					// merged into that instance. If it is null, the nested Read builds a new one.
					// The same pattern applies to target_skill in field 9.
					var field = obj.target_info;
					var token = ProtoBuf.ProtoReader.StartSubItem(reader);
					var val = Read(field, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// The result is stored only when non-null, so a present object is never
					// replaced by null.
					if(val != null) obj.target_info = val;
					break;
				}
				case 9: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartPVP()), reader);
					var field2 = obj.target_skill;
					var token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
					var val2 = Read(field2, reader);
					ProtoBuf.ProtoReader.EndSubItem(token2, reader);
					if(val2 != null) obj.target_skill = val2;
					break;
				}
				// Any field number not listed above is copied into the object's extension data
				// rather than dropped. This consumes the field's value, so the loop can move on to
				// the next header.
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartPVP()), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		// Reached with obj still null only when no field was read, for example with a zero-length
		// payload. A new StartPVP with default members is returned rather than null.
		if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartPVP()), reader);
		return obj;
	}
	/// <summary>
	/// Writes the single always-present field 1, then any stored extension data.
	/// </summary>
	private static void Write(noblesse.Response.StartSecretDungeon obj, ProtoBuf.ProtoWriter writer) {
		var actualType = obj.GetType();
		if(actualType != typeof(noblesse.Response.StartSecretDungeon)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.StartSecretDungeon), actualType);
		int num = obj.use_ticket;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads field 1 into use_ticket. Other fields go to extension data, and an empty payload
	/// returns a new default instance.
	/// </summary>
	private static noblesse.Response.StartSecretDungeon Read(noblesse.Response.StartSecretDungeon obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartSecretDungeon()), reader);
					int num = reader.ReadInt32();
					obj.use_ticket = num;
					break;
				}
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartSecretDungeon()), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartSecretDungeon()), reader);
		return obj;
	}
	/// <summary>
	/// Writes fields 1–3 and 5 unconditionally. Field 4 is a repeated integer field written in
	/// unpacked form, one header per element.
	/// </summary>
	private static void Write(noblesse.Response.StartStoryStage obj, ProtoBuf.ProtoWriter writer) {
		var actualType = obj.GetType();
		if(actualType != typeof(noblesse.Response.StartStoryStage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.StartStoryStage), actualType);
		int num = obj.stage_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.total_energy;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		int num3 = obj.remain_time;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		// A null list and an empty list both write nothing for field 4, so the receiver cannot
		// tell them apart. For example, [3, 7] produces two separate field-4 entries holding 3 and
		// 7.
		System.Collections.Generic.List<int> items = obj.box_list;
		if(items != null) {
			foreach(int item in items) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(item, writer);
			}
		}
		// The flag is always written, with false encoded as 0.
		bool v = obj.use_energy_flag;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteBoolean(v, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	private static noblesse.Response.StartStoryStage Read(noblesse.Response.StartStoryStage obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartStoryStage()), reader);
					int val = reader.ReadInt32();
					obj.stage_id = val;
					break;
				}
				case 2: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartStoryStage()), reader);
					int val = reader.ReadInt32();
					obj.total_energy = val;
					break;
				}
				case 3: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartStoryStage()), reader);
					int val = reader.ReadInt32();
					obj.remain_time = val;
					break;
				}
				case 4: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartStoryStage()), reader);
					var list = obj.box_list;
					if(list == null) list = new System.Collections.Generic.List<int>();
					// Accepts both encodings of a repeated integer field. Variant means one header
					// per element. String means a packed, length-delimited block of varints.
					if(reader.WireType != ProtoBuf.WireType.String) {
						int field = reader.FieldNumber;
						// TryReadFieldHeader consumes the next header only when it carries the
						// same field number. A run of consecutive field-4 entries is therefore
						// read in this inner loop, and any other header is left for the outer
						// switch.
						do {
							list.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(field));
						break;
					}
					// In packed form a single header covers the whole block. For example, a packed
					// block holding the varints 3 and 7 adds two values before HasSubValue reports
					// that the block is exhausted.
					var token = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
						list.Add(reader.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					break;
				}
				case 5: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartStoryStage()), reader);
					// Any non-zero varint reads as true and zero reads as false.
					bool val = reader.ReadBoolean();
					obj.use_energy_flag = val;
					break;
				}
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartStoryStage()), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartStoryStage()), reader);
		return obj;
	}
	/// <summary>
	/// Writes the single always-present field 1 followed by extension data.
	/// </summary>
	private static void Write(noblesse.Response.StartTowerDungeon obj, ProtoBuf.ProtoWriter writer) {
		var actualType = obj.GetType();
		if(actualType != typeof(noblesse.Response.StartTowerDungeon)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.StartTowerDungeon), actualType);
		int num = obj.use_energy;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads field 1 into use_energy. Unknown fields are kept, and an empty payload returns a new
	/// default instance.
	/// </summary>
	private static noblesse.Response.StartTowerDungeon Read(noblesse.Response.StartTowerDungeon obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartTowerDungeon()), reader);
					int num = reader.ReadInt32();
					obj.use_energy = num;
					break;
				}
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartTowerDungeon()), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartTowerDungeon()), reader);
		return obj;
	}
	/// <summary>
	/// Writes fields 1 and 2 unconditionally, then extension data.
	/// </summary>
	private static void Write(noblesse.Response.StartWaveDungeon obj, ProtoBuf.ProtoWriter writer) {
		var actualType = obj.GetType();
		if(actualType != typeof(noblesse.Response.StartWaveDungeon)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.StartWaveDungeon), actualType);
		int num = obj.use_ticket;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.use_cash;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads fields 1 and 2. Every other field number is stored as extension data, and an empty
	/// payload returns a new default instance.
	/// </summary>
	private static noblesse.Response.StartWaveDungeon Read(noblesse.Response.StartWaveDungeon obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartWaveDungeon()), reader);
					int num = reader.ReadInt32();
					obj.use_ticket = num;
					break;
				}
				case 2: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartWaveDungeon()), reader);
					int num2 = reader.ReadInt32();
					obj.use_cash = num2;
					break;
				}
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartWaveDungeon()), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StartWaveDungeon()), reader);
		return obj;
	}
	/// <summary>
	/// Writes the single always-present field 1 followed by extension data.
	/// </summary>
	private static void Write(noblesse.Response.StoryStartReward obj, ProtoBuf.ProtoWriter writer) {
		var actualType = obj.GetType();
		if(actualType != typeof(noblesse.Response.StoryStartReward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.StoryStartReward), actualType);
		int num = obj.reward_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads field 1 into reward_id. Other fields go to extension data, and an empty payload
	/// returns a new default instance.
	/// </summary>
	private static noblesse.Response.StoryStartReward Read(noblesse.Response.StoryStartReward obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StoryStartReward()), reader);
					int num = reader.ReadInt32();
					obj.reward_id = num;
					break;
				}
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StoryStartReward()), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.StoryStartReward()), reader);
		return obj;
	}
	/// <summary>
	/// Field 1 is always written, but fields 3–5 are left out when zero. Zero and absent therefore
	/// look the same to a reader.
	/// </summary>
	private static void Write(noblesse.Response.TeamSetting obj, ProtoBuf.ProtoWriter writer) {
		var actualType = obj.GetType();
		if(actualType != typeof(noblesse.Response.TeamSetting)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.TeamSetting), actualType);
		noblesse.Define.TeamSettingType num = obj.type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		// The enum is mapped member by member to fixed wire numbers 0–4 rather than cast; for
		// example, PVP is written as 2. A TeamSettingType value without a case here makes
		// ThrowEnumException throw. Adding a member therefore needs a matching case both here and
		// in Read, using the same number.
		switch (num) {
			case noblesse.Define.TeamSettingType.DUNGEON:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case noblesse.Define.TeamSettingType.STORY:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case noblesse.Define.TeamSettingType.PVP:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case noblesse.Define.TeamSettingType.WORLD_BOSS:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case noblesse.Define.TeamSettingType.ARENA_OFFENCE:
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)num);
				break;
		}
		int num2 = obj.team_idx;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		int num3 = obj.target_slot;
		// A zero slot is not written. When the message is read into a fresh object, target_slot
		// still ends up as 0, because that is the default of an int.
		if(num3 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		}
		int num4 = obj.move_slot;
		if(num4 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
		}
		int num5 = obj.hero_uid;
		if(num5 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	private static noblesse.Response.TeamSetting Read(noblesse.Response.TeamSetting obj, ProtoBuf.ProtoReader reader) {
		// Holds the enum decoded from field 1 before it is assigned to obj.type.
		noblesse.Define.TeamSettingType newObj = default(noblesse.Define.TeamSettingType);
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TeamSetting()), reader);
					int num = reader.ReadInt32();
					// Reverses the Write mapping; for example, wire value 3 gives WORLD_BOSS. Any
					// number outside 0–4 throws through ThrowEnumException instead of storing an
					// undefined enum value.
					switch (num) {
						case 0: newObj = noblesse.Define.TeamSettingType.DUNGEON;
							break;
						case 1: newObj = noblesse.Define.TeamSettingType.STORY;
							break;
						case 2: newObj = noblesse.Define.TeamSettingType.PVP;
							break;
						case 3: newObj = noblesse.Define.TeamSettingType.WORLD_BOSS;
							break;
						case 4: newObj = noblesse.Define.TeamSettingType.ARENA_OFFENCE;
							break;
						default: reader.ThrowEnumException(typeof(noblesse.Define.TeamSettingType), num);
							break;
					}
					noblesse.Define.TeamSettingType val = newObj;
					obj.type = val;
					break;
				}
				case 2: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TeamSetting()), reader);
					int val = reader.ReadInt32();
					obj.team_idx = val;
					break;
				}
				// Fields 3–5 arrive only when the sender's value was non-zero. If a field is
				// absent, the member keeps the value obj already had.
				case 3: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TeamSetting()), reader);
					int num2 = reader.ReadInt32();
					obj.target_slot = num2;
					break;
				}
				case 4: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TeamSetting()), reader);
					int num3 = reader.ReadInt32();
					obj.move_slot = num3;
					break;
				}
				case 5: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TeamSetting()), reader);
					int num4 = reader.ReadInt32();
					obj.hero_uid = num4;
					break;
				}
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TeamSetting()), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		// With no fields read at all, a new TeamSetting is returned whose type is the enum's
		// default value.
		if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TeamSetting()), reader);
		return obj;
	}
	/// <summary>
	/// Writes fields 1–4 unconditionally, so zero amounts are still sent, then extension data.
	/// </summary>
	private static void Write(noblesse.Response.TranscendingLimits obj, ProtoBuf.ProtoWriter writer) {
		var actualType = obj.GetType();
		if(actualType != typeof(noblesse.Response.TranscendingLimits)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.TranscendingLimits), actualType);
		int num = obj.character_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.transcend_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		int num3 = obj.used_money;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		int num4 = obj.used_soul_fragment;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads fields 1–4 into the matching members and keeps unknown fields as extension data. An
	/// empty payload yields a new default instance.
	/// </summary>
	private static noblesse.Response.TranscendingLimits Read(noblesse.Response.TranscendingLimits obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TranscendingLimits()), reader);
					int val = reader.ReadInt32();
					obj.character_uid = val;
					break;
				}
				case 2: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TranscendingLimits()), reader);
					int val = reader.ReadInt32();
					obj.transcend_level = val;
					break;
				}
				case 3: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TranscendingLimits()), reader);
					int num = reader.ReadInt32();
					obj.used_money = num;
					break;
				}
				case 4: {
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TranscendingLimits()), reader);
					int num2 = reader.ReadInt32();
					obj.used_soul_fragment = num2;
					break;
				}
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TranscendingLimits()), reader);
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		if(obj == null) ProtoBuf.ProtoReader.NoteObject((object)(obj = new noblesse.Response.TranscendingLimits()), reader);
		return obj;
	}
	/// <summary>
	/// Writes scalar fields 1–3 and 7–8 unconditionally, while field 5 is written only when
	/// non-zero. Fields 4 and 6 are repeated nested messages. Each element gets its own header and
	/// length-delimited sub-item, and elements go out in list order.
	/// </summary>
	private static void Write(noblesse.Response.TutorialStageEnd obj, ProtoBuf.ProtoWriter writer) {
		var actualType = obj.GetType();
		if(actualType != typeof(noblesse.Response.TutorialStageEnd)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.TutorialStageEnd), actualType);
		int num = obj.stage_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.act_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		int num3 = obj.act_exp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		System.Collections.Generic.List<noblesse.Common.HeroExpInfo> items = obj.hero_exp_list;
		if(items != null) {
			// Every element repeats field header 4. A receiver rebuilds the list by appending one
			// HeroExpInfo per occurrence, so a three-element list produces three field-4 entries.
			foreach(noblesse.Common.HeroExpInfo item in items) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		int num4 = obj.total_energy;
		// A total_energy of zero is not written, so on the wire it cannot be told apart from an
		// unset value.
		if(num4 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
		}
		System.Collections.Generic.List<noblesse.Common.ItemInfo> items4 = obj.reward_list;
		if(items4 != null) {
			// Same pattern as field 4, but each element goes through the ItemInfo writer under
			// field 6. A null list writes nothing.
			foreach(noblesse.Common.ItemInfo item4 in items4) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem((object)item4, writer);
				Write(item4, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
			}
		}
		int num5 = obj.total_act_exp;
		// Fields 7 and 8 are written after both lists, which keeps the field numbers in ascending
		// order.
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
		int num6 = obj.total_hero_exp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
}
