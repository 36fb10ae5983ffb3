/*
 * Serializes and deserializes several response messages in the protobuf wire format, as overloads
 * on a protobuf-net TypeModel. Each Write overload first rejects any subclass, then emits every
 * field with its field number and wire type. Lists go out as one length-delimited record per
 * element, and any unknown fields saved earlier are appended last. Each Read overload loops over
 * field headers until the reader reports the end of the message or sub-item. It creates the target
 * object lazily, registers it with NoteObject and keeps fields it does not recognise as extension
 * data. Nested element types go to the overload for that element type.
 */
#pragma warning disable CS1591   // XML comments
#pragma warning disable CS1573   // XML comments
#pragma warning disable CS1572   // XML comments
#pragma warning disable CS1570   // XML comments
#pragma warning disable CS1587   // XML comments
#pragma warning disable CS0612   // Member is obsolete
#pragma warning disable CS0618   // Type is obsolete
#pragma warning disable CS0169   // field never used
#pragma warning disable CS0414   // field assigned but not used
#pragma warning disable CS0108   // reserved member hiding
#pragma warning disable CS8981   // type name only contains lower-cased ascii characters

using System;
using ProtoBuf;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{

	/// <summary>
	/// Each element of costume_list becomes its own field-1 record with WireType.String, meaning a
	/// length-delimited nested message. A null list writes nothing for field 1.
	/// </summary>
	private static void Write(noblesse.Response.CostumeInfo obj, ProtoWriter writer) {
		// Comparing the Type objects by reference requires an exact type match. A subclass
		// instance throws, because this routine only knows the declared fields of CostumeInfo.
		if ((object)obj.GetType() != (object)typeof(noblesse.Response.CostumeInfo))
		 ThrowUnexpectedSubtype(typeof(noblesse.Response.CostumeInfo), obj.GetType());
		if (obj.costume_list != null) {
			foreach (var item in obj.costume_list){
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// The token from StartSubItem marks where the nested message begins, and
				// EndSubItem uses it to fill in the length prefix. The sequence of header, start,
				// element write and end must stay in this order, or the length and the payload
				// will not match.
				var tok = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
		}
		// Re-emits unknown fields that a previous Read stored on this object, so they survive a
		// read-then-write round trip.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// The caller may pass an existing obj for the decoded fields to be read into, or null to get a
	/// new instance. ReadFieldHeader returns 0 at the end of the message or the current sub-item,
	/// which ends the loop.
	/// </summary>
	private static noblesse.Response.CostumeInfo Read(noblesse.Response.CostumeInfo obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				// NoteObject registers the fresh instance with the reader as soon as it exists,
				// before any field is read into it. The same create-and-register step is repeated
				// in every case, so whichever field arrives first creates the object.
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.CostumeInfo(), reader);
				// An unrecognised field number is not skipped silently; its raw data is kept on
				// obj as extension data for later re-emission.
				reader.AppendExtensionData(obj);
				break;
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.CostumeInfo(), reader);
				var tmp = obj.costume_list ?? new List<noblesse.Common.CostumeData>();
				// field_count holds the current field number. TryReadFieldHeader consumes the next
				// header only if it carries that same number, so a run of consecutive field-1
				// records is read in one pass. For headers 1, 1, 2, this loop reads two elements
				// and leaves header 2 for the outer switch.
				int field_count = reader.FieldNumber;
				// Passing default, which is null, makes the element overload create a new
				// CostumeData instead of reading into an existing one.
				do { var tok2 = ProtoReader.StartSubItem(reader); tmp.Add(Read(default(noblesse.Common.CostumeData), reader));
				ProtoReader.EndSubItem(tok2, reader);
				} while (reader.TryReadFieldHeader(field_count));
				break;
			}
		}
		// A message with no fields at all, such as an empty sub-item, still yields a non-null
		// object.
		if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.CostumeInfo(), reader);
		return obj;
	}
	/// <summary>
	/// All four int32 fields are written even when zero, so each occupies bytes on the wire. With
	/// Variant encoding, 300 takes two bytes, while a negative value such as -1 takes ten, since
	/// protobuf int32 sign-extends it to 64 bits.
	/// </summary>
	private static void Write(noblesse.Response.CostumeWear obj, ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(noblesse.Response.CostumeWear))
		 ThrowUnexpectedSubtype(typeof(noblesse.Response.CostumeWear), obj.GetType());
		{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obj.hero_uid, writer);
		}
		{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obj.costume_type, writer);
		}
		{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obj.costume_uid, writer);
		}
		{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obj.costume_index, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Fields may arrive in any order. If a field number repeats, each ReadInt32 overwrites the
	/// property, so the last value wins.
	/// </summary>
	private static noblesse.Response.CostumeWear Read(noblesse.Response.CostumeWear obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.CostumeWear(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.CostumeWear(), reader);
				int tmp;
				tmp = reader.ReadInt32();
				obj.hero_uid = tmp;
				break;
			}
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.CostumeWear(), reader);
				int tmp;
				tmp = reader.ReadInt32();
				obj.costume_type = tmp;
				break;
			}
			case 3: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.CostumeWear(), reader);
				int tmp;
				tmp = reader.ReadInt32();
				obj.costume_uid = tmp;
				break;
			}
			case 4: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.CostumeWear(), reader);
				int tmp;
				tmp = reader.ReadInt32();
				obj.costume_index = tmp;
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.CostumeWear(), reader);
		return obj;
	}
	/// <summary>
	/// Writes a single varint field, use_money, followed by any stored extension data.
	/// </summary>
	private static void Write(noblesse.Response.CreateGuild obj, ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(noblesse.Response.CreateGuild))
		 ThrowUnexpectedSubtype(typeof(noblesse.Response.CreateGuild), obj.GetType());
		{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obj.use_money, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads field 1 into use_money. Any other number is kept as extension data, so a later Write
	/// reproduces it after field 1.
	/// </summary>
	private static noblesse.Response.CreateGuild Read(noblesse.Response.CreateGuild obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.CreateGuild(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.CreateGuild(), reader);
				int tmp;
				tmp = reader.ReadInt32();
				obj.use_money = tmp;
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.CreateGuild(), reader);
		return obj;
	}
	/// <summary>
	/// item_list and pick_list hold the same element type and differ on the wire only by field
	/// number, 1 versus 2. Writing all of item_list first means a reader sees one run of field 1,
	/// then one run of field 2.
	/// </summary>
	private static void Write(noblesse.Response.DataBloodstone obj, ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(noblesse.Response.DataBloodstone))
		 ThrowUnexpectedSubtype(typeof(noblesse.Response.DataBloodstone), obj.GetType());
		if (obj.item_list != null) {
			foreach (var item in obj.item_list){
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
		}
		if (obj.pick_list != null) {
			foreach (var item in obj.pick_list){
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// If records for fields 1 and 2 arrive interleaved, each consecutive run is handled by its own
	/// inner loop. Every run goes back through the outer switch, which sends it to the matching
	/// case.
	/// </summary>
	private static noblesse.Response.DataBloodstone Read(noblesse.Response.DataBloodstone obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DataBloodstone(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DataBloodstone(), reader);
				// The list for field 1 comes from obj.item_list if present, otherwise a new list
				// is made here.
				var tmp = obj.item_list ?? new List<noblesse.Common.ItemInfo>();
				int field_count = reader.FieldNumber;
				do { var tok2 = ProtoReader.StartSubItem(reader); tmp.Add(Read(default(noblesse.Common.ItemInfo), reader));
				ProtoReader.EndSubItem(tok2, reader);
				} while (reader.TryReadFieldHeader(field_count));
				break;
			}
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DataBloodstone(), reader);
				// The same steps for field 2 work on pick_list, whose records also decode as
				// ItemInfo.
				var tmp = obj.pick_list ?? new List<noblesse.Common.ItemInfo>();
				int field_count = reader.FieldNumber;
				do { var tok2 = ProtoReader.StartSubItem(reader); tmp.Add(Read(default(noblesse.Common.ItemInfo), reader));
				ProtoReader.EndSubItem(tok2, reader);
				} while (reader.TryReadFieldHeader(field_count));
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DataBloodstone(), reader);
		return obj;
	}
	/// <summary>
	/// Writes hero_list as repeated length-delimited field-1 records, one nested HeroInfo per
	/// element.
	/// </summary>
	private static void Write(noblesse.Response.DataHero obj, ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(noblesse.Response.DataHero))
		 ThrowUnexpectedSubtype(typeof(noblesse.Response.DataHero), obj.GetType());
		if (obj.hero_list != null) {
			foreach (var item in obj.hero_list){
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads runs of field-1 HeroInfo records the same way the other list readers here do.
	/// </summary>
	private static noblesse.Response.DataHero Read(noblesse.Response.DataHero obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DataHero(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DataHero(), reader);
				var tmp = obj.hero_list ?? new List<noblesse.Common.HeroInfo>();
				int field_count = reader.FieldNumber;
				do { var tok2 = ProtoReader.StartSubItem(reader); tmp.Add(Read(default(noblesse.Common.HeroInfo), reader));
				ProtoReader.EndSubItem(tok2, reader);
				} while (reader.TryReadFieldHeader(field_count));
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DataHero(), reader);
		return obj;
	}
	/// <summary>
	/// Uses the same field numbers and element type as DataBloodstone, so the two messages produce
	/// identical bytes for identical list contents.
	/// </summary>
	private static void Write(noblesse.Response.DataSoulweapon obj, ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(noblesse.Response.DataSoulweapon))
		 ThrowUnexpectedSubtype(typeof(noblesse.Response.DataSoulweapon), obj.GetType());
		if (obj.item_list != null) {
			foreach (var item in obj.item_list){
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
		}
		if (obj.pick_list != null) {
			foreach (var item in obj.pick_list){
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Structurally identical to the DataBloodstone reader; only the created message type differs.
	/// </summary>
	private static noblesse.Response.DataSoulweapon Read(noblesse.Response.DataSoulweapon obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DataSoulweapon(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DataSoulweapon(), reader);
				var tmp = obj.item_list ?? new List<noblesse.Common.ItemInfo>();
				int field_count = reader.FieldNumber;
				do { var tok2 = ProtoReader.StartSubItem(reader); tmp.Add(Read(default(noblesse.Common.ItemInfo), reader));
				ProtoReader.EndSubItem(tok2, reader);
				} while (reader.TryReadFieldHeader(field_count));
				break;
			}
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DataSoulweapon(), reader);
				var tmp = obj.pick_list ?? new List<noblesse.Common.ItemInfo>();
				int field_count = reader.FieldNumber;
				do { var tok2 = ProtoReader.StartSubItem(reader); tmp.Add(Read(default(noblesse.Common.ItemInfo), reader));
				ProtoReader.EndSubItem(tok2, reader);
				} while (reader.TryReadFieldHeader(field_count));
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DataSoulweapon(), reader);
		return obj;
	}
	/// <summary>
	/// Elements of leader_list are the nested leaderInfo type, written by the leaderInfo overload
	/// below.
	/// </summary>
	private static void Write(noblesse.Response.DeleteTeamAll obj, ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(noblesse.Response.DeleteTeamAll))
		 ThrowUnexpectedSubtype(typeof(noblesse.Response.DeleteTeamAll), obj.GetType());
		if (obj.leader_list != null) {
			foreach (var item in obj.leader_list){
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// The element reader here is the leaderInfo overload defined in this same file, so nesting
	/// stays within these routines.
	/// </summary>
	private static noblesse.Response.DeleteTeamAll Read(noblesse.Response.DeleteTeamAll obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DeleteTeamAll(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DeleteTeamAll(), reader);
				var tmp = obj.leader_list ?? new List<noblesse.Response.DeleteTeamAll.leaderInfo>();
				int field_count = reader.FieldNumber;
				do { var tok2 = ProtoReader.StartSubItem(reader); tmp.Add(Read(default(noblesse.Response.DeleteTeamAll.leaderInfo), reader));
				ProtoReader.EndSubItem(tok2, reader);
				} while (reader.TryReadFieldHeader(field_count));
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DeleteTeamAll(), reader);
		return obj;
	}
	/// <summary>
	/// Two int32 varint fields, team_index and slot_num, are always written, with zero values
	/// included.
	/// </summary>
	private static void Write(noblesse.Response.DeleteTeamAll.leaderInfo obj, ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(noblesse.Response.DeleteTeamAll.leaderInfo))
		 ThrowUnexpectedSubtype(typeof(noblesse.Response.DeleteTeamAll.leaderInfo), obj.GetType());
		{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obj.team_index, writer);
		}
		{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obj.slot_num, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Missing fields leave team_index or slot_num at whatever value the object had on creation or
	/// on input.
	/// </summary>
	private static noblesse.Response.DeleteTeamAll.leaderInfo Read(noblesse.Response.DeleteTeamAll.leaderInfo obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DeleteTeamAll.leaderInfo(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DeleteTeamAll.leaderInfo(), reader);
				int tmp;
				tmp = reader.ReadInt32();
				obj.team_index = tmp;
				break;
			}
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DeleteTeamAll.leaderInfo(), reader);
				int tmp;
				tmp = reader.ReadInt32();
				obj.slot_num = tmp;
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DeleteTeamAll.leaderInfo(), reader);
		return obj;
	}
	/// <summary>
	/// nickname and session_id are written only when non-null. An empty string or an empty array
	/// still emits a header with a zero length, so a null value and an empty one differ on the
	/// wire.
	/// </summary>
	private static void Write(noblesse.Response.DirectLogin obj, ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(noblesse.Response.DirectLogin))
		 ThrowUnexpectedSubtype(typeof(noblesse.Response.DirectLogin), obj.GetType());
		// Field 1 is a length-delimited UTF-8 string, preceded by its byte count.
		if (obj.nickname != null) {
		ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
		
			global::ProtoBuf.ProtoWriter.WriteString(obj.nickname, writer);
		}
		if (obj.event_list != null) {
			foreach (var item in obj.event_list){
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
		}
		// session_id goes out as field 3 with WireType.String, the same length-delimited wire type
		// used for strings and nested messages.
		if (obj.session_id != null) {
		ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
		
			global::ProtoBuf.ProtoWriter.WriteBytes(obj.session_id, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static noblesse.Response.DirectLogin Read(noblesse.Response.DirectLogin obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DirectLogin(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DirectLogin(), reader);
				
				string tmp2;
				// The property is assigned only when ReadString returns non-null, so an empty
				// field yields "" rather than leaving the previous value.
				tmp2 = reader.ReadString();
				if (tmp2 != null) {
					obj.nickname = tmp2;
				}
				break;
			}
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DirectLogin(), reader);
				// event_list elements are EventList messages, read as runs of field-2 sub-items.
				var tmp = obj.event_list ?? new List<noblesse.Common.EventList>();
				int field_count = reader.FieldNumber;
				do { var tok2 = ProtoReader.StartSubItem(reader); tmp.Add(Read(default(noblesse.Common.EventList), reader));
				ProtoReader.EndSubItem(tok2, reader);
				} while (reader.TryReadFieldHeader(field_count));
				break;
			}
			case 3: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DirectLogin(), reader);
				
				byte[] tmp3;
				// AppendBytes appends the incoming bytes to the existing array instead of
				// replacing it. If obj.session_id already holds {1, 2} and the field carries {3},
				// the result is {1, 2, 3}, and the same happens when field 3 repeats in one
				// message.
				tmp3 = global::ProtoBuf.ProtoReader.AppendBytes(obj.session_id, reader);
				if (tmp3 != null) {
					obj.session_id = tmp3;
				}
				break;
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.DirectLogin(), reader);
		return obj;
	}
	/// <summary>
	/// Four int32 fields numbered 1 to 4 are always written as varints, in numeric order, then
	/// extension data.
	/// </summary>
	private static void Write(noblesse.Response.EnchantEquipItem obj, ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(noblesse.Response.EnchantEquipItem))
		 ThrowUnexpectedSubtype(typeof(noblesse.Response.EnchantEquipItem), obj.GetType());
		{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obj.type, writer);
		}
		{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obj.enchant_lv, writer);
		}
		{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obj.enchant_exp, writer);
		}
		{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obj.use_honor, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Each of the four cases reads one varint into its matching property. An unknown number falls
	/// through to the default case and is kept for re-emission.
	/// </summary>
	private static noblesse.Response.EnchantEquipItem Read(noblesse.Response.EnchantEquipItem obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.EnchantEquipItem(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.EnchantEquipItem(), reader);
				int tmp;
				tmp = reader.ReadInt32();
				obj.type = tmp;
				break;
			}
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.EnchantEquipItem(), reader);
				int tmp;
				tmp = reader.ReadInt32();
				obj.enchant_lv = tmp;
				break;
			}
			case 3: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.EnchantEquipItem(), reader);
				int tmp;
				tmp = reader.ReadInt32();
				obj.enchant_exp = tmp;
				break;
			}
			case 4: {
				if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.EnchantEquipItem(), reader);
				int tmp;
				tmp = reader.ReadInt32();
				obj.use_honor = tmp;
				break;
			}
		}
		// Ensures a non-null result even when the loop saw no header at all.
		if(obj == null) ProtoReader.NoteObject(obj = new noblesse.Response.EnchantEquipItem(), reader);
		return obj;
	}

}
