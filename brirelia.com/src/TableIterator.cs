/*
 * Wraps a native table iterator whose only operation here is reset, which forwards to the native
 * iterator; the wrapper keeps no position of its own.
 */
namespace brirelia.com
{
    internal class TableIterator: brirelia.com.ITableIterator , brirelia.com.IWrapperBase
    {
        /// <summary>
        /// Native iterator that holds the position reset acts on.
        /// </summary>
        private brirelia.O2GTableIterator mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal TableIterator(brirelia.O2GTableIterator netObj, brirelia.com.Session session)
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
        
        internal brirelia.O2GTableIterator NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public  void reset()
        {
            this.mNetObj.reset();
        }
    }
}
