/*
 * Wraps a native table column, exposing its ID and its column type, both read from the native
 * object on every access.
 */
namespace brirelia.com
{
    internal class TableColumn: brirelia.com.ITableColumn , brirelia.com.IWrapperBase
    {
        private brirelia.O2GTableColumn mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal TableColumn(brirelia.O2GTableColumn netObj, brirelia.com.Session session)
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
        
        internal brirelia.O2GTableColumn NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public string ID
        {
            get
            {
                return this.mNetObj.ID;
            }
        }
        
        public  brirelia.com.TableColumnType ColumnType
        {
            get
            {
                // Converted to TableColumnType by underlying integer value; a native type without
                // a matching member comes back as that bare number rather than failing.
                return (brirelia.com.TableColumnType)this.mNetObj.ColumnType;
            }
        }
    }
}
