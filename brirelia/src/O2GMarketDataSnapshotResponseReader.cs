/*
 * Reads price history from a core reader that the implementation object owns. Each getter asks
 * mImpl for the native pointer on every call, then reads either a reader-wide value by name or a
 * cell by row index and column name. Dispose only forwards to the implementation, so the reader
 * must not be used afterwards.
 */
namespace brirelia
{
    using System;

    /// <summary>
    /// The implementation behind an O2GMarketDataSnapshotResponseReader: it holds the core's reader.
    /// </summary>
    public interface IO2GMarketDataSnapshotResponseReaderImpl : INativeObject, IDisposable
    {
    }

    /// <summary>
    /// Reads price history: ticks (Date, Bid, Ask, Volume) or bars (open, high, low and close of
    /// both sides).
    /// </summary>
    public class O2GMarketDataSnapshotResponseReader : IDisposable
    {
        private IO2GMarketDataSnapshotResponseReaderImpl mImpl;

        internal O2GMarketDataSnapshotResponseReader(IO2GMarketDataSnapshotResponseReaderImpl implementation)
        {
            mImpl = implementation;
        }

        public unsafe bool isBar
        {
            get { return (bool)Module1.getValue((void*)mImpl.getNativePointer(), "isBar"); }
        }

        public unsafe int Count
        {
            get { return Module1.getCount((void*)mImpl.getNativePointer()); }
        }

        /// <summary>
        /// The Date cell comes back boxed as a double; the unboxing cast throws
        /// InvalidCastException if the core boxes any other type, and the same holds for the int
        /// and double casts below.
        /// </summary>
        public DateTime getDate(int index) { return DateTimeExtension.FromOADate((double)Cell(index, "Date")); }
        public int getVolume(int index) { return (int)Cell(index, "Volume"); }
        public double getBid(int index) { return (double)Cell(index, "Bid"); }
        public double getAsk(int index) { return (double)Cell(index, "Ask"); }
        public double getBidOpen(int index) { return (double)Cell(index, "BidOpen"); }
        public double getBidHigh(int index) { return (double)Cell(index, "BidHigh"); }
        public double getBidLow(int index) { return (double)Cell(index, "BidLow"); }
        public double getBidClose(int index) { return (double)Cell(index, "BidClose"); }
        public double getAskOpen(int index) { return (double)Cell(index, "AskOpen"); }
        public double getAskHigh(int index) { return (double)Cell(index, "AskHigh"); }
        public double getAskLow(int index) { return (double)Cell(index, "AskLow"); }
        public double getAskClose(int index) { return (double)Cell(index, "AskClose"); }

        public unsafe int getLastBarVolume()
        {
            return (int)Module1.getValue((void*)mImpl.getNativePointer(), "LastBarVolume");
        }

        public unsafe DateTime getLastBarTime()
        {
            return DateTimeExtension.FromOADate((double)Module1.getValue((void*)mImpl.getNativePointer(), "LastBarTime"));
        }

        /// <summary>
        /// The column is looked up by name on every call, so reading BidClose of the bar at index 3
        /// costs one findColumn and one getCell; whatever findColumn returns for an unknown name is
        /// passed straight to getCell.
        /// </summary>
        private unsafe object Cell(int index, string column)
        {
            void* reader = (void*)mImpl.getNativePointer();
            return Module1.getCell(reader, index, Module1.findColumn(reader, column));
        }

        public void Dispose()
        {
            mImpl.Dispose();
        }
    }
}
