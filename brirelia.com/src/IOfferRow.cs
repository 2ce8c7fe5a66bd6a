using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a row of the offers table or of an offers response.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("A2C23A6E-CCAB-42A8-AA31-4F4C59F5294F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOfferRow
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
