#region Using

using System;
using System.Timers;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace brirelia.com
{
	/// <summary>
	/// Shared text for error messages.
	/// </summary>
	internal static class strings
	{
        //General errors
		internal const string NotInit = "Object is not properly initialized";
        /// <summary>
        /// Message text for a session sub id request.
        /// </summary>
        internal const string NoSessionID = "Session sub id was requested";
	}

	#region Enums

	/// <summary>
	/// Postponed action
	/// </summary>
    internal delegate void PostAction();

	/// <summary>
	/// Predefined names of request parameters
	/// </summary>
	[GuidAttribute("FF720BB6-00E7-4d39-AC95-17B36C91E685"), ComVisible(true)]
	public enum RequestParamsEnum
	{
		/// <summary>
		/// Numeric values are part of the COM contract; renumbering or reusing a value changes what
		/// existing clients send.
		/// </summary>
		UnknownParam=-1,
		Command=1,
		AccountID=2,
		OfferID=3,
		TradeID=4,
		BuySell=5,
		Amount=6,
		Rate=7,
		RateStop=8,
		RateLimit=9,
		TrailStepStop=10,
		TrailStep=11,
		TimeInForce=12,
		CustomID=13,
		OrderID=14,
		PegOffsetStop=15,
		PegOffsetLimit=16,
		PegTypeStop=17,
		PegTypeLimit=18,
		PegOffset=19,
		PegType=20,
		NetQuantity=21,
		OrderType=22,
		RateMin=23,
		RateMax=24,
		ContingencyID=25,
		SubscriptionStatus=26,
		ClientRate=27,
		ContingencyGroupType=28,
		PrimaryQID=29,
		AccountName=30,
		Key=31,
		Id=32,
        /// <summary>
        /// Symbol is 38, not 33, so the values 33 to 37 are unassigned here and a new member must
        /// not take one of them without checking that.
        /// </summary>
        Symbol=38
	}

    /// <summary>
    /// Each COM-visible type carries a fixed GUID, so COM clients registered against it keep
    /// binding only while the GUID and member values stay unchanged.
    /// </summary>
    [GuidAttribute("BFEFFABD-88B0-451c-B830-D268CEA1204E"), ComVisible(true)]
	public enum ResponseType
	{
		/// <summary>
		/// ResponseUnknown is -1 and the known kinds run 1 to 12, so no member has the value 0 and
		/// a default ResponseType matches none of them.
		/// </summary>
		ResponseUnknown=-1,
		MarketDataSnapshot=1,
		GetAccounts=2,
		GetOffers=3,
		GetOrders=4,
		GetTrades=5,
		GetClosedTrades=6,
		GetMessages=7,
		CreateOrderResponse=8,
		GetSystemProperties=9,
        CommandResponse=10,
        MarginRequirementsResponse=11,
        GetLastOrderUpdate=12
	};
	
	/// <summary>
	/// Market status enumeration.</summary>
	[GuidAttribute("B55D7F29-D97F-4a5e-B098-CFD3E2E8D6B9"), ComVisible(true)]
    public enum MarketStatus
	{
		/// <summary>
		/// Open is 0, so a zero-initialized MarketStatus reads as open.
		/// </summary>
		MarketStatusOpen=0, 
		MarketStatusClosed=1
	};

	/// <summary>
	/// Permission status enumeration.
	/// </summary>
	[GuidAttribute("D44C13F6-4504-4740-822E-D2C2A8FA2B3D"), ComVisible(true)]
    public enum PermissionStatus
	{
		PermissionDisabled=0, 
		PermissionEnabled=1, 
		/// <summary>
		/// PermissionHidden is -2, not 2, so code that treats any nonzero value as enabled would
		/// count hidden as enabled.
		/// </summary>
		PermissionHidden=-2
	};

    /// <summary>
    /// Price update mode of the table
    /// </summary>
    [GuidAttribute("B394762F-132A-452f-8AFC-E80204758CBB"), ComVisible(true)]
    public enum PriceUpdateMode
    {
        /// <summary>
        /// Default is 0, so an unset PriceUpdateMode is Default rather than NoPrice.
        /// </summary>
        Default = 0,
        NoPrice = 1,
    }

	/// <summary>
	/// Table column types
	/// </summary>
	[GuidAttribute("8944126D-4FBE-47b0-9610-B84F917023A4"), ComVisible(true)]
    public enum TableColumnType
	{
		/// <summary>
		/// These five codes match the cell value types listed for ITradeTableReader.getCell: int,
		/// double, string, DateTime and bool.
		/// </summary>
		Integer=0,
		Double=1,
		String=2,
		Date=3,
		Boolean=4
	}

	/// <summary>
    /// Specifies the type of time used in the methods of classes
    /// </summary>
	[GuidAttribute("1C2A8A50-39FD-4b6b-8AEF-28A963F05229"), ComVisible(true)]
    public enum TimeConverterTimeZone
	{
		/// <summary>
		/// UTC is 0, so a default TimeConverterTimeZone means UTC.
		/// </summary>
		UTC=0, 
		Local=1, 
		EST=2, 
		Server=3 
	}

	/// <summary>
	/// Specifies the table manager readiness status
	/// </summary>
	[GuidAttribute("71DF570C-FF73-4063-962D-05848A8F574E"), ComVisible(true)]
	public enum TableManagerStatus
	{ 
		/// <summary>
		/// TablesLoading is 0, so a status that was never set reads as still loading rather than as
		/// failed.
		/// </summary>
		TablesLoading=0,
		TablesLoaded=1,
		TablesLoadFailed=2 
	}

	/// <summary>
	/// Specifies the status of a live update managed by the <see cref="TableManager"/>
	/// </summary>
	[GuidAttribute("37E0EF4E-12EC-4a40-87EB-74FA0FB1AD30"), ComVisible(true)]
	public enum TableStatus
	{ 
		/// <summary>
		/// Initial is 0, so the default value of a TableStatus is Initial.
		/// </summary>
		Initial=0, 
		Refreshing=1, 
		Refreshed=2, 
		Failed=3
	}

	/// <summary>
	/// A type of a table. Possible types are Accounts, Offers, Orders, Trades, ClosedTrades, Messages and Summary
	/// </summary>
	[GuidAttribute("E4C14A17-16E6-4d21-ACF9-7E949550D5FF"), ComVisible(true)]
	public enum TableType
	{
		/// <summary>
		/// TableUnknown is -1 so that Offers can keep 0; the known table types run 0 to 6 without
		/// gaps.
		/// </summary>
		TableUnknown=-1,
		Offers=0,
		Accounts=1,
		Orders=2,
		Trades=3,
		ClosedTrades=4,
		Messages=5,
        Summary=6
	}

	/// <summary>
    /// Defines the type of the update notification that is delivered through the
	/// <see cref="ITableListener.onTableUpdated"/> 
	/// </summary>
	[GuidAttribute("92E7B85A-7C6D-41d6-8E9D-F8B16E6D7E79"), ComVisible(true)]
    public enum TableUpdateType
	{
		/// <summary>
		/// UpdateUnknown is -1, keeping Insert at 0 and the known kinds at 0 to 2.
		/// </summary>
		UpdateUnknown=-1,
		Insert=0,
		Update=1,
		Delete=2
	}

	/// <summary>
	/// A type of time period. Supported types are: Tick, Min, Hour, Day, Week, Month, Year
	/// </summary>
	[GuidAttribute("996926BC-C528-444c-ADF0-CF8C23A34A68"), ComVisible(true)]
	public enum TimeframeUnit
	{ 
		/// <summary>
		/// The units are ordered from smallest to largest, Tick 0 up to Year 6.
		/// </summary>
		Tick=0, 
		Min=1, 
		Hour=2, 
		Day=3, 
		Week=4, 
		Month=5, 
		Year=6
	}

	/// <summary>
	/// Enabels or disables the TableManager
	/// </summary>
	[GuidAttribute("79F69645-22CE-403a-ACCE-8818C32E00B1"), ComVisible(true)]
    public enum TableManagerMode
	{ 
		/// <summary>
		/// No is 0, so an unset TableManagerMode means the table manager is disabled.
		/// </summary>
		No=0,
		Yes=1 
	}

    /// <summary>
    /// Contains the connection status of the session.
    /// </summary>
    [Guid("9B660635-E1D1-4df0-ABA6-5EF020BA158B"), ComVisible(true)]
    public enum SessionStatusCode
    {
	    Disconnected=0,
	    Connecting=1,
	    TradingSessionRequested=2,
	    Connected=3,
	    Reconnecting=4,
	    Disconnecting=5,
	    /// <summary>
	    /// PriceSessionReconnecting is 7 and SessionLost is 6 although they are declared in the
	    /// other order; clients compare the numbers, so the values, not the declaration order, are
	    /// what matter.
	    /// </summary>
	    PriceSessionReconnecting=7,
	    /// <summary>
	    /// Keep at 6 even if members are reordered, since the value is what crosses the COM
	    /// boundary.
	    /// </summary>
	    SessionLost=6,
	    Unknown=8
    };

	#endregion

	#region Interfaces
    /// <summary>
    /// Encapsulates access to a row of a table
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(true), Guid("95CD6022-970D-4f55-BD85-6D2E02858985")]
    public interface ITradeTableReader
    {
        /// <summary>
        /// Returns a table row object
        /// </summary>
        /// <param name="index">index of the row</param>
        /// <returns>The rable row object</returns>
        ITradeRow getRow(int index);

        /// <summary>
        /// Provides the number of rows in the table
        /// </summary>
        [DispId(1610876417)]
        int Count { get;}

        /// <summary>
        /// Provides the table type
        /// </summary>
        [DispId(1610876418)]
        TableType Type { get;}

        /// <summary>
        /// Provides the columns of the table
        /// </summary>
        [DispId(1610876419)]
        ITableColumnCollection Columns { get;}

        /// <summary>
        /// Provides the value in a particular cell of the table. This method returns the cell as <i>System.Object</i> which in C# is 
        /// will contain an <i>int</i>, <i>double</i>, <i>string</i>, <i>DateTime</i> or <i>bool</i>
        /// </summary>
        /// <param name="paramRow">index of a row where the cell is located</param>
        /// <param name="paramColumn">index of the column where the cell is located</param>
        /// <returns>value in the cell</returns>
        [DispId(1610876420)]
        object getCell(int paramRow, int paramColumn);

        /// <summary>
        /// Checks if cell is valid
        /// </summary>
        /// <param name="paramRow">index of the row whose cell has to be analyzed</param>
        /// <param name="paramColumn">index of the cell that has to be analyzed</param>
        /// <returns>true if the cell has a valid value, false otherwise</returns>
        [DispId(1610876421)]
        bool isCellValid(int paramRow, int paramColumn);

        /// <summary>
        /// Returns the row of a table represented as a generic <i>System.Object</i>
        /// </summary>
        /// <param name="paramRow">index of the row bo retrieve</param>
        /// <returns>the row of a table represented as a generic <i>System.Object</i></returns>
        [DispId(1610876422)]
        [return:MarshalAs(UnmanagedType.IDispatch)]object getGenericRow(int paramRow);
    }

    /// <summary>
    /// Encapsulates a set of request parameters and its child parameter sets.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(true), Guid("89B098EC-936C-4b49-ACD7-2D9731C4EB9C")]
    public interface IValueMap
    {
        /// <summary>
        /// The DispIds are the IDispatch numbers late-bound clients call through; changing one
        /// breaks those callers even if the method name stays the same.
        /// </summary>
        [DispId(1610743809)]
        void setString(RequestParamsEnum paramName, string paramValue);

        [DispId(1610743810)]
        void setDouble(RequestParamsEnum paramName, double paramValue);

        [DispId(1610743811)]
        void setInt(RequestParamsEnum paramName, int paramValue);

        [DispId(1610743812)]
        void setBoolean(RequestParamsEnum paramName, bool paramValue);

        /// <summary>
        /// clone returns a separate IValueMap, so changes made to the copy are made through a
        /// different object than the original.
        /// </summary>
        [DispId(1610743813)]
        IValueMap clone();

        [DispId(1610743814)]
        void clear();

        [DispId(1610743815)]
        int ChildrenCount
        {
            get;
        }

        [DispId(1610743816)]
        IValueMap getChild(int paramIndex);

        /// <summary>
        /// The child is passed as IDispatch, so a COM caller must supply an object that exposes
        /// that interface.
        /// </summary>
        [DispId(1610743817)]
        void appendChild([MarshalAs(UnmanagedType.IDispatch)]IValueMap paramValueMapObj);
    }


    /// <summary>
    /// Encapsulates access to trading settings
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(true), Guid("0D308230-150D-4dd8-9AFE-C4EBCA50C32F")]
    public interface ITradingSettingsProvider
    {
        [DispId(1610743809)]
        int getCondDistStopForTrade(string paramInstrument);
        [DispId(1610743810)]
        int getCondDistLimitForTrade(string paramInstrument);
        [DispId(1610743811)]
        int getCondDistEntryStop(string paramInstrument);
        [DispId(1610743812)]
        int getCondDistEntryLimit(string paramInstrument);
        /// <summary>
        /// The quantity and margin queries take the account row as IDispatch, so the answer can
        /// differ from one account to another.
        /// </summary>
        [DispId(1610743813)]
        int getMinQuantity(string paramInstrument, [MarshalAs(UnmanagedType.IDispatch)]IAccountRow paramAccountRowObj);
        [DispId(1610743814)]
        int getMaxQuantity(string paramInstrument, [MarshalAs(UnmanagedType.IDispatch)]IAccountRow paramAccountRowObj);
        [DispId(1610743815)]
        int getBaseUnitSize(string paramInstrument, [MarshalAs(UnmanagedType.IDispatch)]IAccountRow paramAccountRowObj);
        [DispId(1610743816)]
        MarketStatus getMarketStatus(string paramInstrument);
        [DispId(1610743817)]
        int getMinTrailingStep();
        /// <summary>
        /// The DispIds jump from 1610743817 to 1610743824 here, so they are not consecutive; keep
        /// each value as it is rather than renumbering.
        /// </summary>
        [DispId(1610743824)]
        int getMaxTrailingStep();
        [DispId(1610743825)]
        double getMMR(string paramInstrument, [MarshalAs(UnmanagedType.IDispatch)]IAccountRow paramAccountRowObj);
        /// <summary>
        /// MMR, EMR and LMR come back through the ref arguments; the bool result is the return
        /// value and is separate from those three outputs.
        /// </summary>
        [DispId(1610743826)]
        bool getMargins(string paramInstrument, [MarshalAs(UnmanagedType.IDispatch)]IAccountRow paramAccountRowObj, ref double paramMMR, ref double paramEMR, ref double paramLMR);
    }


	/// <summary>
    /// Exposes internal .Net object to caller outside of .Net runtime
    /// </summary>
    internal interface IWrapperBase
	{
		/// <summary>
		/// Returns .Net object that is wrapped in this wrapper object
		/// </summary>
		object NativeObj
		{
			get;
		}
	}

	#endregion Interfaces
}
