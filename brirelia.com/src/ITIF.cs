using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface holds the names of the time in force values.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("F5E0FC4C-759C-40DE-9BE4-404F46BD3687")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITIF
	{
		string DAY {get;}
		string FOK {get;}
		string GTC {get;}
		string IOC {get;}
		string GTD {get;}
	}
}
