/*
 * Wraps a native value map that collects typed request parameters and child maps. Setters convert
 * RequestParamsEnum to the native parameter enum by integer value and store through the native
 * map. clone and getChild hand back new ValueMap wrappers, while appendChild unwraps its argument
 * before adding it. RequestFactory.createOrderRequest consumes a filled map by unwrapping it the
 * same way.
 */
namespace brirelia.com
{
    internal class ValueMap: brirelia.com.IValueMap , brirelia.com.IWrapperBase
    {
        private brirelia.O2GValueMap mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal ValueMap(brirelia.O2GValueMap netObj, brirelia.com.Session session)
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
        
        internal brirelia.O2GValueMap NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public  void setString(brirelia.com.RequestParamsEnum paramName, string paramValue)
        {
            // The parameter name is cast by integer value, so each RequestParamsEnum member must
            // have the same number as its native counterpart, or a different parameter gets set.
            this.mNetObj.setString((brirelia.O2GRequestParamsEnum)paramName, paramValue);
        }
        
        public  void setDouble(brirelia.com.RequestParamsEnum paramName, double paramValue)
        {
            this.mNetObj.setDouble((brirelia.O2GRequestParamsEnum)paramName, paramValue);
        }
        
        public  void setInt(brirelia.com.RequestParamsEnum paramName, int paramValue)
        {
            this.mNetObj.setInt((brirelia.O2GRequestParamsEnum)paramName, paramValue);
        }
        
        public  void setBoolean(brirelia.com.RequestParamsEnum paramName, bool paramValue)
        {
            this.mNetObj.setBoolean((brirelia.O2GRequestParamsEnum)paramName, paramValue);
        }
        
        public  brirelia.com.IValueMap clone()
        {
            // The native clone result is wrapped in a new ValueMap on the same session and passed
            // through Utils.CheckWrapperForNativeNull.
            return ((brirelia.com.IValueMap)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.ValueMap(this.mNetObj.clone(), this.mSession))));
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
        
        public  brirelia.com.IValueMap getChild(int paramIndex)
        {
            return ((brirelia.com.IValueMap)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.ValueMap(this.mNetObj.getChild(paramIndex), this.mSession))));
        }
        
        public  void appendChild(brirelia.com.IValueMap paramValueMapObj)
        {
            brirelia.O2GValueMap netValueMapObj;
            // Only this namespace's ValueMap class is accepted: another IValueMap implementation
            // throws InvalidCastException, and null fails on reading NativeObject before anything
            // is appended.
            netValueMapObj = ((brirelia.com.ValueMap)(paramValueMapObj)).NativeObject;
            this.mNetObj.appendChild(netValueMapObj);
        }
    }
}
