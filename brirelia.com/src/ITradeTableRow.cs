/*
 * COM dispatch contract for a row of the trades table: the cell access of ITradeRow under the same
 * DispIds, plus the PL, GrossPL, Close, Stop and Limit values.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a row in the trades table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("39606855-BE4E-48B9-A79D-0E1C64F2D633")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITradeTableRow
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
		double GrossPL {get;}
		double Close {get;}
		double Stop {get;}
		double Limit {get;}
	}
}
