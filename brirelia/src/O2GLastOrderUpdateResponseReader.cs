/*
 * Wraps a native last-order-update reader. It reports its pointer as an IntPtr, or IntPtr.Zero
 * when none is held, and releases it through Dispose or Destroy.
 */
namespace brirelia {
using System;

public partial class O2GLastOrderUpdateResponseReader : INativeObject, IDisposable {
    private unsafe IO2GLastOrderUpdateResponseReader* mNative;

    protected virtual unsafe IntPtr getNativePointer() {
        IO2GLastOrderUpdateResponseReader* ret = mNative;
        if (ret != null) {
            return (IntPtr)ret;
        }

        return IntPtr.Zero;
    }

    IntPtr INativeObject.getNativePointer() {
        return this.getNativePointer();
    }

    private void Destroy() {
        ReleaseNative();
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        ReleaseNative();
    }

    /// <summary>
    /// Runs the release with disposing true, then tells the GC to skip this object's finalizer.
    /// </summary>
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
}
