/*
 * Encodes and decodes several response messages to and from the protobuf wire format, as Write and
 * Read overloads on the partial serializer built on protobuf-net's ProtoWriter and ProtoReader.
 * Each Write emits its known fields in ascending field-number order and then replays stored
 * extension data. Nested messages are framed with StartSubItem/EndSubItem and handled by the Write
 * or Read overload for their own type, so GetPostList hands each post to the PostInfo pair defined
 * here. Each Read loops over field headers until the current message or sub-item ends. It creates
 * its target lazily and registers it with NoteObject, and it keeps unrecognized fields as
 * extension data so a later Write can emit them again.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using global::noblesse;

/// <summary>
/// Serializer
/// </summary>
public sealed partial class noblesse_serializer : TypeModel {

	/// <summary>
	/// Serializes a GetGuildMember. The exact-type comparison sends any instance of a derived class
	/// to ThrowUnexpectedSubtype, so derived types are not handled by this layout.
	/// </summary>
	private static void Write(global::noblesse.Response.GetGuildMember obj, ProtoWriter writer) {
		if((object)obj.GetType() != (object)typeof(global::noblesse.Response.GetGuildMember))
			ThrowUnexpectedSubtype(typeof(global::noblesse.Response.GetGuildMember), obj.GetType());
	


		// guild_member
		if(obj.guild_member != null) {
			// Each member gets its own field 1 header with the length-delimited wire type, so
			// three members produce three separate entries. A null list and an empty list both
			// encode to no bytes at all.
			foreach(global::noblesse.Common.GuildMember subval in obj.guild_member) {
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				// The token links the nested bytes to the header just written. The same token must
				// go back to EndSubItem after the nested Write so the sub-message is framed with
				// its length.
				SubItemToken tok_guild_member = ProtoWriter.StartSubItem(subval, writer);
				Write(subval, writer);
				ProtoWriter.EndSubItem(tok_guild_member, writer);
			}
		}

		// Written after all known fields, this emits any unknown fields that Read's default branch
		// kept, so they survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(obj, writer);

	}

	/// <summary>
	/// Decodes a GetGuildMember, merging into obj when one is passed and otherwise creating one.
	/// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
	/// loop.
	/// </summary>
	private static global::noblesse.Response.GetGuildMember Read(global::noblesse.Response.GetGuildMember obj, ProtoReader reader) {
		while(reader.ReadFieldHeader() > 0)
			switch(reader.FieldNumber) {
					case 1: {

						// The instance is created only once a field actually arrives. NoteObject
						// registers it with the reader right after construction and before any
						// nested read runs.
						if (obj == null)
						{
							global::noblesse.Response.GetGuildMember newObj = new global::noblesse.Response.GetGuildMember();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						// Decoded members are added to target_guild_member. When obj already holds
						// a list, new members follow the ones already in it.
						System.Collections.Generic.List<global::noblesse.Common.GuildMember> target_guild_member = obj.guild_member;
						if (target_guild_member == null) target_guild_member = new System.Collections.Generic.List<global::noblesse.Common.GuildMember>();
						// The do-while keeps reading while the next header is field 1 again.
						// TryReadFieldHeader consumes that header only on a match, so a different
						// field number is left for the outer loop. Runs split by other fields
						// re-enter this case once per run.
						int field_guild_member = reader.FieldNumber;
						do {
							SubItemToken tok_guild_member = ProtoReader.StartSubItem(reader);
							// Every element starts from null, so each member is a fresh object and
							// is never merged into an earlier element.
							global::noblesse.Common.GuildMember val_guild_member = Read((global::noblesse.Common.GuildMember)null, reader);
							ProtoReader.EndSubItem(tok_guild_member, reader);
							target_guild_member.Add(val_guild_member);
						} while (reader.TryReadFieldHeader(field_guild_member));
						break; }
					// Unknown field numbers are stored as extension data instead of being skipped.
					// Write replays them through AppendExtensionData.
					default:

						if (obj == null)
						{
							global::noblesse.Response.GetGuildMember newObj = new global::noblesse.Response.GetGuildMember();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						reader.AppendExtensionData(obj);
						break;
				}
			
		// An empty payload never enters the loop, so this step guarantees a non-null result. Zero
		// bytes decode to a new GetGuildMember with default fields.
		if (obj == null)
		{
			global::noblesse.Response.GetGuildMember newObj = new global::noblesse.Response.GetGuildMember();
			ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}
	/// <summary>
	/// Serializes a GetInventory as one int32 followed by a repeated ItemInfo sub-message. A
	/// derived runtime type goes to ThrowUnexpectedSubtype.
	/// </summary>
	private static void Write(global::noblesse.Response.GetInventory obj, ProtoWriter writer) {
		if((object)obj.GetType() != (object)typeof(global::noblesse.Response.GetInventory))
			ThrowUnexpectedSubtype(typeof(global::noblesse.Response.GetInventory), obj.GetType());
	


		// inven_type
			int val_inven_type = obj.inven_type;
				// inven_type is written unconditionally, even when it is 0. For inven_type = 3 the
				// bytes are 08 03, where the key is (1 << 3) | 0 = 8. Under the protobuf int32
				// rule a negative value takes ten bytes.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(val_inven_type, writer);

		// item_list
		if(obj.item_list != null) {
			foreach(global::noblesse.Common.ItemInfo subval in obj.item_list) {
				// Items use field 2 with key (2 << 3) | 2 = 0x12, giving one length-delimited
				// entry per ItemInfo.
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				// The nested ItemInfo Write must run between this StartSubItem and the matching
				// EndSubItem.
				SubItemToken tok_item_list = ProtoWriter.StartSubItem(subval, writer);
				Write(subval, writer);
				ProtoWriter.EndSubItem(tok_item_list, writer);
			}
		}

		ProtoWriter.AppendExtensionData(obj, writer);

	}

	/// <summary>
	/// Decodes a GetInventory. Fields may arrive in any order and are dispatched by field number.
	/// </summary>
	private static global::noblesse.Response.GetInventory Read(global::noblesse.Response.GetInventory obj, ProtoReader reader) {
		while(reader.ReadFieldHeader() > 0)
			switch(reader.FieldNumber) {
					case 1: {

						if (obj == null)
						{
							global::noblesse.Response.GetInventory newObj = new global::noblesse.Response.GetInventory();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						// A repeated field 1 overwrites the previous value, so the last inven_type
						// on the wire wins.
						int val_inven_type = reader.ReadInt32();
						obj.inven_type = val_inven_type;
						break;}
					case 2: {

						if (obj == null)
						{
							global::noblesse.Response.GetInventory newObj = new global::noblesse.Response.GetInventory();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						// Items are added to target_item_list, which is obj's own list when obj
						// already has one.
						System.Collections.Generic.List<global::noblesse.Common.ItemInfo> target_item_list = obj.item_list;
						if (target_item_list == null) target_item_list = new System.Collections.Generic.List<global::noblesse.Common.ItemInfo>();
						// Consecutive field 2 entries are read in one pass. The field number is
						// captured so the do-while stops at the first header with a different
						// number.
						int field_item_list = reader.FieldNumber;
						do {
							SubItemToken tok_item_list = ProtoReader.StartSubItem(reader);
							// Each ItemInfo is decoded fresh from null inside its own sub-item
							// bounds.
							global::noblesse.Common.ItemInfo val_item_list = Read((global::noblesse.Common.ItemInfo)null, reader);
							ProtoReader.EndSubItem(tok_item_list, reader);
							target_item_list.Add(val_item_list);
						} while (reader.TryReadFieldHeader(field_item_list));
						break; }
					default:

						if (obj == null)
						{
							global::noblesse.Response.GetInventory newObj = new global::noblesse.Response.GetInventory();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						reader.AppendExtensionData(obj);
						break;
				}
			
		if (obj == null)
		{
			global::noblesse.Response.GetInventory newObj = new global::noblesse.Response.GetInventory();
			ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}
	/// <summary>
	/// Serializes a GetLastLoginUpdate as two repeated int32 lists, both written unpacked.
	/// </summary>
	private static void Write(global::noblesse.Response.GetLastLoginUpdate obj, ProtoWriter writer) {
		if((object)obj.GetType() != (object)typeof(global::noblesse.Response.GetLastLoginUpdate))
			ThrowUnexpectedSubtype(typeof(global::noblesse.Response.GetLastLoginUpdate), obj.GetType());
	


		// target_list
		if(obj.target_list != null) {
			// Unpacked form gives every id its own header, so [1, 2] becomes 08 01 08 02 rather
			// than one packed block. Read accepts either form.
			foreach(int subval in obj.target_list) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(subval, writer);
			}
		}


		// last_login
		if(obj.last_login != null) {
			// last_login is written as field 2 independently of target_list. Nothing here keeps
			// the two lists the same length or pairs their entries.
			foreach(int subval in obj.last_login) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(subval, writer);
			}
		}

		ProtoWriter.AppendExtensionData(obj, writer);

	}

	/// <summary>
	/// Decodes a GetLastLoginUpdate, accepting each int list in either packed or unpacked encoding.
	/// </summary>
	private static global::noblesse.Response.GetLastLoginUpdate Read(global::noblesse.Response.GetLastLoginUpdate obj, ProtoReader reader) {
		while(reader.ReadFieldHeader() > 0)
			switch(reader.FieldNumber) {
					case 1: {

						if (obj == null)
						{
							global::noblesse.Response.GetLastLoginUpdate newObj = new global::noblesse.Response.GetLastLoginUpdate();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						System.Collections.Generic.List<int> target_target_list = obj.target_list;
						if (target_target_list == null) target_target_list = new System.Collections.Generic.List<int>();
						// A wire type other than String means unpacked values, each with its own
						// header. String means a packed block, such as 0A 02 01 02 for [1, 2],
						// read value by value until HasSubValue reports the block is used up.
						if (reader.WireType != ProtoBuf.WireType.String) {
							int field_target_list = reader.FieldNumber;
							do {target_target_list.Add(reader.ReadInt32());
							} while (reader.TryReadFieldHeader(field_target_list));
						} else {
							// packed
							SubItemToken pitm_target_list = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {target_target_list.Add(reader.ReadInt32());
							}
							// Closing the packed block with its token returns the reader to the
							// enclosing message before the next header is read.
							ProtoReader.EndSubItem(pitm_target_list, reader);
						}
						break;}
					case 2: {

						if (obj == null)
						{
							global::noblesse.Response.GetLastLoginUpdate newObj = new global::noblesse.Response.GetLastLoginUpdate();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						System.Collections.Generic.List<int> target_last_login = obj.last_login;
						if (target_last_login == null) target_last_login = new System.Collections.Generic.List<int>();
						// last_login follows the same packed-or-unpacked rule as target_list, so a
						// mixed stream of both forms is appended in wire order.
						if (reader.WireType != ProtoBuf.WireType.String) {
							int field_last_login = reader.FieldNumber;
							do {target_last_login.Add(reader.ReadInt32());
							} while (reader.TryReadFieldHeader(field_last_login));
						} else {
							// packed
							SubItemToken pitm_last_login = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {target_last_login.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(pitm_last_login, reader);
						}
						break; }
					default:

						if (obj == null)
						{
							global::noblesse.Response.GetLastLoginUpdate newObj = new global::noblesse.Response.GetLastLoginUpdate();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						reader.AppendExtensionData(obj);
						break;
				}
			
		if (obj == null)
		{
			global::noblesse.Response.GetLastLoginUpdate newObj = new global::noblesse.Response.GetLastLoginUpdate();
			ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}
	/// <summary>
	/// Serializes a GetPostChoiceItem, whose only known field is one optional ItemInfo.
	/// </summary>
	private static void Write(global::noblesse.Response.GetPostChoiceItem obj, ProtoWriter writer) {
		if((object)obj.GetType() != (object)typeof(global::noblesse.Response.GetPostChoiceItem))
			ThrowUnexpectedSubtype(typeof(global::noblesse.Response.GetPostChoiceItem), obj.GetType());
	


		// item_info
		if(obj.item_info != null) {
			// The sub-message is written only when item_info is non-null. A null value simply
			// omits field 1.
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			SubItemToken tok_item_info = ProtoWriter.StartSubItem(obj.item_info, writer);
			Write(obj.item_info, writer);
			ProtoWriter.EndSubItem(tok_item_info, writer);
		}

		ProtoWriter.AppendExtensionData(obj, writer);

	}

	/// <summary>
	/// Decodes a GetPostChoiceItem, merging into obj when one is supplied.
	/// </summary>
	private static global::noblesse.Response.GetPostChoiceItem Read(global::noblesse.Response.GetPostChoiceItem obj, ProtoReader reader) {
		while(reader.ReadFieldHeader() > 0)
			switch(reader.FieldNumber) {
					case 1: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostChoiceItem newObj = new global::noblesse.Response.GetPostChoiceItem();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						// The current item_info is passed into Read, so a second field 1 merges
						// into the same object instead of replacing it. This follows protobuf's
						// merge rule for singular sub-messages.
						global::noblesse.Common.ItemInfo target_item_info = obj.item_info;
						SubItemToken tok_item_info = ProtoReader.StartSubItem(reader);
						global::noblesse.Common.ItemInfo val_item_info = Read(target_item_info, reader);
						ProtoReader.EndSubItem(tok_item_info, reader);
						// Only a non-null result is stored, so a null from the nested Read leaves
						// the existing item_info in place.
						if (val_item_info != null) obj.item_info = val_item_info;
						break; }
					default:

						if (obj == null)
						{
							global::noblesse.Response.GetPostChoiceItem newObj = new global::noblesse.Response.GetPostChoiceItem();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						reader.AppendExtensionData(obj);
						break;
				}
			
		if (obj == null)
		{
			global::noblesse.Response.GetPostChoiceItem newObj = new global::noblesse.Response.GetPostChoiceItem();
			ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}
	/// <summary>
	/// Serializes a GetPostImproveItem as two int32 fields, lab_index then target_uid, both written
	/// whatever their value.
	/// </summary>
	private static void Write(global::noblesse.Response.GetPostImproveItem obj, ProtoWriter writer) {
		if((object)obj.GetType() != (object)typeof(global::noblesse.Response.GetPostImproveItem))
			ThrowUnexpectedSubtype(typeof(global::noblesse.Response.GetPostImproveItem), obj.GetType());
	


		// lab_index
			int val_lab_index = obj.lab_index;
				// No default value is skipped, so lab_index = 0 still costs two bytes: 08 00.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(val_lab_index, writer);

		// target_uid
			int val_target_uid = obj.target_uid;
				// target_uid uses key (2 << 3) | 0 = 0x10 followed by its varint.
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(val_target_uid, writer);

		ProtoWriter.AppendExtensionData(obj, writer);

	}

	/// <summary>
	/// Decodes a GetPostImproveItem. A field missing from the input leaves that member at its
	/// current value.
	/// </summary>
	private static global::noblesse.Response.GetPostImproveItem Read(global::noblesse.Response.GetPostImproveItem obj, ProtoReader reader) {
		while(reader.ReadFieldHeader() > 0)
			switch(reader.FieldNumber) {
					case 1: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostImproveItem newObj = new global::noblesse.Response.GetPostImproveItem();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						// Later occurrences of field 1 overwrite earlier ones.
						int val_lab_index = reader.ReadInt32();
						obj.lab_index = val_lab_index;
						break;}
					case 2: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostImproveItem newObj = new global::noblesse.Response.GetPostImproveItem();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						// target_uid is read as a plain int32 varint. A packed or length-delimited
						// encoding is not handled by this case.
						int val_target_uid = reader.ReadInt32();
						obj.target_uid = val_target_uid;
						break; }
					default:

						if (obj == null)
						{
							global::noblesse.Response.GetPostImproveItem newObj = new global::noblesse.Response.GetPostImproveItem();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						reader.AppendExtensionData(obj);
						break;
				}
			
		if (obj == null)
		{
			global::noblesse.Response.GetPostImproveItem newObj = new global::noblesse.Response.GetPostImproveItem();
			ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}
	/// <summary>
	/// Serializes a GetPostItem as two unpacked int32 lists followed by a repeated ItemInfo list.
	/// </summary>
	private static void Write(global::noblesse.Response.GetPostItem obj, ProtoWriter writer) {
		if((object)obj.GetType() != (object)typeof(global::noblesse.Response.GetPostItem))
			ThrowUnexpectedSubtype(typeof(global::noblesse.Response.GetPostItem), obj.GetType());
	


		// get_uids
		if(obj.get_uids != null) {
			// get_uids goes out as field 1 and del_uids as field 2. An id present in both lists is
			// written once in each, with no check between them.
			foreach(int subval in obj.get_uids) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(subval, writer);
			}
		}


		// del_uids
		if(obj.del_uids != null) {
			foreach(int subval in obj.del_uids) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(subval, writer);
			}
		}


		// reward_list
		if(obj.reward_list != null) {
			foreach(global::noblesse.Common.ItemInfo subval in obj.reward_list) {
				// reward_list entries use field 3, with key (3 << 3) | 2 = 0x1A.
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				SubItemToken tok_reward_list = ProtoWriter.StartSubItem(subval, writer);
				Write(subval, writer);
				ProtoWriter.EndSubItem(tok_reward_list, writer);
			}
		}

		ProtoWriter.AppendExtensionData(obj, writer);

	}

	/// <summary>
	/// Decodes a GetPostItem, accepting both int lists packed or unpacked and the rewards as
	/// repeated sub-messages.
	/// </summary>
	private static global::noblesse.Response.GetPostItem Read(global::noblesse.Response.GetPostItem obj, ProtoReader reader) {
		while(reader.ReadFieldHeader() > 0)
			switch(reader.FieldNumber) {
					case 1: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostItem newObj = new global::noblesse.Response.GetPostItem();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						System.Collections.Generic.List<int> target_get_uids = obj.get_uids;
						if (target_get_uids == null) target_get_uids = new System.Collections.Generic.List<int>();
						// Like the other int lists, this branches on the wire type: String means
						// one packed block, anything else means one value per header.
						if (reader.WireType != ProtoBuf.WireType.String) {
							int field_get_uids = reader.FieldNumber;
							do {target_get_uids.Add(reader.ReadInt32());
							} while (reader.TryReadFieldHeader(field_get_uids));
						} else {
							// packed
							SubItemToken pitm_get_uids = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {target_get_uids.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(pitm_get_uids, reader);
						}
						break;}
					case 2: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostItem newObj = new global::noblesse.Response.GetPostItem();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						System.Collections.Generic.List<int> target_del_uids = obj.del_uids;
						if (target_del_uids == null) target_del_uids = new System.Collections.Generic.List<int>();
						// del_uids is read with the same two-form logic as get_uids but into its
						// own list.
						if (reader.WireType != ProtoBuf.WireType.String) {
							int field_del_uids = reader.FieldNumber;
							do {target_del_uids.Add(reader.ReadInt32());
							} while (reader.TryReadFieldHeader(field_del_uids));
						} else {
							// packed
							SubItemToken pitm_del_uids = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {target_del_uids.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(pitm_del_uids, reader);
						}
						break;}
					case 3: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostItem newObj = new global::noblesse.Response.GetPostItem();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						// Rewards are added to target_reward_list, after any already present when
						// obj brought a list.
						System.Collections.Generic.List<global::noblesse.Common.ItemInfo> target_reward_list = obj.reward_list;
						if (target_reward_list == null) target_reward_list = new System.Collections.Generic.List<global::noblesse.Common.ItemInfo>();
						int field_reward_list = reader.FieldNumber;
						do {
							SubItemToken tok_reward_list = ProtoReader.StartSubItem(reader);
							// Each reward is decoded from null, so no two rewards share an
							// instance.
							global::noblesse.Common.ItemInfo val_reward_list = Read((global::noblesse.Common.ItemInfo)null, reader);
							ProtoReader.EndSubItem(tok_reward_list, reader);
							target_reward_list.Add(val_reward_list);
						} while (reader.TryReadFieldHeader(field_reward_list));
						break; }
					default:

						if (obj == null)
						{
							global::noblesse.Response.GetPostItem newObj = new global::noblesse.Response.GetPostItem();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						reader.AppendExtensionData(obj);
						break;
				}
			
		if (obj == null)
		{
			global::noblesse.Response.GetPostItem newObj = new global::noblesse.Response.GetPostItem();
			ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}
	/// <summary>
	/// Serializes a GetPostList, one length-delimited field 1 entry per post.
	/// </summary>
	private static void Write(global::noblesse.Response.GetPostList obj, ProtoWriter writer) {
		if((object)obj.GetType() != (object)typeof(global::noblesse.Response.GetPostList))
			ThrowUnexpectedSubtype(typeof(global::noblesse.Response.GetPostList), obj.GetType());
	


		// post_info
		if(obj.post_info != null) {
			foreach(global::noblesse.Response.GetPostList.PostInfo subval in obj.post_info) {
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				SubItemToken tok_post_info = ProtoWriter.StartSubItem(subval, writer);
				// Resolves to the PostInfo Write overload below, which writes the eight post
				// fields inside this sub-item.
				Write(subval, writer);
				ProtoWriter.EndSubItem(tok_post_info, writer);
			}
		}

		ProtoWriter.AppendExtensionData(obj, writer);

	}

	/// <summary>
	/// Decodes a GetPostList, collecting posts in wire order.
	/// </summary>
	private static global::noblesse.Response.GetPostList Read(global::noblesse.Response.GetPostList obj, ProtoReader reader) {
		while(reader.ReadFieldHeader() > 0)
			switch(reader.FieldNumber) {
					case 1: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostList newObj = new global::noblesse.Response.GetPostList();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						System.Collections.Generic.List<global::noblesse.Response.GetPostList.PostInfo> target_post_info = obj.post_info;
						if (target_post_info == null) target_post_info = new System.Collections.Generic.List<global::noblesse.Response.GetPostList.PostInfo>();
						int field_post_info = reader.FieldNumber;
						do {
							SubItemToken tok_post_info = ProtoReader.StartSubItem(reader);
							// Each post is decoded by the PostInfo Read overload below, started
							// from null so posts never share an instance.
							global::noblesse.Response.GetPostList.PostInfo val_post_info = Read((global::noblesse.Response.GetPostList.PostInfo)null, reader);
							ProtoReader.EndSubItem(tok_post_info, reader);
							target_post_info.Add(val_post_info);
						} while (reader.TryReadFieldHeader(field_post_info));
						break; }
					default:

						if (obj == null)
						{
							global::noblesse.Response.GetPostList newObj = new global::noblesse.Response.GetPostList();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						reader.AppendExtensionData(obj);
						break;
				}
			
		if (obj == null)
		{
			global::noblesse.Response.GetPostList newObj = new global::noblesse.Response.GetPostList();
			ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}
	/// <summary>
	/// Serializes one PostInfo. The six int32 fields are always written, while send_nick and msg
	/// are written only when non-null.
	/// </summary>
	private static void Write(global::noblesse.Response.GetPostList.PostInfo obj, ProtoWriter writer) {
		if((object)obj.GetType() != (object)typeof(global::noblesse.Response.GetPostList.PostInfo))
			ThrowUnexpectedSubtype(typeof(global::noblesse.Response.GetPostList.PostInfo), obj.GetType());
	


		// post_uid
			int val_post_uid = obj.post_uid;
				// For post_uid = 150 the output is 08 96 01: the key, then the varint split into
				// low seven bits with the continuation bit set, then the remainder.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(val_post_uid, writer);

		// send_nick
			if (obj.send_nick != null)
			{
				// A null send_nick is omitted entirely, while an empty string is written as a
				// zero-length field, 12 00. Read therefore sees the two differently.
				string val_send_nick = obj.send_nick;
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(val_send_nick, writer);}

		// item_id
			int val_item_id = obj.item_id;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(val_item_id, writer);

		// category
			int val_category = obj.category;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(val_category, writer);

		// count
			int val_count = obj.count;
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(val_count, writer);

		// mail_type
			int val_mail_type = obj.mail_type;
				// mail_type is written as a raw int32 in field 6, without any range check on its
				// value.
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(val_mail_type, writer);

		// remain_time
			int val_remain_time = obj.remain_time;
				// remain_time is written as field 7 as is. A negative value takes ten bytes under
				// the int32 varint rule.
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(val_remain_time, writer);

		// msg
			if (obj.msg != null)
			{
				string val_msg = obj.msg;
				// msg uses key (8 << 3) | 2 = 0x42, followed by its UTF-8 length and bytes.
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(val_msg, writer);}

		ProtoWriter.AppendExtensionData(obj, writer);

	}

	/// <summary>
	/// Decodes a PostInfo, dispatching each of the eight known field numbers to its member.
	/// </summary>
	private static global::noblesse.Response.GetPostList.PostInfo Read(global::noblesse.Response.GetPostList.PostInfo obj, ProtoReader reader) {
		while(reader.ReadFieldHeader() > 0)
			switch(reader.FieldNumber) {
					case 1: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostList.PostInfo newObj = new global::noblesse.Response.GetPostList.PostInfo();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						int val_post_uid = reader.ReadInt32();
						obj.post_uid = val_post_uid;
						break;}
					case 2: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostList.PostInfo newObj = new global::noblesse.Response.GetPostList.PostInfo();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						// The string is assigned only when ReadString returns non-null. Otherwise
						// send_nick keeps the value it had before this field.
						string val_send_nick = reader.ReadString();
						if (val_send_nick != null)
						{
							obj.send_nick = val_send_nick;
						}
						break;}
					case 3: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostList.PostInfo newObj = new global::noblesse.Response.GetPostList.PostInfo();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						int val_item_id = reader.ReadInt32();
						obj.item_id = val_item_id;
						break;}
					case 4: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostList.PostInfo newObj = new global::noblesse.Response.GetPostList.PostInfo();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						int val_category = reader.ReadInt32();
						obj.category = val_category;
						break;}
					case 5: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostList.PostInfo newObj = new global::noblesse.Response.GetPostList.PostInfo();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						// count is taken as a plain int32, and a repeated field 5 leaves only the
						// last value.
						int val_count = reader.ReadInt32();
						obj.count = val_count;
						break;}
					case 6: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostList.PostInfo newObj = new global::noblesse.Response.GetPostList.PostInfo();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						int val_mail_type = reader.ReadInt32();
						obj.mail_type = val_mail_type;
						break;}
					case 7: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostList.PostInfo newObj = new global::noblesse.Response.GetPostList.PostInfo();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						int val_remain_time = reader.ReadInt32();
						obj.remain_time = val_remain_time;
						break;}
					case 8: {

						if (obj == null)
						{
							global::noblesse.Response.GetPostList.PostInfo newObj = new global::noblesse.Response.GetPostList.PostInfo();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						// msg follows the same non-null rule as send_nick.
						string val_msg = reader.ReadString();
						if (val_msg != null)
						{
							obj.msg = val_msg;
						}
						break; }
					default:

						if (obj == null)
						{
							global::noblesse.Response.GetPostList.PostInfo newObj = new global::noblesse.Response.GetPostList.PostInfo();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						reader.AppendExtensionData(obj);
						break;
				}
			
		if (obj == null)
		{
			global::noblesse.Response.GetPostList.PostInfo newObj = new global::noblesse.Response.GetPostList.PostInfo();
			ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}
	/// <summary>
	/// Serializes a GetProfileInfo, whose only known field is an optional Profile sub-message in
	/// field 1.
	/// </summary>
	private static void Write(global::noblesse.Response.GetProfileInfo obj, ProtoWriter writer) {
		if((object)obj.GetType() != (object)typeof(global::noblesse.Response.GetProfileInfo))
			ThrowUnexpectedSubtype(typeof(global::noblesse.Response.GetProfileInfo), obj.GetType());
	


		// profile_info
		if(obj.profile_info != null) {
			// Field 1 is written only when profile_info is non-null, so a missing profile produces
			// a message with no known fields.
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			SubItemToken tok_profile_info = ProtoWriter.StartSubItem(obj.profile_info, writer);
			Write(obj.profile_info, writer);
			ProtoWriter.EndSubItem(tok_profile_info, writer);
		}

		ProtoWriter.AppendExtensionData(obj, writer);

	}

	/// <summary>
	/// Decodes a GetProfileInfo, always returning a non-null instance even for empty input.
	/// </summary>
	private static global::noblesse.Response.GetProfileInfo Read(global::noblesse.Response.GetProfileInfo obj, ProtoReader reader) {
		while(reader.ReadFieldHeader() > 0)
			switch(reader.FieldNumber) {
					case 1: {

						if (obj == null)
						{
							global::noblesse.Response.GetProfileInfo newObj = new global::noblesse.Response.GetProfileInfo();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						// The existing profile_info is handed to the Profile Read so repeated
						// field 1 entries merge into one object.
						global::noblesse.Common.Profile target_profile_info = obj.profile_info;
						SubItemToken tok_profile_info = ProtoReader.StartSubItem(reader);
						global::noblesse.Common.Profile val_profile_info = Read(target_profile_info, reader);
						ProtoReader.EndSubItem(tok_profile_info, reader);
						// A null result from the nested Read leaves the previous profile_info
						// unchanged.
						if (val_profile_info != null) obj.profile_info = val_profile_info;
						break; }
					default:

						if (obj == null)
						{
							global::noblesse.Response.GetProfileInfo newObj = new global::noblesse.Response.GetProfileInfo();
							ProtoReader.NoteObject(newObj, reader);
							obj = newObj;
						}
						reader.AppendExtensionData(obj);
						break;
				}
			
		if (obj == null)
		{
			global::noblesse.Response.GetProfileInfo newObj = new global::noblesse.Response.GetProfileInfo();
			ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}
}
