namespace brirelia
{
    using System;

    /// <summary>
    /// A trading session the user may choose after login (O2GSession.setTradingSession).
    /// </summary>
    public class O2GSessionDescriptor
    {
        private string mId;
        private string mName;
        private string mDescription;
        private bool mRequiresPin;

        /// <summary>
        /// Reads the descriptor's values, then releases the reference that the core handed out.
        /// </summary>
        internal unsafe O2GSessionDescriptor(IO2GSessionDescriptor* native)
        {
            mId = (string)Module1.getValue(native, "Id");
            mName = (string)Module1.getValue(native, "Name");
            mDescription = (string)Module1.getValue(native, "Description");
            mRequiresPin = (bool)Module1.getValue(native, "RequiresPin");
            Module1.release(native);
        }

        public string Id
        {
            get { return mId; }
        }

        public string Name
        {
            get { return mName; }
        }

        public string Description
        {
            get { return mDescription; }
        }

        /// <summary>
        /// Whether setTradingSession needs the session's PIN.
        /// </summary>
        public bool RequiresPin
        {
            get { return mRequiresPin; }
        }
    }
}
