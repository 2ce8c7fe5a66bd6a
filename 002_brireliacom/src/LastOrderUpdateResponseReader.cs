namespace brirelia.com
{
    /// <summary>
    /// Reader for the reply to the GetLastOrderUpdate command.
    /// </summary>
    internal class LastOrderUpdateResponseReader: brirelia.ILastOrderUpdateResponseReader , brirelia.IWrapperBase
    {
        private brirelia.O2GLastOrderUpdateResponseReader mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal LastOrderUpdateResponseReader(brirelia.O2GLastOrderUpdateResponseReader netObj, brirelia.com.Session session)
        {
            this.mSession = session;
            this.mNetObj = netObj;
        }
        
        object brirelia.IWrapperBase.NativeObj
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
        
        /// <summary>
        /// A new row wrapper is built on every read, so compare row contents, not wrapper
        /// references.
        /// </summary>
        public  brirelia.IOrderRow Order
        {
            get
            {
                return ((brirelia.IOrderRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OrderRow(this.mNetObj.Order, this.mSession))));
            }
        }
        
        /// <summary>
        /// Tells whether the order was inserted, updated or deleted.
        /// </summary>
        public  brirelia.TableUpdateType UpdateType
        {
            get
            {
                return this.mNetObj.UpdateType;
            }
        }
    }
}
