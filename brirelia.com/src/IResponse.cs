using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a response to a request.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("29F8F045-BC09-4188-8AE3-77A351BDCFAF")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IResponse
	{
		string RequestID {get;}
		ResponseType Type {get;}
	}
}
