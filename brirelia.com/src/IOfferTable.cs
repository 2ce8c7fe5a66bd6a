/*
 * Declares the IDispatch interface of the offers table. getRow returns an IOfferTableRow directly;
 * the lookups by ID, iterator or column values return a bool and give the row through an out
 * parameter marshaled as IDispatch.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents an offers table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("22CA6748-EA10-4AF6-B5FD-F1A9DB736F23")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOfferTable
	{
		/// <summary>
		/// Column names and values come in as object, that is as VARIANTs, so the COM client picks
		/// their shape.
		/// </summary>
		bool getNextRowByMultiColumnValues( [In] int columnCount, [In] object columnNames, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IOfferTableRow rowObj);
		bool getNextRowByColumnValues( [In] string columnName, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IOfferTableRow rowObj);
		/// <summary>
		/// getRow takes an index and returns the row itself rather than through an out parameter.
		/// </summary>
		IOfferTableRow getRow( [In] int index);
		bool getNextRow( [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IOfferTableRow rowObj);
		bool findRow( [In] string id, [Out, MarshalAs(UnmanagedType.IDispatch)] out IOfferTableRow rowObj);
		bool getNextRowByColumnValue( [In] string columnID, [In] object columnValueAsVariant, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IOfferTableRow rowObj);
	}
}
