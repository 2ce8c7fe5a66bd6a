/*
 * COM-visible wrapper over a native summary row that adds no properties to Row. It stores the
 * native object as O2GSummaryRow, so IWrapperBase.NativeObj and NativeObject report that type;
 * SummariesTableRow builds on it.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    [
        Guid("92712D10-DA1A-4265-992C-ACD256D02B84"),
        ClassInterface(ClassInterfaceType.None),
        ComVisible(true),
        ComDefaultInterface(typeof(ISummariesRow)),
    ]
    public class SummariesRow : Row, ISummariesRow, IWrapperBase
    {
        private O2GSummaryRow mNetObj;

        private Session mSession;

        internal SummariesRow(O2GSummaryRow netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GSummaryRow NativeObject
        {
            get { return mNetObj; }
        }
    }
}
