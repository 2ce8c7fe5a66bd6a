namespace brirelia.com
{
    /// <summary>
    /// Wraps a native value map, the parameter set used to build order requests.
    /// </summary>
    internal class ValueMap: brirelia.IValueMap , brirelia.IWrapperBase
    {
        private brirelia.O2GValueMap mNetObj;
        
        private brirelia.com.Session mSession;
        
        /// <summary>
        /// Both arguments are stored as given; no null check, so a null native map fails only when
        /// first used.
        /// </summary>
        internal ValueMap(brirelia.O2GValueMap netObj, brirelia.com.Session session)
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
        
        internal brirelia.O2GValueMap NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public  void setString(brirelia.RequestParamsEnum paramName, string paramValue)
        {
            this.mNetObj.setString(paramName, paramValue);
        }
        
        /// <summary>
        /// The cast to double is a no-op kept from the generated pattern; the value reaches the
        /// native setter unchanged.
        /// </summary>
        public  void setDouble(brirelia.RequestParamsEnum paramName, double paramValue)
        {
            this.mNetObj.setDouble(paramName, ((double)(paramValue)));
        }
        
        public  void setInt(brirelia.RequestParamsEnum paramName, int paramValue)
        {
            this.mNetObj.setInt(paramName, paramValue);
        }
        
        public  void setBoolean(brirelia.RequestParamsEnum paramName, bool paramValue)
        {
            this.mNetObj.setBoolean(paramName, paramValue);
        }
        
        /// <summary>
        /// The clone gets a fresh wrapper sharing this session; a null native clone becomes
        /// whatever CheckWrapperForNativeNull returns for it.
        /// </summary>
        public  brirelia.IValueMap clone()
        {
            return ((brirelia.IValueMap)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.ValueMap(this.mNetObj.clone(), this.mSession))));
        }
        
        public  void clear()
        {
            this.mNetObj.clear();
        }
        
        public int ChildrenCount
        {
            get
            {
                return this.mNetObj.ChildrenCount;
            }
        }
        
        /// <summary>
        /// Index range is not checked here; out-of-range handling belongs to the native getChild.
        /// </summary>
        public  brirelia.IValueMap getChild(int paramIndex)
        {
            return ((brirelia.IValueMap)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.ValueMap(this.mNetObj.getChild(paramIndex), this.mSession))));
        }
        
        /// <summary>
        /// The argument must be this class, not just any IValueMap; any other implementation throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public  void appendChild(brirelia.IValueMap paramValueMapObj)
        {
            brirelia.O2GValueMap netValueMapObj;
            netValueMapObj = ((brirelia.com.ValueMap)(paramValueMapObj)).NativeObject;
            this.mNetObj.appendChild(netValueMapObj);
        }
    }
}
