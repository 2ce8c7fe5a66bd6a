namespace brirelia
{
    using System;

    /// <summary>
    /// The O2G enums that the wrappers and the com layer share. Each mirrors the com enum of the
    /// same meaning name for name and value, so the layers convert them by a cast.
    /// </summary>
    public enum O2GTableType
    {
        TableUnknown = -1,
        Offers = 0,
        Accounts = 1,
        Orders = 2,
        Trades = 3,
        ClosedTrades = 4,
        Messages = 5,
        Summary = 6
    }

    public enum O2GSessionStatusCode
    {
        Disconnected = 0,
        Connecting = 1,
        TradingSessionRequested = 2,
        Connected = 3,
        Reconnecting = 4,
        Disconnecting = 5,
        SessionLost = 6,
        PriceSessionReconnecting = 7,
        Unknown = 8
    }

    public enum O2GTableManagerStatus
    {
        TablesLoading = 0,
        TablesLoaded = 1,
        TablesLoadFailed = 2
    }

    public enum O2GTableManagerMode
    {
        No = 0,
        Yes = 1
    }

    public enum O2GTableStatus
    {
        Initial = 0,
        Refreshing = 1,
        Refreshed = 2,
        Failed = 3
    }

    public enum O2GPermissionStatus
    {
        PermissionDisabled = 0,
        PermissionEnabled = 1,
        PermissionHidden = -2
    }

    public enum O2GMarketStatus
    {
        MarketStatusOpen = 0,
        MarketStatusClosed = 1
    }

    public enum O2GTimeframeUnit
    {
        Tick = 0,
        Min = 1,
        Hour = 2,
        Day = 3,
        Week = 4,
        Month = 5,
        Year = 6
    }

    public enum O2GTimeConverterTimeZone
    {
        UTC = 0,
        Local = 1,
        EST = 2,
        Server = 3
    }

    public enum O2GPriceUpdateMode
    {
        Default = 0,
        NoPrice = 1
    }

    public enum O2GCommissionStage
    {
    }

    public enum O2GCommissionUnitType
    {
    }

    public enum O2GChartSessionStatusCode
    {
    }

    public enum O2GRolloverStatus
    {
    }

    public enum O2GUpdatesProcessStatus
    {
    }

    /// <summary>
    /// Gives the pointer into the native trading core that a wrapper holds.
    /// </summary>
    public interface INativeObject
    {
        IntPtr getNativePointer();
    }
}
