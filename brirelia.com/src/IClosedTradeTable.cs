/*
 * Declares the IDispatch interface of the closed trades table. getRow returns an
 * IClosedTradeTableRow directly; the other lookups return a bool and hand the row back through an
 * out parameter marshaled as IDispatch.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a closed trades table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("FE4FC6D5-AA4A-4837-AA5A-FD3F093F7E58")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IClosedTradeTable
	{
		/// <summary>
		/// columnNames and columnValues are typed object, so they travel as VARIANTs whose contents
		/// the COM client chooses.
		/// </summary>
		bool getNextRowByMultiColumnValues( [In] int columnCount, [In] object columnNames, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IClosedTradeTableRow rowObj);
		bool getNextRowByColumnValues( [In] string columnName, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IClosedTradeTableRow rowObj);
		IClosedTradeTableRow getRow( [In] int index);
		bool getNextRow( [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IClosedTradeTableRow rowObj);
		bool findRow( [In] string id, [Out, MarshalAs(UnmanagedType.IDispatch)] out IClosedTradeTableRow rowObj);
		/// <summary>
		/// columnValueAsVariant is object, marshaled as a VARIANT, so one value of any column type
		/// can be passed.
		/// </summary>
		bool getNextRowByColumnValue( [In] string columnID, [In] object columnValueAsVariant, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IClosedTradeTableRow rowObj);
	}
}
