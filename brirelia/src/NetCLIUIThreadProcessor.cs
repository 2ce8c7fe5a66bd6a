using System;

namespace brirelia
{
	/// <summary>
	/// Provides the environment to synchronize communication across threads.
	/// </summary>
	public abstract class NetCLIUIThreadProcessor
	{
          /// <summary>
          /// Enables to call NetCLIUIThreadProcessor.uiThread from native BrireliaProxy thread. 
          /// </summary>
          /// <param name="evt">handle of an Event. Event is a synchonization object 
          /// allowing one thread to notify another.</param>
		public abstract void post(IntPtr evt);
		public NetCLIUIThreadProcessor(){}
		/// <summary>
		/// Starts null and is public and writable, so callers must check it before use.
		/// </summary>
		public static NetCLIUIThreadProcessor mInstance = null;
	}
}
