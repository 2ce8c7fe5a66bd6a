/*
 * Declares the COM contract, over IDispatch only, for an order table. An iterator from
 * CreateTableIterator is passed back into the getNext* lookups, which answer with a bool and an
 * out row: either the typed IOrderTableRow or the generic IRow. Listeners subscribe and
 * unsubscribe for updates or status, and cells are reached by row and column index. The last six
 * DispIds are the same values IOrderTableReader gives its members of the same names.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents order table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("9ED1E200-0C25-4db4-9FD8-B5D66A33A0B1")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOrderTable
	{
		/// <summary>
		/// The members below that carry no DispId get their dispatch IDs from COM; adding or
		/// reordering them can change the IDs that late-bound clients resolved by name.
		/// </summary>
		[DispId(1610876168)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		ITableIterator CreateTableIterator();
		/// <summary>
		/// columnNames and columnValues are typed object, so they cross COM as VARIANTs, and
		/// columnCount travels separately from them.
		/// </summary>
		bool getNextGenericRowByMultiColumnValues( [In] int columnCount, [In] object columnNames, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IRow rowObj);
		/// <summary>
		/// Single-column form of the lookup above: one columnName string paired with a VARIANT of
		/// values.
		/// </summary>
		bool getNextGenericRowByColumnValues( [In] string columnName, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IRow rowObj);
		/// <summary>
		/// Takes the same inputs as getNextGenericRowByMultiColumnValues, but the out row is the
		/// typed IOrderTableRow instead of IRow.
		/// </summary>
		bool getNextRowByMultiColumnValues( [In] int columnCount, [In] object columnNames, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IOrderTableRow rowObj);
		bool getNextRowByColumnValues( [In] string columnName, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IOrderTableRow rowObj);
		/// <summary>
		/// Reads a typed row by index with no iterator, unlike the getNext* members.
		/// </summary>
		IOrderTableRow getRow( [In] int index);
		bool getNextRow( [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IOrderTableRow rowObj);
		/// <summary>
		/// Looks a row up by a string id instead of by position or column value.
		/// </summary>
		bool findRow(  [In] string id, [Out, MarshalAs(UnmanagedType.IDispatch)] out IOrderTableRow rowObj);
		bool getNextRowByColumnValue( [In] string columnID, [In] object columnValueAsVariant, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IOrderTableRow rowObj);
		/// <summary>
		/// unsubscribeUpdate below takes the same TableUpdateType and listener pair as this method.
		/// </summary>
		[DispId(1610875393)]
		void subscribeUpdate (  [In] TableUpdateType paramUpdateType, [In, MarshalAs(UnmanagedType.IDispatch)] ITableListener paramListenerObj);
		[DispId(1610875394)]
		void unsubscribeUpdate (  [In] TableUpdateType paramUpdateType, [In, MarshalAs(UnmanagedType.IDispatch)] ITableListener paramListenerObj);
		[DispId(1610875395)]
		void subscribeStatus (  [In, MarshalAs(UnmanagedType.IDispatch)] ITableListener paramListenerObj);
		[DispId(1610875396)]
		void unsubscribeStatus (  [In, MarshalAs(UnmanagedType.IDispatch)] ITableListener paramListenerObj);
		[DispId(1610875397)]
		void forEachRow (  [In, MarshalAs(UnmanagedType.IDispatch)] IEachRowListener paramListenerObj);
		/// <summary>
		/// Addresses a cell by row and column index, the same pair that getCell and isCellValid
		/// take.
		/// </summary>
		[DispId(1610875398)]
		bool isCellChanged(  [In] int paramRow, [In] int paramColumn);
		[DispId(1610875399)]
		bool getNextGenericRow (  [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator paramIteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IRow paramRowObj);
		[DispId(1610875400)]
		bool getNextGenericRowByColumnValue (  [In] string columnID, [In] object columnValue, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator paramIteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IRow paramRowObj);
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
		/// <summary>
		/// Returns object marshaled as IDispatch rather than IRow, so the caller receives an
		/// untyped dispatch pointer.
		/// </summary>
		[DispId(1610876422)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object getGenericRow (  [In] int paramRow);
	}

}
