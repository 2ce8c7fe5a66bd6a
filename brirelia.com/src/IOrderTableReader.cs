/*
 * Declares a read-only view of order rows over IDispatch. getRow returns IOrderRow by index, and
 * every other member reuses the DispId that IOrderTable gives the member of the same name.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents orders read-only table.
	/// @see IOrderTable
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("E12CF74F-D324-4381-B4D9-E68B90D34493")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOrderTableReader {

         /// <summary>
         /// Has no DispId, so COM assigns its dispatch ID, and it returns IOrderRow rather than
         /// IOrderTableRow.
         /// </summary>
         IOrderRow getRow( [In] int index);

         [DispId(1610876417)]		
		 int Count {get;}
		[DispId(1610876418)]
		TableType Type {get;}
		[DispId(1610876419)]
		ITableColumnCollection Columns {get;}
		[DispId(1610876420)]
		object getCell (  [In] int paramRow, [In] int paramColumn);
		[DispId(1610876421)]
		bool isCellValid(  [In] int paramRow, [In] int paramColumn);
		[DispId(1610876422)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object getGenericRow (  [In] int paramRow);
		
    }

}
