// Messages of the login protocol; field numbers, wire types and enum ranges follow login_serializer.
namespace login {
    [ProtoBuf.ProtoContract(Name=@"Define")]
    public partial class Define : ProtoBuf.IExtensible {
        /// <summary>
        /// LoginType starts at 1, so the 0 that an unset LoginType field holds matches no member.
        /// The values on the wire are the plain integers 1, 2 and 3, written as varints.
        /// </summary>
        [ProtoBuf.ProtoContract(Name=@"LoginType")]
        public enum LoginType {
            /// <summary>
            /// Each ProtoEnum pairs a C# member with its wire number, and Value equals the member's
            /// own constant. So (int)LoginType.PMANGPLUS and its wire value are both 1.
            /// </summary>
            [ProtoBuf.ProtoEnum(Name=@"PMANGPLUS", Value=1)]
            PMANGPLUS = 1,
            [ProtoBuf.ProtoEnum(Name=@"GOOGLE_STORE", Value=2)]
            GOOGLE_STORE = 2,
            [ProtoBuf.ProtoEnum(Name=@"GOOGLE_ONESTORE", Value=3)]
            GOOGLE_ONESTORE = 3
        }

        /// <summary>
        /// Define has no data members; it only scopes LoginType. This field still lets an instance
        /// keep unknown fields read from the wire, so they are written back when the object is
        /// serialized again.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net reaches the unknown-field store through this explicit interface member.
        /// Extensible.GetExtensionObject creates a store in extensionObject through the ref only
        /// when createIfMissing is true; otherwise it can return null. The same pattern repeats in
        /// every message class below.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoBuf.ProtoContract(Name=@"Request")]
    public partial class Request : ProtoBuf.IExtensible {
        // The serializer takes 0 to 3; only these two commands are named by the client.
        [ProtoBuf.ProtoContract(Name=@"Command")]
        public enum Command {
            /// <summary>
            /// Wire value 1: a command field holding it serializes as the two bytes 0x08 0x01
            /// (field 1, varint).
            /// </summary>
            [ProtoBuf.ProtoEnum(Name=@"GET_CLIENT_VERSION", Value=1)]
            GET_CLIENT_VERSION = 1,
            [ProtoBuf.ProtoEnum(Name=@"COMMAND_GET_SERVER_CONNCET_INFO", Value=2)]
            COMMAND_GET_SERVER_CONNCET_INFO = 2
        }

