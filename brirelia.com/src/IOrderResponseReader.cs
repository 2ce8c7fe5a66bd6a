using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a reader of order responses.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("6E799F04-F95F-49CD-8762-7C19F3FABFD3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOrderResponseReader
	{
		string OrderID {get;}
		bool isUnderDealerIntervention();
	}
}
