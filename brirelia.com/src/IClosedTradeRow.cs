using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a row of the closed trades table or of a closed trades response.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("BB67837E-08D2-41E8-BD14-4D430173AEB7")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IClosedTradeRow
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
