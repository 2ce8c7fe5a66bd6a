using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    /// <summary>
    /// COM wrapper over a native account row; its cells are read through the Row members. The
    /// trading settings and the report URL take its native row.
    /// </summary>
    [
        Guid("3167E406-EC27-4ACC-B956-5F8F986400C9"),
        ClassInterface(ClassInterfaceType.None),
        ComVisible(true),
        ComDefaultInterface(typeof(IAccountRow))
    ]
    public class AccountRow : Row, IAccountRow, IWrapperBase
    {
        private O2GAccountRow mNetObj;

        private Session mSession;

        internal AccountRow(O2GAccountRow netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GAccountRow NativeObject
        {
            get { return mNetObj; }
        }
    }
}
