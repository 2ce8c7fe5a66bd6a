/*
 * Declares an IDispatch interface that, per table type, reports whether the table is loaded by
 * default and gives a refresh response. It also hands out the system properties response, a
 * permission checker and a trading settings provider.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface holds the rules that apply after login.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("D383B075-5AA0-45AC-B05D-C09EFB77E16E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ILoginRules
	{
		bool isTableLoadedByDefault( [In] TableType paramTable);
		IResponse getTableRefreshResponse( [In] TableType paramTable);
		IResponse getSystemPropertiesResponse();
		IPermissionChecker getPermissionChecker();
		ITradingSettingsProvider getTradingSettingsProvider();
	}
}
