/*
 * COM-visible wrapper over a native message table row. It adds no properties to MessageRow, only
 * its own COM class identity and an IWrapperBase.NativeObj that reports the O2GMessageTableRow.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    [
        Guid("439547FE-3050-46c6-B3EF-282183BF430B"),
        ComVisible(true),
        ClassInterface(ClassInterfaceType.None),
        ComDefaultInterface(typeof(IMessageTableRow))
    ]
    public class MessageTableRow : MessageRow, IMessageTableRow, IWrapperBase
    {
        private O2GMessageTableRow mNetObj;

        private Session mSession;

        internal MessageTableRow(O2GMessageTableRow netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GMessageTableRow NativeObject
        {
            get { return mNetObj; }
        }
    }
}
