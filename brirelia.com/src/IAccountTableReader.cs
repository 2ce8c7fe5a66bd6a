/*
 * Declares the IDispatch interface of a read-only accounts table, adding a typed getRow that
 * returns IAccountRow to the members shared with IGenericTableResponseReader.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents an accounts read-only table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("736E4D58-95AD-453E-889C-DE6E3DBE8300")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAccountTableReader
	{
		IAccountRow getRow( [In] int index);
		/// <summary>
		/// These DispIds match those of IGenericTableResponseReader and ITable, so the shared
		/// members keep the same dispatch IDs on each table interface.
		/// </summary>
		[DispId(1610876417)]
		int Count {get;}
		[DispId(1610876418)]
		TableType Type {get;}
		[DispId(1610876419)]
		ITableColumnCollection Columns {get;}
		[DispId(1610876420)]
		object getCell( [In] int paramRow, [In] int paramColumn);
		[DispId(1610876421)]
		bool isCellValid( [In] int paramRow, [In] int paramColumn);
		[DispId(1610876422)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object getGenericRow( [In] int paramRow);
	}
}
