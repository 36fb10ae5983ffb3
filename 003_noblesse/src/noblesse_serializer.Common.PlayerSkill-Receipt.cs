public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a PlayerSkill from the reader's current message and returns it. The loop consumes
    /// field headers until ReadFieldHeader returns 0, which happens at the end of the stream or of
    /// the enclosing length-delimited sub-item. Field numbers 1 and 2 carry integer lists; any
    /// other number is kept as extension data. If the caller passes null, an instance is created
    /// only when needed, so the method never returns null.
    /// </summary>
    private static noblesse.Common.PlayerSkill Read(noblesse.Common.PlayerSkill value, ProtoBuf.ProtoReader reader) {
        int field;
        // A header of 0 ends the message, so an input with no fields skips the loop entirely and
        // goes straight to the creation step after it.
        while ((field = reader.ReadFieldHeader()) > 0) {
            System.Collections.Generic.List<int> list;
            int fieldNumber;
            // Field 1 feeds attack_skill; control returns to the loop head through the continue at
            // the end of this branch.
            if (field != 1) {
            } else {
                // The instance is created lazily on the first known field. A caller that passes an
                // existing instance gets it back with the new values merged in.
                if (value == null) {
                    noblesse.Common.PlayerSkill created = new noblesse.Common.PlayerSkill();
                    // Registers the new instance with the reader before any of its fields are
                    // assigned, so the reader knows about the object while its contents are still
                    // being read.
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Entries are appended to the list already held in attack_skill, so reading into
                // an existing instance extends that list rather than replacing it.
                list = value.attack_skill;
                if (list == null) {
                    list = new System.Collections.Generic.List<int>();
                }
                // Repeated integers may come either unpacked, as one varint per field header, or
                // packed, as a single length-delimited block (wire type String). Both forms must
                // be accepted on input, and this branch selects between them using the current
                // wire type.
                if (reader.WireType != ProtoBuf.WireType.String) {
                    fieldNumber = reader.FieldNumber;
                    // In the unpacked form, each entry carries its own header. After the first
                    // value is read, the loop keeps reading values while the next header repeats
                    // this field number.
                    do {
                        list.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    // In the packed form, the field holds a byte length followed by varints. For
                    // example, [3, 300] arrives as tag 0x0A, length 3, then bytes 03 AC 02,
                    // because 300 encodes as AC 02.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // HasSubValue stays true while bytes remain inside the length-delimited block.
                    // An empty packed block (length 0) therefore adds nothing.
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                        list.Add(reader.ReadInt32());
                    }
                    // EndSubItem must pair with the StartSubItem token above. It restores the
                    // reader's limit to the enclosing message, so the next header is read from the
                    // right place.
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                // Skipping to the next header here is what keeps the field 2 test and the
                // extension fallback from also running for a field 1 entry.
                continue;
            }
            // Field 2 fills defense_skill with the same packed and unpacked handling used for
            // field 1.
            if (field != 2) {
            } else {
                if (value == null) {
                    noblesse.Common.PlayerSkill created = new noblesse.Common.PlayerSkill();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                list = value.defense_skill;
                if (list == null) {
                    list = new System.Collections.Generic.List<int>();
                }
                if (reader.WireType != ProtoBuf.WireType.String) {
                    fieldNumber = reader.FieldNumber;
                    do {
                        list.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                        list.Add(reader.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            // Any field number other than 1 or 2 reaches this point. The instance is created first
            // so that the unknown data has an object to attach to.
            if (value == null) {
                noblesse.Common.PlayerSkill created = new noblesse.Common.PlayerSkill();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // Stores the unknown field on the instance rather than discarding it, so the matching
            // Write can emit it again through its own AppendExtensionData call.
            reader.AppendExtensionData(value);
        }
        // Covers an empty message, or one whose stream ends before any field. The caller still
        // receives a fresh, registered instance rather than null.
        if (value == null) {
            noblesse.Common.PlayerSkill created = new noblesse.Common.PlayerSkill();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes a Profile as fields 1 to 7 in ascending order, followed by any stored extension data.
    /// The value must be non-null, because GetType is called on it first. Callers in this class
    /// check for null before calling Write on a nested object.
    /// </summary>
    private static void Write(noblesse.Common.Profile value, ProtoBuf.ProtoWriter writer) {
        // Only the exact Profile type is accepted. A derived instance makes ThrowUnexpectedSubtype
        // throw before any bytes are written.
        if (value.GetType() != typeof(noblesse.Common.Profile)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.Profile), value.GetType());
        }
        // Fields 1, 2, 3 and 5 are written even when zero. For example, last_stage_id = 0 produces
        // tag 0x08 followed by 0x00. This differs from the Write methods below that skip zero
        // values.
        int lastStageId = value.last_stage_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(lastStageId, writer);
        int pvpWin = value.pvp_win;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(pvpWin, writer);
        int pvpLose = value.pvp_lose;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(pvpLose, writer);
        // wave_info is optional. When it is null, no field 4 header is emitted, and a reader keeps
        // whatever wave_info it already had.
        noblesse.Common.WaveInfo waveInfo = value.wave_info;
        if (waveInfo == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested message, so it is written with a
            // length prefix under the field 4 header.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(waveInfo, writer);
            // Overload resolution sends this call to the WaveInfo Write in this class, not to the
            // Profile method.
            Write(waveInfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        int lastTowerId = value.last_tower_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(lastTowerId, writer);
        // A null memo emits nothing for field 6. guild_name (field 7) follows the same rule below.
        string memo = value.memo;
        if (memo == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(memo, writer);
        }
        string guildName = value.guild_name;
        if (guildName == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(guildName, writer);
        }
        // Re-emits any unknown fields kept by Read, after all known fields. Data from other field
        // numbers therefore survives a read-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Fills a Profile from the current message and returns it. Each known field overwrites its
    /// member; a field that is absent from the input leaves the member unchanged. Field 4 is merged
    /// into a nested WaveInfo, and unknown fields go to extension data. The result is never null.
    /// </summary>
    private static noblesse.Common.Profile Read(noblesse.Common.Profile value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (field != 1) {
            } else {
                // Created lazily, exactly as in every other branch, so whichever known field
                // arrives first produces the instance.
                if (value == null) {
                    noblesse.Common.Profile created = new noblesse.Common.Profile();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Reads a varint as a 32-bit integer. A negative value such as -1 arrives as a
                // 10-byte sign-extended varint.
                intValue = reader.ReadInt32();
                value.last_stage_id = intValue;
                continue;
            }
            if (field != 2) {
            } else {
                if (value == null) {
                    noblesse.Common.Profile created = new noblesse.Common.Profile();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.pvp_win = intValue;
                continue;
            }
            if (field != 3) {
            } else {
                if (value == null) {
                    noblesse.Common.Profile created = new noblesse.Common.Profile();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.pvp_lose = intValue;
                continue;
            }
            // token and waveInfo are declared outside the if-chain because only the field 4 branch
            // uses them.
            ProtoBuf.SubItemToken token;
            noblesse.Common.WaveInfo waveInfo;
            if (field != 4) {
            } else {
                if (value == null) {
                    noblesse.Common.Profile created = new noblesse.Common.Profile();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // The current wave_info is passed to the nested Read, so a second field 4 in the
                // same message merges into the first one instead of replacing it.
                noblesse.Common.WaveInfo existing = value.wave_info;
                // Limits the reader to the nested message's length. The nested Read's loop then
                // stops at that boundary, and EndSubItem moves the reader past it.
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                noblesse.Common.WaveInfo result = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                waveInfo = result;
                // The nested Read never returns null, so this assignment always happens. It
                // installs the created object whenever wave_info was null beforehand.
                if (waveInfo != null) {
                    value.wave_info = waveInfo;
                }
                continue;
            }
            if (field != 5) {
            } else {
                if (value == null) {
                    noblesse.Common.Profile created = new noblesse.Common.Profile();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.last_tower_id = intValue;
                continue;
            }
            string text;
            if (field != 6) {
            } else {
                if (value == null) {
                    noblesse.Common.Profile created = new noblesse.Common.Profile();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // When ReadString returns null, the existing memo is kept; otherwise the new text
                // replaces it.
                text = reader.ReadString();
                if (text != null) {
                    value.memo = text;
                }
                continue;
            }
            if (field != 7) {
            } else {
                if (value == null) {
                    noblesse.Common.Profile created = new noblesse.Common.Profile();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                text = reader.ReadString();
                if (text != null) {
                    value.guild_name = text;
                }
                continue;
            }
            // Field numbers outside 1 to 7 are preserved as extension data on the instance.
            if (value == null) {
                noblesse.Common.Profile created = new noblesse.Common.Profile();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }
        // An empty input still yields a new, registered Profile.
        if (value == null) {
            noblesse.Common.Profile created = new noblesse.Common.Profile();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes a PVPListInfo. Some fields are written unconditionally: user_id, level and pvp_point.
    /// Others (rank, win_flag, win_cnt, lose_cnt) are left out when they hold their zero or false
    /// value. Nested leader_info is written as a length-prefixed ItemInfo.
    /// </summary>
    private static void Write(noblesse.Common.PVPListInfo value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(noblesse.Common.PVPListInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.PVPListInfo), value.GetType());
        }
        int rank = value.rank;
        // rank is written only when non-zero. Because Read leaves absent fields untouched, merging
        // a message with rank 0 into an instance whose rank is 5 leaves rank at 5.
        if (rank != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
        } else {
        }
        // user_id is always emitted, even when it is 0.
        int userId = value.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
        string nickName = value.nick_name;
        if (nickName == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(nickName, writer);
        }
        int level = value.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        int pvpPoint = value.pvp_point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(pvpPoint, writer);
        // A null leader_info emits no field 6. Otherwise it is written through the ItemInfo
        // overload of Write inside a length-delimited sub-item.
        noblesse.Common.ItemInfo leaderInfo = value.leader_info;
        if (leaderInfo == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(leaderInfo, writer);
            Write(leaderInfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        bool winFlag = value.win_flag;
        // win_flag is written only when true, as tag 0x38 followed by 0x01. A false value produces
        // no bytes at all.
        if (!winFlag) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(winFlag, writer);
        }
        int winCnt = value.win_cnt;
        // win_cnt and lose_cnt (fields 8 and 9) are each skipped when 0, using the same rule as
        // rank.
        if (winCnt != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(winCnt, writer);
        } else {
        }
        int loseCnt = value.lose_cnt;
        if (loseCnt != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(loseCnt, writer);
        } else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Fills a PVPListInfo from the current message, one branch per field 1 to 9. Absent fields
    /// keep their prior values, field 6 merges into the existing leader_info, and unknown numbers
    /// become extension data. The returned instance is never null.
    /// </summary>
    private static noblesse.Common.PVPListInfo Read(noblesse.Common.PVPListInfo value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (field != 1) {
            } else {
                if (value == null) {
                    noblesse.Common.PVPListInfo created = new noblesse.Common.PVPListInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // The value is stored as read. A field that Write skipped because it was zero
                // simply never reaches this branch.
                intValue = reader.ReadInt32();
                value.rank = intValue;
                continue;
            }
            if (field != 2) {
            } else {
                if (value == null) {
                    noblesse.Common.PVPListInfo created = new noblesse.Common.PVPListInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.user_id = intValue;
                continue;
            }
            if (field != 3) {
            } else {
                if (value == null) {
                    noblesse.Common.PVPListInfo created = new noblesse.Common.PVPListInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string text = reader.ReadString();
                if (text != null) {
                    value.nick_name = text;
                }
                continue;
            }
            if (field != 4) {
            } else {
                if (value == null) {
                    noblesse.Common.PVPListInfo created = new noblesse.Common.PVPListInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.level = intValue;
                continue;
            }
            if (field != 5) {
            } else {
                if (value == null) {
                    noblesse.Common.PVPListInfo created = new noblesse.Common.PVPListInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.pvp_point = intValue;
                continue;
            }
            if (field != 6) {
            } else {
                if (value == null) {
                    noblesse.Common.PVPListInfo created = new noblesse.Common.PVPListInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // The existing leader_info is handed to the nested Read, so repeated field 6
                // entries merge into one object.
                noblesse.Common.ItemInfo existing = value.leader_info;
                // The token confines the nested Read to this field's length, and it must be passed
                // back to EndSubItem.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                noblesse.Common.ItemInfo result = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                noblesse.Common.ItemInfo leaderInfo = result;
                if (leaderInfo != null) {
                    value.leader_info = leaderInfo;
                }
                continue;
            }
            if (field != 7) {
            } else {
                if (value == null) {
                    noblesse.Common.PVPListInfo created = new noblesse.Common.PVPListInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // ReadBoolean treats the varint as the flag. A present field 7 can set win_flag to
                // false only when the sender wrote it, and the Write above never writes false.
                bool flag = reader.ReadBoolean();
                value.win_flag = flag;
                continue;
            }
            if (field != 8) {
            } else {
                if (value == null) {
                    noblesse.Common.PVPListInfo created = new noblesse.Common.PVPListInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.win_cnt = intValue;
                continue;
            }
            if (field != 9) {
            } else {
                if (value == null) {
                    noblesse.Common.PVPListInfo created = new noblesse.Common.PVPListInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.lose_cnt = intValue;
                continue;
            }
            // Unknown field numbers create the instance if needed and are kept as extension data.
            if (value == null) {
                noblesse.Common.PVPListInfo created = new noblesse.Common.PVPListInfo();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null) {
            noblesse.Common.PVPListInfo created = new noblesse.Common.PVPListInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes a RaidGuildInfo using fields 1 to 4 and 6 to 9. No field 5 is written. member_cnt is
    /// the only integer skipped when zero; guild_name is skipped only when null.
    /// </summary>
    private static void Write(noblesse.Common.RaidGuildInfo value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(noblesse.Common.RaidGuildInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.RaidGuildInfo), value.GetType());
        }
        int guildUid = value.guild_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(guildUid, writer);
        string guildName = value.guild_name;
        if (guildName == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(guildName, writer);
        }
        int symbolId = value.symbol_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(symbolId, writer);
        int markId = value.mark_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(markId, writer);
        // rank goes out under field number 6, so its number on the wire does not follow its
        // position in this sequence.
        int rank = value.rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
        // total_damage is a 64-bit varint and can take up to 10 bytes. Read must use ReadInt64 to
        // avoid truncating it.
        long totalDamage = value.total_damage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(totalDamage, writer);
        int exp = value.exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
        // member_cnt is written only when non-zero. Merging a message that omits it keeps the
        // member count the target already has.
        int memberCnt = value.member_cnt;
        if (memberCnt != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(memberCnt, writer);
        } else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Fills a RaidGuildInfo from the current message. Cases cover fields 1 to 4 and 6 to 9,
    /// matching what Write emits. Absent fields keep prior values and the method never returns
    /// null.
    /// </summary>
    private static noblesse.Common.RaidGuildInfo Read(noblesse.Common.RaidGuildInfo value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (field != 1) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidGuildInfo created = new noblesse.Common.RaidGuildInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.guild_uid = intValue;
                continue;
            }
            if (field != 2) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidGuildInfo created = new noblesse.Common.RaidGuildInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string text = reader.ReadString();
                if (text != null) {
                    value.guild_name = text;
                }
                continue;
            }
            if (field != 3) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidGuildInfo created = new noblesse.Common.RaidGuildInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.symbol_id = intValue;
                continue;
            }
            if (field != 4) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidGuildInfo created = new noblesse.Common.RaidGuildInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.mark_id = intValue;
                continue;
            }
            // No branch handles field 5, so a field 5 from the input falls through to extension
            // data and is written back unchanged.
            if (field != 6) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidGuildInfo created = new noblesse.Common.RaidGuildInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.rank = intValue;
                continue;
            }
            if (field != 7) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidGuildInfo created = new noblesse.Common.RaidGuildInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Reads field 7 as a full 64-bit value, mirroring the WriteInt64 used by Write.
                long longValue = reader.ReadInt64();
                value.total_damage = longValue;
                continue;
            }
            if (field != 8) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidGuildInfo created = new noblesse.Common.RaidGuildInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.exp = intValue;
                continue;
            }
            if (field != 9) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidGuildInfo created = new noblesse.Common.RaidGuildInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.member_cnt = intValue;
                continue;
            }
            // Anything unmatched, including field 5, is preserved as extension data.
            if (value == null) {
                noblesse.Common.RaidGuildInfo created = new noblesse.Common.RaidGuildInfo();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null) {
            noblesse.Common.RaidGuildInfo created = new noblesse.Common.RaidGuildInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes a RaidMemberInfo. It has two optional nested messages: raid_team (a TeamInfo) and
    /// raid_hero (an ItemInfo). raid_cnt and rank are skipped when zero; member_uid, total_damage
    /// and level are always written.
    /// </summary>
    private static void Write(noblesse.Common.RaidMemberInfo value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(noblesse.Common.RaidMemberInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.RaidMemberInfo), value.GetType());
        }
        int memberUid = value.member_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(memberUid, writer);
        string nickName = value.nick_name;
        if (nickName == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(nickName, writer);
        }
        noblesse.Common.TeamInfo raidTeam = value.raid_team;
        // A single token variable serves both nested messages. This works because each
        // StartSubItem is closed by its EndSubItem before the next one starts.
        ProtoBuf.SubItemToken token;
        if (raidTeam == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(raidTeam, writer);
            // Goes to the TeamInfo overload of Write. The sub-item wrapper adds the length prefix
            // that Read later uses as its boundary.
            Write(raidTeam, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        int raidCnt = value.raid_cnt;
        // raid_cnt is left out when 0, so a reader merging into an existing instance keeps its
        // earlier raid_cnt.
        if (raidCnt != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(raidCnt, writer);
        } else {
        }
        // total_damage is always written as a 64-bit varint, even when it is 0.
        long totalDamage = value.total_damage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(totalDamage, writer);
        noblesse.Common.ItemInfo raidHero = value.raid_hero;
        if (raidHero == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(raidHero, writer);
            Write(raidHero, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        int level = value.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        int rank = value.rank;
        // rank is skipped when 0, so a reader merging into an existing instance keeps its previous
        // rank.
        if (rank != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
        } else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Fills a RaidMemberInfo from the current message. Fields 3 and 6 are merged into the existing
    /// nested TeamInfo and ItemInfo, other known fields overwrite their members, and unknown fields
    /// become extension data. A fresh instance is returned when the input is empty.
    /// </summary>
    private static noblesse.Common.RaidMemberInfo Read(noblesse.Common.RaidMemberInfo value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (field != 1) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidMemberInfo created = new noblesse.Common.RaidMemberInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.member_uid = intValue;
                continue;
            }
            string text;
            if (field != 2) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidMemberInfo created = new noblesse.Common.RaidMemberInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                text = reader.ReadString();
                if (text != null) {
                    value.nick_name = text;
                }
                continue;
            }
            // Shared by the field 3 and field 6 branches. Each branch takes and releases its own
            // sub-item before continuing.
            ProtoBuf.SubItemToken token;
            if (field != 3) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidMemberInfo created = new noblesse.Common.RaidMemberInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Passing the current raid_team lets a repeated field 3 merge into one TeamInfo
                // instead of replacing it.
                noblesse.Common.TeamInfo existing = value.raid_team;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                noblesse.Common.TeamInfo result = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                noblesse.Common.TeamInfo raidTeam = result;
                if (raidTeam != null) {
                    value.raid_team = raidTeam;
                }
                continue;
            }
            if (field != 4) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidMemberInfo created = new noblesse.Common.RaidMemberInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.raid_cnt = intValue;
                continue;
            }
            if (field != 5) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidMemberInfo created = new noblesse.Common.RaidMemberInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                long longValue = reader.ReadInt64();
                value.total_damage = longValue;
                continue;
            }
            if (field != 6) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidMemberInfo created = new noblesse.Common.RaidMemberInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // raid_hero is handled in the same way as raid_team: the existing ItemInfo is
                // merged into, and the result is stored when it is non-null.
                noblesse.Common.ItemInfo existing = value.raid_hero;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                noblesse.Common.ItemInfo result = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                noblesse.Common.ItemInfo raidHero = result;
                if (raidHero != null) {
                    value.raid_hero = raidHero;
                }
                continue;
            }
            if (field != 7) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidMemberInfo created = new noblesse.Common.RaidMemberInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.level = intValue;
                continue;
            }
            if (field != 8) {
            } else {
                if (value == null) {
                    noblesse.Common.RaidMemberInfo created = new noblesse.Common.RaidMemberInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                intValue = reader.ReadInt32();
                value.rank = intValue;
                continue;
            }
            // Field numbers outside 1 to 8 are kept as extension data.
            if (value == null) {
                noblesse.Common.RaidMemberInfo created = new noblesse.Common.RaidMemberInfo();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null) {
            noblesse.Common.RaidMemberInfo created = new noblesse.Common.RaidMemberInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes a Receipt: pay_type and already_purchase are always written, and the string fields 2
    /// to 6 are written when non-null. web_result is additionally skipped when it equals the empty
    /// literal. Extension data follows at the end.
    /// </summary>
    private static void Write(noblesse.Common.Receipt value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(noblesse.Common.Receipt)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.Receipt), value.GetType());
        }
        // pay_type is written even when it is 0, as tag 0x08 followed by 0x00.
        int payType = value.pay_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(payType, writer);
        string payId = value.pay_id;
        if (payId == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(payId, writer);
        }
        string transactionId = value.transaction_id;
        if (transactionId == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(transactionId, writer);
        }
        // Each string from pay_id through product_id emits nothing when null. Note that the member
        // for field 4 is spelled purchaseToken rather than in the underscore form the others use.
        string purchaseToken = value.purchaseToken;
        if (purchaseToken == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(purchaseToken, writer);
        }
        string payload = value.payload;
        if (payload == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(payload, writer);
        }
        string productId = value.product_id;
        if (productId == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(productId, writer);
        }
        // already_purchase is always written, so a false value still appears on the wire as tag
        // 0x38 followed by 0x00.
        bool alreadyPurchase = value.already_purchase;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(alreadyPurchase, writer);
        // web_result is the only string here with a second condition: besides null, a value equal
        // to the empty literal also emits no field 8.
        string webResult = value.web_result;
        if (webResult == null) {
        } else if (!(webResult == "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(webResult, writer);
        } else {
        }
        // Appends stored unknown fields after field 8, preserving them across a round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}
