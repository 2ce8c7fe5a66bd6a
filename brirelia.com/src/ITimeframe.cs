using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a timeframe of market data.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("FA4646B6-00BE-4F16-95CB-2C509434A17B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITimeframe
	{
		TimeframeUnit Unit {get;}
		int Size {get;}
		string ID {get;}
	}
}
