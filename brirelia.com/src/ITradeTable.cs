/*
 * COM dispatch contract for searching the trades table. The getNext methods take an ITableIterator
 * that holds the search position, return whether a row was found and hand that row back through
 * the out parameter; findRow looks a row up by its ID and getRow by its index.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a trades table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("2D01E1DA-9F3C-4457-A22A-98D3EF4C30A0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITradeTable
	{
		bool getNextRowByMultiColumnValues( [In] int columnCount, [In] object columnNames, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out ITradeTableRow rowObj);
		bool getNextRowByColumnValues( [In] string columnName, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out ITradeTableRow rowObj);
		ITradeTableRow getRow( [In] int index);
		bool getNextRow( [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out ITradeTableRow rowObj);
		bool findRow( [In] string id, [Out, MarshalAs(UnmanagedType.IDispatch)] out ITradeTableRow rowObj);
		bool getNextRowByColumnValue( [In] string columnID, [In] object columnValueAsVariant, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out ITradeTableRow rowObj);
	}
}
