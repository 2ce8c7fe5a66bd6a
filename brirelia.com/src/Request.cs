/*
 * Wraps a native request, exposing its ID and its child requests; children are reached by index
 * and each comes back as a new Request wrapper bound to the same session.
 */
namespace brirelia.com
{
    internal class Request: brirelia.com.IRequest , brirelia.com.IWrapperBase
    {
        private brirelia.O2GRequest mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal Request(brirelia.O2GRequest netObj, brirelia.com.Session session)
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
        
        internal brirelia.O2GRequest NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public string RequestID
        {
            get
            {
                return this.mNetObj.RequestID;
            }
        }
        
        public int ChildrenCount
        {
            get
            {
                return this.mNetObj.ChildrenCount;
            }
        }
        
        /// <summary>
        /// The index goes to the native getChildRequest unchanged; its result is wrapped in a new
        /// Request, passed through Utils.CheckWrapperForNativeNull and cast, so repeated calls for
        /// one index yield separate wrapper objects.
        /// </summary>
        public  brirelia.com.IRequest getChildRequest(int index)
        {
            return ((brirelia.com.IRequest)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.Request(this.mNetObj.getChildRequest(index), this.mSession))));
        }
    }
}
