/*
 * Declares the IDispatch interface of the accounts table. getRow returns an IAccountTableRow
 * directly; the other lookups return a bool and hand the row back through an out parameter
 * marshaled as IDispatch.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents an accounts table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("B6ADFF97-5F26-40AB-BA3D-746423DB712F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAccountTable
	{
		/// <summary>
		/// columnNames and columnValues are typed object, so they travel as VARIANTs, with
		/// columnCount passed alongside them.
		/// </summary>
		bool getNextRowByMultiColumnValues( [In] int columnCount, [In] object columnNames, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IAccountTableRow rowObj);
		bool getNextRowByColumnValues( [In] string columnName, [In] object columnValues, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IAccountTableRow rowObj);
		/// <summary>
		/// Members here carry no DispId, so their dispatch IDs are assigned when the interface is
		/// exported.
		/// </summary>
		IAccountTableRow getRow( [In] int index);
		bool getNextRow( [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IAccountTableRow rowObj);
		bool findRow( [In] string id, [Out, MarshalAs(UnmanagedType.IDispatch)] out IAccountTableRow rowObj);
		bool getNextRowByColumnValue( [In] string columnID, [In] object columnValueAsVariant, [In, MarshalAs(UnmanagedType.IDispatch)] ITableIterator iteratorObj, [Out, MarshalAs(UnmanagedType.IDispatch)] out IAccountTableRow rowObj);
	}
}
