/*
 * Declares the IDispatch interface of a message row. It has the four shared row members with their
 * usual DispIds, plus read-only properties MsgID, Time, From, Type, Feature, Text, Subject and
 * HTMLFragmentFlag.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a message row.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("F5243C31-C73B-4EB6-8694-88F090E8002F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMessageRow
	{
		[DispId(1610874881)]
		object getCell( [In] int paramColumn);
		[DispId(1610874882)]
		bool isCellChanged( [In] int paramColumn);
		[DispId(1610874883)]
		TableType TableType {get;}
		[DispId(1610874884)]
		ITableColumnCollection Columns {get;}
		string MsgID {get;}
		DateTime Time {get;}
		string From {get;}
		string Type {get;}
		string Feature {get;}
		string Text {get;}
		string Subject {get;}
		bool HTMLFragmentFlag {get;}
	}
}
