public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a Response from a protobuf-net reader, or builds one when instance is null, by looping
    /// over field headers until ReadFieldHeader returns 0 at the end of the stream or of the
    /// enclosing sub-item. Fields 1, 2 and 3 are scalars. Each large field number holds one nested
    /// payload, read through the Read overload for its type. Anything else is kept as extension
    /// data. Fields may arrive in any order. A repeated scalar field overwrites the earlier value,
    /// and a repeated payload field is handed the object already stored.
    /// </summary>
    private static noblesse.Response Read(noblesse.Response instance, ProtoBuf.ProtoReader reader)
    {
        // Holds the last accepted value of field 1 across loop passes. Its default, 0, is not
        // among the values the command switch accepts, and it is never stored: every path through
        // that switch either assigns a listed value or throws before the property assignment.
        noblesse.Request.Command command = default(noblesse.Request.Command);
        // Holds the last accepted value of field 3 across loop passes. As with command, the
        // default only matters before field 3 has been read, and it is never written to the
        // instance on its own.
        noblesse.Response.Result result = default(noblesse.Response.Result);
        int fieldNumber;
        // ReadFieldHeader consumes the tag varint and returns only the field number; the wire type
        // stays with the reader, where ReadInt32 or StartSubItem can check it. A result of 0 ends
        // the loop. Example: header byte 0x08 yields field 1, 0x10 yields field 2 and 0x18 yields
        // field 3, each with wire type 0 (varint).
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Shared scratch for the three scalar fields. It is reassigned before each use, so no
            // value carries over from one case to another.
            int rawValue;
            // Dispatch is by field number only. A field that appears twice runs its case twice:
            // scalars keep the later value, and payload cases read against the object already
            // stored.
            switch (fieldNumber)
            {
                // Field 1 carries the command as a varint. Example: header byte 0x08 followed by
                // the varint for 11000002, which takes four bytes because it lies between 2^21 and
                // 2^28; ReadInt32 returns 11000002 and the switch below accepts it.
                case 1:
                    // Every case repeats this null guard because any field, not just field 1, may
                    // be the first on the wire. The object is created at the first field seen, and
                    // a caller-supplied instance is filled in place instead.
                    if (instance == null)
                    {
                        noblesse.Response commandResponse = new noblesse.Response();
                        // NoteObject hands the new object to the reader before any value is stored
                        // in it, so the reader's object tracking sees it from the moment it
                        // exists.
                        ProtoBuf.ProtoReader.NoteObject(commandResponse, reader);
                        instance = commandResponse;
                    }
                    // ReadInt32 reads the varint as a signed 32-bit value. A negative number,
                    // written as a ten-byte varint, still comes back negative and then fails the
                    // switch below.
                    rawValue = reader.ReadInt32();
                    // The raw number is checked against a fixed list of Command values rather than
                    // cast blindly, so a number outside the list fails here instead of being
                    // stored as an undefined enum value.
                    switch (rawValue)
                    {
                        // 10000000 is the only accepted value below 11000000. Like 11000001, it
                        // has no payload case in the field switch below, so a field with that
                        // number as its field number goes to extension data.
                        case 10000000:
                            command = (noblesse.Request.Command)10000000;
                            break;
                        case 11000001:
                            command = (noblesse.Request.Command)11000001;
                            break;
                        case 11000002:
                            command = (noblesse.Request.Command)11000002;
                            break;
                        case 11000003:
                            command = (noblesse.Request.Command)11000003;
                            break;
                        case 11000004:
                            command = (noblesse.Request.Command)11000004;
                            break;
                        case 11000005:
                            command = (noblesse.Request.Command)11000005;
                            break;
                        // The run 11000101 to 11000107 is accepted in full, seven values, and each
                        // of them also has a payload case below.
                        case 11000101:
                            command = (noblesse.Request.Command)11000101;
                            break;
                        case 11000102:
                            command = (noblesse.Request.Command)11000102;
                            break;
                        case 11000103:
                            command = (noblesse.Request.Command)11000103;
                            break;
                        case 11000104:
                            command = (noblesse.Request.Command)11000104;
                            break;
                        case 11000105:
                            command = (noblesse.Request.Command)11000105;
                            break;
                        case 11000106:
                            command = (noblesse.Request.Command)11000106;
                            break;
                        case 11000107:
                            command = (noblesse.Request.Command)11000107;
                            break;
                        // The run 19000001 to 19000006 sits here, ahead of the 12 million values.
                        // Switch matching is by value, so case order has no effect. 19000006 is
                        // accepted as a command, although no payload field uses that number.
                        case 19000001:
                            command = (noblesse.Request.Command)19000001;
                            break;
                        case 19000002:
                            command = (noblesse.Request.Command)19000002;
                            break;
                        case 19000003:
                            command = (noblesse.Request.Command)19000003;
                            break;
                        case 19000004:
                            command = (noblesse.Request.Command)19000004;
                            break;
                        case 19000005:
                            command = (noblesse.Request.Command)19000005;
                            break;
                        case 19000006:
                            command = (noblesse.Request.Command)19000006;
                            break;
                        // All thirteen values 12010001 to 12010013 are accepted. Only 12010001, 2,
                        // 4, 5, 9, 10, 11 and 13 (by last digits) have payload cases below; the
                        // rest fall to extension data when used as field numbers.
                        case 12010001:
                            command = (noblesse.Request.Command)12010001;
                            break;
                        case 12010002:
                            command = (noblesse.Request.Command)12010002;
                            break;
                        case 12010003:
                            command = (noblesse.Request.Command)12010003;
                            break;
                        case 12010004:
                            command = (noblesse.Request.Command)12010004;
                            break;
                        case 12010005:
                            command = (noblesse.Request.Command)12010005;
                            break;
                        case 12010006:
                            command = (noblesse.Request.Command)12010006;
                            break;
                        case 12010007:
                            command = (noblesse.Request.Command)12010007;
                            break;
                        case 12010008:
                            command = (noblesse.Request.Command)12010008;
                            break;
                        case 12010009:
                            command = (noblesse.Request.Command)12010009;
                            break;
                        case 12010010:
                            command = (noblesse.Request.Command)12010010;
                            break;
                        case 12010011:
                            command = (noblesse.Request.Command)12010011;
                            break;
                        case 12010012:
                            command = (noblesse.Request.Command)12010012;
                            break;
                        case 12010013:
                            command = (noblesse.Request.Command)12010013;
                            break;
                        // 12020001 to 12020004 and 12030001 to 12030004 are accepted. The payload
                        // switch has cases for all four 12020xxx values but only for the first
                        // three 12030xxx values.
                        case 12020001:
                            command = (noblesse.Request.Command)12020001;
                            break;
                        case 12020002:
                            command = (noblesse.Request.Command)12020002;
                            break;
                        case 12020003:
                            command = (noblesse.Request.Command)12020003;
                            break;
                        case 12020004:
                            command = (noblesse.Request.Command)12020004;
                            break;
                        case 12030001:
                            command = (noblesse.Request.Command)12030001;
                            break;
                        case 12030002:
                            command = (noblesse.Request.Command)12030002;
                            break;
                        case 12030003:
                            command = (noblesse.Request.Command)12030003;
                            break;
                        case 12030004:
                            command = (noblesse.Request.Command)12030004;
                            break;
                        // 12040001 to 12040005 are accepted as commands. Only 12040001 and
                        // 12040004 have payload cases.
                        case 12040001:
                            command = (noblesse.Request.Command)12040001;
                            break;
                        case 12040002:
                            command = (noblesse.Request.Command)12040002;
                            break;
                        case 12040003:
                            command = (noblesse.Request.Command)12040003;
                            break;
                        case 12040004:
                            command = (noblesse.Request.Command)12040004;
                            break;
                        case 12040005:
                            command = (noblesse.Request.Command)12040005;
                            break;
                        case 12050001:
                            command = (noblesse.Request.Command)12050001;
                            break;
                        case 12050002:
                            command = (noblesse.Request.Command)12050002;
                            break;
                        case 12050003:
                            command = (noblesse.Request.Command)12050003;
                            break;
                        // 12070001 to 12070005 are accepted. 12070003 is the only one of them
                        // without a payload case.
                        case 12070001:
                            command = (noblesse.Request.Command)12070001;
                            break;
                        case 12070002:
                            command = (noblesse.Request.Command)12070002;
                            break;
                        case 12070003:
                            command = (noblesse.Request.Command)12070003;
                            break;
                        case 12070004:
                            command = (noblesse.Request.Command)12070004;
                            break;
                        case 12070005:
                            command = (noblesse.Request.Command)12070005;
                            break;
                        // All sixteen values 13010001 to 13010016 are accepted. 13010011 is the
                        // only one without a payload case.
                        case 13010001:
                            command = (noblesse.Request.Command)13010001;
                            break;
                        case 13010002:
                            command = (noblesse.Request.Command)13010002;
                            break;
                        case 13010003:
                            command = (noblesse.Request.Command)13010003;
                            break;
                        case 13010004:
                            command = (noblesse.Request.Command)13010004;
                            break;
                        case 13010005:
                            command = (noblesse.Request.Command)13010005;
                            break;
                        case 13010006:
                            command = (noblesse.Request.Command)13010006;
                            break;
                        case 13010007:
                            command = (noblesse.Request.Command)13010007;
                            break;
                        case 13010008:
                            command = (noblesse.Request.Command)13010008;
                            break;
                        case 13010009:
                            command = (noblesse.Request.Command)13010009;
                            break;
                        case 13010010:
                            command = (noblesse.Request.Command)13010010;
                            break;
                        case 13010011:
                            command = (noblesse.Request.Command)13010011;
                            break;
                        case 13010012:
                            command = (noblesse.Request.Command)13010012;
                            break;
                        case 13010013:
                            command = (noblesse.Request.Command)13010013;
                            break;
                        case 13010014:
                            command = (noblesse.Request.Command)13010014;
                            break;
                        case 13010015:
                            command = (noblesse.Request.Command)13010015;
                            break;
                        case 13010016:
                            command = (noblesse.Request.Command)13010016;
                            break;
                        // 13020001 to 13020003 and 13030001 to 13030009 are accepted, and every
                        // one of these twelve values has a payload case.
                        case 13020001:
                            command = (noblesse.Request.Command)13020001;
                            break;
                        case 13020002:
                            command = (noblesse.Request.Command)13020002;
                            break;
                        case 13020003:
                            command = (noblesse.Request.Command)13020003;
                            break;
                        case 13030001:
                            command = (noblesse.Request.Command)13030001;
                            break;
                        case 13030002:
                            command = (noblesse.Request.Command)13030002;
                            break;
                        case 13030003:
                            command = (noblesse.Request.Command)13030003;
                            break;
                        case 13030004:
                            command = (noblesse.Request.Command)13030004;
                            break;
                        case 13030005:
                            command = (noblesse.Request.Command)13030005;
                            break;
                        case 13030006:
                            command = (noblesse.Request.Command)13030006;
                            break;
                        case 13030007:
                            command = (noblesse.Request.Command)13030007;
                            break;
                        case 13030008:
                            command = (noblesse.Request.Command)13030008;
                            break;
                        case 13030009:
                            command = (noblesse.Request.Command)13030009;
                            break;
                        // 15050001 and 15050002 are accepted as commands, yet no field case below
                        // uses either number. Fields with those numbers therefore end up as
                        // extension data.
                        case 15050001:
                            command = (noblesse.Request.Command)15050001;
                            break;
                        case 15050002:
                            command = (noblesse.Request.Command)15050002;
                            break;
                        // 16010001 to 16010003 are accepted. 16010001 has no payload case; the
                        // other two do.
                        case 16010001:
                            command = (noblesse.Request.Command)16010001;
                            break;
                        case 16010002:
                            command = (noblesse.Request.Command)16010002;
                            break;
                        case 16010003:
                            command = (noblesse.Request.Command)16010003;
                            break;
                        case 16020001:
                            command = (noblesse.Request.Command)16020001;
                            break;
                        case 16020002:
                            command = (noblesse.Request.Command)16020002;
                            break;
                        case 16020003:
                            command = (noblesse.Request.Command)16020003;
                            break;
                        case 16020004:
                            command = (noblesse.Request.Command)16020004;
                            break;
                        case 16030001:
                            command = (noblesse.Request.Command)16030001;
                            break;
                        case 16030002:
                            command = (noblesse.Request.Command)16030002;
                            break;
                        // 16040001 to 16040008 are accepted in full. 16040005 is the only one
                        // without a payload case.
                        case 16040001:
                            command = (noblesse.Request.Command)16040001;
                            break;
                        case 16040002:
                            command = (noblesse.Request.Command)16040002;
                            break;
                        case 16040003:
                            command = (noblesse.Request.Command)16040003;
                            break;
                        case 16040004:
                            command = (noblesse.Request.Command)16040004;
                            break;
                        case 16040005:
                            command = (noblesse.Request.Command)16040005;
                            break;
                        case 16040006:
                            command = (noblesse.Request.Command)16040006;
                            break;
                        case 16040007:
                            command = (noblesse.Request.Command)16040007;
                            break;
                        case 16040008:
                            command = (noblesse.Request.Command)16040008;
                            break;
                        case 16050001:
                            command = (noblesse.Request.Command)16050001;
                            break;
                        case 16050002:
                            command = (noblesse.Request.Command)16050002;
                            break;
                        case 16060001:
                            command = (noblesse.Request.Command)16060001;
                            break;
                        case 16060002:
                            command = (noblesse.Request.Command)16060002;
                            break;
                        case 16060003:
                            command = (noblesse.Request.Command)16060003;
                            break;
                        // 16070001 to 16070008 are accepted, and each of them has a payload case.
                        case 16070001:
                            command = (noblesse.Request.Command)16070001;
                            break;
                        case 16070002:
                            command = (noblesse.Request.Command)16070002;
                            break;
                        case 16070003:
                            command = (noblesse.Request.Command)16070003;
                            break;
                        case 16070004:
                            command = (noblesse.Request.Command)16070004;
                            break;
                        case 16070005:
                            command = (noblesse.Request.Command)16070005;
                            break;
                        case 16070006:
                            command = (noblesse.Request.Command)16070006;
                            break;
                        case 16070007:
                            command = (noblesse.Request.Command)16070007;
                            break;
                        case 16070008:
                            command = (noblesse.Request.Command)16070008;
                            break;
                        // The 18 million block starts here. 18010001 to 18010005 are accepted, and
                        // all five have payload cases.
                        case 18010001:
                            command = (noblesse.Request.Command)18010001;
                            break;
                        case 18010002:
                            command = (noblesse.Request.Command)18010002;
                            break;
                        case 18010003:
                            command = (noblesse.Request.Command)18010003;
                            break;
                        case 18010004:
                            command = (noblesse.Request.Command)18010004;
                            break;
                        case 18010005:
                            command = (noblesse.Request.Command)18010005;
                            break;
                        // All nineteen values 18020001 to 18020019 are accepted, but only ten have
                        // payload cases: those ending 1, 2, 4, 7, 8, 9, 11, 13, 17 and 19.
                        case 18020001:
                            command = (noblesse.Request.Command)18020001;
                            break;
                        case 18020002:
                            command = (noblesse.Request.Command)18020002;
                            break;
                        case 18020003:
                            command = (noblesse.Request.Command)18020003;
                            break;
                        case 18020004:
                            command = (noblesse.Request.Command)18020004;
                            break;
                        case 18020005:
                            command = (noblesse.Request.Command)18020005;
                            break;
                        case 18020006:
                            command = (noblesse.Request.Command)18020006;
                            break;
                        case 18020007:
                            command = (noblesse.Request.Command)18020007;
                            break;
                        case 18020008:
                            command = (noblesse.Request.Command)18020008;
                            break;
                        case 18020009:
                            command = (noblesse.Request.Command)18020009;
                            break;
                        case 18020010:
                            command = (noblesse.Request.Command)18020010;
                            break;
                        case 18020011:
                            command = (noblesse.Request.Command)18020011;
                            break;
                        case 18020012:
                            command = (noblesse.Request.Command)18020012;
                            break;
                        case 18020013:
                            command = (noblesse.Request.Command)18020013;
                            break;
                        case 18020014:
                            command = (noblesse.Request.Command)18020014;
                            break;
                        case 18020015:
                            command = (noblesse.Request.Command)18020015;
                            break;
                        case 18020016:
                            command = (noblesse.Request.Command)18020016;
                            break;
                        case 18020017:
                            command = (noblesse.Request.Command)18020017;
                            break;
                        case 18020018:
                            command = (noblesse.Request.Command)18020018;
                            break;
                        case 18020019:
                            command = (noblesse.Request.Command)18020019;
                            break;
                        // 18030001 to 18030008 are accepted. Payload cases exist for 1 and for 3
                        // to 7 in the last digit, not for 2 or 8.
                        case 18030001:
                            command = (noblesse.Request.Command)18030001;
                            break;
                        case 18030002:
                            command = (noblesse.Request.Command)18030002;
                            break;
                        case 18030003:
                            command = (noblesse.Request.Command)18030003;
                            break;
                        case 18030004:
                            command = (noblesse.Request.Command)18030004;
                            break;
                        case 18030005:
                            command = (noblesse.Request.Command)18030005;
                            break;
                        case 18030006:
                            command = (noblesse.Request.Command)18030006;
                            break;
                        case 18030007:
                            command = (noblesse.Request.Command)18030007;
                            break;
                        case 18030008:
                            command = (noblesse.Request.Command)18030008;
                            break;
                        // 18030101 to 18030103 form a separate run above the 180300xx values, and
                        // all three have payload cases.
                        case 18030101:
                            command = (noblesse.Request.Command)18030101;
                            break;
                        case 18030102:
                            command = (noblesse.Request.Command)18030102;
                            break;
                        case 18030103:
                            command = (noblesse.Request.Command)18030103;
                            break;
                        // 18040001 to 18040007 are accepted. 18040004 has no payload case.
                        case 18040001:
                            command = (noblesse.Request.Command)18040001;
                            break;
                        case 18040002:
                            command = (noblesse.Request.Command)18040002;
                            break;
                        case 18040003:
                            command = (noblesse.Request.Command)18040003;
                            break;
                        case 18040004:
                            command = (noblesse.Request.Command)18040004;
                            break;
                        case 18040005:
                            command = (noblesse.Request.Command)18040005;
                            break;
                        case 18040006:
                            command = (noblesse.Request.Command)18040006;
                            break;
                        case 18040007:
                            command = (noblesse.Request.Command)18040007;
                            break;
                        // 16080001 to 16080005 follow the 18 million block in this list, which
                        // does not affect matching. 16080001 is the one without a payload case.
                        case 16080001:
                            command = (noblesse.Request.Command)16080001;
                            break;
                        case 16080002:
                            command = (noblesse.Request.Command)16080002;
                            break;
                        case 16080003:
                            command = (noblesse.Request.Command)16080003;
                            break;
                        case 16080004:
                            command = (noblesse.Request.Command)16080004;
                            break;
                        case 16080005:
                            command = (noblesse.Request.Command)16080005;
                            break;
                        // 16090001 to 16090006 are accepted, and each has a payload case.
                        case 16090001:
                            command = (noblesse.Request.Command)16090001;
                            break;
                        case 16090002:
                            command = (noblesse.Request.Command)16090002;
                            break;
                        case 16090003:
                            command = (noblesse.Request.Command)16090003;
                            break;
                        case 16090004:
                            command = (noblesse.Request.Command)16090004;
                            break;
                        case 16090005:
                            command = (noblesse.Request.Command)16090005;
                            break;
                        case 16090006:
                            command = (noblesse.Request.Command)16090006;
                            break;
                        // 16100001 to 16100003 close the list, and all three have payload cases.
                        case 16100001:
                            command = (noblesse.Request.Command)16100001;
                            break;
                        case 16100002:
                            command = (noblesse.Request.Command)16100002;
                            break;
                        case 16100003:
                            command = (noblesse.Request.Command)16100003;
                            break;
                        // Every other number reaches this default, including 0, negatives and gaps
                        // such as 11000006 or 12010014.
                        default:
                            // ThrowEnumException throws a protobuf-net ProtoException for the
                            // unmapped value, so the break is never reached and the partly read
                            // Response is not returned to the caller.
                            reader.ThrowEnumException(typeof (noblesse.Request.Command), rawValue);
                            break;
                    }
                    // The cast is a no-op, since command is already typed Command. The store runs
                    // once for each field 1 occurrence, so the last valid one wins.
                    instance.command = (noblesse.Request.Command) command;
                    break;
                // Field 2 is stored without validation: any 32-bit value, negatives included, is
                // accepted. Example: header 0x10 followed by the bytes 0xAC 0x02 gives serial 300,
                // that is 0x2C + 2 × 128.
                case 2:
                    if (instance == null)
                    {
                        noblesse.Response serialResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(serialResponse, reader);
                        instance = serialResponse;
                    }
                    rawValue = reader.ReadInt32();
                    instance.serial = rawValue;
                    break;
                // Field 3, header byte 0x18, carries the result code as a varint. Like field 1, it
                // is checked against a fixed list before it is stored.
                case 3:
                    if (instance == null)
                    {
                        noblesse.Response resultResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(resultResponse, reader);
                        instance = resultResponse;
                    }
                    rawValue = reader.ReadInt32();
                    // Accepted results are 0 to 95, 200 to 206 and 220 to 252; anything else
                    // throws. Example: 96, 150 and 210 all reach the default, while 205 and 220
                    // pass.
                    switch (rawValue)
                    {
                        // 0 is accepted here, unlike field 1, where 0 is not a known Command. A
                        // zero result on the wire is therefore stored, not rejected.
                        case 0:
                            result = (noblesse.Response.Result)0;
                            break;
                        case 1:
                            result = (noblesse.Response.Result)1;
                            break;
                        case 2:
                            result = (noblesse.Response.Result)2;
                            break;
                        case 3:
                            result = (noblesse.Response.Result)3;
                            break;
                        case 4:
                            result = (noblesse.Response.Result)4;
                            break;
                        case 5:
                            result = (noblesse.Response.Result)5;
                            break;
                        case 6:
                            result = (noblesse.Response.Result)6;
                            break;
                        case 7:
                            result = (noblesse.Response.Result)7;
                            break;
                        case 8:
                            result = (noblesse.Response.Result)8;
                            break;
                        case 9:
                            result = (noblesse.Response.Result)9;
                            break;
                        case 10:
                            result = (noblesse.Response.Result)10;
                            break;
                        case 11:
                            result = (noblesse.Response.Result)11;
                            break;
                        case 12:
                            result = (noblesse.Response.Result)12;
                            break;
                        case 13:
                            result = (noblesse.Response.Result)13;
                            break;
                        case 14:
                            result = (noblesse.Response.Result)14;
                            break;
                        case 15:
                            result = (noblesse.Response.Result)15;
                            break;
                        case 16:
                            result = (noblesse.Response.Result)16;
                            break;
                        case 17:
                            result = (noblesse.Response.Result)17;
                            break;
                        case 18:
                            result = (noblesse.Response.Result)18;
                            break;
                        case 19:
                            result = (noblesse.Response.Result)19;
                            break;
                        case 20:
                            result = (noblesse.Response.Result)20;
                            break;
                        case 21:
                            result = (noblesse.Response.Result)21;
                            break;
                        case 22:
                            result = (noblesse.Response.Result)22;
                            break;
                        case 23:
                            result = (noblesse.Response.Result)23;
                            break;
                        case 24:
                            result = (noblesse.Response.Result)24;
                            break;
                        case 25:
                            result = (noblesse.Response.Result)25;
                            break;
                        case 26:
                            result = (noblesse.Response.Result)26;
                            break;
                        case 27:
                            result = (noblesse.Response.Result)27;
                            break;
                        case 28:
                            result = (noblesse.Response.Result)28;
                            break;
                        case 29:
                            result = (noblesse.Response.Result)29;
                            break;
                        case 30:
                            result = (noblesse.Response.Result)30;
                            break;
                        case 31:
                            result = (noblesse.Response.Result)31;
                            break;
                        case 32:
                            result = (noblesse.Response.Result)32;
                            break;
                        case 33:
                            result = (noblesse.Response.Result)33;
                            break;
                        case 34:
                            result = (noblesse.Response.Result)34;
                            break;
                        case 35:
                            result = (noblesse.Response.Result)35;
                            break;
                        case 36:
                            result = (noblesse.Response.Result)36;
                            break;
                        case 37:
                            result = (noblesse.Response.Result)37;
                            break;
                        case 38:
                            result = (noblesse.Response.Result)38;
                            break;
                        case 39:
                            result = (noblesse.Response.Result)39;
                            break;
                        case 40:
                            result = (noblesse.Response.Result)40;
                            break;
                        case 41:
                            result = (noblesse.Response.Result)41;
                            break;
                        case 42:
                            result = (noblesse.Response.Result)42;
                            break;
                        case 43:
                            result = (noblesse.Response.Result)43;
                            break;
                        case 44:
                            result = (noblesse.Response.Result)44;
                            break;
                        case 45:
                            result = (noblesse.Response.Result)45;
                            break;
                        case 46:
                            result = (noblesse.Response.Result)46;
                            break;
                        case 47:
                            result = (noblesse.Response.Result)47;
                            break;
                        case 48:
                            result = (noblesse.Response.Result)48;
                            break;
                        case 49:
                            result = (noblesse.Response.Result)49;
                            break;
                        case 50:
                            result = (noblesse.Response.Result)50;
                            break;
                        case 51:
                            result = (noblesse.Response.Result)51;
                            break;
                        case 52:
                            result = (noblesse.Response.Result)52;
                            break;
                        case 53:
                            result = (noblesse.Response.Result)53;
                            break;
                        case 54:
                            result = (noblesse.Response.Result)54;
                            break;
                        case 55:
                            result = (noblesse.Response.Result)55;
                            break;
                        case 56:
                            result = (noblesse.Response.Result)56;
                            break;
                        case 57:
                            result = (noblesse.Response.Result)57;
                            break;
                        case 58:
                            result = (noblesse.Response.Result)58;
                            break;
                        case 59:
                            result = (noblesse.Response.Result)59;
                            break;
                        case 60:
                            result = (noblesse.Response.Result)60;
                            break;
                        case 61:
                            result = (noblesse.Response.Result)61;
                            break;
                        case 62:
                            result = (noblesse.Response.Result)62;
                            break;
                        case 63:
                            result = (noblesse.Response.Result)63;
                            break;
                        case 64:
                            result = (noblesse.Response.Result)64;
                            break;
                        case 65:
                            result = (noblesse.Response.Result)65;
                            break;
                        case 66:
                            result = (noblesse.Response.Result)66;
                            break;
                        case 67:
                            result = (noblesse.Response.Result)67;
                            break;
                        case 68:
                            result = (noblesse.Response.Result)68;
                            break;
                        case 69:
                            result = (noblesse.Response.Result)69;
                            break;
                        case 70:
                            result = (noblesse.Response.Result)70;
                            break;
                        case 71:
                            result = (noblesse.Response.Result)71;
                            break;
                        case 72:
                            result = (noblesse.Response.Result)72;
                            break;
                        case 73:
                            result = (noblesse.Response.Result)73;
                            break;
                        case 74:
                            result = (noblesse.Response.Result)74;
                            break;
                        case 75:
                            result = (noblesse.Response.Result)75;
                            break;
                        case 76:
                            result = (noblesse.Response.Result)76;
                            break;
                        case 77:
                            result = (noblesse.Response.Result)77;
                            break;
                        case 78:
                            result = (noblesse.Response.Result)78;
                            break;
                        case 79:
                            result = (noblesse.Response.Result)79;
                            break;
                        case 80:
                            result = (noblesse.Response.Result)80;
                            break;
                        case 81:
                            result = (noblesse.Response.Result)81;
                            break;
                        case 82:
                            result = (noblesse.Response.Result)82;
                            break;
                        case 83:
                            result = (noblesse.Response.Result)83;
                            break;
                        case 84:
                            result = (noblesse.Response.Result)84;
                            break;
                        case 85:
                            result = (noblesse.Response.Result)85;
                            break;
                        case 86:
                            result = (noblesse.Response.Result)86;
                            break;
                        case 87:
                            result = (noblesse.Response.Result)87;
                            break;
                        case 88:
                            result = (noblesse.Response.Result)88;
                            break;
                        case 89:
                            result = (noblesse.Response.Result)89;
                            break;
                        case 90:
                            result = (noblesse.Response.Result)90;
                            break;
                        case 91:
                            result = (noblesse.Response.Result)91;
                            break;
                        case 92:
                            result = (noblesse.Response.Result)92;
                            break;
                        case 93:
                            result = (noblesse.Response.Result)93;
                            break;
                        case 94:
                            result = (noblesse.Response.Result)94;
                            break;
                        // 95 ends the first run. 96 to 199 have no case and throw.
                        case 95:
                            result = (noblesse.Response.Result)95;
                            break;
                        // 200 starts the second run, which stops at 206. Values from 128 upward
                        // take two varint bytes, so this value arrives as 0xC8 0x01.
                        case 200:
                            result = (noblesse.Response.Result)200;
                            break;
                        case 201:
                            result = (noblesse.Response.Result)201;
                            break;
                        case 202:
                            result = (noblesse.Response.Result)202;
                            break;
                        case 203:
                            result = (noblesse.Response.Result)203;
                            break;
                        case 204:
                            result = (noblesse.Response.Result)204;
                            break;
                        case 205:
                            result = (noblesse.Response.Result)205;
                            break;
                        // 206 is the last value of the second run; 207 to 219 are rejected.
                        case 206:
                            result = (noblesse.Response.Result)206;
                            break;
                        // 220 begins the last run, which reaches 252 without gaps.
                        case 220:
                            result = (noblesse.Response.Result)220;
                            break;
                        case 221:
                            result = (noblesse.Response.Result)221;
                            break;
                        case 222:
                            result = (noblesse.Response.Result)222;
                            break;
                        case 223:
                            result = (noblesse.Response.Result)223;
                            break;
                        case 224:
                            result = (noblesse.Response.Result)224;
                            break;
                        case 225:
                            result = (noblesse.Response.Result)225;
                            break;
                        case 226:
                            result = (noblesse.Response.Result)226;
                            break;
                        case 227:
                            result = (noblesse.Response.Result)227;
                            break;
                        case 228:
                            result = (noblesse.Response.Result)228;
                            break;
                        case 229:
                            result = (noblesse.Response.Result)229;
                            break;
                        case 230:
                            result = (noblesse.Response.Result)230;
                            break;
                        case 231:
                            result = (noblesse.Response.Result)231;
                            break;
                        case 232:
                            result = (noblesse.Response.Result)232;
                            break;
                        case 233:
                            result = (noblesse.Response.Result)233;
                            break;
                        case 234:
                            result = (noblesse.Response.Result)234;
                            break;
                        case 235:
                            result = (noblesse.Response.Result)235;
                            break;
                        case 236:
                            result = (noblesse.Response.Result)236;
                            break;
                        case 237:
                            result = (noblesse.Response.Result)237;
                            break;
                        case 238:
                            result = (noblesse.Response.Result)238;
                            break;
                        case 239:
                            result = (noblesse.Response.Result)239;
                            break;
                        case 240:
                            result = (noblesse.Response.Result)240;
                            break;
                        case 241:
                            result = (noblesse.Response.Result)241;
                            break;
                        case 242:
                            result = (noblesse.Response.Result)242;
                            break;
                        case 243:
                            result = (noblesse.Response.Result)243;
                            break;
                        case 244:
                            result = (noblesse.Response.Result)244;
                            break;
                        case 245:
                            result = (noblesse.Response.Result)245;
                            break;
                        case 246:
                            result = (noblesse.Response.Result)246;
                            break;
                        case 247:
                            result = (noblesse.Response.Result)247;
                            break;
                        case 248:
                            result = (noblesse.Response.Result)248;
                            break;
                        case 249:
                            result = (noblesse.Response.Result)249;
                            break;
                        case 250:
                            result = (noblesse.Response.Result)250;
                            break;
                        case 251:
                            result = (noblesse.Response.Result)251;
                            break;
                        // 252 is the highest accepted result; 253 and above throw.
                        case 252:
                            result = (noblesse.Response.Result)252;
                            break;
                        default:
                            // Throws a ProtoException for the unmapped Result value. As with field
                            // 1, no partial Response reaches the caller.
                            reader.ThrowEnumException(typeof (noblesse.Response.Result), rawValue);
                            break;
                    }
                    // Written for each field 3 occurrence, so a repeated field leaves the last
                    // accepted code.
                    instance.result = (noblesse.Response.Result) result;
                    break;
                // Field 11000002 holds check_update. Written length-prefixed, its header is
                // 11000002 × 8 + 2 = 88000018, a four-byte varint, and ReadFieldHeader hands back
                // 11000002. Every payload case below follows the same steps as this one.
                case 11000002:
                    // Same lazy creation as in the scalar cases, because a payload field may be
                    // the first field in the stream.
                    if (instance == null)
                    {
                        noblesse.Response checkUpdateResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(checkUpdateResponse, reader);
                        instance = checkUpdateResponse;
                    }
                    // Fetching the current check_update first means a second 11000002 field in one
                    // message is read against the object the first one produced. This is how
                    // protobuf merges repeated message fields.
                    noblesse.Response.CheckUpdate checkUpdate = instance.check_update;
                    // StartSubItem reads the payload's length prefix and limits the reader to it,
                    // so the nested read's ReadFieldHeader returns 0 at the payload's end. The
                    // token records the outer limit so it can be restored later.
                    ProtoBuf.SubItemToken checkUpdateToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Resolves to the Read overload for Response.CheckUpdate by the argument's
                    // static type. The conditional passes the value through unchanged, null
                    // included, so creating or reusing the object is left to that overload.
                    checkUpdate = Read((checkUpdate != null) ? checkUpdate : null, reader);
                    // EndSubItem must receive the token from the matching StartSubItem. It checks
                    // that the nested read stopped exactly at the payload's end and then restores
                    // the outer limit; without it, the loop above would stay capped at the payload
                    // length.
                    ProtoBuf.ProtoReader.EndSubItem(checkUpdateToken, reader);
                    noblesse.Response.CheckUpdate checkUpdateResult = checkUpdate;
                    // Only a non-null result is stored, so a null from the nested read leaves any
                    // earlier check_update in place.
                    if (checkUpdateResult != null)
                    {
                        // Assigning here touches only check_update. This method changes no other
                        // payload property, so several payload fields in one stream all end up
                        // set.
                        instance.check_update = checkUpdateResult;
                    }
                    break;
                // Field 11000003 holds login_user. Written length-prefixed, its header is 11000003
                // × 8 + 2 = 88000026, again four varint bytes.
                case 11000003:
                    if (instance == null)
                    {
                        noblesse.Response loginUserResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(loginUserResponse, reader);
                        instance = loginUserResponse;
                    }
                    // Reading login_user before the nested call lets a repeated 11000003 field
                    // continue the same object instead of discarding what the first occurrence
                    // read.
                    noblesse.Response.LoginUser loginUser = instance.login_user;
                    ProtoBuf.SubItemToken loginUserToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    loginUser = Read((loginUser != null) ? loginUser : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(loginUserToken, reader);
                    noblesse.Response.LoginUser loginUserResult = loginUser;
                    if (loginUserResult != null)
                    {
                        instance.login_user = loginUserResult;
                    }
                    break;
                // Field 11000004 holds register_user. Its header is 88000034 when length-prefixed,
                // the next value after 88000026 in steps of 8.
                case 11000004:
                    if (instance == null)
                    {
                        noblesse.Response registerUserResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(registerUserResponse, reader);
                        instance = registerUserResponse;
                    }
                    noblesse.Response.RegisterUser registerUser = instance.register_user;
                    // The length prefix read here bounds the register_user payload, so its inner
                    // fields can reuse small numbers like 1 or 2 without being mistaken for this
                    // message's command or serial.
                    ProtoBuf.SubItemToken registerUserToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    registerUser = Read((registerUser != null) ? registerUser : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(registerUserToken, reader);
                    noblesse.Response.RegisterUser registerUserResult = registerUser;
                    if (registerUserResult != null)
                    {
                        instance.register_user = registerUserResult;
                    }
                    break;
                // Field 11000005 holds direct_login, with header 11000005 × 8 + 2 = 88000042.
                // 11000001 has no case in this switch, so a field with that number goes to
                // extension data.
                case 11000005:
                    if (instance == null)
                    {
                        noblesse.Response directLoginResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(directLoginResponse, reader);
                        instance = directLoginResponse;
                    }
                    noblesse.Response.DirectLogin directLogin = instance.direct_login;
                    ProtoBuf.SubItemToken directLoginToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The Read overload for Response.DirectLogin is chosen at compile time from
                    // the argument type. The existing direct_login, or null when none is stored
                    // yet, goes in as the starting object.
                    directLogin = Read((directLogin != null) ? directLogin : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(directLoginToken, reader);
                    noblesse.Response.DirectLogin directLoginResult = directLogin;
                    if (directLoginResult != null)
                    {
                        instance.direct_login = directLoginResult;
                    }
                    break;
                // Field 11000101 opens the 110001xx payload run with get_user_info. Its header is
                // 11000101 × 8 + 2 = 88000810.
                case 11000101:
                    if (instance == null)
                    {
                        noblesse.Response getUserInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getUserInfoResponse, reader);
                        instance = getUserInfoResponse;
                    }
                    noblesse.Response.GetUserInfo getUserInfo = instance.get_user_info;
                    ProtoBuf.SubItemToken getUserInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getUserInfo = Read((getUserInfo != null) ? getUserInfo : null, reader);
                    // Closing get_user_info's sub-item before storing it matters. If the nested
                    // read stopped short of the payload's end, EndSubItem throws, and the partly
                    // read object is never assigned.
                    ProtoBuf.ProtoReader.EndSubItem(getUserInfoToken, reader);
                    noblesse.Response.GetUserInfo getUserInfoResult = getUserInfo;
                    if (getUserInfoResult != null)
                    {
                        instance.get_user_info = getUserInfoResult;
                    }
                    break;
                // Field 11000102 holds get_inventory, with header 88000818 when written
                // length-prefixed.
                case 11000102:
                    if (instance == null)
                    {
                        noblesse.Response getInventoryResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getInventoryResponse, reader);
                        instance = getInventoryResponse;
                    }
                    noblesse.Response.GetInventory getInventory = instance.get_inventory;
                    ProtoBuf.SubItemToken getInventoryToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getInventory = Read((getInventory != null) ? getInventory : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getInventoryToken, reader);
                    noblesse.Response.GetInventory getInventoryResult = getInventory;
                    // A null from the nested read is not stored, so a get_inventory read from an
                    // earlier 11000102 field survives.
                    if (getInventoryResult != null)
                    {
                        instance.get_inventory = getInventoryResult;
                    }
                    break;
                // Field 11000103 holds get_team_list, with header 11000103 × 8 + 2 = 88000826.
                case 11000103:
                    // A new object is made only if neither the caller nor an earlier field
                    // supplied a Response. For a caller-supplied instance this block is skipped,
                    // and fields are read into that instance.
                    if (instance == null)
                    {
                        noblesse.Response getTeamListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getTeamListResponse, reader);
                        instance = getTeamListResponse;
                    }
                    noblesse.Response.GetTeamList getTeamList = instance.get_team_list;
                    ProtoBuf.SubItemToken getTeamListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getTeamList = Read((getTeamList != null) ? getTeamList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getTeamListToken, reader);
                    noblesse.Response.GetTeamList getTeamListResult = getTeamList;
                    if (getTeamListResult != null)
                    {
                        instance.get_team_list = getTeamListResult;
                    }
                    break;
                // Field 11000104 holds costume_info, with header 88000834.
                case 11000104:
                    if (instance == null)
                    {
                        noblesse.Response costumeInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(costumeInfoResponse, reader);
                        instance = costumeInfoResponse;
                    }
                    noblesse.Response.CostumeInfo costumeInfo = instance.costume_info;
                    ProtoBuf.SubItemToken costumeInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    costumeInfo = Read((costumeInfo != null) ? costumeInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(costumeInfoToken, reader);
                    noblesse.Response.CostumeInfo costumeInfoResult = costumeInfo;
                    if (costumeInfoResult != null)
                    {
                        // Setting costume_info leaves other payload properties alone, so a message
                        // carrying this field and, say, data_hero has both set after the loop.
                        instance.costume_info = costumeInfoResult;
                    }
                    break;
                // Field 11000105 holds data_hero, with header 11000105 × 8 + 2 = 88000842.
                case 11000105:
                    if (instance == null)
                    {
                        noblesse.Response dataHeroResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(dataHeroResponse, reader);
                        instance = dataHeroResponse;
                    }
                    // The current data_hero is read out first so the nested reader works on it.
                    // For a Response created in this call, it is whatever the constructor set.
                    noblesse.Response.DataHero dataHero = instance.data_hero;
                    ProtoBuf.SubItemToken dataHeroToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    dataHero = Read((dataHero != null) ? dataHero : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(dataHeroToken, reader);
                    noblesse.Response.DataHero dataHeroResult = dataHero;
                    if (dataHeroResult != null)
                    {
                        instance.data_hero = dataHeroResult;
                    }
                    break;
                // Field 11000106 holds data_bloodstone, with header 88000850.
                case 11000106:
                    if (instance == null)
                    {
                        noblesse.Response dataBloodstoneResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(dataBloodstoneResponse, reader);
                        instance = dataBloodstoneResponse;
                    }
                    noblesse.Response.DataBloodstone dataBloodstone = instance.data_bloodstone;
                    // After this call, ReadFieldHeader reports 0 once data_bloodstone's declared
                    // length is used up, which is what ends the nested read.
                    ProtoBuf.SubItemToken dataBloodstoneToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    dataBloodstone = Read((dataBloodstone != null) ? dataBloodstone : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(dataBloodstoneToken, reader);
                    noblesse.Response.DataBloodstone dataBloodstoneResult = dataBloodstone;
                    if (dataBloodstoneResult != null)
                    {
                        instance.data_bloodstone = dataBloodstoneResult;
                    }
                    break;
                // Field 11000107 holds data_soulweapon, the last of the 110001xx payloads, with
                // header 88000858. Field numbers of this size are legal, since they stay below the
                // protobuf ceiling of 536870911.
                case 11000107:
                    if (instance == null)
                    {
                        noblesse.Response dataSoulweaponResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(dataSoulweaponResponse, reader);
                        instance = dataSoulweaponResponse;
                    }
                    noblesse.Response.DataSoulweapon dataSoulweapon = instance.data_soulweapon;
                    ProtoBuf.SubItemToken dataSoulweaponToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The conditional hands the existing data_soulweapon to the nested Read
                    // unchanged, exactly as passing the property value itself would.
                    dataSoulweapon = Read((dataSoulweapon != null) ? dataSoulweapon : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(dataSoulweaponToken, reader);
                    noblesse.Response.DataSoulweapon dataSoulweaponResult = dataSoulweapon;
                    if (dataSoulweaponResult != null)
                    {
                        instance.data_soulweapon = dataSoulweaponResult;
                    }
                    break;
                // Field 12010001 holds find_account_info, with header 12010001 × 8 + 2 = 96080010.
                // That is still four varint bytes, being under 2^28.
                case 12010001:
                    if (instance == null)
                    {
                        noblesse.Response findAccountInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(findAccountInfoResponse, reader);
                        instance = findAccountInfoResponse;
                    }
                    noblesse.Response.FindAccountInfo findAccountInfo = instance.find_account_info;
                    ProtoBuf.SubItemToken findAccountInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    findAccountInfo = Read((findAccountInfo != null) ? findAccountInfo : null, reader);
                    // EndSubItem takes the find_account_info token. Passing a token from another
                    // StartSubItem would restore the wrong outer limit.
                    ProtoBuf.ProtoReader.EndSubItem(findAccountInfoToken, reader);
                    noblesse.Response.FindAccountInfo findAccountInfoResult = findAccountInfo;
                    if (findAccountInfoResult != null)
                    {
                        instance.find_account_info = findAccountInfoResult;
                    }
                    break;
                // Field 12010002 holds visit_user, with header 96080018.
                case 12010002:
                    if (instance == null)
                    {
                        noblesse.Response visitUserResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(visitUserResponse, reader);
                        instance = visitUserResponse;
                    }
                    noblesse.Response.VisitUser visitUser = instance.visit_user;
                    ProtoBuf.SubItemToken visitUserToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    visitUser = Read((visitUser != null) ? visitUser : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(visitUserToken, reader);
                    noblesse.Response.VisitUser visitUserResult = visitUser;
                    // visit_user is stored only when the nested read produced an object. Storing a
                    // null would erase an object read from an earlier 12010002 field in the same
                    // stream.
                    if (visitUserResult != null)
                    {
                        instance.visit_user = visitUserResult;
                    }
                    break;
                // Field 12010004 holds get_profile_info, with header 96080034. 12010003 has no
                // case, so a field with that number falls to the default and is kept as extension
                // data.
                case 12010004:
                    // Each payload case repeats the null guard because nothing before the loop
                    // creates the object. The first field seen, of any kind, triggers creation.
                    if (instance == null)
                    {
                        noblesse.Response getProfileInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getProfileInfoResponse, reader);
                        instance = getProfileInfoResponse;
                    }
                    noblesse.Response.GetProfileInfo getProfileInfo = instance.get_profile_info;
                    ProtoBuf.SubItemToken getProfileInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getProfileInfo = Read((getProfileInfo != null) ? getProfileInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getProfileInfoToken, reader);
                    noblesse.Response.GetProfileInfo getProfileInfoResult = getProfileInfo;
                    if (getProfileInfoResult != null)
                    {
                        instance.get_profile_info = getProfileInfoResult;
                    }
                    break;
                // Field 12010005 holds hall_of_fame, with header 12010005 × 8 + 2 = 96080042.
                case 12010005:
                    if (instance == null)
                    {
                        noblesse.Response hallOfFameResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(hallOfFameResponse, reader);
                        instance = hallOfFameResponse;
                    }
                    noblesse.Response.HallOfFame hallOfFame = instance.hall_of_fame;
                    ProtoBuf.SubItemToken hallOfFameToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    hallOfFame = Read((hallOfFame != null) ? hallOfFame : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(hallOfFameToken, reader);
                    noblesse.Response.HallOfFame hallOfFameResult = hallOfFame;
                    if (hallOfFameResult != null)
                    {
                        // Storing hall_of_fame does not reset command, serial or result. Those
                        // keep whatever fields 1 to 3 set, in whichever order they arrived.
                        instance.hall_of_fame = hallOfFameResult;
                    }
                    break;
                // Field 12010009 holds check_goods_list, with header 96080074. 12010006 to
                // 12010008 have no cases and go to extension data.
                case 12010009:
                    if (instance == null)
                    {
                        noblesse.Response checkGoodsListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(checkGoodsListResponse, reader);
                        instance = checkGoodsListResponse;
                    }
                    // Passing the stored check_goods_list back in lets a payload split across two
                    // 12010009 fields be combined by the nested read, in line with protobuf
                    // merging.
                    noblesse.Response.CheckGoodsList checkGoodsList = instance.check_goods_list;
                    ProtoBuf.SubItemToken checkGoodsListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    checkGoodsList = Read((checkGoodsList != null) ? checkGoodsList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(checkGoodsListToken, reader);
                    noblesse.Response.CheckGoodsList checkGoodsListResult = checkGoodsList;
                    if (checkGoodsListResult != null)
                    {
                        instance.check_goods_list = checkGoodsListResult;
                    }
                    break;
                // Field 12010010 holds change_nick_name, with header 96080082.
                case 12010010:
                    if (instance == null)
                    {
                        noblesse.Response changeNickNameResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(changeNickNameResponse, reader);
                        instance = changeNickNameResponse;
                    }
                    noblesse.Response.ChangeNickName changeNickName = instance.change_nick_name;
                    // StartSubItem throws if the field's wire type cannot be opened as a
                    // sub-message, such as a plain varint, so a field written with the wrong type
                    // stops the read here.
                    ProtoBuf.SubItemToken changeNickNameToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    changeNickName = Read((changeNickName != null) ? changeNickName : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(changeNickNameToken, reader);
                    noblesse.Response.ChangeNickName changeNickNameResult = changeNickName;
                    if (changeNickNameResult != null)
                    {
                        instance.change_nick_name = changeNickNameResult;
                    }
                    break;
                // Field 12010011 holds add_player_skill, with header 12010011 × 8 + 2 = 96080090.
                case 12010011:
                    if (instance == null)
                    {
                        noblesse.Response addPlayerSkillResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(addPlayerSkillResponse, reader);
                        instance = addPlayerSkillResponse;
                    }
                    noblesse.Response.AddPlayerSkill addPlayerSkill = instance.add_player_skill;
                    ProtoBuf.SubItemToken addPlayerSkillToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Overload resolution on Response.AddPlayerSkill picks the nested Read. This
                    // Response overload is not re-entered, because its first parameter is a
                    // Response.
                    addPlayerSkill = Read((addPlayerSkill != null) ? addPlayerSkill : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(addPlayerSkillToken, reader);
                    noblesse.Response.AddPlayerSkill addPlayerSkillResult = addPlayerSkill;
                    if (addPlayerSkillResult != null)
                    {
                        instance.add_player_skill = addPlayerSkillResult;
                    }
                    break;
                // Field 12010013 holds inven_extend, with header 96080106. 12010012 has no case.
                case 12010013:
                    if (instance == null)
                    {
                        noblesse.Response invenExtendResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(invenExtendResponse, reader);
                        instance = invenExtendResponse;
                    }
                    noblesse.Response.InvenExtend invenExtend = instance.inven_extend;
                    ProtoBuf.SubItemToken invenExtendToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    invenExtend = Read((invenExtend != null) ? invenExtend : null, reader);
                    // Closing inven_extend's sub-item puts the outer limit back, so the next
                    // ReadFieldHeader sees the next field of this Response.
                    ProtoBuf.ProtoReader.EndSubItem(invenExtendToken, reader);
                    noblesse.Response.InvenExtend invenExtendResult = invenExtend;
                    if (invenExtendResult != null)
                    {
                        instance.inven_extend = invenExtendResult;
                    }
                    break;
                // Field 12020001 holds get_post_item, with header 12020001 × 8 + 2 = 96160010.
                case 12020001:
                    if (instance == null)
                    {
                        noblesse.Response getPostItemResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getPostItemResponse, reader);
                        instance = getPostItemResponse;
                    }
                    noblesse.Response.GetPostItem getPostItem = instance.get_post_item;
                    ProtoBuf.SubItemToken getPostItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getPostItem = Read((getPostItem != null) ? getPostItem : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getPostItemToken, reader);
                    noblesse.Response.GetPostItem getPostItemResult = getPostItem;
                    // The null test keeps get_post_item from being overwritten with nothing. The
                    // value stored is the reference the nested Read returned.
                    if (getPostItemResult != null)
                    {
                        instance.get_post_item = getPostItemResult;
                    }
                    break;
                // Field 12020002 holds get_post_list, with header 96160018.
                case 12020002:
                    // Creation happens inside each case, so NoteObject runs at the point where the
                    // object first exists, before any payload is attached to it.
                    if (instance == null)
                    {
                        noblesse.Response getPostListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getPostListResponse, reader);
                        instance = getPostListResponse;
                    }
                    noblesse.Response.GetPostList getPostList = instance.get_post_list;
                    ProtoBuf.SubItemToken getPostListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getPostList = Read((getPostList != null) ? getPostList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getPostListToken, reader);
                    noblesse.Response.GetPostList getPostListResult = getPostList;
                    if (getPostListResult != null)
                    {
                        instance.get_post_list = getPostListResult;
                    }
                    break;
                // Field 12020003 holds get_post_choice_item, with header 96160026.
                case 12020003:
                    if (instance == null)
                    {
                        noblesse.Response getPostChoiceItemResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getPostChoiceItemResponse, reader);
                        instance = getPostChoiceItemResponse;
                    }
                    noblesse.Response.GetPostChoiceItem getPostChoiceItem = instance.get_post_choice_item;
                    ProtoBuf.SubItemToken getPostChoiceItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getPostChoiceItem = Read((getPostChoiceItem != null) ? getPostChoiceItem : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getPostChoiceItemToken, reader);
                    noblesse.Response.GetPostChoiceItem getPostChoiceItemResult = getPostChoiceItem;
                    if (getPostChoiceItemResult != null)
                    {
                        // Only get_post_choice_item is set here. If get_post_item arrived earlier
                        // in the stream, it stays set as well.
                        instance.get_post_choice_item = getPostChoiceItemResult;
                    }
                    break;
                // Field 12020004 holds get_post_improve_item, with header 12020004 × 8 + 2 =
                // 96160034.
                case 12020004:
                    if (instance == null)
                    {
                        noblesse.Response getPostImproveItemResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getPostImproveItemResponse, reader);
                        instance = getPostImproveItemResponse;
                    }
                    // On the first 12020004 field this reads the property's initial value. On a
                    // repeat it reads the object produced before, which the nested Read then
                    // receives.
                    noblesse.Response.GetPostImproveItem getPostImproveItem = instance.get_post_improve_item;
                    ProtoBuf.SubItemToken getPostImproveItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getPostImproveItem = Read((getPostImproveItem != null) ? getPostImproveItem : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getPostImproveItemToken, reader);
                    noblesse.Response.GetPostImproveItem getPostImproveItemResult = getPostImproveItem;
                    if (getPostImproveItemResult != null)
                    {
                        instance.get_post_improve_item = getPostImproveItemResult;
                    }
                    break;
                // Field 12030001 holds get_event_list, with header 96240010.
                case 12030001:
                    if (instance == null)
                    {
                        noblesse.Response getEventListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getEventListResponse, reader);
                        instance = getEventListResponse;
                    }
                    noblesse.Response.GetEventList getEventList = instance.get_event_list;
                    // For a group-encoded payload (wire type 3), StartSubItem instead lets the
                    // nested read run until the matching end-group marker. Both encodings end with
                    // the same EndSubItem call.
                    ProtoBuf.SubItemToken getEventListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getEventList = Read((getEventList != null) ? getEventList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getEventListToken, reader);
                    noblesse.Response.GetEventList getEventListResult = getEventList;
                    if (getEventListResult != null)
                    {
                        instance.get_event_list = getEventListResult;
                    }
                    break;
                // Field 12030002 holds event_login_attend, with header 96240018.
                case 12030002:
                    if (instance == null)
                    {
                        noblesse.Response eventLoginAttendResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(eventLoginAttendResponse, reader);
                        instance = eventLoginAttendResponse;
                    }
                    noblesse.Response.EventLoginAttend eventLoginAttend = instance.event_login_attend;
                    ProtoBuf.SubItemToken eventLoginAttendToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The Response.EventLoginAttend overload works within the bound set by
                    // StartSubItem. It cannot read past the event_login_attend payload, because
                    // the reader reports the end there.
                    eventLoginAttend = Read((eventLoginAttend != null) ? eventLoginAttend : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(eventLoginAttendToken, reader);
                    noblesse.Response.EventLoginAttend eventLoginAttendResult = eventLoginAttend;
                    if (eventLoginAttendResult != null)
                    {
                        instance.event_login_attend = eventLoginAttendResult;
                    }
                    break;
                // Field 12030003 holds event_quest_list, with header 12030003 × 8 + 2 = 96240026.
                // 12030004 is accepted as a command but has no payload case.
                case 12030003:
                    if (instance == null)
                    {
                        noblesse.Response eventQuestListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(eventQuestListResponse, reader);
                        instance = eventQuestListResponse;
                    }
                    noblesse.Response.EventQuestList eventQuestList = instance.event_quest_list;
                    ProtoBuf.SubItemToken eventQuestListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    eventQuestList = Read((eventQuestList != null) ? eventQuestList : null, reader);
                    // Payloads may themselves contain sub-messages. Each StartSubItem and
                    // EndSubItem pair adjusts the reader's depth, so the pairing must hold at
                    // every level.
                    ProtoBuf.ProtoReader.EndSubItem(eventQuestListToken, reader);
                    noblesse.Response.EventQuestList eventQuestListResult = eventQuestList;
                    if (eventQuestListResult != null)
                    {
                        instance.event_quest_list = eventQuestListResult;
                    }
                    break;
                // Field 12040001 holds get_quest_list, with header 96320010.
                case 12040001:
                    if (instance == null)
                    {
                        noblesse.Response getQuestListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getQuestListResponse, reader);
                        instance = getQuestListResponse;
                    }
                    noblesse.Response.GetQuestList getQuestList = instance.get_quest_list;
                    ProtoBuf.SubItemToken getQuestListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getQuestList = Read((getQuestList != null) ? getQuestList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getQuestListToken, reader);
                    noblesse.Response.GetQuestList getQuestListResult = getQuestList;
                    // A non-null get_quest_list replaces the stored reference. When the nested
                    // Read was handed that same object and returns it, the assignment stores it
                    // again unchanged.
                    if (getQuestListResult != null)
                    {
                        instance.get_quest_list = getQuestListResult;
                    }
                    break;
                // Field 12040004 holds attend_reward, with header 96320034. 12040002 and 12040003
                // have no cases and become extension data.
                case 12040004:
                    // If attend_reward is the first field on the wire, the Response is created
                    // here. Fields 1 to 3 arriving later are written into the same object.
                    if (instance == null)
                    {
                        noblesse.Response attendRewardResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(attendRewardResponse, reader);
                        instance = attendRewardResponse;
                    }
                    noblesse.Response.AttendReward attendReward = instance.attend_reward;
                    ProtoBuf.SubItemToken attendRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    attendReward = Read((attendReward != null) ? attendReward : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(attendRewardToken, reader);
                    noblesse.Response.AttendReward attendRewardResult = attendReward;
                    if (attendRewardResult != null)
                    {
                        instance.attend_reward = attendRewardResult;
                    }
                    break;
                // Field 12050001 holds collection_list, with header 12050001 × 8 + 2 = 96400010.
                case 12050001:
                    if (instance == null)
                    {
                        noblesse.Response collectionListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(collectionListResponse, reader);
                        instance = collectionListResponse;
                    }
                    noblesse.Response.CollectionList collectionList = instance.collection_list;
                    ProtoBuf.SubItemToken collectionListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    collectionList = Read((collectionList != null) ? collectionList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(collectionListToken, reader);
                    noblesse.Response.CollectionList collectionListResult = collectionList;
                    if (collectionListResult != null)
                    {
                        // collection_list is set independently of the other payload properties.
                        // Nothing in this method limits a response to one payload.
                        instance.collection_list = collectionListResult;
                    }
                    break;
                // Field 12050002 holds collection_reward, with header 96400018.
                case 12050002:
                    if (instance == null)
                    {
                        noblesse.Response collectionRewardResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(collectionRewardResponse, reader);
                        instance = collectionRewardResponse;
                    }
                    // Handing over an existing collection_reward matters only when the same field
                    // appears twice. Otherwise the nested Read receives the property's initial
                    // value.
                    noblesse.Response.CollectionReward collectionReward = instance.collection_reward;
                    ProtoBuf.SubItemToken collectionRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    collectionReward = Read((collectionReward != null) ? collectionReward : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(collectionRewardToken, reader);
                    noblesse.Response.CollectionReward collectionRewardResult = collectionReward;
                    if (collectionRewardResult != null)
                    {
                        instance.collection_reward = collectionRewardResult;
                    }
                    break;
                // Field 12050003 holds set_collection, with header 96400026.
                case 12050003:
                    if (instance == null)
                    {
                        noblesse.Response setCollectionResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(setCollectionResponse, reader);
                        instance = setCollectionResponse;
                    }
                    noblesse.Response.SetCollection setCollection = instance.set_collection;
                    // The length read here keeps the set_collection payload from swallowing the
                    // fields that follow it in this Response.
                    ProtoBuf.SubItemToken setCollectionToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    setCollection = Read((setCollection != null) ? setCollection : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(setCollectionToken, reader);
                    noblesse.Response.SetCollection setCollectionResult = setCollection;
                    if (setCollectionResult != null)
                    {
                        instance.set_collection = setCollectionResult;
                    }
                    break;
                // Field 12070001 holds get_friend_list, with header 12070001 × 8 + 2 = 96560010.
                case 12070001:
                    if (instance == null)
                    {
                        noblesse.Response getFriendListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getFriendListResponse, reader);
                        instance = getFriendListResponse;
                    }
                    noblesse.Response.GetFriendList getFriendList = instance.get_friend_list;
                    ProtoBuf.SubItemToken getFriendListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // get_friend_list is passed in even when it is null. The reader stays confined
                    // to the payload for the whole call, and its position moves past the payload
                    // as the nested read consumes it.
                    getFriendList = Read((getFriendList != null) ? getFriendList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getFriendListToken, reader);
                    noblesse.Response.GetFriendList getFriendListResult = getFriendList;
                    if (getFriendListResult != null)
                    {
                        instance.get_friend_list = getFriendListResult;
                    }
                    break;
                // Field 12070002 holds find_friend_name, with header 96560018.
                case 12070002:
                    if (instance == null)
                    {
                        noblesse.Response findFriendNameResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(findFriendNameResponse, reader);
                        instance = findFriendNameResponse;
                    }
                    noblesse.Response.FindFriendName findFriendName = instance.find_friend_name;
                    ProtoBuf.SubItemToken findFriendNameToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    findFriendName = Read((findFriendName != null) ? findFriendName : null, reader);
                    // If the nested find_friend_name read left bytes of its payload unread,
                    // EndSubItem throws here rather than letting those bytes be parsed as outer
                    // fields.
                    ProtoBuf.ProtoReader.EndSubItem(findFriendNameToken, reader);
                    noblesse.Response.FindFriendName findFriendNameResult = findFriendName;
                    if (findFriendNameResult != null)
                    {
                        instance.find_friend_name = findFriendNameResult;
                    }
                    break;
                // Field 12070004 holds send_friend_point, with header 96560034. 12070003 has no
                // case.
                case 12070004:
                    if (instance == null)
                    {
                        noblesse.Response sendFriendPointResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(sendFriendPointResponse, reader);
                        instance = sendFriendPointResponse;
                    }
                    noblesse.Response.SendFriendPoint sendFriendPoint = instance.send_friend_point;
                    ProtoBuf.SubItemToken sendFriendPointToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    sendFriendPoint = Read((sendFriendPoint != null) ? sendFriendPoint : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(sendFriendPointToken, reader);
                    noblesse.Response.SendFriendPoint sendFriendPointResult = sendFriendPoint;
                    // send_friend_point is stored only for a non-null result, and the property
                    // keeps its previous value otherwise.
                    if (sendFriendPointResult != null)
                    {
                        instance.send_friend_point = sendFriendPointResult;
                    }
                    break;
                // Field 12070005 holds get_last_login_update, with header 12070005 × 8 + 2 =
                // 96560042.
                case 12070005:
                    // The Response is created before the payload is read, so the
                    // get_last_login_update object has a parent to be stored on once the nested
                    // read returns.
                    if (instance == null)
                    {
                        noblesse.Response getLastLoginUpdateResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getLastLoginUpdateResponse, reader);
                        instance = getLastLoginUpdateResponse;
                    }
                    noblesse.Response.GetLastLoginUpdate getLastLoginUpdate = instance.get_last_login_update;
                    ProtoBuf.SubItemToken getLastLoginUpdateToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getLastLoginUpdate = Read((getLastLoginUpdate != null) ? getLastLoginUpdate : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getLastLoginUpdateToken, reader);
                    noblesse.Response.GetLastLoginUpdate getLastLoginUpdateResult = getLastLoginUpdate;
                    if (getLastLoginUpdateResult != null)
                    {
                        instance.get_last_login_update = getLastLoginUpdateResult;
                    }
                    break;
                // Field 13010001 holds hero_compose and starts the 13010xxx payload run. Its
                // header is 13010001 × 8 + 2 = 104080010, four varint bytes.
                case 13010001:
                    if (instance == null)
                    {
                        noblesse.Response heroComposeResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(heroComposeResponse, reader);
                        instance = heroComposeResponse;
                    }
                    noblesse.Response.HeroCompose heroCompose = instance.hero_compose;
                    ProtoBuf.SubItemToken heroComposeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    heroCompose = Read((heroCompose != null) ? heroCompose : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(heroComposeToken, reader);
                    noblesse.Response.HeroCompose heroComposeResult = heroCompose;
                    if (heroComposeResult != null)
                    {
                        // Setting hero_compose leaves data_hero and any other payload read earlier
                        // in place.
                        instance.hero_compose = heroComposeResult;
                    }
                    break;
                // Field 13010002 holds hero_enchant, with header 104080018.
                case 13010002:
                    if (instance == null)
                    {
                        noblesse.Response heroEnchantResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(heroEnchantResponse, reader);
                        instance = heroEnchantResponse;
                    }
                    // Taking hero_enchant from the instance means a caller-supplied Response
                    // offers its existing payload as the starting point for the nested read.
                    noblesse.Response.HeroEnchant heroEnchant = instance.hero_enchant;
                    ProtoBuf.SubItemToken heroEnchantToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    heroEnchant = Read((heroEnchant != null) ? heroEnchant : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(heroEnchantToken, reader);
                    noblesse.Response.HeroEnchant heroEnchantResult = heroEnchant;
                    if (heroEnchantResult != null)
                    {
                        instance.hero_enchant = heroEnchantResult;
                    }
                    break;
                // Field 13010003 holds hero_evolution, with header 104080026.
                case 13010003:
                    if (instance == null)
                    {
                        noblesse.Response heroEvolutionResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(heroEvolutionResponse, reader);
                        instance = heroEvolutionResponse;
                    }
                    noblesse.Response.HeroEvolution heroEvolution = instance.hero_evolution;
                    // Once this call bounds the reader to hero_evolution, the nested read gets a
                    // header of 0 at the payload's end rather than the bytes of the next outer
                    // field.
                    ProtoBuf.SubItemToken heroEvolutionToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    heroEvolution = Read((heroEvolution != null) ? heroEvolution : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(heroEvolutionToken, reader);
                    noblesse.Response.HeroEvolution heroEvolutionResult = heroEvolution;
                    if (heroEvolutionResult != null)
                    {
                        instance.hero_evolution = heroEvolutionResult;
                    }
                    break;
                // Field 13010004 holds hero_remodeling, with header 13010004 × 8 + 2 = 104080034.
                case 13010004:
                    if (instance == null)
                    {
                        noblesse.Response heroRemodelingResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(heroRemodelingResponse, reader);
                        instance = heroRemodelingResponse;
                    }
                    noblesse.Response.HeroRemodeling heroRemodeling = instance.hero_remodeling;
                    ProtoBuf.SubItemToken heroRemodelingToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The Response.HeroRemodeling overload receives the same reader, so the
                    // position advances through the payload and the outer loop resumes right after
                    // it.
                    heroRemodeling = Read((heroRemodeling != null) ? heroRemodeling : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(heroRemodelingToken, reader);
                    noblesse.Response.HeroRemodeling heroRemodelingResult = heroRemodeling;
                    if (heroRemodelingResult != null)
                    {
                        instance.hero_remodeling = heroRemodelingResult;
                    }
                    break;
                // Field 13010005 holds hero_skill_enchant, with header 104080042.
                case 13010005:
                    if (instance == null)
                    {
                        noblesse.Response heroSkillEnchantResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(heroSkillEnchantResponse, reader);
                        instance = heroSkillEnchantResponse;
                    }
                    noblesse.Response.HeroSkillEnchant heroSkillEnchant = instance.hero_skill_enchant;
                    ProtoBuf.SubItemToken heroSkillEnchantToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    heroSkillEnchant = Read((heroSkillEnchant != null) ? heroSkillEnchant : null, reader);
                    // EndSubItem drops one nesting level. If the nested read throws, this call is
                    // skipped, but the exception then ends this whole Read as well.
                    ProtoBuf.ProtoReader.EndSubItem(heroSkillEnchantToken, reader);
                    noblesse.Response.HeroSkillEnchant heroSkillEnchantResult = heroSkillEnchant;
                    if (heroSkillEnchantResult != null)
                    {
                        instance.hero_skill_enchant = heroSkillEnchantResult;
                    }
                    break;
                // Field 13010006 holds hero_transcend, with header 104080050.
                case 13010006:
                    if (instance == null)
                    {
                        noblesse.Response heroTranscendResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(heroTranscendResponse, reader);
                        instance = heroTranscendResponse;
                    }
                    noblesse.Response.HeroTranscend heroTranscend = instance.hero_transcend;
                    ProtoBuf.SubItemToken heroTranscendToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    heroTranscend = Read((heroTranscend != null) ? heroTranscend : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(heroTranscendToken, reader);
                    noblesse.Response.HeroTranscend heroTranscendResult = heroTranscend;
                    // Because the store is skipped on null, this method can replace hero_transcend
                    // but never clear it.
                    if (heroTranscendResult != null)
                    {
                        instance.hero_transcend = heroTranscendResult;
                    }
                    break;
                // Field 13010007 holds hero_wake, with header 13010007 × 8 + 2 = 104080058.
                case 13010007:
                    // A Response created here is the one every later field in this loop writes to,
                    // the scalar fields included.
                    if (instance == null)
                    {
                        noblesse.Response heroWakeResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(heroWakeResponse, reader);
                        instance = heroWakeResponse;
                    }
                    noblesse.Response.HeroWake heroWake = instance.hero_wake;
                    ProtoBuf.SubItemToken heroWakeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    heroWake = Read((heroWake != null) ? heroWake : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(heroWakeToken, reader);
                    noblesse.Response.HeroWake heroWakeResult = heroWake;
                    if (heroWakeResult != null)
                    {
                        instance.hero_wake = heroWakeResult;
                    }
                    break;
                // Field 13010008 holds team_setting, with header 104080066.
                case 13010008:
                    if (instance == null)
                    {
                        noblesse.Response teamSettingResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(teamSettingResponse, reader);
                        instance = teamSettingResponse;
                    }
                    noblesse.Response.TeamSetting teamSetting = instance.team_setting;
                    ProtoBuf.SubItemToken teamSettingToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    teamSetting = Read((teamSetting != null) ? teamSetting : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(teamSettingToken, reader);
                    noblesse.Response.TeamSetting teamSettingResult = teamSetting;
                    if (teamSettingResult != null)
                    {
                        // team_setting is written alongside, not instead of, any other payload
                        // already stored on this Response.
                        instance.team_setting = teamSettingResult;
                    }
                    break;
                // Field 13010009 holds delete_team_all, with header 104080074.
                case 13010009:
                    if (instance == null)
                    {
                        noblesse.Response deleteTeamAllResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(deleteTeamAllResponse, reader);
                        instance = deleteTeamAllResponse;
                    }
                    // The stored delete_team_all, if there is one, is the object a repeated
                    // 13010009 field is read against.
                    noblesse.Response.DeleteTeamAll deleteTeamAll = instance.delete_team_all;
                    ProtoBuf.SubItemToken deleteTeamAllToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    deleteTeamAll = Read((deleteTeamAll != null) ? deleteTeamAll : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(deleteTeamAllToken, reader);
                    noblesse.Response.DeleteTeamAll deleteTeamAllResult = deleteTeamAll;
                    if (deleteTeamAllResult != null)
                    {
                        instance.delete_team_all = deleteTeamAllResult;
                    }
                    break;
                // Field 13010010 holds remodeling_change, with header 13010010 × 8 + 2 =
                // 104080082.
                case 13010010:
                    if (instance == null)
                    {
                        noblesse.Response remodelingChangeResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(remodelingChangeResponse, reader);
                        instance = remodelingChangeResponse;
                    }
                    noblesse.Response.RemodelingChange remodelingChange = instance.remodeling_change;
                    // The token captures the outer block end before StartSubItem narrows the
                    // reader to remodeling_change's length.
                    ProtoBuf.SubItemToken remodelingChangeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    remodelingChange = Read((remodelingChange != null) ? remodelingChange : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(remodelingChangeToken, reader);
                    noblesse.Response.RemodelingChange remodelingChangeResult = remodelingChange;
                    if (remodelingChangeResult != null)
                    {
                        instance.remodeling_change = remodelingChangeResult;
                    }
                    break;
                // Field 13010012 holds transcending_limits, with header 104080098. 13010011 is a
                // known command value without a case here, so it becomes extension data.
                case 13010012:
                    if (instance == null)
                    {
                        noblesse.Response transcendingLimitsResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(transcendingLimitsResponse, reader);
                        instance = transcendingLimitsResponse;
                    }
                    noblesse.Response.TranscendingLimits transcendingLimits = instance.transcending_limits;
                    ProtoBuf.SubItemToken transcendingLimitsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // transcending_limits is handed over as it is. The nested Read returns the
                    // object to store, which may be the same one it was given.
                    transcendingLimits = Read((transcendingLimits != null) ? transcendingLimits : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(transcendingLimitsToken, reader);
                    noblesse.Response.TranscendingLimits transcendingLimitsResult = transcendingLimits;
                    if (transcendingLimitsResult != null)
                    {
                        instance.transcending_limits = transcendingLimitsResult;
                    }
                    break;
                // Field 13010013 holds combination_hero, with header 104080106.
                case 13010013:
                    if (instance == null)
                    {
                        noblesse.Response combinationHeroResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(combinationHeroResponse, reader);
                        instance = combinationHeroResponse;
                    }
                    noblesse.Response.CombinationHero combinationHero = instance.combination_hero;
                    ProtoBuf.SubItemToken combinationHeroToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    combinationHero = Read((combinationHero != null) ? combinationHero : null, reader);
                    // combination_hero's sub-item is closed before the result is checked, so even
                    // a null result leaves the reader positioned after the payload.
                    ProtoBuf.ProtoReader.EndSubItem(combinationHeroToken, reader);
                    noblesse.Response.CombinationHero combinationHeroResult = combinationHero;
                    if (combinationHeroResult != null)
                    {
                        instance.combination_hero = combinationHeroResult;
                    }
                    break;
                // Field 13010014 holds combination_list, with header 13010014 × 8 + 2 = 104080114.
                case 13010014:
                    if (instance == null)
                    {
                        noblesse.Response combinationListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(combinationListResponse, reader);
                        instance = combinationListResponse;
                    }
                    noblesse.Response.CombinationList combinationList = instance.combination_list;
                    ProtoBuf.SubItemToken combinationListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    combinationList = Read((combinationList != null) ? combinationList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(combinationListToken, reader);
                    noblesse.Response.CombinationList combinationListResult = combinationList;
                    // The non-null test protects a combination_list stored by an earlier
                    // occurrence of field 13010014.
                    if (combinationListResult != null)
                    {
                        instance.combination_list = combinationListResult;
                    }
                    break;
                // Field 13010015 holds costume_wear, with header 104080122.
                case 13010015:
                    // A message whose first field is costume_wear needs the Response created here
                    // before its payload can be stored on it.
                    if (instance == null)
                    {
                        noblesse.Response costumeWearResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(costumeWearResponse, reader);
                        instance = costumeWearResponse;
                    }
                    noblesse.Response.CostumeWear costumeWear = instance.costume_wear;
                    ProtoBuf.SubItemToken costumeWearToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    costumeWear = Read((costumeWear != null) ? costumeWear : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(costumeWearToken, reader);
                    noblesse.Response.CostumeWear costumeWearResult = costumeWear;
                    if (costumeWearResult != null)
                    {
                        instance.costume_wear = costumeWearResult;
                    }
                    break;
                // Field 13010016 holds set_hero_costume, the last of the 13010xxx run, with header
                // 13010016 × 8 + 2 = 104080130.
                case 13010016:
                    if (instance == null)
                    {
                        noblesse.Response setHeroCostumeResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(setHeroCostumeResponse, reader);
                        instance = setHeroCostumeResponse;
                    }
                    noblesse.Response.SetHeroCostume setHeroCostume = instance.set_hero_costume;
                    ProtoBuf.SubItemToken setHeroCostumeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    setHeroCostume = Read((setHeroCostume != null) ? setHeroCostume : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(setHeroCostumeToken, reader);
                    noblesse.Response.SetHeroCostume setHeroCostumeResult = setHeroCostume;
                    if (setHeroCostumeResult != null)
                    {
                        // set_hero_costume is set and the loop moves on. The outer switch keeps no
                        // record of which payload arrived.
                        instance.set_hero_costume = setHeroCostumeResult;
                    }
                    break;
                // Field 13020001 holds item_lock, with header 104160010.
                case 13020001:
                    if (instance == null)
                    {
                        noblesse.Response itemLockResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(itemLockResponse, reader);
                        instance = itemLockResponse;
                    }
                    // item_lock is read back first, so a repeated 13020001 field reaches the
                    // nested Read with the object built so far rather than nothing.
                    noblesse.Response.ItemLock itemLock = instance.item_lock;
                    ProtoBuf.SubItemToken itemLockToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    itemLock = Read((itemLock != null) ? itemLock : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(itemLockToken, reader);
                    noblesse.Response.ItemLock itemLockResult = itemLock;
                    if (itemLockResult != null)
                    {
                        instance.item_lock = itemLockResult;
                    }
                    break;
                // Field 13020002 holds sell_item, with header 104160018.
                case 13020002:
                    if (instance == null)
                    {
                        noblesse.Response sellItemResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(sellItemResponse, reader);
                        instance = sellItemResponse;
                    }
                    noblesse.Response.SellItem sellItem = instance.sell_item;
                    // For sell_item, the length prefix is a varint read right after the header. A
                    // length of 0 gives the nested read an empty payload, where ReadFieldHeader
                    // returns 0 at once.
                    ProtoBuf.SubItemToken sellItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    sellItem = Read((sellItem != null) ? sellItem : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(sellItemToken, reader);
                    noblesse.Response.SellItem sellItemResult = sellItem;
                    if (sellItemResult != null)
                    {
                        instance.sell_item = sellItemResult;
                    }
                    break;
                // Field 13020003 holds character_decomposition, with header 13020003 × 8 + 2 =
                // 104160026.
                case 13020003:
                    if (instance == null)
                    {
                        noblesse.Response characterDecompositionResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(characterDecompositionResponse, reader);
                        instance = characterDecompositionResponse;
                    }
                    noblesse.Response.CharacterDecomposition characterDecomposition = instance.character_decomposition;
                    ProtoBuf.SubItemToken characterDecompositionToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The Response.CharacterDecomposition overload is called with the reader
                    // already confined to this payload.
                    characterDecomposition = Read((characterDecomposition != null) ? characterDecomposition : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(characterDecompositionToken, reader);
                    noblesse.Response.CharacterDecomposition characterDecompositionResult = characterDecomposition;
                    if (characterDecompositionResult != null)
                    {
                        instance.character_decomposition = characterDecompositionResult;
                    }
                    break;
                // Field 13030001 holds equip_item and opens the 13030xxx run, with header
                // 104240010.
                case 13030001:
                    if (instance == null)
                    {
                        noblesse.Response equipItemResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(equipItemResponse, reader);
                        instance = equipItemResponse;
                    }
                    noblesse.Response.EquipItem equipItem = instance.equip_item;
                    ProtoBuf.SubItemToken equipItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    equipItem = Read((equipItem != null) ? equipItem : null, reader);
                    // Closing equip_item's sub-item restores the Response-level limit: the whole
                    // stream for a top-level read, or the parent's payload when this Response is
                    // itself nested.
                    ProtoBuf.ProtoReader.EndSubItem(equipItemToken, reader);
                    noblesse.Response.EquipItem equipItemResult = equipItem;
                    if (equipItemResult != null)
                    {
                        instance.equip_item = equipItemResult;
                    }
                    break;
                // Field 13030002 holds enchant_equip_item, with header 104240018.
                case 13030002:
                    if (instance == null)
                    {
                        noblesse.Response enchantEquipItemResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(enchantEquipItemResponse, reader);
                        instance = enchantEquipItemResponse;
                    }
                    noblesse.Response.EnchantEquipItem enchantEquipItem = instance.enchant_equip_item;
                    ProtoBuf.SubItemToken enchantEquipItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    enchantEquipItem = Read((enchantEquipItem != null) ? enchantEquipItem : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(enchantEquipItemToken, reader);
                    noblesse.Response.EnchantEquipItem enchantEquipItemResult = enchantEquipItem;
                    // The store of enchant_equip_item is skipped on null, so the property keeps
                    // its earlier value, if any.
                    if (enchantEquipItemResult != null)
                    {
                        instance.enchant_equip_item = enchantEquipItemResult;
                    }
                    break;
                // Field 13030003 holds equip_enchant_main, with header 13030003 × 8 + 2 =
                // 104240026.
                case 13030003:
                    // Each case names its new object differently, but the steps are the same:
                    // construct the Response, pass it to NoteObject, adopt it as instance.
                    if (instance == null)
                    {
                        noblesse.Response equipEnchantMainResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(equipEnchantMainResponse, reader);
                        instance = equipEnchantMainResponse;
                    }
                    noblesse.Response.EquipEnchantMain equipEnchantMain = instance.equip_enchant_main;
                    ProtoBuf.SubItemToken equipEnchantMainToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    equipEnchantMain = Read((equipEnchantMain != null) ? equipEnchantMain : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(equipEnchantMainToken, reader);
                    noblesse.Response.EquipEnchantMain equipEnchantMainResult = equipEnchantMain;
                    if (equipEnchantMainResult != null)
                    {
                        instance.equip_enchant_main = equipEnchantMainResult;
                    }
                    break;
                // Field 13030004 holds equip_option_change, with header 104240034.
                case 13030004:
                    if (instance == null)
                    {
                        noblesse.Response equipOptionChangeResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(equipOptionChangeResponse, reader);
                        instance = equipOptionChangeResponse;
                    }
                    noblesse.Response.EquipOptionChange equipOptionChange = instance.equip_option_change;
                    ProtoBuf.SubItemToken equipOptionChangeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    equipOptionChange = Read((equipOptionChange != null) ? equipOptionChange : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(equipOptionChangeToken, reader);
                    noblesse.Response.EquipOptionChange equipOptionChangeResult = equipOptionChange;
                    if (equipOptionChangeResult != null)
                    {
                        // equip_option_change is stored without touching equip_item or any sibling
                        // payload.
                        instance.equip_option_change = equipOptionChangeResult;
                    }
                    break;
                // Field 13030005 holds evolution_equip_item, with header 104240042.
                case 13030005:
                    if (instance == null)
                    {
                        noblesse.Response evolutionEquipItemResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(evolutionEquipItemResponse, reader);
                        instance = evolutionEquipItemResponse;
                    }
                    // The existing evolution_equip_item is the object the nested read continues
                    // from. With a Response created in this call, it is the initial value.
                    noblesse.Response.EvolutionEquipItem evolutionEquipItem = instance.evolution_equip_item;
                    ProtoBuf.SubItemToken evolutionEquipItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    evolutionEquipItem = Read((evolutionEquipItem != null) ? evolutionEquipItem : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(evolutionEquipItemToken, reader);
                    noblesse.Response.EvolutionEquipItem evolutionEquipItemResult = evolutionEquipItem;
                    if (evolutionEquipItemResult != null)
                    {
                        instance.evolution_equip_item = evolutionEquipItemResult;
                    }
                    break;
                // Field 13030006 holds upgrade_soul_weapon, with header 13030006 × 8 + 2 =
                // 104240050.
                case 13030006:
                    if (instance == null)
                    {
                        noblesse.Response upgradeSoulWeaponResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(upgradeSoulWeaponResponse, reader);
                        instance = upgradeSoulWeaponResponse;
                    }
                    noblesse.Response.UpgradeSoulWeapon upgradeSoulWeapon = instance.upgrade_soul_weapon;
                    // From here until EndSubItem, the end of upgrade_soul_weapon's bytes is the
                    // end the reader reports.
                    ProtoBuf.SubItemToken upgradeSoulWeaponToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    upgradeSoulWeapon = Read((upgradeSoulWeapon != null) ? upgradeSoulWeapon : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(upgradeSoulWeaponToken, reader);
                    noblesse.Response.UpgradeSoulWeapon upgradeSoulWeaponResult = upgradeSoulWeapon;
                    if (upgradeSoulWeaponResult != null)
                    {
                        instance.upgrade_soul_weapon = upgradeSoulWeaponResult;
                    }
                    break;
                // Field 13030007 holds compose_soul_weapon, with header 104240058.
                case 13030007:
                    if (instance == null)
                    {
                        noblesse.Response composeSoulWeaponResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(composeSoulWeaponResponse, reader);
                        instance = composeSoulWeaponResponse;
                    }
                    noblesse.Response.ComposeSoulWeapon composeSoulWeapon = instance.compose_soul_weapon;
                    ProtoBuf.SubItemToken composeSoulWeaponToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // compose_soul_weapon is read through its own overload, with the same reader
                    // and the same convention of passing the stored value in.
                    composeSoulWeapon = Read((composeSoulWeapon != null) ? composeSoulWeapon : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(composeSoulWeaponToken, reader);
                    noblesse.Response.ComposeSoulWeapon composeSoulWeaponResult = composeSoulWeapon;
                    if (composeSoulWeaponResult != null)
                    {
                        instance.compose_soul_weapon = composeSoulWeaponResult;
                    }
                    break;
                // Field 13030008 holds convert_hero_stone, with header 104240066.
                case 13030008:
                    if (instance == null)
                    {
                        noblesse.Response convertHeroStoneResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(convertHeroStoneResponse, reader);
                        instance = convertHeroStoneResponse;
                    }
                    noblesse.Response.ConvertHeroStone convertHeroStone = instance.convert_hero_stone;
                    ProtoBuf.SubItemToken convertHeroStoneToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    convertHeroStone = Read((convertHeroStone != null) ? convertHeroStone : null, reader);
                    // The convert_hero_stone token must be ended before the break. Otherwise the
                    // next outer header read would still be limited to this payload's end.
                    ProtoBuf.ProtoReader.EndSubItem(convertHeroStoneToken, reader);
                    noblesse.Response.ConvertHeroStone convertHeroStoneResult = convertHeroStone;
                    if (convertHeroStoneResult != null)
                    {
                        instance.convert_hero_stone = convertHeroStoneResult;
                    }
                    break;
                // Field 13030009 holds equip_item_all_release, the last of the 13030xxx run, with
                // header 13030009 × 8 + 2 = 104240074.
                case 13030009:
                    if (instance == null)
                    {
                        noblesse.Response equipItemAllReleaseResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(equipItemAllReleaseResponse, reader);
                        instance = equipItemAllReleaseResponse;
                    }
                    noblesse.Response.EquipItemAllRelease equipItemAllRelease = instance.equip_item_all_release;
                    ProtoBuf.SubItemToken equipItemAllReleaseToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    equipItemAllRelease = Read((equipItemAllRelease != null) ? equipItemAllRelease : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(equipItemAllReleaseToken, reader);
                    noblesse.Response.EquipItemAllRelease equipItemAllReleaseResult = equipItemAllRelease;
                    // A null result leaves equip_item_all_release as it was. When the nested read
                    // returns the object it was given, the assignment below stores that same
                    // reference again.
                    if (equipItemAllReleaseResult != null)
                    {
                        instance.equip_item_all_release = equipItemAllReleaseResult;
                    }
                    break;
                // Field 16010002 holds tutorial_stage_end, with header 128080018. The payload
                // cases jump here from 13030009; 15050001, 15050002 and 16010001 are accepted
                // commands with no case, so fields with those numbers become extension data.
                case 16010002:
                    // A tutorial_stage_end field that arrives first still gets a Response to be
                    // stored on.
                    if (instance == null)
                    {
                        noblesse.Response tutorialStageEndResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(tutorialStageEndResponse, reader);
                        instance = tutorialStageEndResponse;
                    }
                    noblesse.Response.TutorialStageEnd tutorialStageEnd = instance.tutorial_stage_end;
                    ProtoBuf.SubItemToken tutorialStageEndToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    tutorialStageEnd = Read((tutorialStageEnd != null) ? tutorialStageEnd : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tutorialStageEndToken, reader);
                    noblesse.Response.TutorialStageEnd tutorialStageEndResult = tutorialStageEnd;
                    if (tutorialStageEndResult != null)
                    {
                        instance.tutorial_stage_end = tutorialStageEndResult;
                    }
                    break;
                // Field 16010003 holds set_tutorial_lv, with header 16010003 × 8 + 2 = 128080026.
                case 16010003:
                    if (instance == null)
                    {
                        noblesse.Response setTutorialLvResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(setTutorialLvResponse, reader);
                        instance = setTutorialLvResponse;
                    }
                    noblesse.Response.SetTutorialLv setTutorialLv = instance.set_tutorial_lv;
                    ProtoBuf.SubItemToken setTutorialLvToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    setTutorialLv = Read((setTutorialLv != null) ? setTutorialLv : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(setTutorialLvToken, reader);
                    noblesse.Response.SetTutorialLv setTutorialLvResult = setTutorialLv;
                    if (setTutorialLvResult != null)
                    {
                        // Only set_tutorial_lv changes here. A tutorial_stage_end read earlier
                        // remains.
                        instance.set_tutorial_lv = setTutorialLvResult;
                    }
                    break;
                // Field 16020001 holds start_story_stage, with header 128160010.
                case 16020001:
                    if (instance == null)
                    {
                        noblesse.Response startStoryStageResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(startStoryStageResponse, reader);
                        instance = startStoryStageResponse;
                    }
                    // Reading start_story_stage back first lets a repeated 16020001 field be
                    // merged into the earlier object, as protobuf merging of message fields
                    // expects.
                    noblesse.Response.StartStoryStage startStoryStage = instance.start_story_stage;
                    ProtoBuf.SubItemToken startStoryStageToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    startStoryStage = Read((startStoryStage != null) ? startStoryStage : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(startStoryStageToken, reader);
                    noblesse.Response.StartStoryStage startStoryStageResult = startStoryStage;
                    if (startStoryStageResult != null)
                    {
                        instance.start_story_stage = startStoryStageResult;
                    }
                    break;
                // Field 16020002 holds end_story_stage, with header 128160018.
                case 16020002:
                    if (instance == null)
                    {
                        noblesse.Response endStoryStageResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(endStoryStageResponse, reader);
                        instance = endStoryStageResponse;
                    }
                    noblesse.Response.EndStoryStage endStoryStage = instance.end_story_stage;
                    // The length prefix of end_story_stage caps the nested read, keeping its inner
                    // field numbers apart from this message's own.
                    ProtoBuf.SubItemToken endStoryStageToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    endStoryStage = Read((endStoryStage != null) ? endStoryStage : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(endStoryStageToken, reader);
                    noblesse.Response.EndStoryStage endStoryStageResult = endStoryStage;
                    if (endStoryStageResult != null)
                    {
                        instance.end_story_stage = endStoryStageResult;
                    }
                    break;
                // Field 16020003 holds clear_stage_list, with header 16020003 × 8 + 2 = 128160026.
                case 16020003:
                    if (instance == null)
                    {
                        noblesse.Response clearStageListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(clearStageListResponse, reader);
                        instance = clearStageListResponse;
                    }
                    noblesse.Response.ClearStageList clearStageList = instance.clear_stage_list;
                    ProtoBuf.SubItemToken clearStageListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // clear_stage_list goes to its own overload, chosen by the
                    // Response.ClearStageList static type of the argument.
                    clearStageList = Read((clearStageList != null) ? clearStageList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(clearStageListToken, reader);
                    noblesse.Response.ClearStageList clearStageListResult = clearStageList;
                    if (clearStageListResult != null)
                    {
                        instance.clear_stage_list = clearStageListResult;
                    }
                    break;
                // Field 16020004 holds story_star_reward, typed Response.StoryStartReward, with
                // header 128160034.
                case 16020004:
                    if (instance == null)
                    {
                        noblesse.Response storyStarRewardResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(storyStarRewardResponse, reader);
                        instance = storyStarRewardResponse;
                    }
                    noblesse.Response.StoryStartReward storyStarReward = instance.story_star_reward;
                    ProtoBuf.SubItemToken storyStarRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    storyStarReward = Read((storyStarReward != null) ? storyStarReward : null, reader);
                    // EndSubItem for story_star_reward restores the outer bound before the result
                    // is stored.
                    ProtoBuf.ProtoReader.EndSubItem(storyStarRewardToken, reader);
                    noblesse.Response.StoryStartReward storyStarRewardResult = storyStarReward;
                    if (storyStarRewardResult != null)
                    {
                        instance.story_star_reward = storyStarRewardResult;
                    }
                    break;
                // Field 16030001 holds start_daily_dungeon, with header 128240010.
                case 16030001:
                    if (instance == null)
                    {
                        noblesse.Response startDailyDungeonResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(startDailyDungeonResponse, reader);
                        instance = startDailyDungeonResponse;
                    }
                    noblesse.Response.StartDailyDungeon startDailyDungeon = instance.start_daily_dungeon;
                    ProtoBuf.SubItemToken startDailyDungeonToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    startDailyDungeon = Read((startDailyDungeon != null) ? startDailyDungeon : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(startDailyDungeonToken, reader);
                    noblesse.Response.StartDailyDungeon startDailyDungeonResult = startDailyDungeon;
                    // A non-null start_daily_dungeon result is stored; a null one leaves the
                    // property unchanged.
                    if (startDailyDungeonResult != null)
                    {
                        instance.start_daily_dungeon = startDailyDungeonResult;
                    }
                    break;
                // Field 16030002 holds end_daily_dungeon, with header 16030002 × 8 + 2 =
                // 128240018.
                case 16030002:
                    // Creation waits until a field is actually present. The empty-stream case is
                    // handled after the loop instead.
                    if (instance == null)
                    {
                        noblesse.Response endDailyDungeonResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(endDailyDungeonResponse, reader);
                        instance = endDailyDungeonResponse;
                    }
                    noblesse.Response.EndDailyDungeon endDailyDungeon = instance.end_daily_dungeon;
                    ProtoBuf.SubItemToken endDailyDungeonToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    endDailyDungeon = Read((endDailyDungeon != null) ? endDailyDungeon : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(endDailyDungeonToken, reader);
                    noblesse.Response.EndDailyDungeon endDailyDungeonResult = endDailyDungeon;
                    if (endDailyDungeonResult != null)
                    {
                        instance.end_daily_dungeon = endDailyDungeonResult;
                    }
                    break;
                // Field 16040001 holds start_wave_dungeon, with header 128320010.
                case 16040001:
                    if (instance == null)
                    {
                        noblesse.Response startWaveDungeonResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(startWaveDungeonResponse, reader);
                        instance = startWaveDungeonResponse;
                    }
                    noblesse.Response.StartWaveDungeon startWaveDungeon = instance.start_wave_dungeon;
                    ProtoBuf.SubItemToken startWaveDungeonToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    startWaveDungeon = Read((startWaveDungeon != null) ? startWaveDungeon : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(startWaveDungeonToken, reader);
                    noblesse.Response.StartWaveDungeon startWaveDungeonResult = startWaveDungeon;
                    if (startWaveDungeonResult != null)
                    {
                        // start_wave_dungeon joins whatever payloads are already set on the
                        // instance.
                        instance.start_wave_dungeon = startWaveDungeonResult;
                    }
                    break;
                // Field 16040002 holds end_wave_dungeon, with header 128320018.
                case 16040002:
                    if (instance == null)
                    {
                        noblesse.Response endWaveDungeonResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(endWaveDungeonResponse, reader);
                        instance = endWaveDungeonResponse;
                    }
                    // The stored end_wave_dungeon is the starting object for the nested read,
                    // which matters only when field 16040002 repeats.
                    noblesse.Response.EndWaveDungeon endWaveDungeon = instance.end_wave_dungeon;
                    ProtoBuf.SubItemToken endWaveDungeonToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    endWaveDungeon = Read((endWaveDungeon != null) ? endWaveDungeon : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(endWaveDungeonToken, reader);
                    noblesse.Response.EndWaveDungeon endWaveDungeonResult = endWaveDungeon;
                    if (endWaveDungeonResult != null)
                    {
                        instance.end_wave_dungeon = endWaveDungeonResult;
                    }
                    break;
                // Field 16040003 holds wake_change, with header 16040003 × 8 + 2 = 128320026.
                case 16040003:
                    if (instance == null)
                    {
                        noblesse.Response wakeChangeResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(wakeChangeResponse, reader);
                        instance = wakeChangeResponse;
                    }
                    noblesse.Response.WakeChange wakeChange = instance.wake_change;
                    // StartSubItem for wake_change also raises the reader's depth, and the
                    // EndSubItem below lowers it again.
                    ProtoBuf.SubItemToken wakeChangeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    wakeChange = Read((wakeChange != null) ? wakeChange : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(wakeChangeToken, reader);
                    noblesse.Response.WakeChange wakeChangeResult = wakeChange;
                    if (wakeChangeResult != null)
                    {
                        instance.wake_change = wakeChangeResult;
                    }
                    break;
                // Field 16040004 holds wave_dungeon_info, with header 128320034.
                case 16040004:
                    if (instance == null)
                    {
                        noblesse.Response waveDungeonInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(waveDungeonInfoResponse, reader);
                        instance = waveDungeonInfoResponse;
                    }
                    noblesse.Response.WaveDungeonInfo waveDungeonInfo = instance.wave_dungeon_info;
                    ProtoBuf.SubItemToken waveDungeonInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // wave_dungeon_info passes through the conditional unchanged into its
                    // overload.
                    waveDungeonInfo = Read((waveDungeonInfo != null) ? waveDungeonInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(waveDungeonInfoToken, reader);
                    noblesse.Response.WaveDungeonInfo waveDungeonInfoResult = waveDungeonInfo;
                    if (waveDungeonInfoResult != null)
                    {
                        instance.wave_dungeon_info = waveDungeonInfoResult;
                    }
                    break;
                // Field 16040006 holds wave_guage_reward, with header 128320050. 16040005 has no
                // case and goes to extension data.
                case 16040006:
                    if (instance == null)
                    {
                        noblesse.Response waveGuageRewardResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(waveGuageRewardResponse, reader);
                        instance = waveGuageRewardResponse;
                    }
                    noblesse.Response.WaveGuageReward waveGuageReward = instance.wave_guage_reward;
                    ProtoBuf.SubItemToken waveGuageRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    waveGuageReward = Read((waveGuageReward != null) ? waveGuageReward : null, reader);
                    // wave_guage_reward's token is closed here, before the break, so each
                    // StartSubItem call stays paired with one EndSubItem call.
                    ProtoBuf.ProtoReader.EndSubItem(waveGuageRewardToken, reader);
                    noblesse.Response.WaveGuageReward waveGuageRewardResult = waveGuageReward;
                    if (waveGuageRewardResult != null)
                    {
                        instance.wave_guage_reward = waveGuageRewardResult;
                    }
                    break;
                // Field 16040007 holds wave_rank_reward, with header 16040007 × 8 + 2 = 128320058.
                case 16040007:
                    if (instance == null)
                    {
                        noblesse.Response waveRankRewardResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(waveRankRewardResponse, reader);
                        instance = waveRankRewardResponse;
                    }
                    noblesse.Response.WaveRankReward waveRankReward = instance.wave_rank_reward;
                    ProtoBuf.SubItemToken waveRankRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    waveRankReward = Read((waveRankReward != null) ? waveRankReward : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(waveRankRewardToken, reader);
                    noblesse.Response.WaveRankReward waveRankRewardResult = waveRankReward;
                    // wave_rank_reward is replaced only by a non-null result.
                    if (waveRankRewardResult != null)
                    {
                        instance.wave_rank_reward = waveRankRewardResult;
                    }
                    break;
                // Field 16040008 holds wave_ranking_list, with header 128320066.
                case 16040008:
                    // If wave_ranking_list is the first field, the Response is created here and
                    // passed to NoteObject before anything else happens.
                    if (instance == null)
                    {
                        noblesse.Response waveRankingListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(waveRankingListResponse, reader);
                        instance = waveRankingListResponse;
                    }
                    noblesse.Response.WaveRankingList waveRankingList = instance.wave_ranking_list;
                    ProtoBuf.SubItemToken waveRankingListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    waveRankingList = Read((waveRankingList != null) ? waveRankingList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(waveRankingListToken, reader);
                    noblesse.Response.WaveRankingList waveRankingListResult = waveRankingList;
                    if (waveRankingListResult != null)
                    {
                        instance.wave_ranking_list = waveRankingListResult;
                    }
                    break;
                // Field 16050001 holds start_tower_dungeon, with header 128400010.
                case 16050001:
                    if (instance == null)
                    {
                        noblesse.Response startTowerDungeonResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(startTowerDungeonResponse, reader);
                        instance = startTowerDungeonResponse;
                    }
                    noblesse.Response.StartTowerDungeon startTowerDungeon = instance.start_tower_dungeon;
                    ProtoBuf.SubItemToken startTowerDungeonToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    startTowerDungeon = Read((startTowerDungeon != null) ? startTowerDungeon : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(startTowerDungeonToken, reader);
                    noblesse.Response.StartTowerDungeon startTowerDungeonResult = startTowerDungeon;
                    if (startTowerDungeonResult != null)
                    {
                        // start_tower_dungeon is stored without affecting command, serial or
                        // result.
                        instance.start_tower_dungeon = startTowerDungeonResult;
                    }
                    break;
                // Field 16050002 holds end_tower_dungeon, with header 16050002 × 8 + 2 =
                // 128400018.
                case 16050002:
                    if (instance == null)
                    {
                        noblesse.Response endTowerDungeonResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(endTowerDungeonResponse, reader);
                        instance = endTowerDungeonResponse;
                    }
                    // A repeated 16050002 field reaches the nested read with the end_tower_dungeon
                    // built so far.
                    noblesse.Response.EndTowerDungeon endTowerDungeon = instance.end_tower_dungeon;
                    ProtoBuf.SubItemToken endTowerDungeonToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    endTowerDungeon = Read((endTowerDungeon != null) ? endTowerDungeon : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(endTowerDungeonToken, reader);
                    noblesse.Response.EndTowerDungeon endTowerDungeonResult = endTowerDungeon;
                    if (endTowerDungeonResult != null)
                    {
                        instance.end_tower_dungeon = endTowerDungeonResult;
                    }
                    break;
                // Field 16060001 holds start_secret_dungeon, with header 128480010.
                case 16060001:
                    if (instance == null)
                    {
                        noblesse.Response startSecretDungeonResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(startSecretDungeonResponse, reader);
                        instance = startSecretDungeonResponse;
                    }
                    noblesse.Response.StartSecretDungeon startSecretDungeon = instance.start_secret_dungeon;
                    // start_secret_dungeon's length prefix bounds the nested read, so the outer
                    // loop continues exactly after it.
                    ProtoBuf.SubItemToken startSecretDungeonToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    startSecretDungeon = Read((startSecretDungeon != null) ? startSecretDungeon : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(startSecretDungeonToken, reader);
                    noblesse.Response.StartSecretDungeon startSecretDungeonResult = startSecretDungeon;
                    if (startSecretDungeonResult != null)
                    {
                        instance.start_secret_dungeon = startSecretDungeonResult;
                    }
                    break;
                // Field 16060002 holds end_secret_dungeon, with header 128480018.
                case 16060002:
                    if (instance == null)
                    {
                        noblesse.Response endSecretDungeonResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(endSecretDungeonResponse, reader);
                        instance = endSecretDungeonResponse;
                    }
                    noblesse.Response.EndSecretDungeon endSecretDungeon = instance.end_secret_dungeon;
                    ProtoBuf.SubItemToken endSecretDungeonToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The Response.EndSecretDungeon overload reads end_secret_dungeon with the
                    // reader confined to its bytes.
                    endSecretDungeon = Read((endSecretDungeon != null) ? endSecretDungeon : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(endSecretDungeonToken, reader);
                    noblesse.Response.EndSecretDungeon endSecretDungeonResult = endSecretDungeon;
                    if (endSecretDungeonResult != null)
                    {
                        instance.end_secret_dungeon = endSecretDungeonResult;
                    }
                    break;
                // Field 16060003 holds secret_dungeon_list, with header 16060003 × 8 + 2 =
                // 128480026.
                case 16060003:
                    if (instance == null)
                    {
                        noblesse.Response secretDungeonListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(secretDungeonListResponse, reader);
                        instance = secretDungeonListResponse;
                    }
                    noblesse.Response.SecretDungeonList secretDungeonList = instance.secret_dungeon_list;
                    ProtoBuf.SubItemToken secretDungeonListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    secretDungeonList = Read((secretDungeonList != null) ? secretDungeonList : null, reader);
                    // Closing secret_dungeon_list's sub-item lets the outer loop read the next
                    // Response field.
                    ProtoBuf.ProtoReader.EndSubItem(secretDungeonListToken, reader);
                    noblesse.Response.SecretDungeonList secretDungeonListResult = secretDungeonList;
                    if (secretDungeonListResult != null)
                    {
                        instance.secret_dungeon_list = secretDungeonListResult;
                    }
                    break;
                // Field 16070001 holds start_pvp, typed Response.StartPVP, with header 128560010.
                case 16070001:
                    if (instance == null)
                    {
                        noblesse.Response startPvpResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(startPvpResponse, reader);
                        instance = startPvpResponse;
                    }
                    noblesse.Response.StartPVP startPvp = instance.start_pvp;
                    ProtoBuf.SubItemToken startPvpToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    startPvp = Read((startPvp != null) ? startPvp : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(startPvpToken, reader);
                    noblesse.Response.StartPVP startPvpResult = startPvp;
                    // start_pvp keeps its previous value if the nested read returns null.
                    if (startPvpResult != null)
                    {
                        instance.start_pvp = startPvpResult;
                    }
                    break;
                // Field 16070002 holds end_pvp, with header 128560018.
                case 16070002:
                    // end_pvp may be the only field in the message, in which case this is where
                    // the Response is made.
                    if (instance == null)
                    {
                        noblesse.Response endPvpResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(endPvpResponse, reader);
                        instance = endPvpResponse;
                    }
                    noblesse.Response.EndPVP endPvp = instance.end_pvp;
                    ProtoBuf.SubItemToken endPvpToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    endPvp = Read((endPvp != null) ? endPvp : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(endPvpToken, reader);
                    noblesse.Response.EndPVP endPvpResult = endPvp;
                    if (endPvpResult != null)
                    {
                        instance.end_pvp = endPvpResult;
                    }
                    break;
                // Field 16070003 holds get_pvp_info, with header 16070003 × 8 + 2 = 128560026.
                case 16070003:
                    if (instance == null)
                    {
                        noblesse.Response getPvpInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getPvpInfoResponse, reader);
                        instance = getPvpInfoResponse;
                    }
                    noblesse.Response.GetPvpInfo getPvpInfo = instance.get_pvp_info;
                    ProtoBuf.SubItemToken getPvpInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getPvpInfo = Read((getPvpInfo != null) ? getPvpInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getPvpInfoToken, reader);
                    noblesse.Response.GetPvpInfo getPvpInfoResult = getPvpInfo;
                    if (getPvpInfoResult != null)
                    {
                        // get_pvp_info is set beside any other payloads already present.
                        instance.get_pvp_info = getPvpInfoResult;
                    }
                    break;
                // Field 16070004 holds get_pvp_list, with header 128560034.
                case 16070004:
                    if (instance == null)
                    {
                        noblesse.Response getPvpListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getPvpListResponse, reader);
                        instance = getPvpListResponse;
                    }
                    // get_pvp_list is read back so a repeated 16070004 field continues from it.
                    noblesse.Response.GetPvpList getPvpList = instance.get_pvp_list;
                    ProtoBuf.SubItemToken getPvpListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getPvpList = Read((getPvpList != null) ? getPvpList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getPvpListToken, reader);
                    noblesse.Response.GetPvpList getPvpListResult = getPvpList;
                    if (getPvpListResult != null)
                    {
                        instance.get_pvp_list = getPvpListResult;
                    }
                    break;
                // Field 16070005 holds pvp_guage_reward, with header 16070005 × 8 + 2 = 128560042.
                case 16070005:
                    if (instance == null)
                    {
                        noblesse.Response pvpGuageRewardResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(pvpGuageRewardResponse, reader);
                        instance = pvpGuageRewardResponse;
                    }
                    noblesse.Response.PvpGuageReward pvpGuageReward = instance.pvp_guage_reward;
                    // pvp_guage_reward's sub-item begins here, and its length limits the nested
                    // read.
                    ProtoBuf.SubItemToken pvpGuageRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    pvpGuageReward = Read((pvpGuageReward != null) ? pvpGuageReward : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(pvpGuageRewardToken, reader);
                    noblesse.Response.PvpGuageReward pvpGuageRewardResult = pvpGuageReward;
                    if (pvpGuageRewardResult != null)
                    {
                        instance.pvp_guage_reward = pvpGuageRewardResult;
                    }
                    break;
                // Field 16070006 holds pvp_rank_reward, with header 128560050.
                case 16070006:
                    if (instance == null)
                    {
                        noblesse.Response pvpRankRewardResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(pvpRankRewardResponse, reader);
                        instance = pvpRankRewardResponse;
                    }
                    noblesse.Response.PvpRankReward pvpRankReward = instance.pvp_rank_reward;
                    ProtoBuf.SubItemToken pvpRankRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // pvp_rank_reward is handed to its overload unchanged, null included.
                    pvpRankReward = Read((pvpRankReward != null) ? pvpRankReward : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(pvpRankRewardToken, reader);
                    noblesse.Response.PvpRankReward pvpRankRewardResult = pvpRankReward;
                    if (pvpRankRewardResult != null)
                    {
                        instance.pvp_rank_reward = pvpRankRewardResult;
                    }
                    break;
                // Field 16070007 holds pvp_record, with header 128560058.
                case 16070007:
                    if (instance == null)
                    {
                        noblesse.Response pvpRecordResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(pvpRecordResponse, reader);
                        instance = pvpRecordResponse;
                    }
                    noblesse.Response.PvpRecord pvpRecord = instance.pvp_record;
                    ProtoBuf.SubItemToken pvpRecordToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    pvpRecord = Read((pvpRecord != null) ? pvpRecord : null, reader);
                    // pvp_record's sub-item is ended before the result is stored, so the reader is
                    // back at the Response level either way.
                    ProtoBuf.ProtoReader.EndSubItem(pvpRecordToken, reader);
                    noblesse.Response.PvpRecord pvpRecordResult = pvpRecord;
                    if (pvpRecordResult != null)
                    {
                        instance.pvp_record = pvpRecordResult;
                    }
                    break;
                // Field 16070008 holds friend_ship_fight, the last of the 16070xxx run, with
                // header 16070008 × 8 + 2 = 128560066.
                case 16070008:
                    if (instance == null)
                    {
                        noblesse.Response friendShipFightResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(friendShipFightResponse, reader);
                        instance = friendShipFightResponse;
                    }
                    noblesse.Response.FriendShipFight friendShipFight = instance.friend_ship_fight;
                    ProtoBuf.SubItemToken friendShipFightToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    friendShipFight = Read((friendShipFight != null) ? friendShipFight : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(friendShipFightToken, reader);
                    noblesse.Response.FriendShipFight friendShipFightResult = friendShipFight;
                    // friend_ship_fight is stored only for a non-null result.
                    if (friendShipFightResult != null)
                    {
                        instance.friend_ship_fight = friendShipFightResult;
                    }
                    break;
                // Field 16080002 holds stamina_battle_end, with header 128640018. 16080001 is
                // accepted as a command but has no case.
                case 16080002:
                    // stamina_battle_end can be the first field on the wire, in which case the
                    // Response is made here.
                    if (instance == null)
                    {
                        noblesse.Response staminaBattleEndResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(staminaBattleEndResponse, reader);
                        instance = staminaBattleEndResponse;
                    }
                    noblesse.Response.StaminaBattleEnd staminaBattleEnd = instance.stamina_battle_end;
                    ProtoBuf.SubItemToken staminaBattleEndToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    staminaBattleEnd = Read((staminaBattleEnd != null) ? staminaBattleEnd : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(staminaBattleEndToken, reader);
                    noblesse.Response.StaminaBattleEnd staminaBattleEndResult = staminaBattleEnd;
                    if (staminaBattleEndResult != null)
                    {
                        instance.stamina_battle_end = staminaBattleEndResult;
                    }
                    break;
                // Field 16080003 holds stamina_battle_info, with header 16080003 × 8 + 2 =
                // 128640026.
                case 16080003:
                    if (instance == null)
                    {
                        noblesse.Response staminaBattleInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(staminaBattleInfoResponse, reader);
                        instance = staminaBattleInfoResponse;
                    }
                    noblesse.Response.StaminaBattleInfo staminaBattleInfo = instance.stamina_battle_info;
                    ProtoBuf.SubItemToken staminaBattleInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    staminaBattleInfo = Read((staminaBattleInfo != null) ? staminaBattleInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(staminaBattleInfoToken, reader);
                    noblesse.Response.StaminaBattleInfo staminaBattleInfoResult = staminaBattleInfo;
                    if (staminaBattleInfoResult != null)
                    {
                        // stamina_battle_info is assigned without touching stamina_battle_end.
                        instance.stamina_battle_info = staminaBattleInfoResult;
                    }
                    break;
                // Field 16080004 holds stamina_battle_rank, with header 128640034.
                case 16080004:
                    if (instance == null)
                    {
                        noblesse.Response staminaBattleRankResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(staminaBattleRankResponse, reader);
                        instance = staminaBattleRankResponse;
                    }
                    // The current stamina_battle_rank is the starting object for the nested read.
                    noblesse.Response.StaminaBattleRank staminaBattleRank = instance.stamina_battle_rank;
                    ProtoBuf.SubItemToken staminaBattleRankToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    staminaBattleRank = Read((staminaBattleRank != null) ? staminaBattleRank : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(staminaBattleRankToken, reader);
                    noblesse.Response.StaminaBattleRank staminaBattleRankResult = staminaBattleRank;
                    if (staminaBattleRankResult != null)
                    {
                        instance.stamina_battle_rank = staminaBattleRankResult;
                    }
                    break;
                // Field 16080005 holds stamina_battle_rematch, typed
                // Response.StaminaBattleReMatch, with header 128640042.
                case 16080005:
                    if (instance == null)
                    {
                        noblesse.Response staminaBattleRematchResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(staminaBattleRematchResponse, reader);
                        instance = staminaBattleRematchResponse;
                    }
                    noblesse.Response.StaminaBattleReMatch staminaBattleRematch = instance.stamina_battle_rematch;
                    // stamina_battle_rematch's length prefix is consumed here, and the reader's
                    // limit becomes the payload's end.
                    ProtoBuf.SubItemToken staminaBattleRematchToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    staminaBattleRematch = Read((staminaBattleRematch != null) ? staminaBattleRematch : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(staminaBattleRematchToken, reader);
                    noblesse.Response.StaminaBattleReMatch staminaBattleRematchResult = staminaBattleRematch;
                    if (staminaBattleRematchResult != null)
                    {
                        instance.stamina_battle_rematch = staminaBattleRematchResult;
                    }
                    break;
                // Field 16090001 holds power_warfare_combat_start, with header 16090001 × 8 + 2 =
                // 128720010.
                case 16090001:
                    if (instance == null)
                    {
                        noblesse.Response powerWarfareCombatStartResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(powerWarfareCombatStartResponse, reader);
                        instance = powerWarfareCombatStartResponse;
                    }
                    noblesse.Response.PowerWarfareCombatStart powerWarfareCombatStart = instance.power_warfare_combat_start;
                    ProtoBuf.SubItemToken powerWarfareCombatStartToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // power_warfare_combat_start goes through its own overload together with its
                    // current value.
                    powerWarfareCombatStart = Read((powerWarfareCombatStart != null) ? powerWarfareCombatStart : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(powerWarfareCombatStartToken, reader);
                    noblesse.Response.PowerWarfareCombatStart powerWarfareCombatStartResult = powerWarfareCombatStart;
                    if (powerWarfareCombatStartResult != null)
                    {
                        instance.power_warfare_combat_start = powerWarfareCombatStartResult;
                    }
                    break;
                // Field 16090002 holds power_warfare_combat_end, with header 128720018.
                case 16090002:
                    if (instance == null)
                    {
                        noblesse.Response powerWarfareCombatEndResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(powerWarfareCombatEndResponse, reader);
                        instance = powerWarfareCombatEndResponse;
                    }
                    noblesse.Response.PowerWarfareCombatEnd powerWarfareCombatEnd = instance.power_warfare_combat_end;
                    ProtoBuf.SubItemToken powerWarfareCombatEndToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    powerWarfareCombatEnd = Read((powerWarfareCombatEnd != null) ? powerWarfareCombatEnd : null, reader);
                    // Ending the power_warfare_combat_end sub-item restores the outer limit before
                    // the break.
                    ProtoBuf.ProtoReader.EndSubItem(powerWarfareCombatEndToken, reader);
                    noblesse.Response.PowerWarfareCombatEnd powerWarfareCombatEndResult = powerWarfareCombatEnd;
                    if (powerWarfareCombatEndResult != null)
                    {
                        instance.power_warfare_combat_end = powerWarfareCombatEndResult;
                    }
                    break;
                // Field 16090003 holds choice_of_power_warfare, with header 128720026.
                case 16090003:
                    if (instance == null)
                    {
                        noblesse.Response choiceOfPowerWarfareResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(choiceOfPowerWarfareResponse, reader);
                        instance = choiceOfPowerWarfareResponse;
                    }
                    noblesse.Response.ChoiceOfPowerWarfare choiceOfPowerWarfare = instance.choice_of_power_warfare;
                    ProtoBuf.SubItemToken choiceOfPowerWarfareToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    choiceOfPowerWarfare = Read((choiceOfPowerWarfare != null) ? choiceOfPowerWarfare : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(choiceOfPowerWarfareToken, reader);
                    noblesse.Response.ChoiceOfPowerWarfare choiceOfPowerWarfareResult = choiceOfPowerWarfare;
                    // choice_of_power_warfare is left as it is on a null result.
                    if (choiceOfPowerWarfareResult != null)
                    {
                        instance.choice_of_power_warfare = choiceOfPowerWarfareResult;
                    }
                    break;
                // Field 16090004 holds power_warfare_info, with header 16090004 × 8 + 2 =
                // 128720034.
                case 16090004:
                    // As in every case, the Response is created only if none exists yet, and is
                    // passed to NoteObject before use.
                    if (instance == null)
                    {
                        noblesse.Response powerWarfareInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(powerWarfareInfoResponse, reader);
                        instance = powerWarfareInfoResponse;
                    }
                    noblesse.Response.PowerWarfareInfo powerWarfareInfo = instance.power_warfare_info;
                    ProtoBuf.SubItemToken powerWarfareInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    powerWarfareInfo = Read((powerWarfareInfo != null) ? powerWarfareInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(powerWarfareInfoToken, reader);
                    noblesse.Response.PowerWarfareInfo powerWarfareInfoResult = powerWarfareInfo;
                    if (powerWarfareInfoResult != null)
                    {
                        instance.power_warfare_info = powerWarfareInfoResult;
                    }
                    break;
                // Field 16090005 holds power_warfare_rank, with header 128720042.
                case 16090005:
                    if (instance == null)
                    {
                        noblesse.Response powerWarfareRankResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(powerWarfareRankResponse, reader);
                        instance = powerWarfareRankResponse;
                    }
                    noblesse.Response.PowerWarfareRank powerWarfareRank = instance.power_warfare_rank;
                    ProtoBuf.SubItemToken powerWarfareRankToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    powerWarfareRank = Read((powerWarfareRank != null) ? powerWarfareRank : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(powerWarfareRankToken, reader);
                    noblesse.Response.PowerWarfareRank powerWarfareRankResult = powerWarfareRank;
                    if (powerWarfareRankResult != null)
                    {
                        // power_warfare_rank is stored alongside power_warfare_info or any other
                        // payload already set.
                        instance.power_warfare_rank = powerWarfareRankResult;
                    }
                    break;
                // Field 16090006 holds power_warfare_zone_info, the last of the 16090xxx run, with
                // header 16090006 × 8 + 2 = 128720050.
                case 16090006:
                    if (instance == null)
                    {
                        noblesse.Response powerWarfareZoneInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(powerWarfareZoneInfoResponse, reader);
                        instance = powerWarfareZoneInfoResponse;
                    }
                    // power_warfare_zone_info is read back so a repeated 16090006 field continues
                    // from the earlier object.
                    noblesse.Response.PowerWarfareZoneInfo powerWarfareZoneInfo = instance.power_warfare_zone_info;
                    ProtoBuf.SubItemToken powerWarfareZoneInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    powerWarfareZoneInfo = Read((powerWarfareZoneInfo != null) ? powerWarfareZoneInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(powerWarfareZoneInfoToken, reader);
                    noblesse.Response.PowerWarfareZoneInfo powerWarfareZoneInfoResult = powerWarfareZoneInfo;
                    if (powerWarfareZoneInfoResult != null)
                    {
                        instance.power_warfare_zone_info = powerWarfareZoneInfoResult;
                    }
                    break;
                // Field 16100001 holds adventure_start, with header 128800010.
                case 16100001:
                    if (instance == null)
                    {
                        noblesse.Response adventureStartResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(adventureStartResponse, reader);
                        instance = adventureStartResponse;
                    }
                    noblesse.Response.AdventureStart adventureStart = instance.adventure_start;
                    // adventure_start's length prefix is read here and bounds the nested read.
                    ProtoBuf.SubItemToken adventureStartToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    adventureStart = Read((adventureStart != null) ? adventureStart : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(adventureStartToken, reader);
                    noblesse.Response.AdventureStart adventureStartResult = adventureStart;
                    if (adventureStartResult != null)
                    {
                        instance.adventure_start = adventureStartResult;
                    }
                    break;
                // Field 16100002 holds adventure_end, with header 16100002 × 8 + 2 = 128800018.
                case 16100002:
                    if (instance == null)
                    {
                        noblesse.Response adventureEndResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(adventureEndResponse, reader);
                        instance = adventureEndResponse;
                    }
                    noblesse.Response.AdventureEnd adventureEnd = instance.adventure_end;
                    ProtoBuf.SubItemToken adventureEndToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // adventure_end is passed unchanged to the Response.AdventureEnd overload.
                    adventureEnd = Read((adventureEnd != null) ? adventureEnd : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(adventureEndToken, reader);
                    noblesse.Response.AdventureEnd adventureEndResult = adventureEnd;
                    if (adventureEndResult != null)
                    {
                        instance.adventure_end = adventureEndResult;
                    }
                    break;
                // Field 16100003 holds adventure_info, with header 128800026.
                case 16100003:
                    if (instance == null)
                    {
                        noblesse.Response adventureInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(adventureInfoResponse, reader);
                        instance = adventureInfoResponse;
                    }
                    noblesse.Response.AdventureInfo adventureInfo = instance.adventure_info;
                    ProtoBuf.SubItemToken adventureInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    adventureInfo = Read((adventureInfo != null) ? adventureInfo : null, reader);
                    // adventure_info's sub-item is closed with its own token, returning the reader
                    // to the Response level.
                    ProtoBuf.ProtoReader.EndSubItem(adventureInfoToken, reader);
                    noblesse.Response.AdventureInfo adventureInfoResult = adventureInfo;
                    if (adventureInfoResult != null)
                    {
                        instance.adventure_info = adventureInfoResult;
                    }
                    break;
                // Field 18010001 holds create_guild and starts the 18 million payloads. Its header
                // is 18010001 × 8 + 2 = 144080010, still four varint bytes.
                case 18010001:
                    if (instance == null)
                    {
                        noblesse.Response createGuildResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(createGuildResponse, reader);
                        instance = createGuildResponse;
                    }
                    noblesse.Response.CreateGuild createGuild = instance.create_guild;
                    ProtoBuf.SubItemToken createGuildToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    createGuild = Read((createGuild != null) ? createGuild : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(createGuildToken, reader);
                    noblesse.Response.CreateGuild createGuildResult = createGuild;
                    // create_guild is stored only for a non-null result.
                    if (createGuildResult != null)
                    {
                        instance.create_guild = createGuildResult;
                    }
                    break;
                // Field 18010002 holds get_guild_info, with header 144080018.
                case 18010002:
                    // If get_guild_info is the first field, the Response is created and passed to
                    // NoteObject here.
                    if (instance == null)
                    {
                        noblesse.Response getGuildInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getGuildInfoResponse, reader);
                        instance = getGuildInfoResponse;
                    }
                    noblesse.Response.GetGuildInfo getGuildInfo = instance.get_guild_info;
                    ProtoBuf.SubItemToken getGuildInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getGuildInfo = Read((getGuildInfo != null) ? getGuildInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getGuildInfoToken, reader);
                    noblesse.Response.GetGuildInfo getGuildInfoResult = getGuildInfo;
                    if (getGuildInfoResult != null)
                    {
                        instance.get_guild_info = getGuildInfoResult;
                    }
                    break;
                // Field 18010003 holds get_guild_member, with header 144080026.
                case 18010003:
                    if (instance == null)
                    {
                        noblesse.Response getGuildMemberResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getGuildMemberResponse, reader);
                        instance = getGuildMemberResponse;
                    }
                    noblesse.Response.GetGuildMember getGuildMember = instance.get_guild_member;
                    ProtoBuf.SubItemToken getGuildMemberToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getGuildMember = Read((getGuildMember != null) ? getGuildMember : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getGuildMemberToken, reader);
                    noblesse.Response.GetGuildMember getGuildMemberResult = getGuildMember;
                    if (getGuildMemberResult != null)
                    {
                        // get_guild_member is set without clearing get_guild_info or any other
                        // payload.
                        instance.get_guild_member = getGuildMemberResult;
                    }
                    break;
                // Field 18010004 holds check_join_guild, with header 18010004 × 8 + 2 = 144080034.
                case 18010004:
                    if (instance == null)
                    {
                        noblesse.Response checkJoinGuildResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(checkJoinGuildResponse, reader);
                        instance = checkJoinGuildResponse;
                    }
                    // check_join_guild is read back so a repeated 18010004 field continues from
                    // the earlier object.
                    noblesse.Response.CheckJoinGuild checkJoinGuild = instance.check_join_guild;
                    ProtoBuf.SubItemToken checkJoinGuildToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    checkJoinGuild = Read((checkJoinGuild != null) ? checkJoinGuild : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(checkJoinGuildToken, reader);
                    noblesse.Response.CheckJoinGuild checkJoinGuildResult = checkJoinGuild;
                    if (checkJoinGuildResult != null)
                    {
                        instance.check_join_guild = checkJoinGuildResult;
                    }
                    break;
                // Field 18010005 holds find_guild_info, with header 144080042.
                case 18010005:
                    if (instance == null)
                    {
                        noblesse.Response findGuildInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(findGuildInfoResponse, reader);
                        instance = findGuildInfoResponse;
                    }
                    noblesse.Response.FindGuildInfo findGuildInfo = instance.find_guild_info;
                    // find_guild_info's length bounds the nested read, so the next outer field is
                    // read from the right place.
                    ProtoBuf.SubItemToken findGuildInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    findGuildInfo = Read((findGuildInfo != null) ? findGuildInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(findGuildInfoToken, reader);
                    noblesse.Response.FindGuildInfo findGuildInfoResult = findGuildInfo;
                    if (findGuildInfoResult != null)
                    {
                        instance.find_guild_info = findGuildInfoResult;
                    }
                    break;
                // Field 18020001 holds guild_accept, with header 144160010.
                case 18020001:
                    if (instance == null)
                    {
                        noblesse.Response guildAcceptResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildAcceptResponse, reader);
                        instance = guildAcceptResponse;
                    }
                    noblesse.Response.GuildAccept guildAccept = instance.guild_accept;
                    ProtoBuf.SubItemToken guildAcceptToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // guild_accept goes unchanged into its overload, with the reader confined to
                    // the payload.
                    guildAccept = Read((guildAccept != null) ? guildAccept : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildAcceptToken, reader);
                    noblesse.Response.GuildAccept guildAcceptResult = guildAccept;
                    if (guildAcceptResult != null)
                    {
                        instance.guild_accept = guildAcceptResult;
                    }
                    break;
                // Field 18020002 holds guild_attend, with header 18020002 × 8 + 2 = 144160018.
                case 18020002:
                    if (instance == null)
                    {
                        noblesse.Response guildAttendResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildAttendResponse, reader);
                        instance = guildAttendResponse;
                    }
                    noblesse.Response.GuildAttend guildAttend = instance.guild_attend;
                    ProtoBuf.SubItemToken guildAttendToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildAttend = Read((guildAttend != null) ? guildAttend : null, reader);
                    // guild_attend's sub-item is ended before storing, and EndSubItem throws if
                    // the payload was not consumed exactly.
                    ProtoBuf.ProtoReader.EndSubItem(guildAttendToken, reader);
                    noblesse.Response.GuildAttend guildAttendResult = guildAttend;
                    if (guildAttendResult != null)
                    {
                        instance.guild_attend = guildAttendResult;
                    }
                    break;
                // Field 18020004 holds guild_detail_info, with header 144160034. 18020003 has no
                // case.
                case 18020004:
                    if (instance == null)
                    {
                        noblesse.Response guildDetailInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildDetailInfoResponse, reader);
                        instance = guildDetailInfoResponse;
                    }
                    noblesse.Response.GuildDetailInfo guildDetailInfo = instance.guild_detail_info;
                    ProtoBuf.SubItemToken guildDetailInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildDetailInfo = Read((guildDetailInfo != null) ? guildDetailInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildDetailInfoToken, reader);
                    noblesse.Response.GuildDetailInfo guildDetailInfoResult = guildDetailInfo;
                    // guild_detail_info keeps its earlier value when the nested read returns null.
                    if (guildDetailInfoResult != null)
                    {
                        instance.guild_detail_info = guildDetailInfoResult;
                    }
                    break;
                // Field 18020007 holds guild_join, with header 144160058. 18020005 and 18020006
                // have no cases.
                case 18020007:
                    // guild_join may be the only field present, and the Response is made here in
                    // that case.
                    if (instance == null)
                    {
                        noblesse.Response guildJoinResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildJoinResponse, reader);
                        instance = guildJoinResponse;
                    }
                    noblesse.Response.GuildJoin guildJoin = instance.guild_join;
                    ProtoBuf.SubItemToken guildJoinToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildJoin = Read((guildJoin != null) ? guildJoin : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildJoinToken, reader);
                    noblesse.Response.GuildJoin guildJoinResult = guildJoin;
                    if (guildJoinResult != null)
                    {
                        instance.guild_join = guildJoinResult;
                    }
                    break;
                // Field 18020008 holds guild_list, with header 18020008 × 8 + 2 = 144160066.
                case 18020008:
                    if (instance == null)
                    {
                        noblesse.Response guildListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildListResponse, reader);
                        instance = guildListResponse;
                    }
                    noblesse.Response.GuildList guildList = instance.guild_list;
                    ProtoBuf.SubItemToken guildListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildList = Read((guildList != null) ? guildList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildListToken, reader);
                    noblesse.Response.GuildList guildListResult = guildList;
                    if (guildListResult != null)
                    {
                        // guild_list is set next to any other payloads already present.
                        instance.guild_list = guildListResult;
                    }
                    break;
                // Field 18020009 holds guild_master_change, with header 144160074.
                case 18020009:
                    if (instance == null)
                    {
                        noblesse.Response guildMasterChangeResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildMasterChangeResponse, reader);
                        instance = guildMasterChangeResponse;
                    }
                    // guild_master_change is read back as the starting object for the nested read.
                    noblesse.Response.GuildMasterChange guildMasterChange = instance.guild_master_change;
                    ProtoBuf.SubItemToken guildMasterChangeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildMasterChange = Read((guildMasterChange != null) ? guildMasterChange : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildMasterChangeToken, reader);
                    noblesse.Response.GuildMasterChange guildMasterChangeResult = guildMasterChange;
                    if (guildMasterChangeResult != null)
                    {
                        instance.guild_master_change = guildMasterChangeResult;
                    }
                    break;
                // Field 18020011 holds guild_name_change, with header 144160090. 18020010 has no
                // case.
                case 18020011:
                    if (instance == null)
                    {
                        noblesse.Response guildNameChangeResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildNameChangeResponse, reader);
                        instance = guildNameChangeResponse;
                    }
                    noblesse.Response.GuildNameChange guildNameChange = instance.guild_name_change;
                    // guild_name_change's length prefix is consumed here, and the reader's limit
                    // moves to its end.
                    ProtoBuf.SubItemToken guildNameChangeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildNameChange = Read((guildNameChange != null) ? guildNameChange : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildNameChangeToken, reader);
                    noblesse.Response.GuildNameChange guildNameChangeResult = guildNameChange;
                    if (guildNameChangeResult != null)
                    {
                        instance.guild_name_change = guildNameChangeResult;
                    }
                    break;
                // Field 18020013 holds guild_news_list, with header 18020013 × 8 + 2 = 144160106.
                // 18020012 has no case.
                case 18020013:
                    if (instance == null)
                    {
                        noblesse.Response guildNewsListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildNewsListResponse, reader);
                        instance = guildNewsListResponse;
                    }
                    noblesse.Response.GuildNewsList guildNewsList = instance.guild_news_list;
                    ProtoBuf.SubItemToken guildNewsListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // guild_news_list passes through the conditional unchanged.
                    guildNewsList = Read((guildNewsList != null) ? guildNewsList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildNewsListToken, reader);
                    noblesse.Response.GuildNewsList guildNewsListResult = guildNewsList;
                    if (guildNewsListResult != null)
                    {
                        instance.guild_news_list = guildNewsListResult;
                    }
                    break;
                // Field 18020017 holds guild_member_kick, with header 144160138. 18020014 to
                // 18020016 have no cases.
                case 18020017:
                    if (instance == null)
                    {
                        noblesse.Response guildMemberKickResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildMemberKickResponse, reader);
                        instance = guildMemberKickResponse;
                    }
                    noblesse.Response.GuildMemberKick guildMemberKick = instance.guild_member_kick;
                    ProtoBuf.SubItemToken guildMemberKickToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildMemberKick = Read((guildMemberKick != null) ? guildMemberKick : null, reader);
                    // Closing guild_member_kick's sub-item restores the outer limit for the next
                    // header.
                    ProtoBuf.ProtoReader.EndSubItem(guildMemberKickToken, reader);
                    noblesse.Response.GuildMemberKick guildMemberKickResult = guildMemberKick;
                    if (guildMemberKickResult != null)
                    {
                        instance.guild_member_kick = guildMemberKickResult;
                    }
                    break;
                // Field 18020019 holds guild_member_raid_info, with header 144160154. 18020018 has
                // no case.
                case 18020019:
                    if (instance == null)
                    {
                        noblesse.Response guildMemberRaidInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildMemberRaidInfoResponse, reader);
                        instance = guildMemberRaidInfoResponse;
                    }
                    noblesse.Response.GuildMemberRaidInfo guildMemberRaidInfo = instance.guild_member_raid_info;
                    ProtoBuf.SubItemToken guildMemberRaidInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildMemberRaidInfo = Read((guildMemberRaidInfo != null) ? guildMemberRaidInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildMemberRaidInfoToken, reader);
                    // A null result leaves guild_member_raid_info untouched.
                    noblesse.Response.GuildMemberRaidInfo guildMemberRaidInfoResult = guildMemberRaidInfo;
                    if (guildMemberRaidInfoResult != null)
                    {
                        instance.guild_member_raid_info = guildMemberRaidInfoResult;
                    }
                    break;
                // Field 18030001 holds guild_battle_enter, with header 18030001 × 8 + 2 =
                // 144240010.
                case 18030001:
                    // guild_battle_enter may be the first field, so the Response is created here
                    // if needed.
                    if (instance == null)
                    {
                        noblesse.Response guildBattleEnterResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildBattleEnterResponse, reader);
                        instance = guildBattleEnterResponse;
                    }
                    noblesse.Response.GuildBattleEnter guildBattleEnter = instance.guild_battle_enter;
                    ProtoBuf.SubItemToken guildBattleEnterToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildBattleEnter = Read((guildBattleEnter != null) ? guildBattleEnter : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildBattleEnterToken, reader);
                    noblesse.Response.GuildBattleEnter guildBattleEnterResult = guildBattleEnter;
                    if (guildBattleEnterResult != null)
                    {
                        instance.guild_battle_enter = guildBattleEnterResult;
                    }
                    break;
                // Field 18030003 holds guild_battle_info, with header 144240026. 18030002 has no
                // case.
                case 18030003:
                    if (instance == null)
                    {
                        noblesse.Response guildBattleInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildBattleInfoResponse, reader);
                        instance = guildBattleInfoResponse;
                    }
                    noblesse.Response.GuildBattleInfo guildBattleInfo = instance.guild_battle_info;
                    ProtoBuf.SubItemToken guildBattleInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildBattleInfo = Read((guildBattleInfo != null) ? guildBattleInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildBattleInfoToken, reader);
                    noblesse.Response.GuildBattleInfo guildBattleInfoResult = guildBattleInfo;
                    if (guildBattleInfoResult != null)
                    {
                        // guild_battle_info is stored without touching guild_battle_enter.
                        instance.guild_battle_info = guildBattleInfoResult;
                    }
                    break;
                // Field 18030004 holds guild_battle_rank, with header 144240034.
                case 18030004:
                    if (instance == null)
                    {
                        noblesse.Response guildBattleRankResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildBattleRankResponse, reader);
                        instance = guildBattleRankResponse;
                    }
                    // guild_battle_rank is read back so a repeated field continues from it.
                    noblesse.Response.GuildBattleRank guildBattleRank = instance.guild_battle_rank;
                    ProtoBuf.SubItemToken guildBattleRankToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildBattleRank = Read((guildBattleRank != null) ? guildBattleRank : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildBattleRankToken, reader);
                    noblesse.Response.GuildBattleRank guildBattleRankResult = guildBattleRank;
                    if (guildBattleRankResult != null)
                    {
                        instance.guild_battle_rank = guildBattleRankResult;
                    }
                    break;
                // Field 18030005 holds guild_battle_log, with header 18030005 × 8 + 2 = 144240042.
                case 18030005:
                    if (instance == null)
                    {
                        noblesse.Response guildBattleLogResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildBattleLogResponse, reader);
                        instance = guildBattleLogResponse;
                    }
                    noblesse.Response.GuildBattleLog guildBattleLog = instance.guild_battle_log;
                    // guild_battle_log's sub-item starts here and its length caps the nested read.
                    ProtoBuf.SubItemToken guildBattleLogToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildBattleLog = Read((guildBattleLog != null) ? guildBattleLog : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildBattleLogToken, reader);
                    noblesse.Response.GuildBattleLog guildBattleLogResult = guildBattleLog;
                    if (guildBattleLogResult != null)
                    {
                        instance.guild_battle_log = guildBattleLogResult;
                    }
                    break;
                // Field 18030006 holds guild_battle_daily_log, with header 144240050.
                case 18030006:
                    if (instance == null)
                    {
                        noblesse.Response guildBattleDailyLogResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildBattleDailyLogResponse, reader);
                        instance = guildBattleDailyLogResponse;
                    }
                    noblesse.Response.GuildBattleDailyLog guildBattleDailyLog = instance.guild_battle_daily_log;
                    ProtoBuf.SubItemToken guildBattleDailyLogToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // guild_battle_daily_log is passed in unchanged and read by its own overload.
                    guildBattleDailyLog = Read((guildBattleDailyLog != null) ? guildBattleDailyLog : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildBattleDailyLogToken, reader);
                    noblesse.Response.GuildBattleDailyLog guildBattleDailyLogResult = guildBattleDailyLog;
                    if (guildBattleDailyLogResult != null)
                    {
                        instance.guild_battle_daily_log = guildBattleDailyLogResult;
                    }
                    break;
                // Field 18030007 holds get_guild_battle_position, with header 144240058. 18030008,
                // an accepted command, has no case.
                case 18030007:
                    if (instance == null)
                    {
                        noblesse.Response getGuildBattlePositionResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getGuildBattlePositionResponse, reader);
                        instance = getGuildBattlePositionResponse;
                    }
                    noblesse.Response.GetGuildBattlePosition getGuildBattlePosition = instance.get_guild_battle_position;
                    ProtoBuf.SubItemToken getGuildBattlePositionToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getGuildBattlePosition = Read((getGuildBattlePosition != null) ? getGuildBattlePosition : null, reader);
                    // get_guild_battle_position's token is ended here, keeping the sub-item calls
                    // paired.
                    ProtoBuf.ProtoReader.EndSubItem(getGuildBattlePositionToken, reader);
                    noblesse.Response.GetGuildBattlePosition getGuildBattlePositionResult = getGuildBattlePosition;
                    if (getGuildBattlePositionResult != null)
                    {
                        instance.get_guild_battle_position = getGuildBattlePositionResult;
                    }
                    break;
                // Field 18030101 holds guild_battle_member_combat_start, with header 18030101 × 8
                // + 2 = 144240810.
                case 18030101:
                    if (instance == null)
                    {
                        noblesse.Response guildBattleMemberCombatStartResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildBattleMemberCombatStartResponse, reader);
                        instance = guildBattleMemberCombatStartResponse;
                    }
                    noblesse.Response.GuildBattleMemberCombatStart guildBattleMemberCombatStart = instance.guild_battle_member_combat_start;
                    ProtoBuf.SubItemToken guildBattleMemberCombatStartToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildBattleMemberCombatStart = Read((guildBattleMemberCombatStart != null) ? guildBattleMemberCombatStart : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildBattleMemberCombatStartToken, reader);
                    noblesse.Response.GuildBattleMemberCombatStart guildBattleMemberCombatStartResult = guildBattleMemberCombatStart;
                    // guild_battle_member_combat_start is replaced only by a non-null result.
                    if (guildBattleMemberCombatStartResult != null)
                    {
                        instance.guild_battle_member_combat_start = guildBattleMemberCombatStartResult;
                    }
                    break;
                // Field 18030102 holds guild_battle_member_combat_end, with header 144240818.
                case 18030102:
                    // If guild_battle_member_combat_end comes first, the Response is created here.
                    if (instance == null)
                    {
                        noblesse.Response guildBattleMemberCombatEndResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildBattleMemberCombatEndResponse, reader);
                        instance = guildBattleMemberCombatEndResponse;
                    }
                    noblesse.Response.GuildBattleMemberCombatEnd guildBattleMemberCombatEnd = instance.guild_battle_member_combat_end;
                    ProtoBuf.SubItemToken guildBattleMemberCombatEndToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildBattleMemberCombatEnd = Read((guildBattleMemberCombatEnd != null) ? guildBattleMemberCombatEnd : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildBattleMemberCombatEndToken, reader);
                    noblesse.Response.GuildBattleMemberCombatEnd guildBattleMemberCombatEndResult = guildBattleMemberCombatEnd;
                    if (guildBattleMemberCombatEndResult != null)
                    {
                        instance.guild_battle_member_combat_end = guildBattleMemberCombatEndResult;
                    }
                    break;
                // Field 18030103 holds guild_battle_member_combat_info, with header 144240826.
                case 18030103:
                    if (instance == null)
                    {
                        noblesse.Response guildBattleMemberCombatInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildBattleMemberCombatInfoResponse, reader);
                        instance = guildBattleMemberCombatInfoResponse;
                    }
                    noblesse.Response.GuildBattleMemberCombatInfo guildBattleMemberCombatInfo = instance.guild_battle_member_combat_info;
                    ProtoBuf.SubItemToken guildBattleMemberCombatInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildBattleMemberCombatInfo = Read((guildBattleMemberCombatInfo != null) ? guildBattleMemberCombatInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildBattleMemberCombatInfoToken, reader);
                    noblesse.Response.GuildBattleMemberCombatInfo guildBattleMemberCombatInfoResult = guildBattleMemberCombatInfo;
                    if (guildBattleMemberCombatInfoResult != null)
                    {
                        // guild_battle_member_combat_info is set alongside its start and end
                        // siblings if those are present.
                        instance.guild_battle_member_combat_info = guildBattleMemberCombatInfoResult;
                    }
                    break;
                // Field 18040001 holds guild_raid_start, with header 18040001 × 8 + 2 = 144320010.
                case 18040001:
                    if (instance == null)
                    {
                        noblesse.Response guildRaidStartResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildRaidStartResponse, reader);
                        instance = guildRaidStartResponse;
                    }
                    // guild_raid_start is read back as the starting object for the nested read.
                    noblesse.Response.GuildRaidStart guildRaidStart = instance.guild_raid_start;
                    ProtoBuf.SubItemToken guildRaidStartToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildRaidStart = Read((guildRaidStart != null) ? guildRaidStart : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildRaidStartToken, reader);
                    noblesse.Response.GuildRaidStart guildRaidStartResult = guildRaidStart;
                    if (guildRaidStartResult != null)
                    {
                        instance.guild_raid_start = guildRaidStartResult;
                    }
                    break;
                // Field 18040002 holds guild_raid_end, with header 144320018.
                case 18040002:
                    if (instance == null)
                    {
                        noblesse.Response guildRaidEndResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildRaidEndResponse, reader);
                        instance = guildRaidEndResponse;
                    }
                    noblesse.Response.GuildRaidEnd guildRaidEnd = instance.guild_raid_end;
                    // guild_raid_end's length prefix bounds the nested read.
                    ProtoBuf.SubItemToken guildRaidEndToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildRaidEnd = Read((guildRaidEnd != null) ? guildRaidEnd : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildRaidEndToken, reader);
                    noblesse.Response.GuildRaidEnd guildRaidEndResult = guildRaidEnd;
                    if (guildRaidEndResult != null)
                    {
                        instance.guild_raid_end = guildRaidEndResult;
                    }
                    break;
                // Field 18040003 holds guild_raid_damage_rank, with header 144320026.
                case 18040003:
                    if (instance == null)
                    {
                        noblesse.Response guildRaidDamageRankResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildRaidDamageRankResponse, reader);
                        instance = guildRaidDamageRankResponse;
                    }
                    noblesse.Response.GuildRaidDamageRank guildRaidDamageRank = instance.guild_raid_damage_rank;
                    ProtoBuf.SubItemToken guildRaidDamageRankToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // guild_raid_damage_rank goes to its overload unchanged.
                    guildRaidDamageRank = Read((guildRaidDamageRank != null) ? guildRaidDamageRank : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildRaidDamageRankToken, reader);
                    noblesse.Response.GuildRaidDamageRank guildRaidDamageRankResult = guildRaidDamageRank;
                    if (guildRaidDamageRankResult != null)
                    {
                        instance.guild_raid_damage_rank = guildRaidDamageRankResult;
                    }
                    break;
                // Field 18040005 holds guild_raid_hero_reward, typed Response.GuildRaidHeorReward,
                // with header 144320042. 18040004 has no case.
                case 18040005:
                    if (instance == null)
                    {
                        noblesse.Response guildRaidHeroRewardResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildRaidHeroRewardResponse, reader);
                        instance = guildRaidHeroRewardResponse;
                    }
                    noblesse.Response.GuildRaidHeorReward guildRaidHeroReward = instance.guild_raid_hero_reward;
                    ProtoBuf.SubItemToken guildRaidHeroRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildRaidHeroReward = Read((guildRaidHeroReward != null) ? guildRaidHeroReward : null, reader);
                    // guild_raid_hero_reward's sub-item is closed before its result is checked.
                    ProtoBuf.ProtoReader.EndSubItem(guildRaidHeroRewardToken, reader);
                    noblesse.Response.GuildRaidHeorReward guildRaidHeroRewardResult = guildRaidHeroReward;
                    if (guildRaidHeroRewardResult != null)
                    {
                        instance.guild_raid_hero_reward = guildRaidHeroRewardResult;
                    }
                    break;
                // Field 18040006 holds guild_raid_info, with header 18040006 × 8 + 2 = 144320050.
                case 18040006:
                    if (instance == null)
                    {
                        noblesse.Response guildRaidInfoResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildRaidInfoResponse, reader);
                        instance = guildRaidInfoResponse;
                    }
                    noblesse.Response.GuildRaidInfo guildRaidInfo = instance.guild_raid_info;
                    ProtoBuf.SubItemToken guildRaidInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildRaidInfo = Read((guildRaidInfo != null) ? guildRaidInfo : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildRaidInfoToken, reader);
                    noblesse.Response.GuildRaidInfo guildRaidInfoResult = guildRaidInfo;
                    // guild_raid_info keeps its earlier value when the nested read returns null.
                    if (guildRaidInfoResult != null)
                    {
                        instance.guild_raid_info = guildRaidInfoResult;
                    }
                    break;
                // Field 18040007 holds guild_raid_rank, with header 144320058.
                case 18040007:
                    // If guild_raid_rank is the first field, the Response is made here.
                    if (instance == null)
                    {
                        noblesse.Response guildRaidRankResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(guildRaidRankResponse, reader);
                        instance = guildRaidRankResponse;
                    }
                    noblesse.Response.GuildRaidRank guildRaidRank = instance.guild_raid_rank;
                    ProtoBuf.SubItemToken guildRaidRankToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    guildRaidRank = Read((guildRaidRank != null) ? guildRaidRank : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(guildRaidRankToken, reader);
                    noblesse.Response.GuildRaidRank guildRaidRankResult = guildRaidRank;
                    if (guildRaidRankResult != null)
                    {
                        instance.guild_raid_rank = guildRaidRankResult;
                    }
                    break;
                // Field 19000001 holds buy_shop, with header 19000001 × 8 + 2 = 152000010. This is
                // the highest run of headers here, but still four varint bytes.
                case 19000001:
                    if (instance == null)
                    {
                        noblesse.Response buyShopResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(buyShopResponse, reader);
                        instance = buyShopResponse;
                    }
                    noblesse.Response.BuyShop buyShop = instance.buy_shop;
                    ProtoBuf.SubItemToken buyShopToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    buyShop = Read((buyShop != null) ? buyShop : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(buyShopToken, reader);
                    noblesse.Response.BuyShop buyShopResult = buyShop;
                    if (buyShopResult != null)
                    {
                        // buy_shop is set next to any payload already present.
                        instance.buy_shop = buyShopResult;
                    }
                    break;
                // Field 19000002 holds get_buy_package_item, with header 152000018.
                case 19000002:
                    if (instance == null)
                    {
                        noblesse.Response getBuyPackageItemResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(getBuyPackageItemResponse, reader);
                        instance = getBuyPackageItemResponse;
                    }
                    // get_buy_package_item is read back so a repeated field continues from it.
                    noblesse.Response.GetBuyPackageItem getBuyPackageItem = instance.get_buy_package_item;
                    ProtoBuf.SubItemToken getBuyPackageItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    getBuyPackageItem = Read((getBuyPackageItem != null) ? getBuyPackageItem : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getBuyPackageItemToken, reader);
                    noblesse.Response.GetBuyPackageItem getBuyPackageItemResult = getBuyPackageItem;
                    if (getBuyPackageItemResult != null)
                    {
                        instance.get_buy_package_item = getBuyPackageItemResult;
                    }
                    break;
                // Field 19000003 holds hot_deal_shop_list, with header 152000026.
                case 19000003:
                    if (instance == null)
                    {
                        noblesse.Response hotDealShopListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(hotDealShopListResponse, reader);
                        instance = hotDealShopListResponse;
                    }
                    noblesse.Response.HotDealShopList hotDealShopList = instance.hot_deal_shop_list;
                    // hot_deal_shop_list's length prefix is consumed here and limits the nested
                    // read.
                    ProtoBuf.SubItemToken hotDealShopListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    hotDealShopList = Read((hotDealShopList != null) ? hotDealShopList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(hotDealShopListToken, reader);
                    noblesse.Response.HotDealShopList hotDealShopListResult = hotDealShopList;
                    if (hotDealShopListResult != null)
                    {
                        instance.hot_deal_shop_list = hotDealShopListResult;
                    }
                    break;
                // Field 19000004 holds my_hot_deal_buy_list, with header 19000004 × 8 + 2 =
                // 152000034.
                case 19000004:
                    if (instance == null)
                    {
                        noblesse.Response myHotDealBuyListResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(myHotDealBuyListResponse, reader);
                        instance = myHotDealBuyListResponse;
                    }
                    noblesse.Response.MyHotDealBuyList myHotDealBuyList = instance.my_hot_deal_buy_list;
                    ProtoBuf.SubItemToken myHotDealBuyListToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // my_hot_deal_buy_list goes unchanged into its own overload.
                    myHotDealBuyList = Read((myHotDealBuyList != null) ? myHotDealBuyList : null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(myHotDealBuyListToken, reader);
                    noblesse.Response.MyHotDealBuyList myHotDealBuyListResult = myHotDealBuyList;
                    if (myHotDealBuyListResult != null)
                    {
                        instance.my_hot_deal_buy_list = myHotDealBuyListResult;
                    }
                    break;
                // Field 19000005 holds package_item_shop, the highest field number with a case,
                // with header 152000042. 19000006 is an accepted command without a case.
                case 19000005:
                    if (instance == null)
                    {
                        noblesse.Response packageItemShopResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(packageItemShopResponse, reader);
                        instance = packageItemShopResponse;
                    }
                    noblesse.Response.PackageItemShop packageItemShop = instance.package_item_shop;
                    ProtoBuf.SubItemToken packageItemShopToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    packageItemShop = Read((packageItemShop != null) ? packageItemShop : null, reader);
                    // package_item_shop's sub-item is ended before storing, which returns the
                    // reader to the Response level.
                    ProtoBuf.ProtoReader.EndSubItem(packageItemShopToken, reader);
                    noblesse.Response.PackageItemShop packageItemShopResult = packageItemShop;
                    if (packageItemShopResult != null)
                    {
                        instance.package_item_shop = packageItemShopResult;
                    }
                    break;
                // Every field number without a case lands here. That includes unknown small
                // numbers such as 4, and numbers the command switch accepts but this switch has no
                // case for, such as 12010003 or 15050001.
                default:
                    // The Response is created here too, so a message made only of unknown fields
                    // still returns a Response that carries them.
                    if (instance == null)
                    {
                        noblesse.Response extensionResponse = new noblesse.Response();
                        ProtoBuf.ProtoReader.NoteObject(extensionResponse, reader);
                        instance = extensionResponse;
                    }
                    // AppendExtensionData copies the field's raw bytes into the instance's
                    // extension data, which requires Response to implement IExtensible. The bytes
                    // are kept so the field can be written back out unchanged.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // Reached when the stream held no fields at all, for example an empty buffer or a
        // zero-length sub-message. A fresh Response is still created, so this method never returns
        // null.
        if (instance == null)
        {
            noblesse.Response emptyResponse = new noblesse.Response();
            ProtoBuf.ProtoReader.NoteObject(emptyResponse, reader);
            instance = emptyResponse;
        }
        // Returns the caller's object when one was passed in; otherwise it returns the object
        // created at the first field, or the one created just above.
        return instance;
    }
}
