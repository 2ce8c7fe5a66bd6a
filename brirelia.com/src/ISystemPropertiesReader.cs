using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a reader of system properties responses.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("50EDA116-A445-4B0F-8F12-FC539D16853A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISystemPropertiesReader
	{
		string getProperty( [In] string paramName);
	}
}
