/*
 * Listener for session status: SessionStatusChanged reports a SessionStatusCode, and LoginFailed
 * reports an error string.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface receives session status notifications.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("A67B15F3-162D-4b6c-ACEC-CDDB177C5B18")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISessionStatus
	{
		/// <summary>
		/// ISession.subscribeSessionStatus takes this interface, and ISessionCallback reuses both
		/// of its DispIds.
		/// </summary>
		[DispId(1610744321)]
		void SessionStatusChanged( [In] SessionStatusCode status);
		[DispId(1610743810)]
		void LoginFailed( [In] string paramError);
	}
}
