using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a converter between time zones.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("C05B6A57-6E4B-40DD-9088-035BF133A7D6")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITimeConverter
	{
		DateTime convert( [In] DateTime paramDate, [In] TimeConverterTimeZone paramFrom, [In] TimeConverterTimeZone paramTo);
	}
}
