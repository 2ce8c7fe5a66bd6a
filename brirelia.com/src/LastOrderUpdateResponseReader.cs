/*
 * Wraps a native last-order-update reader and exposes its order row and update kind through
 * ILastOrderUpdateResponseReader, building a fresh wrapper on each read instead of caching one.
 */
namespace brirelia.com
{
    internal class LastOrderUpdateResponseReader: brirelia.com.ILastOrderUpdateResponseReader , brirelia.com.IWrapperBase
    {
        private brirelia.O2GLastOrderUpdateResponseReader mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal LastOrderUpdateResponseReader(brirelia.O2GLastOrderUpdateResponseReader netObj, brirelia.com.Session session)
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
        
        internal brirelia.O2GLastOrderUpdateResponseReader NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public  brirelia.com.IOrderRow Order
        {
            get
            {
                // Each read wraps the native Order in a new OrderRow sharing this reader's
                // session, passes it through Utils.CheckWrapperForNativeNull and casts the result
                // to IOrderRow, so two reads return different wrapper instances.
                return ((brirelia.com.IOrderRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OrderRow(this.mNetObj.Order, this.mSession))));
            }
        }
        
        public  brirelia.com.TableUpdateType UpdateType
        {
            get
            {
                // The enum is converted by underlying integer value; a native value with no
                // matching TableUpdateType member passes through unchanged as a number.
                return (brirelia.com.TableUpdateType)this.mNetObj.UpdateType;
            }
        }
    }
}
