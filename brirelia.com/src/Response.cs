/*
 * Wraps a native response and exposes its request ID and response type, reading both from the
 * native object on each access.
 */
namespace brirelia.com
{
using System;

    
    internal class Response: brirelia.com.IResponse , brirelia.com.IWrapperBase
    {
        private brirelia.O2GResponse mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal Response(brirelia.O2GResponse netObj, brirelia.com.Session session)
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
        
        internal brirelia.O2GResponse NativeObject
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
        
        /// <summary>
        /// The native type is converted to ResponseType by underlying value. ResponseReaderFactory
        /// receives this wrapper as IResponse and unwraps it by casting back to Response.
        /// </summary>
        public  brirelia.com.ResponseType Type
        {
            get
            {
                return (brirelia.com.ResponseType)this.mNetObj.Type;
            }
        }
    }
}
