using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    /// <summary>
    /// COM wrapper over a native offer row; its cells are read through the Row members.
    /// </summary>
    [
        Guid("B659ECB9-1398-4F51-B835-C90DA8B0465D"),
        ClassInterface(ClassInterfaceType.None),
        ComVisible(true),
        ComDefaultInterface(typeof(IOfferRow))
    ]
    public class OfferRow : Row, IOfferRow, IWrapperBase
    {
        private O2GOfferRow mNetObj;

        private Session mSession;

        internal OfferRow(O2GOfferRow netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }
    }
}
