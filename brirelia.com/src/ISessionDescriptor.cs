/*
 * Read-only description of one trading session: its id, name, description and whether a PIN is
 * required.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface describes trading session.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("C8B15ACD-41AD-4ee1-8612-33025D0FFFBF")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISessionDescriptor
	{
		/// <summary>
		/// Id is a string, like the session id that ISession.setTradingSession takes.
		/// </summary>
		string Id {get;}
		string Name {get;}
		string Description {get;}
		bool RequiresPin {get;}
	}
}
