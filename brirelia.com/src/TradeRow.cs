using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    /// <summary>
    /// COM wrapper over a native trade row; its cells are read through the Row members.
    /// </summary>
    [
        Guid("03B1AC31-DBCA-4C7F-95CE-EC0D2721711D"),
        ClassInterface(ClassInterfaceType.None),
        ComVisible(true),
        ComDefaultInterface(typeof(ITradeRow))
    ]
    public class TradeRow : Row, ITradeRow, IWrapperBase
    {
        private O2GTradeRow mNetObj;

        private Session mSession;

        internal TradeRow(O2GTradeRow netObj, Session session)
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
