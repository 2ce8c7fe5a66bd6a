/*
 * Exposes the two read-only string properties of a peg, FromClose and FromOpen, over IDispatch.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents peg settings.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("F24E1E46-C387-443a-A404-5FFD298D0C2E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPeg
	{
		/// <summary>
		/// Neither property has a DispId, so COM assigns their dispatch IDs.
		/// </summary>
		string FromClose {get;}
		string FromOpen {get;}
	}
}
