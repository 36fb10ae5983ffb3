/// <summary>
/// Converts the login protocol's messages and enums to and from protobuf wire format through
/// protobuf-net's reader and writer, acting as a TypeModel over ten fixed types. GetKeyImpl turns a
/// type into its position in knownTypes, and Serialize and Deserialize switch on that same position
/// to reach the matching Write or Read overload, so the array order and the case numbers must stay
/// in step. Each message writer checks the exact runtime type, emits its fields in ascending number
/// with the proper wire type, nests sub-messages between StartSubItem and EndSubItem, and ends by
/// appending extension data. Each reader loops over field headers, creates its target only when
/// needed, keeps unknown fields as extension data, and throws on enum numbers outside the range its
/// helper accepts.
/// </summary>
public sealed class login_serializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Returns the given object, or creates one and registers it with the reader through NoteObject
    /// when it is null. Readers call it on every field and again after their loop, so a message
    /// with no fields still comes back as a new, non-null object.
    /// </summary>
    private static T EnsureInstance<T>(T instance, ProtoBuf.ProtoReader reader) where T : class, new() {
        if (instance == null) {
            instance = new T();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Requires a non-null value, because GetType is called on it. The type must match exactly: a
    /// subclass of the expected type goes to ThrowUnexpectedSubtype rather than being written as
    /// its base type.
    /// </summary>
    private static void CheckExactType(object value, System.Type expected) {
        if (value.GetType() != expected) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(expected, value.GetType());
        }
    }
    /// <summary>
    /// The caller has already written the field header. Only numbers 1 to 3 are written; for
    /// example 0 or 4 reaches ThrowEnumException and no value is written.
    /// </summary>
    private static void WriteLoginTypeValue(login.Define.LoginType value, ProtoBuf.ProtoWriter writer) {
        int number = (int)value;
        if (number >= 1 && number <= 3) {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
        } else {
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        }
    }
    /// <summary>
    /// Mirrors the writer's range, so a stored 5 or 0 throws instead of becoming an undefined
    /// LoginType.
    /// </summary>
    private static login.Define.LoginType ReadLoginTypeValue(ProtoBuf.ProtoReader reader) {
        int number = reader.ReadInt32();
        if (number < 1 || number > 3) {
            reader.ThrowEnumException(typeof(login.Define.LoginType), number);
            return default(login.Define.LoginType);
        }
        return (login.Define.LoginType)number;
    }
    /// <summary>
    /// Command accepts 0 to 3, so unlike LoginType a numeric value of 0 is valid and is written.
    /// </summary>
    private static void WriteCommandValue(login.Request.Command value, ProtoBuf.ProtoWriter writer) {
        int number = (int)value;
        if (number >= 0 && number <= 3) {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
        } else {
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        }
    }
    /// <summary>
    /// Reads any varint as int32, then rejects numbers below 0 or above 3.
    /// </summary>
    private static login.Request.Command ReadCommandValue(ProtoBuf.ProtoReader reader) {
        int number = reader.ReadInt32();
        if (number < 0 || number > 3) {
            reader.ThrowEnumException(typeof(login.Request.Command), number);
            return default(login.Request.Command);
        }
        return (login.Request.Command)number;
    }
    /// <summary>
    /// Result has the widest range here, 0 to 4; for example 4 is written and 5 throws.
    /// </summary>
    private static void WriteResultValue(login.Response.Result value, ProtoBuf.ProtoWriter writer) {
        int number = (int)value;
        if (number >= 0 && number <= 4) {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
        } else {
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        }
    }
    /// <summary>
    /// Same bounds as WriteResultValue, so anything this reader accepts can be written back
    /// unchanged.
    /// </summary>
    private static login.Response.Result ReadResultValue(ProtoBuf.ProtoReader reader) {
        int number = reader.ReadInt32();
        if (number < 0 || number > 4) {
            reader.ThrowEnumException(typeof(login.Response.Result), number);
            return default(login.Response.Result);
        }
        return (login.Response.Result)number;
    }
    /// <summary>
    /// Define has no fields of its own, so only its stored extension data is emitted.
    /// </summary>
    private static void Write(login.Define value, ProtoBuf.ProtoWriter writer) {
        CheckExactType(value, typeof(login.Define));
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Every incoming field is treated as unknown and kept as extension data; an empty input still
    /// yields a new instance.
    /// </summary>
    private static login.Define Read(login.Define value, ProtoBuf.ProtoReader reader) {
        while (reader.ReadFieldHeader() > 0) {
            value = EnsureInstance(value, reader);
            reader.AppendExtensionData(value);
        }
        return EnsureInstance(value, reader);
    }
    /// <summary>
    /// Writes a bare LoginType as field 1. Serialize uses it for key 1.
    /// </summary>
    private static void Write(login.Define.LoginType value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        WriteLoginTypeValue(value, writer);
    }
    /// <summary>
    /// command and serial are always written, even when zero. Fields 3 to 5 are written only when
    /// non-null, and extension data comes last.
    /// </summary>
    private static void Write(login.Request value, ProtoBuf.ProtoWriter writer) {
        CheckExactType(value, typeof(login.Request));
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        WriteCommandValue(value.command, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.serial, writer);
        // A null array skips field 3 entirely, while an empty array is still written as a
        // zero-length field.
        byte[] sessionId = value.session_id;
        if (sessionId != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteBytes(sessionId, writer);
        }
        login.Request.ServerAliveCheck serverAliveCheck = value.server_alive_check;
        if (serverAliveCheck != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            // The token from StartSubItem must go to the matching EndSubItem, so the nested
            // message's length covers exactly what the inner Write emits.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(serverAliveCheck, writer);
            Write(serverAliveCheck, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        login.Request.SetClientVersion setClientVersion = value.set_client_version;
        if (setClientVersion != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(setClientVersion, writer);
            Write(setClientVersion, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Passing an existing Request merges the incoming fields into it. A null value is replaced
    /// only once the first field header arrives.
    /// </summary>
    private static login.Request Read(login.Request value, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            value = EnsureInstance(value, reader);
            switch (field) {
            case 1:
                value.command = ReadCommandValue(reader);
                break;
            case 2:
                value.serial = reader.ReadInt32();
                break;
            case 3: {
                // The current array is passed in, so a field 3 that appears more than once is
                // added to the bytes already read rather than replacing them.
                byte[] sessionId = ProtoBuf.ProtoReader.AppendBytes(value.session_id, reader);
                if (sessionId != null) {
                    value.session_id = sessionId;
                }
                break;
            }
            case 4: {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The existing sub-message is passed down, so a repeated field 4 merges into the
                // same object. Read creates one when it is null.
                login.Request.ServerAliveCheck serverAliveCheck = Read(value.server_alive_check, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (serverAliveCheck != null) {
                    value.server_alive_check = serverAliveCheck;
                }
                break;
            }
            case 5: {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                login.Request.SetClientVersion setClientVersion = Read(value.set_client_version, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (setClientVersion != null) {
                    value.set_client_version = setClientVersion;
                }
                break;
            }
            // Field numbers this reader does not know are stored on the object, and
            // AppendExtensionData in Write emits them again.
            default:
                reader.AppendExtensionData(value);
                break;
            }
        }
        // Covers a message with no fields, where the loop body never ran.
        return EnsureInstance(value, reader);
    }
    /// <summary>
    /// Bare Command as field 1, reached through Serialize key 3.
    /// </summary>
    private static void Write(login.Request.Command value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        WriteCommandValue(value, writer);
    }
    /// <summary>
    /// user_token is optional. login_type is always written, so a login_type whose numeric value is
    /// 0 throws here because LoginType accepts only 1 to 3.
    /// </summary>
    private static void Write(login.Request.ServerAliveCheck value, ProtoBuf.ProtoWriter writer) {
        CheckExactType(value, typeof(login.Request.ServerAliveCheck));
        string userToken = value.user_token;
        if (userToken != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(userToken, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        WriteLoginTypeValue(value.login_type, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Same merge pattern as the Request reader: fields overwrite the matching members of an
    /// existing instance, and a new one is created only when the value is null.
    /// </summary>
    private static login.Request.ServerAliveCheck Read(login.Request.ServerAliveCheck value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            value = EnsureInstance(value, reader);
            switch (field) {
            case 1: {
                string userToken = reader.ReadString();
                // The null check leaves an earlier user_token in place if the reader returns no
                // string.
                if (userToken != null) {
                    value.user_token = userToken;
                }
                break;
            }
            case 2:
                value.login_type = ReadLoginTypeValue(reader);
                break;
            default:
                reader.AppendExtensionData(value);
                break;
            }
        }
        return EnsureInstance(value, reader);
    }
    /// <summary>
    /// Both version numbers are always written, with zero written as a real value rather than
    /// skipped.
    /// </summary>
    private static void Write(login.Request.SetClientVersion value, ProtoBuf.ProtoWriter writer) {
        CheckExactType(value, typeof(login.Request.SetClientVersion));
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.version_os, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.version_num, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// A field that repeats keeps only its last value, because each case assigns rather than
    /// merges.
    /// </summary>
    private static login.Request.SetClientVersion Read(login.Request.SetClientVersion value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            value = EnsureInstance(value, reader);
            switch (field) {
            case 1:
                value.version_os = reader.ReadInt32();
                break;
            case 2:
                value.version_num = reader.ReadInt32();
                break;
            default:
                reader.AppendExtensionData(value);
                break;
            }
        }
        return EnsureInstance(value, reader);
    }
    /// <summary>
    /// Three scalars are always present: command (0 to 3), serial, and result (0 to 4). The two
    /// sub-messages are optional.
    /// </summary>
    private static void Write(login.Response value, ProtoBuf.ProtoWriter writer) {
        CheckExactType(value, typeof(login.Response));
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        WriteCommandValue(value.command, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.serial, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        WriteResultValue(value.result, writer);
        // Response.ServerAliveCheck is a different type from Request.ServerAliveCheck, and
        // overload resolution picks the response writer.
        login.Response.ServerAliveCheck serverAliveCheck = value.server_alive_check;
        if (serverAliveCheck != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(serverAliveCheck, writer);
            Write(serverAliveCheck, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Field 5 carries GetClientVersion here, where Request used field 5 for SetClientVersion,
        // so the same number means different content in each direction.
        login.Response.GetClientVersion getClientVersion = value.get_client_version;
        if (getClientVersion != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(getClientVersion, writer);
            Write(getClientVersion, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads fields 1 to 3 with the same range-checked enum helpers the writer uses, so a Response
    /// read here can be written back.
    /// </summary>
    private static login.Response Read(login.Response value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            value = EnsureInstance(value, reader);
            switch (field) {
            case 1:
                value.command = ReadCommandValue(reader);
                break;
            case 2:
                value.serial = reader.ReadInt32();
                break;
            case 3:
                value.result = ReadResultValue(reader);
                break;
            case 4: {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                login.Response.ServerAliveCheck serverAliveCheck = Read(value.server_alive_check, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (serverAliveCheck != null) {
                    value.server_alive_check = serverAliveCheck;
                }
                break;
            }
            // The existing get_client_version is passed down so that repeated occurrences merge.
            case 5: {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                login.Response.GetClientVersion getClientVersion = Read(value.get_client_version, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (getClientVersion != null) {
                    value.get_client_version = getClientVersion;
                }
                break;
            }
            default:
                reader.AppendExtensionData(value);
                break;
            }
        }
        return EnsureInstance(value, reader);
    }
    /// <summary>
    /// All three version fields are always written, in numbers 1, 2 and 3.
    /// </summary>
    private static void Write(login.Response.GetClientVersion value, ProtoBuf.ProtoWriter writer) {
        CheckExactType(value, typeof(login.Response.GetClientVersion));
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.aos_version, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.ios_version, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.one_version, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Missing fields leave the members at whatever the instance already held. A fresh instance
    /// keeps the values it was constructed with.
    /// </summary>
    private static login.Response.GetClientVersion Read(login.Response.GetClientVersion value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            value = EnsureInstance(value, reader);
            switch (field) {
            case 1:
                value.aos_version = reader.ReadInt32();
                break;
            case 2:
                value.ios_version = reader.ReadInt32();
                break;
            case 3:
                value.one_version = reader.ReadInt32();
                break;
            default:
                reader.AppendExtensionData(value);
                break;
            }
        }
        return EnsureInstance(value, reader);
    }
    /// <summary>
    /// Bare Result as field 1, reached through Serialize key 8.
    /// </summary>
    private static void Write(login.Response.Result value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        WriteResultValue(value, writer);
    }
    /// <summary>
    /// session_id is optional. version_num and the two timestamps are always written as int32
    /// varints.
    /// </summary>
    private static void Write(login.Response.ServerAliveCheck value, ProtoBuf.ProtoWriter writer) {
        CheckExactType(value, typeof(login.Response.ServerAliveCheck));
        byte[] sessionId = value.session_id;
        if (sessionId != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteBytes(sessionId, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.version_num, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.start_timestamp, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.end_timestamp, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    private static login.Response.ServerAliveCheck Read(login.Response.ServerAliveCheck value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            value = EnsureInstance(value, reader);
            switch (field) {
            case 1: {
                // As in Request, the current array is handed to AppendBytes so that repeated field
                // 1 data accumulates.
                byte[] sessionId = ProtoBuf.ProtoReader.AppendBytes(value.session_id, reader);
                if (sessionId != null) {
                    value.session_id = sessionId;
                }
                break;
            }
            case 2:
                value.version_num = reader.ReadInt32();
                break;
            case 3:
                // Timestamps are read as 32-bit integers, the same width the writer uses.
                value.start_timestamp = reader.ReadInt32();
                break;
            case 4:
                value.end_timestamp = reader.ReadInt32();
                break;
            default:
                reader.AppendExtensionData(value);
                break;
            }
        }
        return EnsureInstance(value, reader);
    }
    /// <summary>
    /// The key is the type's index in knownTypes. For example, typeof(login.Request) gives 2, which
    /// Serialize and Deserialize map to the Request overloads. A type not in the array gives -1.
    /// </summary>
    protected override int GetKeyImpl(System.Type key) {
        return ((System.Collections.IList)knownTypes).IndexOf(key);
    }
    /// <summary>
    /// A key with no case, such as -1, returns without writing anything.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest) {
        switch (key) {
        default:
            return;
        case 0:
            Write((login.Define)value, dest);
            return;
        case 1:
            // The boxed enum is unboxed before the call, so value must hold exactly this enum
            // type.
            Write((login.Define.LoginType)value, dest);
            return;
        case 2:
            Write((login.Request)value, dest);
            return;
        case 3:
            Write((login.Request.Command)value, dest);
            return;
        case 4:
            Write((login.Request.ServerAliveCheck)value, dest);
            return;
        case 5:
            Write((login.Request.SetClientVersion)value, dest);
            return;
        case 6:
            Write((login.Response)value, dest);
            return;
        case 7:
            Write((login.Response.GetClientVersion)value, dest);
            return;
        case 8:
            Write((login.Response.Result)value, dest);
            return;
        case 9:
            Write((login.Response.ServerAliveCheck)value, dest);
            return;
        }
    }
    /// <summary>
    /// Enum keys ignore the incoming value and return a freshly read, range-checked number. An
    /// unknown key returns null.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
        switch (key) {
        default:
            return null;
        case 0:
            // Message keys pass the existing object through, so deserializing onto an instance
            // merges into it.
            return Read((login.Define)value, source);
        case 1:
            return ReadLoginTypeValue(source);
        case 2:
            return Read((login.Request)value, source);
        case 3:
            return ReadCommandValue(source);
        case 4:
            return Read((login.Request.ServerAliveCheck)value, source);
        case 5:
            return Read((login.Request.SetClientVersion)value, source);
        case 6:
            return Read((login.Response)value, source);
        case 7:
            return Read((login.Response.GetClientVersion)value, source);
        case 8:
            return ReadResultValue(source);
        case 9:
            return Read((login.Response.ServerAliveCheck)value, source);
        }
    }
    public login_serializer() {
    }
    /// <summary>
    /// Array position is the key used by GetKeyImpl and both switches; reordering or inserting here
    /// requires renumbering every case.
    /// </summary>
    private static readonly System.Type[] knownTypes = new System.Type[]{typeof(login.Define), typeof(login.Define.LoginType), typeof(login.Request), typeof(login.Request.Command), typeof(login.Request.ServerAliveCheck), typeof(login.Request.SetClientVersion), typeof(login.Response), typeof(login.Response.GetClientVersion), typeof(login.Response.Result), typeof(login.Response.ServerAliveCheck)};
}
