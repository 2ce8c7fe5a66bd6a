/*
 * COM-visible wrapper over a native closed-trade table row. It adds PL to what ClosedTradeRow
 * exposes and reads it from the native object on every access, so the value is never cached here.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    [
        Guid("02BC502A-C688-4561-8977-B5C561C67E11"),
        ClassInterface(ClassInterfaceType.None),
        ComVisible(true),
        ComDefaultInterface(typeof(IClosedTradeTableRow)),
    ]
    public class ClosedTradeTableRow : ClosedTradeRow, IClosedTradeTableRow, IWrapperBase
    {
        private O2GClosedTradeTableRow mNetObj;

        private Session mSession;

        internal ClosedTradeTableRow(O2GClosedTradeTableRow netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GClosedTradeTableRow NativeObject
        {
            get { return mNetObj; }
        }

        public double PL
        {
            get { return mNetObj.PL; }
        }
    }
}
