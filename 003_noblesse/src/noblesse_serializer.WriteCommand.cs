public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes a request command as protobuf field 1, using its fixed numeric code rather than the
    /// enum's own ordinal. The code is what travels on the wire, so changing any number here
    /// changes what peers decode. Adding an enum member without a case here makes it fail at send
    /// time.
    /// </summary>
    private static void 
  Write(global::noblesse.Request.Command value, ProtoBuf.ProtoWriter dest)
{
    // Every literal fits in a 32-bit int, since the largest is 19000006.
    ProtoBuf.WireType wireType;
    // Variant is varint encoding. Field 1 with wire type 0 gives a one-byte header: (1 << 3) | 0 =
    // 0x08. Every code below lies between 2^21 (2097152) and 2^28 (268435456), so each one takes
    // four varint bytes. For example, 11000001 is written as five bytes including the header.
    wireType = ProtoBuf.WireType.Variant;
    // The field header is written before the switch. An unknown value therefore throws only after
    // the header is already in dest, leaving a field with no value behind it. A writer that has
    // thrown here should not be reused for the same message.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, wireType, dest);
    // The switch is on the enum, so the order of the cases has no effect. The codes are not listed
    // in numeric order; for example, the 19xxxxxx block comes before the 12xxxxxx block, and the
    // 16080001 block comes after the 18xxxxxx blocks. A value cast from an int outside the
    // declared members falls through to the default case.
    switch(value) {
        // The compiler rejects a repeated case label, but nothing here checks that two labels map
        // to different numbers. A repeated code would make two commands look the same to the
        // receiver.
        case global::noblesse.Request.Command.kAck: {
            // kAck is the only code in the 10xxxxxx range. The shown codes follow a pattern: the
            // two leading digits give a family, the next two give a sub-group, and the last four
            // give a sequence within it.
            ProtoBuf.ProtoWriter.WriteInt32(10000000, dest);
            break;
        }
        case global::noblesse.Request.Command.kRegisterQ: {
            // Session and account commands use 110000xx.
            ProtoBuf.ProtoWriter.WriteInt32(11000001, dest);
            break;
        }
        case global::noblesse.Request.Command.kLoginQ: {
            ProtoBuf.ProtoWriter.WriteInt32(11000002, dest);
            break;
        }
        case global::noblesse.Request.Command.kLogout: {
            ProtoBuf.ProtoWriter.WriteInt32(11000003, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountBalanceQ: {
            ProtoBuf.ProtoWriter.WriteInt32(11000004, dest);
            break;
        }
        case global::noblesse.Request.Command.kReverse: {
            ProtoBuf.ProtoWriter.WriteInt32(11000005, dest);
            break;
        }
        case global::noblesse.Request.Command.kGoldbarG: {
            // The goldbar commands use a separate 1xx sequence (11000101 to 11000107) inside the
            // same 1100 prefix as the session commands. That leaves room between 11000005 and
            // 11000101.
            ProtoBuf.ProtoWriter.WriteInt32(11000101, dest);
            break;
        }
        case global::noblesse.Request.Command.kGoldbarDG: {
            ProtoBuf.ProtoWriter.WriteInt32(11000102, dest);
            break;
        }
        case global::noblesse.Request.Command.kGoldbarDC: {
            ProtoBuf.ProtoWriter.WriteInt32(11000103, dest);
            break;
        }
        case global::noblesse.Request.Command.kGoldbarSL: {
            ProtoBuf.ProtoWriter.WriteInt32(11000104, dest);
            break;
        }
        case global::noblesse.Request.Command.kGoldbarO: {
            ProtoBuf.ProtoWriter.WriteInt32(11000105, dest);
            break;
        }
        case global::noblesse.Request.Command.kGoldbarS: {
            ProtoBuf.ProtoWriter.WriteInt32(11000106, dest);
            break;
        }
        case global::noblesse.Request.Command.kGoldbarU: {
            ProtoBuf.ProtoWriter.WriteInt32(11000107, dest);
            break;
        }
        case global::noblesse.Request.Command.kRisarbitrageStart: {
            // The risarbitrage commands form the 1900 family (19000001 to 19000006). In this
            // switch they sit next to the 1100 cases, although they are numerically far from them.
            ProtoBuf.ProtoWriter.WriteInt32(19000001, dest);
            break;
        }
        case global::noblesse.Request.Command.kRisarbitrageEntry: {
            ProtoBuf.ProtoWriter.WriteInt32(19000002, dest);
            break;
        }
        case global::noblesse.Request.Command.kRisarbitrageEnd: {
            ProtoBuf.ProtoWriter.WriteInt32(19000003, dest);
            break;
        }
        case global::noblesse.Request.Command.kRisarbitrageHeartbeat: {
            ProtoBuf.ProtoWriter.WriteInt32(19000004, dest);
            break;
        }
        case global::noblesse.Request.Command.kRisarbitrageInformation: {
            ProtoBuf.ProtoWriter.WriteInt32(19000005, dest);
            break;
        }
        case global::noblesse.Request.Command.kRisarbitrageStock: {
            ProtoBuf.ProtoWriter.WriteInt32(19000006, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngOrder: {
            // Account deposit commands use 1201 to 1205 and 1207 as the digits after the family
            // prefix. There is no 1206 sub-group among the shown codes.
            ProtoBuf.ProtoWriter.WriteInt32(12010001, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngOrderForNoUserGroup: {
            ProtoBuf.ProtoWriter.WriteInt32(12010002, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngClaim: {
            ProtoBuf.ProtoWriter.WriteInt32(12010003, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngClaimForNoUserGroup: {
            ProtoBuf.ProtoWriter.WriteInt32(12010004, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngPledge: {
            ProtoBuf.ProtoWriter.WriteInt32(12010005, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngRevoke: {
            ProtoBuf.ProtoWriter.WriteInt32(12010006, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngRevokeForNoUserGroup: {
            ProtoBuf.ProtoWriter.WriteInt32(12010007, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngActivate: {
            ProtoBuf.ProtoWriter.WriteInt32(12010008, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngExtension: {
            ProtoBuf.ProtoWriter.WriteInt32(12010009, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngInitiateProcess: {
            // The sequence crosses into two digits here: 12010009 is followed by 12010010, not by
            // a new sub-group.
            ProtoBuf.ProtoWriter.WriteInt32(12010010, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngPossibleClaim: {
            ProtoBuf.ProtoWriter.WriteInt32(12010011, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngActiveList: {
            ProtoBuf.ProtoWriter.WriteInt32(12010012, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCarngExtensionList: {
            ProtoBuf.ProtoWriter.WriteInt32(12010013, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositClgSetupStart: {
            // The clg setup commands start a new sub-group, 1202, and restart the sequence at
            // 0001.
            ProtoBuf.ProtoWriter.WriteInt32(12020001, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositClgSetupEnd: {
            ProtoBuf.ProtoWriter.WriteInt32(12020002, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositClgSetupModify: {
            ProtoBuf.ProtoWriter.WriteInt32(12020003, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositClgSetupRepays: {
            ProtoBuf.ProtoWriter.WriteInt32(12020004, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCollaBorrowingClgDeposit: {
            // The colla borrowing commands use sub-group 1203.
            ProtoBuf.ProtoWriter.WriteInt32(12030001, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCollaBorrowingClgDraw: {
            ProtoBuf.ProtoWriter.WriteInt32(12030002, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCollaBorrowingClgDv: {
            ProtoBuf.ProtoWriter.WriteInt32(12030003, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositCollaBorrowingClgRe: {
            ProtoBuf.ProtoWriter.WriteInt32(12030004, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositSecurityLoanEnd: {
            // The security loan commands use sub-group 1204. kAccountDepositSecurityLoanStart
            // takes the last code, 12040005, even though it is listed after End.
            ProtoBuf.ProtoWriter.WriteInt32(12040001, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositSecurityLoanCollateralChg: {
            ProtoBuf.ProtoWriter.WriteInt32(12040002, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositSecurityLoanRepays: {
            ProtoBuf.ProtoWriter.WriteInt32(12040003, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositSecurityLoanInterestPay: {
            ProtoBuf.ProtoWriter.WriteInt32(12040004, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositSecurityLoanStart: {
            ProtoBuf.ProtoWriter.WriteInt32(12040005, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositBlock: {
            // The block and unblock commands use sub-group 1205.
            ProtoBuf.ProtoWriter.WriteInt32(12050001, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositBlockForNoUserGroup: {
            ProtoBuf.ProtoWriter.WriteInt32(12050002, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountDepositUnblock: {
            ProtoBuf.ProtoWriter.WriteInt32(12050003, dest);
            break;
        }
        case global::noblesse.Request.Command.kCommodityCommodityBallot: {
            // The commodity commands use sub-group 1207.
            ProtoBuf.ProtoWriter.WriteInt32(12070001, dest);
            break;
        }
        case global::noblesse.Request.Command.kCommodityCommodityExercise: {
            ProtoBuf.ProtoWriter.WriteInt32(12070002, dest);
            break;
        }
        case global::noblesse.Request.Command.kCommodityCommodityExerciseNotice: {
            ProtoBuf.ProtoWriter.WriteInt32(12070003, dest);
            break;
        }
        case global::noblesse.Request.Command.kCommodityCommodityClaim: {
            ProtoBuf.ProtoWriter.WriteInt32(12070004, dest);
            break;
        }
        case global::noblesse.Request.Command.kCommodityCommodityExerciseNoticeRevoke: {
            ProtoBuf.ProtoWriter.WriteInt32(12070005, dest);
            break;
        }
        case global::noblesse.Request.Command.kDitributionMethodSetup: {
            // The 1301 sub-group runs from 13010001 to 13010016 and covers setup, dividend,
            // issuance and transfer commands.
            ProtoBuf.ProtoWriter.WriteInt32(13010001, dest);
            break;
        }
        case global::noblesse.Request.Command.kDividendPaymentMethodSetup: {
            ProtoBuf.ProtoWriter.WriteInt32(13010002, dest);
            break;
        }
        case global::noblesse.Request.Command.kPayInstructionSetup: {
            ProtoBuf.ProtoWriter.WriteInt32(13010003, dest);
            break;
        }
        case global::noblesse.Request.Command.kDividend: {
            ProtoBuf.ProtoWriter.WriteInt32(13010004, dest);
            break;
        }
        case global::noblesse.Request.Command.kDividendPayment: {
            ProtoBuf.ProtoWriter.WriteInt32(13010005, dest);
            break;
        }
        case global::noblesse.Request.Command.kIssuance: {
            ProtoBuf.ProtoWriter.WriteInt32(13010006, dest);
            break;
        }
        case global::noblesse.Request.Command.kCapitalDecrease: {
            ProtoBuf.ProtoWriter.WriteInt32(13010007, dest);
            break;
        }
        case global::noblesse.Request.Command.kPhysicalDelivery: {
            ProtoBuf.ProtoWriter.WriteInt32(13010008, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountTransfer: {
            ProtoBuf.ProtoWriter.WriteInt32(13010009, dest);
            break;
        }
        case global::noblesse.Request.Command.kSharedPresentSetup: {
            ProtoBuf.ProtoWriter.WriteInt32(13010010, dest);
            break;
        }
        case global::noblesse.Request.Command.kSharedPresentIssue: {
            ProtoBuf.ProtoWriter.WriteInt32(13010011, dest);
            break;
        }
        case global::noblesse.Request.Command.kSharedPresentCancel: {
            ProtoBuf.ProtoWriter.WriteInt32(13010012, dest);
            break;
        }
        case global::noblesse.Request.Command.kEvidenceMoneysRepayment: {
            ProtoBuf.ProtoWriter.WriteInt32(13010013, dest);
            break;
        }
        case global::noblesse.Request.Command.kEvidenceMoneysPaymentPromise: {
            ProtoBuf.ProtoWriter.WriteInt32(13010014, dest);
            break;
        }
        case global::noblesse.Request.Command.kConsignmentOnStockTransferCancel: {
            ProtoBuf.ProtoWriter.WriteInt32(13010015, dest);
            break;
        }
        case global::noblesse.Request.Command.kWarehouseSetup: {
            ProtoBuf.ProtoWriter.WriteInt32(13010016, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockExManagementSetup: {
            // Stock exchange management uses sub-group 1302.
            ProtoBuf.ProtoWriter.WriteInt32(13020001, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockExManagementCancellation: {
            ProtoBuf.ProtoWriter.WriteInt32(13020002, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockExManagementReset: {
            ProtoBuf.ProtoWriter.WriteInt32(13020003, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockTransfer: {
            // Stock transfer and bank account registration use sub-group 1303, from 13030001 to
            // 13030009.
            ProtoBuf.ProtoWriter.WriteInt32(13030001, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockTransferReceive: {
            ProtoBuf.ProtoWriter.WriteInt32(13030002, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockTransferAnnouncement: {
            ProtoBuf.ProtoWriter.WriteInt32(13030003, dest);
            break;
        }
        case global::noblesse.Request.Command.kContribution: {
            ProtoBuf.ProtoWriter.WriteInt32(13030004, dest);
            break;
        }
        case global::noblesse.Request.Command.kDifferentPriceStockTransfer: {
            ProtoBuf.ProtoWriter.WriteInt32(13030005, dest);
            break;
        }
        case global::noblesse.Request.Command.kTransferProhibitionOnPresentGoods: {
            ProtoBuf.ProtoWriter.WriteInt32(13030006, dest);
            break;
        }
        case global::noblesse.Request.Command.kBankAccountRegistration: {
            ProtoBuf.ProtoWriter.WriteInt32(13030007, dest);
            break;
        }
        case global::noblesse.Request.Command.kBankAccountDelete: {
            ProtoBuf.ProtoWriter.WriteInt32(13030008, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockTransferInherit: {
            ProtoBuf.ProtoWriter.WriteInt32(13030009, dest);
            break;
        }
        case global::noblesse.Request.Command.kInstallmentRegistration: {
            // The installment commands are the only shown codes in family 15, sub-group 1505.
            ProtoBuf.ProtoWriter.WriteInt32(15050001, dest);
            break;
        }
        case global::noblesse.Request.Command.kInstallmentRemove: {
            ProtoBuf.ProtoWriter.WriteInt32(15050002, dest);
            break;
        }
        case global::noblesse.Request.Command.kAnnouceMsgSend: {
            // The message commands take family 16, with 1601 for announcements, 1602 for
            // inquiries, 1603 for replies and 1604 for alerts.
            ProtoBuf.ProtoWriter.WriteInt32(16010001, dest);
            break;
        }
        case global::noblesse.Request.Command.kAnnouceMsgConf: {
            ProtoBuf.ProtoWriter.WriteInt32(16010002, dest);
            break;
        }
        case global::noblesse.Request.Command.kAnnouceMsgQList: {
            ProtoBuf.ProtoWriter.WriteInt32(16010003, dest);
            break;
        }
        case global::noblesse.Request.Command.kInquiryMsgSend: {
            // The inquiry message sub-group, 1602.
            ProtoBuf.ProtoWriter.WriteInt32(16020001, dest);
            break;
        }
        case global::noblesse.Request.Command.kInquiryMsgConf: {
            ProtoBuf.ProtoWriter.WriteInt32(16020002, dest);
            break;
        }
        case global::noblesse.Request.Command.kInquiryMsgForward: {
            ProtoBuf.ProtoWriter.WriteInt32(16020003, dest);
            break;
        }
        case global::noblesse.Request.Command.kInquiryMsgQList: {
            ProtoBuf.ProtoWriter.WriteInt32(16020004, dest);
            break;
        }
        case global::noblesse.Request.Command.kReplyMsgSend: {
            // The reply message sub-group, 1603, has only send and confirm.
            ProtoBuf.ProtoWriter.WriteInt32(16030001, dest);
            break;
        }
        case global::noblesse.Request.Command.kReplyMsgConf: {
            ProtoBuf.ProtoWriter.WriteInt32(16030002, dest);
            break;
        }
        case global::noblesse.Request.Command.kAlertMsgSend: {
            // The alert message sub-group, 1604, runs from 16040001 to 16040008.
            ProtoBuf.ProtoWriter.WriteInt32(16040001, dest);
            break;
        }
        case global::noblesse.Request.Command.kAlertMsgConf: {
            ProtoBuf.ProtoWriter.WriteInt32(16040002, dest);
            break;
        }
        case global::noblesse.Request.Command.kAlertMsgForward: {
            ProtoBuf.ProtoWriter.WriteInt32(16040003, dest);
            break;
        }
        case global::noblesse.Request.Command.kAlertMsgCancel: {
            ProtoBuf.ProtoWriter.WriteInt32(16040004, dest);
            break;
        }
        case global::noblesse.Request.Command.kAlertMsgProcReq: {
            ProtoBuf.ProtoWriter.WriteInt32(16040005, dest);
            break;
        }
        case global::noblesse.Request.Command.kAlertMsgComp: {
            ProtoBuf.ProtoWriter.WriteInt32(16040006, dest);
            break;
        }
        case global::noblesse.Request.Command.kAlertMsgProcRelease: {
            ProtoBuf.ProtoWriter.WriteInt32(16040007, dest);
            break;
        }
        case global::noblesse.Request.Command.kAlertMsgQList: {
            ProtoBuf.ProtoWriter.WriteInt32(16040008, dest);
            break;
        }
        case global::noblesse.Request.Command.kBbAccessList: {
            // The bulletin board commands use sub-group 1605.
            ProtoBuf.ProtoWriter.WriteInt32(16050001, dest);
            break;
        }
        case global::noblesse.Request.Command.kObtainBulletinMessage: {
            ProtoBuf.ProtoWriter.WriteInt32(16050002, dest);
            break;
        }
        case global::noblesse.Request.Command.kSendBusinessDay: {
            // The business day and alert request commands use sub-group 1606.
            ProtoBuf.ProtoWriter.WriteInt32(16060001, dest);
            break;
        }
        case global::noblesse.Request.Command.kObtainBusinessDay: {
            ProtoBuf.ProtoWriter.WriteInt32(16060002, dest);
            break;
        }
        case global::noblesse.Request.Command.kAlertRequest: {
            ProtoBuf.ProtoWriter.WriteInt32(16060003, dest);
            break;
        }
        case global::noblesse.Request.Command.kTradeGoods: {
            // The trade commands use sub-group 1607, from 16070001 to 16070008.
            ProtoBuf.ProtoWriter.WriteInt32(16070001, dest);
            break;
        }
        case global::noblesse.Request.Command.kCancelTrade: {
            ProtoBuf.ProtoWriter.WriteInt32(16070002, dest);
            break;
        }
        case global::noblesse.Request.Command.kChangeTrade: {
            ProtoBuf.ProtoWriter.WriteInt32(16070003, dest);
            break;
        }
        case global::noblesse.Request.Command.kTradeList: {
            ProtoBuf.ProtoWriter.WriteInt32(16070004, dest);
            break;
        }
        case global::noblesse.Request.Command.kTradeInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(16070005, dest);
            break;
        }
        case global::noblesse.Request.Command.kTradeDecision: {
            ProtoBuf.ProtoWriter.WriteInt32(16070006, dest);
            break;
        }
        case global::noblesse.Request.Command.kCancelTradeDecision: {
            ProtoBuf.ProtoWriter.WriteInt32(16070007, dest);
            break;
        }
        case global::noblesse.Request.Command.kTradeHoldList: {
            ProtoBuf.ProtoWriter.WriteInt32(16070008, dest);
            break;
        }
        case global::noblesse.Request.Command.kDealGetList: {
            // The list and inquiry commands take family 18. This block is the 1801 deal lists.
            ProtoBuf.ProtoWriter.WriteInt32(18010001, dest);
            break;
        }
        case global::noblesse.Request.Command.kDealGetListTransfer: {
            ProtoBuf.ProtoWriter.WriteInt32(18010002, dest);
            break;
        }
        case global::noblesse.Request.Command.kDealGetListRisarbitrage: {
            ProtoBuf.ProtoWriter.WriteInt32(18010003, dest);
            break;
        }
        case global::noblesse.Request.Command.kDealGetListTransferSetup: {
            ProtoBuf.ProtoWriter.WriteInt32(18010004, dest);
            break;
        }
        case global::noblesse.Request.Command.kDealGetListGoldbarDG: {
            ProtoBuf.ProtoWriter.WriteInt32(18010005, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockPositionListInquiry: {
            // The 1802 inquiries run from 18020001 to 18020019.
            ProtoBuf.ProtoWriter.WriteInt32(18020001, dest);
            break;
        }
        case global::noblesse.Request.Command.kAccountMoneyInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020002, dest);
            break;
        }
        case global::noblesse.Request.Command.kExpectedSettlementInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020003, dest);
            break;
        }
        case global::noblesse.Request.Command.kPresentListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020004, dest);
            break;
        }
        case global::noblesse.Request.Command.kCarngOrderListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020005, dest);
            break;
        }
        case global::noblesse.Request.Command.kCarngBillListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020006, dest);
            break;
        }
        case global::noblesse.Request.Command.kCollabClgListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020007, dest);
            break;
        }
        case global::noblesse.Request.Command.kCommodityOptionListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020008, dest);
            break;
        }
        case global::noblesse.Request.Command.kConsignmentOnStockTransferListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020009, dest);
            break;
        }
        case global::noblesse.Request.Command.kLendHistoryListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020010, dest);
            break;
        }
        case global::noblesse.Request.Command.kOptionGuarMoneyInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020011, dest);
            break;
        }
        case global::noblesse.Request.Command.kSecurityLoanListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020012, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockTransferOwnListInf: {
            ProtoBuf.ProtoWriter.WriteInt32(18020013, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockTransferOwnDetailInf: {
            ProtoBuf.ProtoWriter.WriteInt32(18020014, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockTransferHistoryOwnListInf: {
            ProtoBuf.ProtoWriter.WriteInt32(18020015, dest);
            break;
        }
        case global::noblesse.Request.Command.kSystemStatusListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020016, dest);
            break;
        }
        case global::noblesse.Request.Command.kCompulsionExecutionListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18020017, dest);
            break;
        }
        case global::noblesse.Request.Command.kSpotRateListInformation: {
            ProtoBuf.ProtoWriter.WriteInt32(18020018, dest);
            break;
        }
        case global::noblesse.Request.Command.kContractAveragePriceListInformation: {
            ProtoBuf.ProtoWriter.WriteInt32(18020019, dest);
            break;
        }
        case global::noblesse.Request.Command.kDmListByInstructionInquiry: {
            // The 1803 inquiries use two sequences, 0001 to 0008 here and a 01xx sequence starting
            // at 18030101.
            ProtoBuf.ProtoWriter.WriteInt32(18030001, dest);
            break;
        }
        case global::noblesse.Request.Command.kCommodityCashListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18030002, dest);
            break;
        }
        case global::noblesse.Request.Command.kCommodityItemListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18030003, dest);
            break;
        }
        case global::noblesse.Request.Command.kMnList: {
            ProtoBuf.ProtoWriter.WriteInt32(18030004, dest);
            break;
        }
        case global::noblesse.Request.Command.kRealtimeBalanceCurrentMnList: {
            ProtoBuf.ProtoWriter.WriteInt32(18030005, dest);
            break;
        }
        case global::noblesse.Request.Command.kRealtimeBalanceBMnList: {
            ProtoBuf.ProtoWriter.WriteInt32(18030006, dest);
            break;
        }
        case global::noblesse.Request.Command.kRealtimeBalanceHistoryListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18030007, dest);
            break;
        }
        case global::noblesse.Request.Command.kOrderTransferInformationList: {
            ProtoBuf.ProtoWriter.WriteInt32(18030008, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockTransferInformation: {
            // The stock transfer information commands start the 01xx sequence inside sub-group
            // 1803.
            ProtoBuf.ProtoWriter.WriteInt32(18030101, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockTransferHistoryListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18030102, dest);
            break;
        }
        case global::noblesse.Request.Command.kStockTransferHistoryDetailInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18030103, dest);
            break;
        }
        case global::noblesse.Request.Command.kDividendPaymentListInquiry: {
            // The payment, fee and deposit list inquiries use sub-group 1804.
            ProtoBuf.ProtoWriter.WriteInt32(18040001, dest);
            break;
        }
        case global::noblesse.Request.Command.kRepaymentListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18040002, dest);
            break;
        }
        case global::noblesse.Request.Command.kMaxUnSettledAmountListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18040003, dest);
            break;
        }
        case global::noblesse.Request.Command.kLendingFeeListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18040004, dest);
            break;
        }
        case global::noblesse.Request.Command.kDFListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18040005, dest);
            break;
        }
        case global::noblesse.Request.Command.kDTListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18040006, dest);
            break;
        }
        case global::noblesse.Request.Command.kDepositListInquiry: {
            ProtoBuf.ProtoWriter.WriteInt32(18040007, dest);
            break;
        }
        case global::noblesse.Request.Command.kWithdrawInformation: {
            // The withdraw commands return to family 16 with sub-group 1608. They are listed after
            // the 18xxxxxx cases, which works because case order has no effect.
            ProtoBuf.ProtoWriter.WriteInt32(16080001, dest);
            break;
        }
        case global::noblesse.Request.Command.kWithdrawCancel: {
            ProtoBuf.ProtoWriter.WriteInt32(16080002, dest);
            break;
        }
        case global::noblesse.Request.Command.kWithdrawChange: {
            ProtoBuf.ProtoWriter.WriteInt32(16080003, dest);
            break;
        }
        case global::noblesse.Request.Command.kWithdrawHold: {
            ProtoBuf.ProtoWriter.WriteInt32(16080004, dest);
            break;
        }
        case global::noblesse.Request.Command.kWithdrawApproval: {
            ProtoBuf.ProtoWriter.WriteInt32(16080005, dest);
            break;
        }
        case global::noblesse.Request.Command.kDepositInformation: {
            // The deposit commands use sub-group 1609. kChangeStatus shares this sub-group as
            // 16090006.
            ProtoBuf.ProtoWriter.WriteInt32(16090001, dest);
            break;
        }
        case global::noblesse.Request.Command.kDepositCancel: {
            ProtoBuf.ProtoWriter.WriteInt32(16090002, dest);
            break;
        }
        case global::noblesse.Request.Command.kDepositChange: {
            ProtoBuf.ProtoWriter.WriteInt32(16090003, dest);
            break;
        }
        case global::noblesse.Request.Command.kDepositHold: {
            ProtoBuf.ProtoWriter.WriteInt32(16090004, dest);
            break;
        }
        case global::noblesse.Request.Command.kDepositApproval: {
            ProtoBuf.ProtoWriter.WriteInt32(16090005, dest);
            break;
        }
        case global::noblesse.Request.Command.kChangeStatus: {
            ProtoBuf.ProtoWriter.WriteInt32(16090006, dest);
            break;
        }
        case global::noblesse.Request.Command.kChangeBankAccount: {
            // The bank account and password commands use sub-group 1610. This is the only shown
            // sub-group with a two-digit index after the family prefix.
            ProtoBuf.ProtoWriter.WriteInt32(16100001, dest);
            break;
        }
        case global::noblesse.Request.Command.kChangePassword: {
            ProtoBuf.ProtoWriter.WriteInt32(16100002, dest);
            break;
        }
        case global::noblesse.Request.Command.kBankAccountList: {
            ProtoBuf.ProtoWriter.WriteInt32(16100003, dest);
            break;
        }
        default: {
            // Any enum value without a case reaches this call, which raises protobuf-net's enum
            // error for dest and value. The compiler does not treat the call as always throwing,
            // so the break is still needed for the case to end.
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            break;
        }
    }
}

}
