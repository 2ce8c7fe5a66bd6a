namespace brirelia
{
    using System;

    /// <summary>
    /// The implementation behind an O2GTimeframe: it holds the core's timeframe.
    /// </summary>
    public interface IO2GTimeframeImpl : INativeObject
    {
        string ID { get; }
    }

    /// <summary>
    /// A timeframe of price history: ticks, or bars of Size units.
    /// </summary>
    public class O2GTimeframe
    {
        private IO2GTimeframeImpl mImpl;

        internal O2GTimeframe(IO2GTimeframeImpl implementation)
        {
            mImpl = implementation;
        }

        internal IntPtr NativePointer
        {
            get { return mImpl.getNativePointer(); }
        }

        public string ID
        {
            get { return mImpl.ID; }
        }

        public unsafe O2GTimeframeUnit Unit
        {
            get { return (O2GTimeframeUnit)(int)Module1.getValue((void*)NativePointer, "Unit"); }
        }

        public unsafe int Size
        {
            get { return (int)Module1.getValue((void*)NativePointer, "Size"); }
        }
    }
}
