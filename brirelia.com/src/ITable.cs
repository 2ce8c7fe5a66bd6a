/*
 * Declares the IDispatch interface of a live table. It creates iterators, finds rows generically
 * by iterator or column values, and subscribes and unsubscribes ITableListener objects for updates
 * of a given TableUpdateType and for status. It also visits each row through an IEachRowListener
 * and carries the six reader members shared with the read-only tables.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a table with live updates.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("E917824D-BCB6-48F9-8E43-BF211D3165AA")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITable
	{
		/// <summary>
		/// CreateTableIterator returns the type that the getNextGenericRow lookups take as their
		/// iterator argument.
		/// </summary>
		[DispId(1610876168)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		ITableIterator CreateTableIterator();
		/// <summary>
		/// The two multi-value lookups have no DispId, unlike the rest of the interface, so theirs
		/// are assigned at export.
		/// </summary>
		bool getNextGenericRowByMultiColumnValues( [In] int columnCount, [In] object columnNames, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IRow rowObj);
		bool getNextGenericRowByColumnValues( [In] string columnName, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IRow rowObj);
		/// <summary>
		/// Each unsubscribe call takes the same arguments as its matching subscribe call.
		/// </summary>
		[DispId(1610875393)]
		void subscribeUpdate( [In] TableUpdateType paramUpdateType, [In, MarshalAs(UnmanagedType.IDispatch)] ITableListener paramListenerObj);
		[DispId(1610875394)]
		void unsubscribeUpdate( [In] TableUpdateType paramUpdateType, [In, MarshalAs(UnmanagedType.IDispatch)] ITableListener paramListenerObj);
		[DispId(1610875395)]
		void subscribeStatus( [In, MarshalAs(UnmanagedType.IDispatch)] ITableListener paramListenerObj);
		[DispId(1610875396)]
		void unsubscribeStatus( [In, MarshalAs(UnmanagedType.IDispatch)] ITableListener paramListenerObj);
		/// <summary>
		/// forEachRow calls back through IEachRowListener, whose onEachRow receives a row ID string
		/// and the row as IDispatch.
		/// </summary>
		[DispId(1610875397)]
		void forEachRow( [In, MarshalAs(UnmanagedType.IDispatch)] IEachRowListener paramListenerObj);
		/// <summary>
		/// Unlike the isCellChanged of the row interfaces, this one takes both a row and a column
		/// index.
		/// </summary>
		[DispId(1610875398)]
		bool isCellChanged( [In] int paramRow, [In] int paramColumn);
		[DispId(1610875399)]
		bool getNextGenericRow( [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator paramIteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IRow paramRowObj);
		[DispId(1610875400)]
		bool getNextGenericRowByColumnValue( [In] string columnID, [In] object columnValue, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator paramIteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IRow paramRowObj);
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
