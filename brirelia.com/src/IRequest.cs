/*
 * Describes a request as a tree: RequestID names it, and getChildRequest returns child requests by
 * index, with ChildrenCount giving their number.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents request.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("C76E9FF8-F3AB-4838-A717-CC97A2CC66C0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRequest
	{
		[DispId(1610743809)]
		string RequestID {get;}
		[DispId(1610743810)]
		int ChildrenCount {get;}
		/// <summary>
		/// Returns IRequest again, so a child can itself have children.
		/// </summary>
		[DispId(1610743811)]
		IRequest getChildRequest( [In] int index);
	}
}
