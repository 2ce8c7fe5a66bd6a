using System;

namespace brirelia
{
    /// <summary>
    /// Object serves as a factory of O2GTimeframe objects. 
    /// It is obtained from the O2GTableManagerImpl object. 
    /// Object of this class provides methods to get all 
    /// available timeframes and create custom timeframes.
    /// </summary>
    /// <remarks>Timeframe is an object that describes the timeframe. You can get the object 
    /// from O2GTimeframeFactory. You can set it to the O2GMarketDataSnaphotImpl or 
    /// O2GOpenPositionsImpl objects in order to specify which timeframe you want to receive.
    /// </remarks>
    public sealed class O2GTimeframeFactory
    {
        /// <summary>
        /// Create timeframe instance. Implementation object should be created by factory.
        /// </summary>
        /// <returns>Returns new O2GTimeframe object.</returns>
        public static O2GTimeframe createTimeframe(IO2GTimeframeImpl implementation)
        {
            // A null implementation gives null rather than a wrapper, so callers must check the
            // result.
            if (implementation != null)
                return new O2GTimeframe(implementation);
            return null;
        }

        /// <summary>
        /// The private constructor means the class is used only through its static method.
        /// </summary>
        private O2GTimeframeFactory()
        {
        }
    }
}
