/*
 * Publishes a fixed table of order-type codes as string properties of IOrders. Each property
 * returns a short literal code rather than its own name, and no native object stands behind the
 * wrapper, so both native accessors return null.
 */
namespace brirelia.com
{
    internal class Orders: brirelia.com.IOrders , brirelia.com.IWrapperBase
    {
        private brirelia.com.Session mSession;
        
        internal Orders(brirelia.com.Session session)
        {
            this.mSession = session;
        }
        
        object brirelia.com.IWrapperBase.NativeObj
        {
            get
            {
                return null;
            }
        }
        
        internal brirelia.Constants.Orders NativeObject
        {
            get
            {
                return null;
            }
        }
        
        /// <summary>
        /// Codes are case-sensitive literals, and several share a first letter: MarketClose is "C",
        /// CloseLimit "CL" and MarketCloseRange "CR". Code that compares them must therefore match
        /// the whole string, not a prefix.
        /// </summary>
        public string MarketCloseRange
        {
            get
            {
                return "CR";
            }
        }
        
        public string Entry
        {
            get
            {
                return "E";
            }
        }
        
        public string Limit
        {
            get
            {
                return "L";
            }
        }
        
        public string OpenLimit
        {
            get
            {
                return "OL";
            }
        }
        
        public string CloseLimit
        {
            get
            {
                return "CL";
            }
        }
        
        public string LimitEntry
        {
            get
            {
                return "LE";
            }
        }
        
        public string MarketClose
        {
            get
            {
                return "C";
            }
        }
        
        /// <summary>
        /// MarketOpen returns "O", the same literal that Peg.FromOpen returns, so a bare "O" does
        /// not by itself show which of the two sets it came from.
        /// </summary>
        public string MarketOpen
        {
            get
            {
                return "O";
            }
        }
        
        public string MarketOpenRange
        {
            get
            {
                return "OR";
            }
        }
        
        public string Stop
        {
            get
            {
                return "S";
            }
        }
        
        public string StopEntry
        {
            get
            {
                return "SE";
            }
        }
        
        public string TrueMarketClose
        {
            get
            {
                return "CM";
            }
        }
        
        public string TrueMarketOpen
        {
            get
            {
                return "OM";
            }
        }
    }
}
