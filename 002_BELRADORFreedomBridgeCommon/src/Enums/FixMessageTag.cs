/*
 * Names FIX tag numbers, and each value is the tag number used on the wire, so casting a member to
 * int yields the tag, as with MsgType = 35. Members are grouped by message use rather than sorted
 * by number. Every value is distinct, so an int tag casts back to exactly one name.
 */
namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum FixMessageTag
    {
        MsgType = 35,
        Account = 1,
        ClOrdId = 11,
        HandInst = 21,
        OrderQty = 38,
        OrdType = 40,
        Price = 44,
        SendingTime = 52,
        Symbol = 55,
        Side = 54,
        TimeInForce = 59,
        TransactTime = 60,
        ExecDestination = 100,
        OrigClOrdID = 41,

        // FIX 35 = 8 (Execution Report) messages errors
        BusinessRejectReason = 380,
        RefSeqNum = 45,
        BusinessRejectRefID = 379,
        OrderID = 37,

        // FIX 35 = 9 (Order Cancel/Replace Reject) messages errors
        CxlRejRejectReason = 102,
        Text = 58,
        CxlRejResponseTo = 434,
        OrdStatus = 39,

        SymbolSfx = 65,

        // Execution report
        AvgPx = 6,
        CumQty = 14,
        ExecID = 17,
        LastPX = 31,
        LastShares = 32,
        ExpireTime = 126,
        ExecType = 150,
        LeavesQty = 151,

        SenderCompID = 49,
        TargetCompID = 56,
        /// <summary>
        /// In FIX, BeginString (8) and BodyLength (9) are the first two fields of every message,
        /// and CheckSum (10) is the last.
        /// </summary>
        BeginString = 8,
        BodyLength = 9,
        MsgSeqNum = 34,
        CheckSum = 10,
        EncryptMethod = 98,
        HeartBtInt = 108,
        TestReqID = 112,

        //market data
        PartyIDSource = 447,
        PartyID = 448,
        PartyRole = 452,
        /// <summary>
        /// NoPartyIDs (453) carries the count of the repeating group made of PartyID, PartyIDSource
        /// and PartyRole entries.
        /// </summary>
        NoPartyIDs = 453,
        MDReqId = 262,
        SubscriptionRequestType = 263,
        MarketDepth = 264,
        MDUpdateType = 265,
        NoMDEntryTypes = 267,
        NoMDEntries = 268,
        MDEntryType = 269,
        NoRelatedSym = 146,
        MDEntryPx = 270,
        MDEntrySize = 271,
        MDEntryDate = 272,
        Currency = 15,
        QuoteCondition = 276,
        QuoteEntryID = 299,

        /// <summary>
        /// BeginSeqNo and EndSeqNo bound the range of a resend request, while GapFillFlag and
        /// NewSeqNo belong to a sequence reset.
        /// </summary>
        BeginSeqNo = 7,
        EndSeqNo = 16,
        GapFillFlag = 123,
        NewSeqNo = 36,

        StopPx = 99,
        SenderSubID = 50,
        PossDupFlag = 43,
        ResetSeqNumFlag = 141,
        OrigSendingTime = 122,
        Username = 553,
        Password = 554,
        AggregatedBook = 266,
        Product = 460,
        ExecInst = 18,
        DeliverToCompID = 128,
        SecurityType = 167,
        TradeRequestID = 568,
        TradeRequestType = 569,
        TradeReportID = 571,
        PreviouslyReported = 570,
        SecondaryExecID = 527,
        /// <summary>
        /// XMLDataLen (212) gives the byte length of XMLData (213), so it has to come directly
        /// before it in a message.
        /// </summary>
        XMLDataLen = 212,
        XMLData = 213,
        SecurityID = 48,
        SecurityIDSource = 22,
        TargetSubID = 57,
        PegOffsetValue = 211,
        MinQty = 110,
        MDUpdateAction = 279,
        SecurityExchange = 207,
        RefTagID = 371,
        RefMsgType = 372,
        SessionRejectReason = 373,

        // Quote
        QuoteReqID = 131,
        QuoteRequestType = 303,
        BidPx = 132,
        BidSize = 134,
        OfferPx = 133,
        OfferSize = 135

    }
}
