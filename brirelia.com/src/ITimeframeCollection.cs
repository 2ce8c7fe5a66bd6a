using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a collection of timeframes.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("D37D19E7-1714-49EE-8E0A-7D0F4A93AB0E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITimeframeCollection
	{
		ITimeframe getByID( [In] string timeFrameID);
		ITimeframe @get( [In] int index);
		int Count {get;}
	}
}
