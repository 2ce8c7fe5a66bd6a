/*
 * Declares a permission query over IDispatch in which every method returns a PermissionStatus.
 * Most methods take one instrument name and cover create, change and delete for each order kind,
 * along with quote and contingency-group actions. The eight trailing checks take no argument at
 * all.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface checks permissions for trading operations.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("66A51B26-7767-41c0-A274-93263F834D1F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPermissionChecker
	{
		/// <summary>
		/// The instrument is passed as a plain string, and every per-instrument check below repeats
		/// this same shape.
		/// </summary>
		[DispId(1610743809)]
		PermissionStatus canCreateMarketOpenOrder( [In] string paramInstrument);
		[DispId(1610743810)]
		PermissionStatus canChangeMarketOpenOrder( [In] string paramInstrument);
		[DispId(1610743811)]
		PermissionStatus canDeleteMarketOpenOrder( [In] string paramInstrument);
		[DispId(1610743812)]
		PermissionStatus canCreateMarketCloseOrder( [In] string paramInstrument);
		[DispId(1610743813)]
		PermissionStatus canChangeMarketCloseOrder( [In] string paramInstrument);
		[DispId(1610743814)]
		PermissionStatus canDeleteMarketCloseOrder( [In] string paramInstrument);
		[DispId(1610743815)]
		PermissionStatus canCreateEntryOrder( [In] string paramInstrument);
		[DispId(1610743816)]
		PermissionStatus canChangeEntryOrder( [In] string paramInstrument);
		[DispId(1610743817)]
		PermissionStatus canDeleteEntryOrder( [In] string paramInstrument);
		/// <summary>
		/// The DispIds jump here from 1610743817 to 1610743824, and later to 1610743840 and
		/// 1610743856. The skipped values belong to no member of this interface, so a new member
		/// needs an ID that is not already listed.
		/// </summary>
		[DispId(1610743824)]
		PermissionStatus canCreateStopLimitOrder( [In] string paramInstrument);
		[DispId(1610743825)]
		PermissionStatus canChangeStopLimitOrder( [In] string paramInstrument);
		[DispId(1610743826)]
		PermissionStatus canDeleteStopLimitOrder( [In] string paramInstrument);
		[DispId(1610743827)]
		PermissionStatus canRequestQuote( [In] string paramInstrument);
		[DispId(1610743828)]
		PermissionStatus canAcceptQuote( [In] string paramInstrument);
		[DispId(1610743829)]
		PermissionStatus canDeleteQuote( [In] string paramInstrument);
		/// <summary>
		/// OCO and OTO creation and the contingency-group actions are checked per instrument, in
		/// the same way as the order actions above.
		/// </summary>
		[DispId(1610743830)]
		PermissionStatus canCreateOCO( [In] string paramInstrument);
		[DispId(1610743831)]
		PermissionStatus canCreateOTO( [In] string paramInstrument);
		[DispId(1610743832)]
		PermissionStatus canJoinToNewContingencyGroup( [In] string paramInstrument);
		[DispId(1610743833)]
		PermissionStatus canJoinToExistingContingencyGroup( [In] string paramInstrument);
		[DispId(1610743840)]
		PermissionStatus canRemoveFromContingencyGroup( [In] string paramInstrument);
		[DispId(1610743841)]
		PermissionStatus canChangeOfferSubscription( [In] string paramInstrument);
		/// <summary>
		/// Net close and net stop/limit orders have their own create, change and delete checks,
		/// separate from the market close and stop/limit checks above.
		/// </summary>
		[DispId(1610743842)]
		PermissionStatus canCreateNetCloseOrder( [In] string paramInstrument);
		[DispId(1610743843)]
		PermissionStatus canChangeNetCloseOrder( [In] string paramInstrument);
		[DispId(1610743844)]
		PermissionStatus canDeleteNetCloseOrder( [In] string paramInstrument);
		[DispId(1610743845)]
		PermissionStatus canCreateNetStopLimitOrder( [In] string paramInstrument);
		[DispId(1610743846)]
		PermissionStatus canChangeNetStopLimitOrder( [In] string paramInstrument);
		[DispId(1610743847)]
		PermissionStatus canDeleteNetStopLimitOrder( [In] string paramInstrument);
		/// <summary>
		/// From here on no instrument argument is passed, so these answers cannot depend on an
		/// instrument.
		/// </summary>
		[DispId(1610743848)]
		PermissionStatus canUseDynamicTrailingForStop();
		[DispId(1610743849)]
		PermissionStatus canUseDynamicTrailingForLimit();
		[DispId(1610743856)]
		PermissionStatus canUseDynamicTrailingForEntryStop();
		[DispId(1610743857)]
		PermissionStatus canUseDynamicTrailingForEntryLimit();
		[DispId(1610743858)]
		PermissionStatus canUseFluctuateTrailingForStop();
		[DispId(1610743859)]
		PermissionStatus canUseFluctuateTrailingForLimit();
		[DispId(1610743860)]
		PermissionStatus canUseFluctuateTrailingForEntryStop();
		[DispId(1610743861)]
		PermissionStatus canUseFluctuateTrailingForEntryLimit();
	}
}
