/*
 * Wraps a native order response reader, exposing the order ID it carries and whether the order is
 * under dealer intervention, each read straight from the native object.
 */
namespace brirelia.com
{
    internal class OrderResponseReader: brirelia.com.IOrderResponseReader , brirelia.com.IWrapperBase
    {
        private brirelia.O2GOrderResponseReader mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal OrderResponseReader(brirelia.O2GOrderResponseReader netObj, brirelia.com.Session session)
        {
            this.mSession = session;
            this.mNetObj = netObj;
        }
        
        object brirelia.com.IWrapperBase.NativeObj
        {
            get
            {
                return mNetObj;
            }
        }
        
        internal brirelia.O2GOrderResponseReader NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public string OrderID
        {
            get
            {
                return this.mNetObj.OrderID;
            }
        }
        
        /// <summary>
        /// A method rather than a property, mirroring the native call; the result is not cached, so
        /// each call asks the native reader again.
        /// </summary>
        public  bool isUnderDealerIntervention()
        {
            return this.mNetObj.isUnderDealerIntervention();
        }
    }
}
