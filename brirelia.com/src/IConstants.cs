/*
 * Declares an IDispatch interface that groups the constant sets ICommands, IOrders, IPeg,
 * ISystemProperties, ITIF and IKeyType, together with a reconnection count and the Buy and Sell
 * strings.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface holds the constants of the library.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("D865731B-BFFB-466F-8A71-542BF03D6E53")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IConstants
	{
		int INIFINITE_NUMBER_OF_RECONNECTIONS {get;}
		ICommands Commands {get;}
		IOrders Orders {get;}
		IPeg Peg {get;}
		ISystemProperties SystemProperties {get;}
		ITIF TIF {get;}
		IKeyType KeyType {get;}
		string Buy {get;}
		string Sell {get;}
	}
}
