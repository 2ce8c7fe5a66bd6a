/*
 * Supplies three key-type names as constant strings through IKeyType, with no native object behind
 * them, so both native accessors return null.
 */
namespace brirelia.com
{
    internal class KeyType: brirelia.com.IKeyType , brirelia.com.IWrapperBase
    {
        private brirelia.com.Session mSession;
        
        internal KeyType(brirelia.com.Session session)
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
        
        internal brirelia.Constants.KeyType NativeObject
        {
            get
            {
                return null;
            }
        }
        
        public string OrderID
        {
            get
            {
                return "OrderID";
            }
        }
        
        /// <summary>
        /// Unlike OrderID, these literals differ from their property names: RequestID yields
        /// "OrderQID" and RequestTXT yields "OrderQTXT".
        /// </summary>
        public string RequestID
        {
            get
            {
                return "OrderQID";
            }
        }
        
        public string RequestTXT
        {
            get
            {
                return "OrderQTXT";
            }
        }
    }
}
