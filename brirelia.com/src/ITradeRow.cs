using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a row of the trades table or of a trades response.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("B1574EFA-62FC-43ED-9774-B91FFAEB96F4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITradeRow
	{
		[DispId(1610874881)]
		object getCell( [In] int paramColumn);
		[DispId(1610874882)]
		bool isCellChanged( [In] int paramColumn);
		[DispId(1610874883)]
		TableType TableType {get;}
		[DispId(1610874884)]
		ITableColumnCollection Columns {get;}
	}
}
