namespace brirelia
{
    using System;

    /// <summary>
    /// A message row, as a table reader or a tables update gives it.
    /// </summary>
    public class O2GMessageRow : O2GRow
    {
        private unsafe IO2GMessageRow* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GMessageRow(IO2GMessageRow* native)
            : base((IO2GRow*)Module1.addRef(native))
        {
            mNative = native;
        }

        public unsafe string MsgID
        {
            get { return (string)Module1.getValue(mNative, "MsgID"); }
        }

        public unsafe DateTime Time
        {
            get { return DateTimeExtension.FromOADate((double)Module1.getValue(mNative, "Time")); }
        }

        public unsafe string From
        {
            get { return (string)Module1.getValue(mNative, "From"); }
        }

        public unsafe string Type
        {
            get { return (string)Module1.getValue(mNative, "Type"); }
        }

        public unsafe string Feature
        {
            get { return (string)Module1.getValue(mNative, "Feature"); }
        }

        public unsafe string Text
        {
            get { return (string)Module1.getValue(mNative, "Text"); }
        }

        public unsafe string Subject
        {
            get { return (string)Module1.getValue(mNative, "Subject"); }
        }

        public unsafe bool HTMLFragmentFlag
        {
            get { return (bool)Module1.getValue(mNative, "HTMLFragmentFlag"); }
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }

        /// <summary>
        /// Own reference first, then the base row's, whatever the flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                ReleaseNative();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// A message row of the messages table.
    /// </summary>
    public partial class O2GMessageTableRow
    {
        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GMessageTableRow(IO2GMessageTableRow* native)
            : base((IO2GMessageRow*)Module1.addRef(native))
        {
            mNative = native;
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }
    }
}
