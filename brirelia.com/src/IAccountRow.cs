using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a row of the accounts table or of an accounts response.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("B50F4C51-87E1-4DA8-91E5-404B62E32B5B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAccountRow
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
