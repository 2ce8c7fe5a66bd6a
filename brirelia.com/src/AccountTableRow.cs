/*
 * Exposes an account table row to COM. The fixed Guid and ComDefaultInterface give COM clients a
 * stable class identity and default interface. Equity, DayPL, UsableMargin and GrossPL are read
 * straight from the native row on each access, so nothing is cached here.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    [
        Guid("8DDE7821-6EA8-41a8-A469-101F520D057A"),
        ComVisible(true),
        ClassInterface(ClassInterfaceType.None),
        ComDefaultInterface(typeof(IAccountTableRow))
    ]
    public class AccountTableRow : AccountRow, IAccountTableRow, IWrapperBase
    {
        private O2GAccountTableRow mNetObj;

        private Session mSession;

        internal AccountTableRow(O2GAccountTableRow netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GAccountTableRow NativeObject
        {
            get { return mNetObj; }
        }

        public double Equity
        {
            get { return mNetObj.Equity; }
        }

        public double DayPL
        {
            get { return mNetObj.DayPL; }
        }

        public double UsableMargin
        {
            get { return mNetObj.UsableMargin; }
        }

        public double GrossPL
        {
            get { return mNetObj.GrossPL; }
        }
    }
}
