using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a column of a table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("0E3FF86A-9805-49CE-A6A3-76DF459556BC")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITableColumn
	{
		string ID {get;}
		TableColumnType ColumnType {get;}
	}
}
