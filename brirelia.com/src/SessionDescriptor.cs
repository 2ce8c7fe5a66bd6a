/*
 * Wraps a native session descriptor and exposes its identifier, name, description and whether a
 * PIN is required, with each property reading straight through to the native object and nothing
 * cached.
 */
namespace brirelia.com
{
    internal class SessionDescriptor: brirelia.com.ISessionDescriptor , brirelia.com.IWrapperBase
    {
        private brirelia.O2GSessionDescriptor mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal SessionDescriptor(brirelia.O2GSessionDescriptor netObj, brirelia.com.Session session)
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
        
        internal brirelia.O2GSessionDescriptor NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public string Id
        {
            get
            {
                return this.mNetObj.Id;
            }
        }
        
        public string Name
        {
            get
            {
                return this.mNetObj.Name;
            }
        }
        
        public string Description
        {
            get
            {
                return this.mNetObj.Description;
            }
        }
        
        /// <summary>
        /// Read from the native descriptor on each access; the wrapper stores no copy of this or
        /// any other of its values.
        /// </summary>
        public bool RequiresPin
        {
            get
            {
                return this.mNetObj.RequiresPin;
            }
        }
    }
}
