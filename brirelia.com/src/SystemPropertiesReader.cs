namespace brirelia.com
{
    /// <summary>
    /// Reads the server's system properties from a system properties response, by the names
    /// Constants.SystemProperties gives.
    /// </summary>
    internal class SystemPropertiesReader : ISystemPropertiesReader, IWrapperBase
    {
        private O2GSystemPropertiesReader mNetObj;

        private Session mSession;

        internal SystemPropertiesReader(O2GSystemPropertiesReader netObj, Session session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        /// <summary>
        /// Null when the server sent no property of that name.
        /// </summary>
        public string getProperty(string paramName)
        {
            string value;
            mNetObj.Properties.TryGetValue(paramName, out value);
            return value;
        }
    }
}
