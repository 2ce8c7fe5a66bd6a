/*
 * Declares an IDispatch interface whose read-only string properties each give the name of a system
 * property, in the string form that ISystemPropertiesReader.getProperty takes.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface holds the names of the system properties.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("2AE957ED-EB0C-4FAD-9739-0B051D324E76")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISystemProperties
	{
		/// <summary>
		/// None of these properties carries a DispId, so their dispatch IDs are assigned at export
		/// in declaration order. Inserting a member shifts the IDs of every member after it for
		/// clients that cached them.
		/// </summary>
		string BASE_CRNCY {get;}
		string BASE_UNIT_SIZE {get;}
		string BASE_CRNCY_PRECISION {get;}
		string BASE_CRNCY_SYMBOL {get;}
		string BASE_TIME_ZONE {get;}
		string COND_DIST {get;}
		string COND_DIST_ENTRY {get;}
		string CP_170 {get;}
		string CP_171 {get;}
		string CP_172 {get;}
		string CP_86 {get;}
		string CP_88 {get;}
		string CP_89 {get;}
		string CP_94 {get;}
		string END_TRADING_DAY {get;}
		string FORCE_PASSWORD_CHANGE {get;}
		string MARKET_OPEN {get;}
		string PEGGED_STOP_LIMIT_DISABLED {get;}
		string QUERYDEPTH_0 {get;}
		string QUERYDEPTH_1 {get;}
		string QUERYDEPTH_2 {get;}
		string QUERYDEPTH_3 {get;}
		string QUERYDEPTH_4 {get;}
		string QUERYDEPTH_5 {get;}
		string QUERYDEPTH_6 {get;}
		string QUERYDEPTH_7 {get;}
		string QUERYDEPTH_8 {get;}
		string QUERYDEPTH_h2 {get;}
		string QUERYDEPTH_h3 {get;}
		string QUERYDEPTH_h4 {get;}
		string QUERYDEPTH_h6 {get;}
		string QUERYDEPTH_h8 {get;}
		string SERVER_TIME_UTC {get;}
		string SupportTickVolume {get;}
		string TP_170 {get;}
		string TP_171 {get;}
		string TP_172 {get;}
		string TP_86 {get;}
		string TP_88 {get;}
		string TP_89 {get;}
		string TP_94 {get;}
		string TRAILING_DYNAMIC {get;}
		string TRAILING_FLUCTUATE {get;}
		string TRAILING_FLUCTUATE_PTS_MAX {get;}
		string TRAILING_FLUCTUATE_PTS_MIN {get;}
	}
}
