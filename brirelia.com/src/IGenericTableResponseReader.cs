/*
 * Declares the IDispatch interface implemented by GenericTableResponseReader. Its six members
 * carry the same DispIds as the matching members of the typed table readers and ITable.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a read-only table from a response.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("2D39FE85-E51A-4F34-94D4-7E5161997682")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IGenericTableResponseReader
	{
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
		/// <summary>
		/// getGenericRow returns object marshaled as IDispatch, since the row's actual class
		/// depends on the table.
		/// </summary>
		[DispId(1610876422)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object getGenericRow( [In] int paramRow);
	}
}
