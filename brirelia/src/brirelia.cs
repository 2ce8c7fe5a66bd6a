/*
 * Declares four int-backed enums whose members carry explicit values, so each name keeps a fixed
 * integer however the members are ordered. The members appear alphabetically, not by value.
 */
namespace brirelia
{
    using System;

    /// <summary>
    /// Values 1 through 32, plus 38 and 82, are each used once, and the message group runs from
    /// -100 to -107. No member is 0, so default(O2GRequestParamsEnum) names no member.
    /// </summary>
    public enum O2GRequestParamsEnum
    {
        AccountID = 2,
        AccountName = 30,
        Amount = 6,
        BuySell = 5,
        ClientRate = 27,
        Command = 1,
        ContingencyGroupType = 28,
        ContingencyID = 25,
        CustomID = 13,
        /// <summary>
        /// 0x52 is 82, written in hex like Id (0x20, 32) and Symbol (0x26, 38).
        /// </summary>
        ExpireDateTime = 0x52,
        Id = 0x20,
        Key = 31,
        MsgDelete = -105,
        MsgDeliver = -106,
        MsgFeature = -104,
        MsgID = -107,
        MsgSubject = -101,
        MsgText = -102,
        MsgTo = -103,
        MsgType = -100,
        NetQuantity = 21,
        OfferID = 3,
        OrderID = 14,
        OrderType = 22,
        PegOffset = 19,
        PegOffsetLimit = 16,
        PegOffsetStop = 15,
        PegType = 20,
        PegTypeLimit = 18,
        PegTypeStop = 17,
        PrimaryQID = 29,
        Rate = 7,
        RateLimit = 9,
        RateMax = 24,
        RateMin = 23,
        RateStop = 8,
        SubscriptionStatus = 26,
        Symbol = 0x26,
        TimeInForce = 12,
        TradeID = 4,
        TrailStep = 11,
        TrailStepStop = 10,
        UnknownParam = -1
    }

    /// <summary>
    /// ResponseUnknown is -1, outside the 0 to 12 range, while an uninitialized value defaults to
    /// TablesUpdates.
    /// </summary>
    public enum O2GResponseType
    {
        CommandResponse = 10,
        CreateOrderResponse = 8,
        GetAccounts = 2,
        GetClosedTrades = 6,
        GetLastOrderUpdate = 12,
        GetMessages = 7,
        GetOffers = 3,
        GetOrders = 4,
        GetSystemProperties = 9,
        GetTrades = 5,
        MarginRequirementsResponse = 11,
        MarketDataSnapshot = 1,
        ResponseUnknown = -1,
        TablesUpdates = 0
    }

    public enum O2GTableColumnType
    {
        Boolean = 4,
        Date = 3,
        Double = 1,
        Integer = 0,
        String = 2
    }

    /// <summary>
    /// Insert is 0 and so is the default value, and UpdateUnknown is -1.
    /// </summary>
    public enum O2GTableUpdateType
    {
        Delete = 2,
        Insert = 0,
        Update = 1,
        UpdateUnknown = -1
    }
}
