/*
 * Declares an IDispatch interface of eleven read-only string properties, one per order command
 * name. None carries a DispId, so their dispatch IDs are assigned when the interface is exported.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface holds the names of the order commands.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("81333C51-94C5-4FEC-81C0-261199980051")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICommands
	{
		string CreateOCO {get;}
		string CreateOrder {get;}
		string CreateOTO {get;}
		string DeleteOrder {get;}
		string EditOrder {get;}
		string GetLastOrderUpdate {get;}
		string JoinToExistingContingencyGroup {get;}
		string JoinToNewContingencyGroup {get;}
		string RemoveFromContingencyGroup {get;}
		string SetSubscriptionStatus {get;}
		string UpdateMarginRequirements {get;}
	}
}
