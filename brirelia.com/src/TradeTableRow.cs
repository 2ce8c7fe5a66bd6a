/*
 * COM-visible wrapper over a native trade table row. It adds profit and loss, close, stop and
 * limit values to what TradeRow exposes, and each is forwarded from the native object when read.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    [
        Guid("B0A751E8-1531-4cdf-8B0E-8BDEBF8084D4"),
        ComVisible(true),
        ClassInterface(ClassInterfaceType.None),
        ComDefaultInterface(typeof(ITradeTableRow))
    ]
    public class TradeTableRow : TradeRow, ITradeTableRow, IWrapperBase
    {
        private O2GTradeTableRow mNetObj;

        private Session mSession;

        internal TradeTableRow(O2GTradeTableRow netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GTradeTableRow NativeObject
        {
            get { return mNetObj; }
        }

        /// <summary>
        /// PL and GrossPL are separate native values; neither is computed from the other here.
        /// </summary>
        public double PL
        {
            get { return mNetObj.PL; }
        }

        public double GrossPL
        {
            get { return mNetObj.GrossPL; }
        }

        public double Close
        {
            get { return mNetObj.Close; }
        }

        public double Stop
        {
            get { return mNetObj.Stop; }
        }

        public double Limit
        {
            get { return mNetObj.Limit; }
        }
    }
}
