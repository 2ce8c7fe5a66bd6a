/*
 * COM-visible wrapper over a native order table row. It adds stop, limit and trailing-stop values
 * to everything OrderRow exposes, and each property forwards to the native object at read time.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    [
        Guid("46D96A22-9EEC-4f5a-A562-93C6587D8EF7"),
        ComVisible(true),
        ClassInterface(ClassInterfaceType.None),
        ComDefaultInterface(typeof(IOrderTableRow))
    ]
    public class OrderTableRow : OrderRow, IOrderTableRow, IWrapperBase
    {
        private O2GOrderTableRow mNetObj;

        private Session mSession;

        internal OrderTableRow(O2GOrderTableRow netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GOrderTableRow NativeObject
        {
            get { return mNetObj; }
        }

        public double Stop
        {
            get { return mNetObj.Stop; }
        }

        public double Limit
        {
            get { return mNetObj.Limit; }
        }

        public int StopTrailStep
        {
            get { return mNetObj.StopTrailStep; }
        }

        public double StopTrailRate
        {
            get { return mNetObj.StopTrailRate; }
        }
    }
}
