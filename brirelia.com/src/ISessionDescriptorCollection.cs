using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents collection of session descriptors.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("4BD2E1B5-307B-414c-A255-2041511ED1B8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISessionDescriptorCollection
	{
		/// <summary>
		/// Valid indexes for Item run from 0 to Count minus 1.
		/// </summary>
		int Count {get;}
		ISessionDescriptor Item( [In] int paramIndex);
	}
}
