/*
 * COM dispatch contract for a table manager: it returns a table for a TableType, reports its own
 * status, and can pause and resume updates.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a table manager.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("04D7D4FF-8A57-44D1-B8E3-D66384A94585")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITableManager
	{
		object getTable( [In] TableType tableType);
		TableManagerStatus getStatus();
		void lockUpdates();
		void unlockUpdates();
	}
}
