/*
 * Declares the IDispatch interface of a read-only messages table, whose typed getRow returns
 * IMessageRow alongside the six members shared with the other table readers.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a messages read-only table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("4F1D83AE-E8E7-4E2A-AE8C-B49D9E5B9F6B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMessageTableReader
	{
		/// <summary>
		/// Only getRow lacks a DispId here, so its dispatch ID is assigned at export.
		/// </summary>
		IMessageRow getRow( [In] int index);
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
