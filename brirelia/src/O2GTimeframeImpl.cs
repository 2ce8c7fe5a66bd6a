using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace brirelia
{
    /// <summary>
    /// Object describes timeframe. 
    /// You can get a new object from table manager (O2GTableManagerImpl) 
    /// and set it to the O2GMarketDataSnaphotImpl or O2GOpenPositionsImpl 
    /// objects in order to specify for which timeframe you want to receive the data.
    /// </summary>
    /// <remarks>This class gives an ability to read timeframe properties. 
    /// In order to modify timeframe (for example, to specify a new ID) 
    /// you have to use factory provided by the O2GTableManagerImpl object. 
    /// You can also get the unmodifiablecollection of all available timeframes 
    /// from the factory.</remarks>
    internal partial class O2GTimeframeImpl : IO2GTimeframeImpl
    {
        /// <summary>
        /// Returns IntPtr.Zero when no native object is held, so callers must check for zero before
        /// using the pointer.
        /// </summary>
        unsafe protected virtual IntPtr getNativePointer()
        {
            if (mNative != null)
                return new IntPtr(mNative);
            return IntPtr.Zero;
        }

        /// <summary>
        /// The explicit interface member forwards to the virtual method, so an override changes
        /// both call paths.
        /// </summary>
        IntPtr INativeObject.getNativePointer() { return getNativePointer(); }

        /// <summary>
        /// Returns the short unique identificator of the timeframe.
        /// </summary>
        public virtual string ID { get { return mId; } }
        /// <summary>
        /// releaseNative runs whatever the flag. The attribute lets corrupted-state
        /// exceptions from native code reach managed handlers.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) { releaseNative(); }
        private string mId;
        unsafe private IO2GTimeframe* mNative;
    }
}
