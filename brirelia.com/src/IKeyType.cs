using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface holds the names of the order key types.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("8194750D-CE74-4851-9773-5A3F90E0CD79")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IKeyType
	{
		string OrderID {get;}
		string RequestID {get;}
		string RequestTXT {get;}
	}
}
