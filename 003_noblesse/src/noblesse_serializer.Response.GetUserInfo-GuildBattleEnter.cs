/*
 * Reads and writes protobuf wire data for several response messages: the user-info response and
 * its nested rematch record, and the guild accept, attend, daily battle log and battle enter
 * responses. Each Read overload loops over field headers and picks the member by field number. It
 * creates and registers the target object on the first field it reads. If the stream holds no
 * fields it still creates an empty one, so it never returns null. Nested and repeated messages are
 * framed with StartSubItem/EndSubItem and passed to the Read or Write overload for their type.
 * Unrecognised fields are kept as extension data, and every Write overload appends that data after
 * its known fields, so unknown fields survive a read-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel{
	/// <summary>
	/// Merges one GetUserInfo message into obj, or into a new instance when obj is null, and
	/// returns it. The nested if chain maps field numbers to members. The outer levels peel off 1
	/// to 8, whose assignments sit at the ends of their blocks, and 9 to 37 are tested in order
	/// inside. Any other number becomes extension data. A scalar field seen twice keeps its last
	/// value.
	/// </summary>
	private static noblesse.Response.GetUserInfo Read(noblesse.Response.GetUserInfo obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		// ReadFieldHeader returns the next field number, or zero at the end of the current message
		// or sub-item, which ends the loop.
		while ((key = reader.ReadFieldHeader()) > 0)
		{
			// num holds a decoded int value in scalar branches, but holds the field number being
			// repeated in the list branches.
			int num;
			switch (key)
			{
			// The switch has only a default arm, so every field is routed by the if chain inside
			// it. Each handled branch ends with continue to fetch the next header.
			default:
				if (key == 1)
				{
					// The object is created on the first field actually read, not before the loop.
					// NoteObject records it with the reader before any value is stored, and every
					// branch below repeats this step.
					if (obj == null)
					{
						noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					num = reader.ReadInt32();
					obj.level = num;
					continue;
				}
				// When key is 2 this test fails, and control drops past the inner block to the exp
				// assignment at its end.
				if (key != 2)
				{
					if (key == 3)
					{
						if (obj == null)
						{
							noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						num = reader.ReadInt32();
						obj.cash = num;
						continue;
					}
					// Keys 4 to 8 run through nested != tests. A key that fails its test falls
					// through to the assignment after that test's inner block. So the innermost
					// trailing assignment, energy_max, belongs to 8, and the outermost, money,
					// belongs to 4.
					if (key != 4)
					{
						if (key != 5)
						{
							if (key != 6)
							{
								if (key != 7)
								{
									if (key != 8)
									{
										// From field 9 onward each number is tested directly with
										// ==, in ascending order up to 37.
										if (key == 9)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.energy_time = num;
											continue;
										}
										if (key == 10)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.energy = num;
											continue;
										}
										if (key == 11)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.skill_scroll = num;
											continue;
										}
										if (key == 12)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.wake_stone = num;
											continue;
										}
										if (key == 13)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.attack_stone = num;
											continue;
										}
										if (key == 14)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.defense_stone = num;
											continue;
										}
										if (key == 15)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.support_stone = num;
											continue;
										}
										if (key == 16)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.friend_point = num;
											continue;
										}
										if (key == 17)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											// Field 17 is a length-delimited sub-message. The
											// current profile_info is passed in, so a second
											// occurrence merges into it instead of replacing it.
											noblesse.Common.Profile profile_info = obj.profile_info;
											// StartSubItem reads the length prefix and limits the
											// reader to that many bytes. EndSubItem with the same
											// token must follow the nested Read so the outer loop
											// resumes after the sub-message.
											ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
											noblesse.Common.Profile readProfile = Read(profile_info, reader);
											ProtoBuf.ProtoReader.EndSubItem(token, reader);
											noblesse.Common.Profile profile = readProfile;
											// The result is stored only when non-null, so a null
											// from the nested Read leaves the previous profile in
											// place.
											if (profile != null)
											{
												obj.profile_info = profile;
											}
											continue;
										}
										if (key == 18)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											// Field 18 is a repeated message. When the member
											// holds no list yet, a new local list is made to
											// collect the entries read below.
											List<noblesse.Common.TicketInfo> ticket_list = obj.ticket_list;
											if (ticket_list == null)
											{
												ticket_list = new List<noblesse.Common.TicketInfo>();
											}
											// The field number is kept so TryReadFieldHeader can
											// consume consecutive headers with the same number.
											// Three tickets in a row run the do-while three times.
											// A ticket separated from the others by another field
											// re-enters this branch from the outer loop.
											num = reader.FieldNumber;
											do
											{
												List<noblesse.Common.TicketInfo> ticket_list2 = ticket_list;
												ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
												// Each entry is read with null, so the TicketInfo
												// overload builds a new instance per element instead
												// of merging into a previous one.
												noblesse.Common.TicketInfo ticket = Read((noblesse.Common.TicketInfo)null, reader);
												ProtoBuf.ProtoReader.EndSubItem(token, reader);
												ticket_list2.Add(ticket);
											}
											while (reader.TryReadFieldHeader(num));
											// TryReadFieldHeader consumes a header only when its
											// number matches. A different header stays unread, and
											// the outer ReadFieldHeader picks it up after this
											// continue.
											continue;
										}
										if (key == 19)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.mileage = num;
											continue;
										}
										if (key == 20)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											// Field 20 follows the same repeated-message pattern
											// as field 18, with FreeGachaInfo elements.
											List<noblesse.Common.FreeGachaInfo> free_info = obj.free_info;
											if (free_info == null)
											{
												free_info = new List<noblesse.Common.FreeGachaInfo>();
											}
											num = reader.FieldNumber;
											do
											{
												List<noblesse.Common.FreeGachaInfo> free_info2 = free_info;
												ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
												noblesse.Common.FreeGachaInfo freeGacha = Read((noblesse.Common.FreeGachaInfo)null, reader);
												ProtoBuf.ProtoReader.EndSubItem(token, reader);
												free_info2.Add(freeGacha);
											}
											while (reader.TryReadFieldHeader(num));
											continue;
										}
										if (key == 21)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											List<int> attack_skill = obj.attack_skill;
											if (attack_skill == null)
											{
												attack_skill = new List<int>();
											}
											// Repeated ints arrive in two encodings. When not
											// packed, each value has its own header and
											// TryReadFieldHeader continues over repeats. When
											// packed (wire type String), one length-prefixed block
											// holds all varints. For example, values 3 and 7
											// arrive as one header, length 2, then bytes 3 and 7,
											// and the else branch adds both.
											if (reader.WireType != ProtoBuf.WireType.String)
											{
												num = reader.FieldNumber;
												do
												{
													attack_skill.Add(reader.ReadInt32());
												}
												while (reader.TryReadFieldHeader(num));
											}
											else
											{
												ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
												// HasSubValue reports whether bytes remain inside
												// the sub-item, so a packed block of length zero
												// adds nothing.
												while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
												{
													attack_skill.Add(reader.ReadInt32());
												}
												ProtoBuf.ProtoReader.EndSubItem(token, reader);
											}
											continue;
										}
										if (key == 22)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											// Field 22 accepts the same two encodings as field 21.
											List<int> defense_skill = obj.defense_skill;
											if (defense_skill == null)
											{
												defense_skill = new List<int>();
											}
											if (reader.WireType != ProtoBuf.WireType.String)
											{
												num = reader.FieldNumber;
												do
												{
													defense_skill.Add(reader.ReadInt32());
												}
												while (reader.TryReadFieldHeader(num));
											}
											else
											{
												ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
												while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
												{
													defense_skill.Add(reader.ReadInt32());
												}
												ProtoBuf.ProtoReader.EndSubItem(token, reader);
											}
											continue;
										}
										if (key == 23)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											// Field 23 accepts the same two encodings as field 21.
											List<int> util_skill = obj.util_skill;
											if (util_skill == null)
											{
												util_skill = new List<int>();
											}
											if (reader.WireType != ProtoBuf.WireType.String)
											{
												num = reader.FieldNumber;
												do
												{
													util_skill.Add(reader.ReadInt32());
												}
												while (reader.TryReadFieldHeader(num));
											}
											else
											{
												ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
												while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
												{
													util_skill.Add(reader.ReadInt32());
												}
												ProtoBuf.ProtoReader.EndSubItem(token, reader);
											}
											continue;
										}
										if (key == 24)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.guild_uid = num;
											continue;
										}
										if (key == 25)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.wait_guild = num;
											continue;
										}
										if (key == 26)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											// Field 26 follows the same repeated-message pattern
											// as field 18, with AttendInfo elements.
											List<noblesse.Common.AttendInfo> attend_list = obj.attend_list;
											if (attend_list == null)
											{
												attend_list = new List<noblesse.Common.AttendInfo>();
											}
											num = reader.FieldNumber;
											do
											{
												List<noblesse.Common.AttendInfo> attend_list2 = attend_list;
												ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
												noblesse.Common.AttendInfo attend = Read((noblesse.Common.AttendInfo)null, reader);
												ProtoBuf.ProtoReader.EndSubItem(token, reader);
												attend_list2.Add(attend);
											}
											while (reader.TryReadFieldHeader(num));
											continue;
										}
										if (key == 27)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.guild_retry_time = num;
											continue;
										}
										if (key == 28)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.honor_point = num;
											continue;
										}
										if (key == 29)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											// Field 29 is the only boolean member in this message.
											bool flag = reader.ReadBoolean();
											obj.rematch_mode = flag;
											continue;
										}
										if (key == 30)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											// Field 30 merges into the existing rematch_data
											// through the RematchPvp overload of Read below, and
											// is stored only when the result is non-null.
											noblesse.Response.GetUserInfo.RematchPvp rematch_data = obj.rematch_data;
											ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
											noblesse.Response.GetUserInfo.RematchPvp readRematch = Read(rematch_data, reader);
											ProtoBuf.ProtoReader.EndSubItem(token, reader);
											noblesse.Response.GetUserInfo.RematchPvp rematch = readRematch;
											if (rematch != null)
											{
												obj.rematch_data = rematch;
											}
											continue;
										}
										if (key == 31)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.guild_coin = num;
											continue;
										}
										if (key == 32)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.event_coin = num;
											continue;
										}
										if (key == 33)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.event_point = num;
											continue;
										}
										if (key == 34)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.power_warfare_uid = num;
											continue;
										}
										if (key == 35)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.soul_weapon_max = num;
											continue;
										}
										if (key == 36)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.soul_fragment = num;
											continue;
										}
										if (key == 37)
										{
											if (obj == null)
											{
												noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											num = reader.ReadInt32();
											obj.high_soul_fragment = num;
											continue;
										}
										// Any field number outside 1 to 37 is stored on obj as
										// extension data instead of being dropped, so the Write
										// side can emit it again.
										if (obj == null)
										{
											noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										reader.AppendExtensionData(obj);
										continue;
									}
									if (obj == null)
									{
										noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									num = reader.ReadInt32();
									obj.energy_max = num;
									continue;
								}
								if (obj == null)
								{
									noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								num = reader.ReadInt32();
								obj.hero_max = num;
								continue;
							}
							if (obj == null)
							{
								noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							num = reader.ReadInt32();
							obj.equip_max = num;
							continue;
						}
						if (obj == null)
						{
							noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						num = reader.ReadInt32();
						obj.toutorial_lv = num;
						continue;
					}
					if (obj == null)
					{
						noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					num = reader.ReadInt32();
					obj.money = num;
					continue;
				}
				if (obj == null)
				{
					noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				num = reader.ReadInt32();
				obj.exp = num;
				continue;
			}
		}
		// Reached with obj still null only when the message body had no fields at all. An empty
		// instance is still returned, so callers never receive null.
		if (obj == null)
		{
			noblesse.Response.GetUserInfo created = new noblesse.Response.GetUserInfo();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes a RematchPvp message as fields 4 to 9, in ascending field order, then any extension
	/// data.
	/// </summary>
	private static void Write(noblesse.Response.GetUserInfo.RematchPvp obj, ProtoBuf.ProtoWriter writer)
	{
		// obj must be non-null, since GetType is called on it. It must also be exactly RematchPvp:
		// a derived instance makes ThrowUnexpectedSubtype throw before any byte is written.
		if ((object)((object)obj).GetType() != typeof(noblesse.Response.GetUserInfo.RematchPvp))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GetUserInfo.RematchPvp), ((object)obj).GetType());
		}
		string target_nick = obj.target_nick;
		// A null nickname writes no field at all. An empty string still writes field 4 with a
		// length of zero.
		if (target_nick != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(target_nick, writer);
		}
		// Fields 5, 6 and 7 are written unconditionally, zeros included, so every encoded
		// RematchPvp carries them.
		int target_score = obj.target_score;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(target_score, writer);
		int target_rank = obj.target_rank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(target_rank, writer);
		int level = obj.level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(level, writer);
		noblesse.Common.TeamInfo target_info = obj.target_info;
		// Nested messages are written only when non-null. StartSubItem begins the length-prefixed
		// frame, and EndSubItem closes it once the TeamInfo overload of Write has emitted the
		// body.
		if (target_info != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(target_info, writer);
			Write(target_info, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// Field 9 uses the same framing as field 8, with the PlayerSkill overload of Write.
		noblesse.Common.PlayerSkill target_skill = obj.target_skill;
		if (target_skill != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(target_skill, writer);
			Write(target_skill, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// Unknown fields captured by an earlier Read are appended last, after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors the Write overload above. Fields 4 to 9 map to target_nick, target_score,
	/// target_rank, level, target_info and target_skill. The nested if chain places the assignments
	/// for 4 to 8 at the ends of their blocks.
	/// </summary>
	private static noblesse.Response.GetUserInfo.RematchPvp Read(noblesse.Response.GetUserInfo.RematchPvp obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0)
		{
			switch (key)
			{
			default:
				if (key != 4)
				{
					int num;
					if (key != 5)
					{
						if (key != 6)
						{
							if (key != 7)
							{
								if (key != 8)
								{
									// Field 9 merges into the existing target_skill and replaces
									// it only with a non-null result.
									if (key == 9)
									{
										if (obj == null)
										{
											noblesse.Response.GetUserInfo.RematchPvp created = new noblesse.Response.GetUserInfo.RematchPvp();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										noblesse.Common.PlayerSkill target_skill = obj.target_skill;
										ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
										noblesse.Common.PlayerSkill readSkill = Read(target_skill, reader);
										ProtoBuf.ProtoReader.EndSubItem(token, reader);
										noblesse.Common.PlayerSkill skill = readSkill;
										if (skill != null)
										{
											obj.target_skill = skill;
										}
										continue;
									}
									// Any other field number is kept as extension data on obj.
									if (obj == null)
									{
										noblesse.Response.GetUserInfo.RematchPvp created = new noblesse.Response.GetUserInfo.RematchPvp();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									reader.AppendExtensionData(obj);
									continue;
								}
								if (obj == null)
								{
									noblesse.Response.GetUserInfo.RematchPvp created = new noblesse.Response.GetUserInfo.RematchPvp();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								// Field 8 merges into the existing target_info through the
								// TeamInfo overload of Read, with the same sub-item framing as
								// field 9.
								noblesse.Common.TeamInfo target_info = obj.target_info;
								ProtoBuf.SubItemToken teamToken = ProtoBuf.ProtoReader.StartSubItem(reader);
								noblesse.Common.TeamInfo readTeam = Read(target_info, reader);
								ProtoBuf.ProtoReader.EndSubItem(teamToken, reader);
								noblesse.Common.TeamInfo team = readTeam;
								if (team != null)
								{
									obj.target_info = team;
								}
								continue;
							}
							if (obj == null)
							{
								noblesse.Response.GetUserInfo.RematchPvp created = new noblesse.Response.GetUserInfo.RematchPvp();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							num = reader.ReadInt32();
							obj.level = num;
							continue;
						}
						if (obj == null)
						{
							noblesse.Response.GetUserInfo.RematchPvp created = new noblesse.Response.GetUserInfo.RematchPvp();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						num = reader.ReadInt32();
						obj.target_rank = num;
						continue;
					}
					if (obj == null)
					{
						noblesse.Response.GetUserInfo.RematchPvp created = new noblesse.Response.GetUserInfo.RematchPvp();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					num = reader.ReadInt32();
					obj.target_score = num;
					continue;
				}
				if (obj == null)
				{
					noblesse.Response.GetUserInfo.RematchPvp created = new noblesse.Response.GetUserInfo.RematchPvp();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// A null string leaves the existing nickname unchanged. The break below leaves
				// only the switch, so the while loop goes on to the next header just as continue
				// does elsewhere.
				string nick = reader.ReadString();
				if (nick != null)
				{
					obj.target_nick = nick;
				}
				break;
			}
		}
		// Covers a RematchPvp sub-message with no fields, such as a zero-length body, when no
		// instance was passed in.
		if (obj == null)
		{
			noblesse.Response.GetUserInfo.RematchPvp created = new noblesse.Response.GetUserInfo.RematchPvp();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes field 1 unconditionally, even when zero, followed by extension data. The exact-type
	/// check throws for derived instances.
	/// </summary>
	private static void Write(noblesse.Response.GuildAccept obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != typeof(noblesse.Response.GuildAccept))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildAccept), ((object)obj).GetType());
		}
		int power_warfare_uid = obj.power_warfare_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(power_warfare_uid, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Every occurrence of field 1 overwrites power_warfare_uid, so the last one wins. All other
	/// field numbers become extension data.
	/// </summary>
	private static noblesse.Response.GuildAccept Read(noblesse.Response.GuildAccept obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0)
		{
			if (key != 1)
			{
				if (obj == null)
				{
					noblesse.Response.GuildAccept created = new noblesse.Response.GuildAccept();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if (obj == null)
			{
				noblesse.Response.GuildAccept created = new noblesse.Response.GuildAccept();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			int uid = reader.ReadInt32();
			obj.power_warfare_uid = uid;
		}
		// An empty message still yields a new GuildAccept, with power_warfare_uid left at its
		// default.
		if (obj == null)
		{
			noblesse.Response.GuildAccept created = new noblesse.Response.GuildAccept();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Same shape as the GuildAccept writer: attend_cnt is always written as field 1, then
	/// extension data.
	/// </summary>
	private static void Write(noblesse.Response.GuildAttend obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != typeof(noblesse.Response.GuildAttend))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildAttend), ((object)obj).GetType());
		}
		int attend_cnt = obj.attend_cnt;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(attend_cnt, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 sets attend_cnt, and a repeated field 1 keeps the last value. Other fields are
	/// preserved as extension data.
	/// </summary>
	private static noblesse.Response.GuildAttend Read(noblesse.Response.GuildAttend obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0)
		{
			if (key != 1)
			{
				if (obj == null)
				{
					noblesse.Response.GuildAttend created = new noblesse.Response.GuildAttend();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if (obj == null)
			{
				noblesse.Response.GuildAttend created = new noblesse.Response.GuildAttend();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			int count = reader.ReadInt32();
			obj.attend_cnt = count;
		}
		if (obj == null)
		{
			noblesse.Response.GuildAttend created = new noblesse.Response.GuildAttend();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Field 1 is written as a repeated, non-packed message. Each GuildBattleCombatLog gets its own
	/// header and length-prefixed body, in list order.
	/// </summary>
	private static void Write(noblesse.Response.GuildBattleDailyLog obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != typeof(noblesse.Response.GuildBattleDailyLog))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildBattleDailyLog), ((object)obj).GetType());
		}
		List<noblesse.Common.GuildBattleCombatLog> battle_log = obj.battle_log;
		// A null list writes nothing, so an empty list and a null list produce the same bytes.
		if (battle_log != null)
		{
			foreach (noblesse.Common.GuildBattleCombatLog item in battle_log)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Entries of field 1 are read one at a time, each into a fresh GuildBattleCombatLog.
	/// Consecutive repeats are drained by the do-while, and a later group that is not adjacent
	/// comes back through the outer loop.
	/// </summary>
	private static noblesse.Response.GuildBattleDailyLog Read(noblesse.Response.GuildBattleDailyLog obj, ProtoBuf.ProtoReader reader)
	{
		int key;
		while ((key = reader.ReadFieldHeader()) > 0)
		{
			if (key != 1)
			{
				if (obj == null)
				{
					noblesse.Response.GuildBattleDailyLog created = new noblesse.Response.GuildBattleDailyLog();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if (obj == null)
			{
				noblesse.Response.GuildBattleDailyLog created = new noblesse.Response.GuildBattleDailyLog();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			List<noblesse.Common.GuildBattleCombatLog> battle_log = obj.battle_log;
			if (battle_log == null)
			{
				battle_log = new List<noblesse.Common.GuildBattleCombatLog>();
			}
			// The field number is kept so TryReadFieldHeader only consumes further headers for
			// field 1 and leaves any other header for the outer loop.
			int num = reader.FieldNumber;
			do
			{
				List<noblesse.Common.GuildBattleCombatLog> battle_log2 = battle_log;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				noblesse.Common.GuildBattleCombatLog combatLog = Read((noblesse.Common.GuildBattleCombatLog)null, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				battle_log2.Add(combatLog);
			}
			while (reader.TryReadFieldHeader(num));
		}
		// A message with no fields returns a new GuildBattleDailyLog whose battle_log is left as
		// the constructor set it.
		if (obj == null)
		{
			noblesse.Response.GuildBattleDailyLog created = new noblesse.Response.GuildBattleDailyLog();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes both member lists as repeated sub-messages, field 1 for the user's guild and then
	/// field 2 for the target guild. Each element is framed separately and written in list order.
	/// </summary>
	private static void Write(noblesse.Response.GuildBattleEnter obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != typeof(noblesse.Response.GuildBattleEnter))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildBattleEnter), ((object)obj).GetType());
		}
		List<noblesse.Common.GuildBattleMember> user_guild_member_info = obj.user_guild_member_info;
		// A null list contributes no bytes, so a reader sees a null list and an empty list the
		// same way.
		if (user_guild_member_info != null)
		{
			foreach (noblesse.Common.GuildBattleMember item in user_guild_member_info)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<noblesse.Common.GuildBattleMember> target_guild_member_info = obj.target_guild_member_info;
		if (target_guild_member_info != null)
		{
			foreach (noblesse.Common.GuildBattleMember item2 in target_guild_member_info)
			{
				// Field 2 uses the same framing and the same GuildBattleMember overload of Write
				// as field 1.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item2, writer);
				Write(item2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Extension data is appended after both lists, keeping fields this writer does not know
		// about.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
