/*
 * Owns one native table iterator, which is created when the object is built and freed by the
 * finalizer. The iterator can be reset, and its pointer can be read by internal code or through
 * INativeObject.
 */
namespace msclr {
internal struct _detail_class {
    public static string _safe_false;
    public static string _safe_true = _detail_class.dummy_struct.dummy_string;
    public struct dummy_struct {
        public static readonly string dummy_string = ""; 
    }
}
}

namespace brirelia {
using System;

public class O2GTableIterator : INativeObject {
    private unsafe IO2GTableIterator* mTableIterator;

    /// <summary>
    /// The native iterator exists from construction onward, so reset and Raw need no separate setup
    /// step.
    /// </summary>
    public unsafe O2GTableIterator() {
        mTableIterator = Module1.createIterator();
    }

    protected virtual unsafe IntPtr getNativePointer() {
        IO2GTableIterator* ret = mTableIterator;
        if (ret != null) {
            return (IntPtr)ret;
        }
        
        return IntPtr.Zero;
    }

    IntPtr INativeObject.getNativePointer() {
        return this.getNativePointer();
    }

    /// <summary>
    /// Releases the iterator before deleting its memory; the null check makes a second call do
    /// nothing.
    /// </summary>
    private unsafe void ReleaseNative() {
        IO2GTableIterator* ptr = mTableIterator;
        if (ptr != null) {
            Module1.ReleaseIterator(ptr);
            Module1.delete(ptr, 40uL);
            // Cleared so that a later finalizer pass does not free the memory again.
            mTableIterator = null;
        }
    }

    public unsafe void reset() {
        Module1.reset(mTableIterator);
    }

    #region internal functions
    /// <summary>
    /// Unlike the row wrappers' Raw getters, this returns the pointer unchecked, so it can be null
    /// after release.
    /// </summary>
    internal unsafe IO2GTableIterator* Raw {
        get {
            return this.mTableIterator;
        }
    }
    #endregion

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        ReleaseNative();
    }

    ~O2GTableIterator() {
        Dispose(false);
    }
}
}
