using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a position of a search in a table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("3B9D17F1-7E0B-4584-B8EB-045B39BB3F38")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITableIterator
	{
		void reset();
	}
}