        /// <summary>
        /// Required, so it is written even while it still holds 0, the value a new Request starts
        /// with and one that no Command member names.
        /// </summary>
        private Command _command;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"command", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public Command command {
            get { return _command; }
            set { _command = value; }
        }
        /// <summary>
        /// Required varint under field 2. A serial of 300 goes out as 0x10 0xAC 0x02, and any
        /// negative serial costs ten value bytes because TwosComplement sign-extends it to 64 bits.
        /// </summary>
        private int _serial;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"serial", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int serial {
            get { return _serial; }
            set { _serial = value; }
        }
        /// <summary>
        /// Optional bytes: a null array is left out entirely. A Request read without field 3 has
        /// session_id null, so a reader has to handle that before indexing it.
        /// </summary>
        private byte[] _session_id;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"session_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] session_id {
            get { return _session_id; }
            set { _session_id = value; }
        }
        /// <summary>
        /// Optional sub-message, written length-prefixed under field 4 (key 0x22) and null when
        /// absent. Fields 4 and 5 are independent members, so nothing in this class stops both, or
        /// neither, being set on one Request.
        /// </summary>
        private ServerAliveCheck _server_alive_check;
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"server_alive_check", DataFormat = ProtoBuf.DataFormat.Default)]
        public ServerAliveCheck server_alive_check {
            get { return _server_alive_check; }
            set { _server_alive_check = value; }
        }
        private SetClientVersion _set_client_version;
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"set_client_version", DataFormat = ProtoBuf.DataFormat.Default)]
        public SetClientVersion set_client_version {
            get { return _set_client_version; }
            set { _set_client_version = value; }
        }

        [ProtoBuf.ProtoContract(Name=@"ServerAliveCheck")]
        public partial class ServerAliveCheck : ProtoBuf.IExtensible {
            /// <summary>
            /// Optional string: null is skipped; anything else goes out as UTF-8 with a length
            /// prefix.
            /// </summary>
            private string _user_token;
            [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_token", DataFormat = ProtoBuf.DataFormat.Default)]
            public string user_token {
                get { return _user_token; }
                set { _user_token = value; }
            }
            /// <summary>
            /// Required even though login_type starts at 0, so an unset value is still sent as 0
            /// rather than omitted.
            /// </summary>
            private Define.LoginType _login_type;
            [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"login_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public Define.LoginType login_type {
                get { return _login_type; }
                set { _login_type = value; }
            }

            private ProtoBuf.IExtension extensionObject;
            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        [ProtoBuf.ProtoContract(Name=@"SetClientVersion")]
        public partial class SetClientVersion : ProtoBuf.IExtensible {
            /// <summary>
            /// Both ints of SetClientVersion are required, so a version number of 0 is sent
            /// explicitly instead of being dropped.
            /// </summary>
            private int _version_os;
            [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version_os", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int version_os {
                get { return _version_os; }
                set { _version_os = value; }
            }
            private int _version_num;
            [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"version_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int version_num {
                get { return _version_num; }
                set { _version_num = value; }
            }

            private ProtoBuf.IExtension extensionObject;
            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Request's own store for unknown fields, separate from the stores inside its nested
        /// ServerAliveCheck and SetClientVersion instances.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoBuf.ProtoContract(Name=@"Response")]
    public partial class Response : ProtoBuf.IExtensible {
        /// <summary>
        /// SUCCESS is 0, the value a new Response's result field starts with, so a Response built
        /// without assigning result reports SUCCESS.
        /// </summary>
        [ProtoBuf.ProtoContract(Name=@"Result")]
        public enum Result {
            [ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
            SUCCESS = 0,
            [ProtoBuf.ProtoEnum(Name=@"VERSION", Value=1)]
            VERSION = 1,
            [ProtoBuf.ProtoEnum(Name=@"SKIP_CHECK_VER", Value=2)]
            SKIP_CHECK_VER = 2,
            [ProtoBuf.ProtoEnum(Name=@"NO_USER_TOKEN", Value=3)]
            NO_USER_TOKEN = 3,
            [ProtoBuf.ProtoEnum(Name=@"ERROR", Value=4)]
            ERROR = 4
        }

        /// <summary>
        /// Typed with Request.Command, so a reply uses the same command numbers as the request, at
        /// the same field 1.
        /// </summary>
        private Request.Command _command;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"command", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public Request.Command command {
            get { return _command; }
            set { _command = value; }
        }
        private int _serial;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"serial", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int serial {
            get { return _serial; }
            set { _serial = value; }
        }
        /// <summary>
        /// Required, so a SUCCESS result is still written as the bytes 0x18 0x00 rather than left
        /// out.
        /// </summary>
        private Result _result;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public Result result {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// This is Response.ServerAliveCheck, a different class from Request.ServerAliveCheck,
        /// although both carry the contract name ServerAliveCheck. Its fields are session bytes, a
        /// version and two timestamps instead of a token and login type.
        /// </summary>
        private ServerAliveCheck _server_alive_check;
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"server_alive_check", DataFormat = ProtoBuf.DataFormat.Default)]
        public ServerAliveCheck server_alive_check {
            get { return _server_alive_check; }
            set { _server_alive_check = value; }
        }
        private GetClientVersion _get_client_version;
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"get_client_version", DataFormat = ProtoBuf.DataFormat.Default)]
        public GetClientVersion get_client_version {
            get { return _get_client_version; }
            set { _get_client_version = value; }
        }

        [ProtoBuf.ProtoContract(Name=@"GetClientVersion")]
        public partial class GetClientVersion : ProtoBuf.IExtensible {
            /// <summary>
            /// All three version ints are required and sent even when 0. Each is its own field, so
            /// one can change without touching the others.
            /// </summary>
            private int _aos_version;
            [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"aos_version", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int aos_version {
                get { return _aos_version; }
                set { _aos_version = value; }
            }
            private int _ios_version;
            [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ios_version", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int ios_version {
                get { return _ios_version; }
                set { _ios_version = value; }
            }
            private int _one_version;
            [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"one_version", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int one_version {
                get { return _one_version; }
                set { _one_version = value; }
            }

            private ProtoBuf.IExtension extensionObject;
            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        [ProtoBuf.ProtoContract(Name=@"ServerAliveCheck")]
        public partial class ServerAliveCheck : ProtoBuf.IExtensible {
            private byte[] _session_id;
            [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_id", DataFormat = ProtoBuf.DataFormat.Default)]
            public byte[] session_id {
                get { return _session_id; }
                set { _session_id = value; }
            }
            private int _version_num;
            [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"version_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int version_num {
                get { return _version_num; }
                set { _version_num = value; }
            }
            /// <summary>
            /// Both timestamps are 32-bit signed ints written as varints, so neither holds a value
            /// above 2147483647.
            /// </summary>
            private int _start_timestamp;
            [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"start_timestamp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int start_timestamp {
                get { return _start_timestamp; }
                set { _start_timestamp = value; }
            }
            private int _end_timestamp;
            [ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"end_timestamp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public int end_timestamp {
                get { return _end_timestamp; }
                set { _end_timestamp = value; }
            }

            private ProtoBuf.IExtension extensionObject;
            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Response's store for unknown fields, kept apart from those of its nested messages.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
