namespace brirelia
{
    using System;

    /// <summary>
    /// Converts a date and time between UTC, the local zone, EST and the server's zone.
    /// </summary>
    public class O2GTimeConverter : IDisposable
    {
        private unsafe IO2GSession* mNative;

        /// <summary>
        /// Takes over a reference to the session.
        /// </summary>
        internal unsafe O2GTimeConverter(IO2GSession* native)
        {
            mNative = native;
        }

        public unsafe DateTime convert(DateTime date, O2GTimeConverterTimeZone from, O2GTimeConverterTimeZone to)
        {
            return DateTimeExtension.FromOADate(Module1.convertTime(mNative, DateTimeExtension.ToOADate(date), (int)from, (int)to));
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }

        public void Dispose()
        {
            ReleaseNative();
            GC.SuppressFinalize(this);
        }

        ~O2GTimeConverter()
        {
            ReleaseNative();
        }
    }
}
