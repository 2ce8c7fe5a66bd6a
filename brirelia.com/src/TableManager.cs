/*
 * Wraps the native table manager for COM. Table requests, status queries and update locking are
 * forwarded to mNetObj, and each returned table is wrapped with the stored session.
 */
using System;
using brirelia;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    /// <summary>
    /// These attributes give a fixed CLSID, with ITableManager as the default COM interface.
    /// </summary>
    [Guid("182ACB6D-AC5B-45c9-8BE4-3F2FDCDC2C8C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(brirelia.com.ITableManager))]
    [ComVisible(true)]
    public class TableManager : ITableManager, IWrapperBase
    {
        private brirelia.O2GTableManager mNetObj;
        private brirelia.com.Session mSession;


        /// <summary>
        /// Converts the COM table type to the native enum by numeric value, so both enums must keep
        /// the same numbering. TableConverter.WrapAsTable chooses the wrapper, and the result is
        /// returned as a plain object.
        /// </summary>
        public object getTable(brirelia.com.TableType tableType) 
        {
           return brirelia.com.TableConverter.WrapAsTable(
                mNetObj.getTable((brirelia.O2GTableType)tableType), 
                mSession);
        }



        internal TableManager(brirelia.O2GTableManager netObj, brirelia.com.Session session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        // IWrapperBase implementation
        object brirelia.com.IWrapperBase.NativeObj
        {
            get
            {
                return (mNetObj);
            }
        }

        internal brirelia.O2GTableManager NativeObject
        {
            get
            {
                return (mNetObj);
            }
        }




        // brirelia.com.ITableManager implementation
        public brirelia.com.TableManagerStatus getStatus()
        {
            // The status is likewise converted back by numeric value.
            return (brirelia.com.TableManagerStatus)mNetObj.getStatus();
        }
        public void lockUpdates()
        {
            // Lock and unlock calls go straight to the native manager. This wrapper keeps no lock
            // count of its own.
            mNetObj.lockUpdates();
        }
        public void unlockUpdates()
        {
            mNetObj.unlockUpdates();
        }
    }
}
