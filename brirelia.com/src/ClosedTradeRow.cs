using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    /// <summary>
    /// COM wrapper over a native closed trade row; its cells are read through the Row members.
    /// </summary>
    [
        Guid("9650F8A6-DE61-43B5-A8FD-6A3C726C4FAF"),
        ClassInterface(ClassInterfaceType.None),
        ComVisible(true),
        ComDefaultInterface(typeof(IClosedTradeRow))
    ]
    public class ClosedTradeRow : Row, IClosedTradeRow, IWrapperBase
    {
        private O2GClosedTradeRow mNetObj;

        private Session mSession;

        internal ClosedTradeRow(O2GClosedTradeRow netObj, Session session)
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
