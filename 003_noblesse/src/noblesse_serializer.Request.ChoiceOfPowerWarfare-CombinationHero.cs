/*
 * Converts four request messages to and from the protocol buffer wire format, with one static
 * Write and one static Read per type inside a TypeModel partial class. Each Write rejects derived
 * types, emits the fields in ascending field-number order as varints, then appends any unknown
 * fields saved on the object. Each Read loops over field headers, assigns known fields by number
 * and keeps unrecognised ones as extension data. It creates the object the first time one is
 * needed, so a null input yields a fresh instance even for an empty message. Write and Read must
 * agree on field numbers for values to round-trip.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel {

	/// <summary>
	/// Writes fields 1 and 2 even when they are zero or false, so a false cash_mode still costs two
	/// bytes, 0x10 0x00.
	/// </summary>
	static void Write(noblesse.Request.ChoiceOfPowerWarfare obj, ProtoBuf.ProtoWriter dest) {
		// Only the exact type is accepted, and protobuf-net throws for a subclass instance before
		// any bytes are written.
		if (obj.GetType() != typeof(noblesse.Request.ChoiceOfPowerWarfare)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.ChoiceOfPowerWarfare), obj.GetType());
		}
		int powerWarfareUid = obj.power_warfare_uid;
		// A header byte is (field << 3) | wire type, so field 1 as a varint is 0x08, and a uid of
		// 300 then follows as 0xAC 0x02.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// Under protobuf varint rules a negative int32 is sign-extended and takes ten bytes.
		ProtoBuf.ProtoWriter.WriteInt32(powerWarfareUid, dest);
		bool cashMode = obj.cash_mode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(cashMode, dest);
		// Unknown fields captured by an earlier Read are written after the known ones, so a
		// message passed through keeps fields this code does not map.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Returns the passed instance when obj is not null. If a field number occurs twice, the later
	/// value wins because each occurrence overwrites the field.
	/// </summary>
	static noblesse.Request.ChoiceOfPowerWarfare Read(noblesse.Request.ChoiceOfPowerWarfare obj, ProtoBuf.ProtoReader source) {
		int tag;
		// ReadFieldHeader returns zero at the end of the message, which stops the loop; each
		// positive value is a field number.
		while ((tag = source.ReadFieldHeader()) > 0) {
			switch (tag) {
				case 1:
				// The object is built only when the first field arrives and is registered with the
				// reader through NoteObject before any of its fields are set.
				if (obj == null) {
					noblesse.Request.ChoiceOfPowerWarfare created = new noblesse.Request.ChoiceOfPowerWarfare();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int powerWarfareUid = source.ReadInt32();
				obj.power_warfare_uid = powerWarfareUid;
				continue;
				case 2:
				if (obj == null) {
					noblesse.Request.ChoiceOfPowerWarfare created = new noblesse.Request.ChoiceOfPowerWarfare();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				bool cashMode = source.ReadBoolean();
				obj.cash_mode = cashMode;
				continue;
			}
			// Any field number without a case falls out of the switch and lands here, and the
			// object is created if needed so the field has somewhere to go.
			if (obj == null) {
				noblesse.Request.ChoiceOfPowerWarfare created = new noblesse.Request.ChoiceOfPowerWarfare();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			// Stores the unread field in obj's extension data, which Write later appends to the
			// output.
			source.AppendExtensionData(obj);
		}
		// An empty message with no passed object still returns a new instance instead of null.
		if (obj == null) {
			noblesse.Request.ChoiceOfPowerWarfare empty = new noblesse.Request.ChoiceOfPowerWarfare();
			ProtoBuf.ProtoReader.NoteObject(empty, source);
			obj = empty;
		}
		return obj;
	}

	/// <summary>
	/// Writes stage_type unconditionally but writes act only when it is nonzero.
	/// </summary>
	static void Write(noblesse.Request.ClearStageList obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(noblesse.Request.ClearStageList)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.ClearStageList), obj.GetType());
		}
		int stageType = obj.stage_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(stageType, dest);
		int act = obj.act;
		// With act 0 only stage_type is written, so stage_type 1 gives 0x08 0x01; an act of 5 adds
		// 0x10 0x05.
		if (act != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(act, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	static noblesse.Request.ClearStageList Read(noblesse.Request.ClearStageList obj, ProtoBuf.ProtoReader source) {
		int tag;
		while ((tag = source.ReadFieldHeader()) > 0) {
			switch (tag) {
				case 1:
				if (obj == null) {
					noblesse.Request.ClearStageList created = new noblesse.Request.ClearStageList();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int stageType = source.ReadInt32();
				obj.stage_type = stageType;
				continue;
				case 2:
				if (obj == null) {
					noblesse.Request.ClearStageList created = new noblesse.Request.ClearStageList();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// Because Write omits an act of 0, a message without field 2 leaves obj.act as it
				// was: a fresh instance keeps its initial value and a passed instance keeps its
				// existing one.
				int act = source.ReadInt32();
				obj.act = act;
				continue;
			}
			if (obj == null) {
				noblesse.Request.ClearStageList created = new noblesse.Request.ClearStageList();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			noblesse.Request.ClearStageList empty = new noblesse.Request.ClearStageList();
			ProtoBuf.ProtoReader.NoteObject(empty, source);
			obj = empty;
		}
		return obj;
	}

	/// <summary>
	/// Writes collect_type and collect_group unconditionally, in field order 1 then 2.
	/// </summary>
	static void Write(noblesse.Request.CollectionReward obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(noblesse.Request.CollectionReward)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.CollectionReward), obj.GetType());
		}
		int collectType = obj.collect_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(collectType, dest);
		int collectGroup = obj.collect_group;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(collectGroup, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// For example, the bytes 0x08 0x03 0x10 0x07 give collect_type 3 and collect_group 7.
	/// </summary>
	static noblesse.Request.CollectionReward Read(noblesse.Request.CollectionReward obj, ProtoBuf.ProtoReader source) {
		int tag;
		while ((tag = source.ReadFieldHeader()) > 0) {
			switch (tag) {
				case 1:
				if (obj == null) {
					noblesse.Request.CollectionReward created = new noblesse.Request.CollectionReward();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int collectType = source.ReadInt32();
				obj.collect_type = collectType;
				continue;
				case 2:
				if (obj == null) {
					noblesse.Request.CollectionReward created = new noblesse.Request.CollectionReward();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int collectGroup = source.ReadInt32();
				obj.collect_group = collectGroup;
				continue;
			}
			if (obj == null) {
				noblesse.Request.CollectionReward created = new noblesse.Request.CollectionReward();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			noblesse.Request.CollectionReward empty = new noblesse.Request.CollectionReward();
			ProtoBuf.ProtoReader.NoteObject(empty, source);
			obj = empty;
		}
		return obj;
	}

	/// <summary>
	/// Writes index as field 1 and then the six slot uids as fields 2 to 7, all of them even when
	/// zero.
	/// </summary>
	static void Write(noblesse.Request.CombinationHero obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(noblesse.Request.CombinationHero)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.CombinationHero), obj.GetType());
		}
		int index = obj.index;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(index, dest);
		// Slot N uses field N + 1, so slot1_uid is field 2 and not field 1.
		int slot1Uid = obj.slot1_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(slot1Uid, dest);
		int slot2Uid = obj.slot2_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(slot2Uid, dest);
		int slot3Uid = obj.slot3_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(slot3Uid, dest);
		int slot4Uid = obj.slot4_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(slot4Uid, dest);
		int slot5Uid = obj.slot5_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(slot5Uid, dest);
		int slot6Uid = obj.slot6_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(slot6Uid, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Maps field 1 to index and fields 2 to 7 back to slot1 through slot6. Order in the stream
	/// does not matter because each case assigns its own field.
	/// </summary>
	static noblesse.Request.CombinationHero Read(noblesse.Request.CombinationHero obj, ProtoBuf.ProtoReader source) {
		int tag;
		while ((tag = source.ReadFieldHeader()) > 0) {
			switch (tag) {
				case 1:
				if (obj == null) {
					noblesse.Request.CombinationHero created = new noblesse.Request.CombinationHero();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int index = source.ReadInt32();
				obj.index = index;
				continue;
				case 2:
				if (obj == null) {
					noblesse.Request.CombinationHero created = new noblesse.Request.CombinationHero();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int slot1Uid = source.ReadInt32();
				obj.slot1_uid = slot1Uid;
				continue;
				case 3:
				if (obj == null) {
					noblesse.Request.CombinationHero created = new noblesse.Request.CombinationHero();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int slot2Uid = source.ReadInt32();
				obj.slot2_uid = slot2Uid;
				continue;
				case 4:
				if (obj == null) {
					noblesse.Request.CombinationHero created = new noblesse.Request.CombinationHero();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int slot3Uid = source.ReadInt32();
				obj.slot3_uid = slot3Uid;
				continue;
				case 5:
				if (obj == null) {
					noblesse.Request.CombinationHero created = new noblesse.Request.CombinationHero();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int slot4Uid = source.ReadInt32();
				obj.slot4_uid = slot4Uid;
				continue;
				case 6:
				if (obj == null) {
					noblesse.Request.CombinationHero created = new noblesse.Request.CombinationHero();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int slot5Uid = source.ReadInt32();
				obj.slot5_uid = slot5Uid;
				continue;
				// The header byte for field 7 is (7 << 3) | 0 = 0x38.
				case 7:
				if (obj == null) {
					noblesse.Request.CombinationHero created = new noblesse.Request.CombinationHero();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int slot6Uid = source.ReadInt32();
				obj.slot6_uid = slot6Uid;
				continue;
			}
			// Field 8 or higher is not mapped to any member, so it ends up here as extension data.
			if (obj == null) {
				noblesse.Request.CombinationHero created = new noblesse.Request.CombinationHero();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			source.AppendExtensionData(obj);
		}
		// Input with no fields and no passed object yields a new CombinationHero whose members
		// keep their initial values.
		if (obj == null) {
			noblesse.Request.CombinationHero empty = new noblesse.Request.CombinationHero();
			ProtoBuf.ProtoReader.NoteObject(empty, source);
			obj = empty;
		}
		return obj;
	}

}
