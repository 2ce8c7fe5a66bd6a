/*
 * COM-visible wrapper over a native offer table row. It adds PipCost to the fields OfferRow
 * exposes, reading it from the native object on each access.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    [
        Guid("6E0C8C5C-CC7C-4AA0-815C-74F322ABE2B0"),
        ComVisible(true),
        ClassInterface(ClassInterfaceType.None),
        ComDefaultInterface(typeof(IOfferTableRow))
    ]
    public class OfferTableRow : OfferRow, IOfferTableRow, IWrapperBase
    {
        private O2GOfferTableRow mNetObj;

        private Session mSession;

        internal OfferTableRow(O2GOfferTableRow netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GOfferTableRow NativeObject
        {
            get { return mNetObj; }
        }

        public double PipCost
        {
            get { return mNetObj.PipCost; }
        }
    }
}
