using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a row in the closed trades table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("5AC7C2F6-D122-451B-9E41-A202649DF0F8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IClosedTradeTableRow
	{
		[DispId(1610874881)]
		object getCell( [In] int paramColumn);
		[DispId(1610874882)]
		bool isCellChanged( [In] int paramColumn);
		[DispId(1610874883)]
		TableType TableType {get;}
		[DispId(1610874884)]
		ITableColumnCollection Columns {get;}
		double PL {get;}
	}
}
