/*
 * COM-visible wrapper that layers the message fields of a native message row on top of Row. The
 * constructor only stores the reference. Every property forwards to the native object when read,
 * so values reflect it at that moment.
 */
using System;
using System.Runtime.InteropServices;


namespace brirelia.com
{
    [
        Guid("1E228E0D-AC03-4967-9159-24D1F466395C"),
        ComVisible(true),
        ComDefaultInterface(typeof(IMessageRow)),
        ClassInterface(ClassInterfaceType.None)
    ]
    public class MessageRow : Row, IMessageRow, IWrapperBase
    {
        private O2GMessageRow mNetObj;

        private Session mSession;

        internal MessageRow(O2GMessageRow netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;            
            mNetObj = netObj;      
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GMessageRow NativeObject
        {
            get { return mNetObj; }
        }

        public string MsgID
        {
            get { return mNetObj.MsgID; }
        }

        public DateTime Time
        {
            get { return mNetObj.Time; }
        }

        public string From
        {
            get { return mNetObj.From; }
        }

        public string Type
        {
            get { return mNetObj.Type; }
        }

        public string Feature
        {
            get { return mNetObj.Feature; }
        }

        public string Text
        {
            get { return mNetObj.Text; }
        }

        public string Subject
        {
            get { return mNetObj.Subject; }
        }

        /// <summary>
        /// The native flag is passed through unchanged; this wrapper does no HTML handling of its
        /// own.
        /// </summary>
        public bool HTMLFragmentFlag
        {
            get { return mNetObj.HTMLFragmentFlag; }
        }
    }
}
