/*
 * Wraps native table rows and table response readers for managed code. Each row keeps its own
 * typed native pointer next to whatever its base row holds, and exposes it through a Raw getter
 * that throws on null. On dispose, a row or reader releases its own pointer and then calls its
 * base class to release the rest. A static factory builds snapshot readers from an implementation
 * object, which exposes its pointer as an IntPtr for INativeObject.
 */
namespace brirelia {
using msclr;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public partial class O2GAccountTableRow : O2GAccountRow {
    private unsafe IO2GAccountTableRow* mNative;
    /// <summary>
    /// Throws InvalidOperationException on a null pointer so that null is never handed on to native
    /// code; each row below repeats this getter.
    /// </summary>
    internal unsafe IO2GAccountTableRow* Raw {
        get {
            IO2GAccountTableRow* ret = mNative;
            if (ret == null) {
                throw new InvalidOperationException();
            }

            return ret;
        }
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Rows release their own native object first, then the base object's. The finally block
        // ensures the base release runs even if the first release throws. Both happen on the
        // explicit and the finalizer path.
        try {
            ReleaseNative();
        }
        finally {
            base.Dispose(false);
        }
    }
}

public partial class O2GClosedTradeTableRow : O2GClosedTradeRow {
    private unsafe IO2GClosedTradeTableRow* mNative;
    internal unsafe IO2GClosedTradeTableRow* Raw {
        get {
            IO2GClosedTradeTableRow* ret = mNative;
            if (ret == null) {
                throw new InvalidOperationException();
            }

            return ret;
        }
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // As with the account row, the release runs on both paths, and a throw from ReleaseNative
        // still reaches the base release.
        try {
            ReleaseNative();
        }
        finally {
            base.Dispose(false);
        }
    }
}

public partial class O2GMessageTableRow : O2GMessageRow {
    private unsafe IO2GMessageTableRow* mNative;
    internal unsafe IO2GMessageTableRow* Raw {
        get {
            IO2GMessageTableRow* ret = mNative;
            if (ret == null) {
                throw new InvalidOperationException();
            }

            return ret;
        }
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Same release order as the other rows, on both paths.
        try {
            ReleaseNative();
        }
        finally {
            base.Dispose(false);
        }
    }
}

public partial class O2GSummaryRow : O2GRow {
    /// <summary>
    /// Summary rows derive straight from O2GRow but keep the same pointer and release pattern as
    /// the table rows.
    /// </summary>
    private unsafe IO2GSummaryRow* mNative;
    internal unsafe IO2GSummaryRow* Raw {
        get {
            IO2GSummaryRow* ret = mNative;
            if (ret == null) {
                throw new InvalidOperationException();
            }

            return ret;
        }
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Same release order as the other rows, on both paths.
        try {
            ReleaseNative();
        }
        finally {
            base.Dispose(false);
        }
    }
}

public partial class O2GAccountsTableResponseReader : O2GGenericTableResponseReader {
    /// <summary>
    /// Readers keep only a native pointer here and expose no Raw getter; they release in the same
    /// order as the rows.
    /// </summary>
    private unsafe IO2GAccountsTableResponseReader* mNative;

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        try {
            ReleaseNative();
        }
        finally {
            base.Dispose(false);
        }
    }
}

public partial class O2GClosedTradesTableResponseReader : O2GGenericTableResponseReader {
    private unsafe IO2GClosedTradesTableResponseReader* mNative;

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        try {
            ReleaseNative();
        }
        finally {
            base.Dispose(false);
        }
    }
}

/// <summary>
/// Static-only factory; the private constructor below prevents instances.
/// </summary>
public sealed class O2GMarketDataSnapshotResponseReaderFactory {
    /// <summary>
    /// Returns null for a null implementation instead of throwing, so callers must check the
    /// result. Otherwise each call builds a new reader around the given implementation.
    /// </summary>
    public static O2GMarketDataSnapshotResponseReader createReader(IO2GMarketDataSnapshotResponseReaderImpl implementation) {
        if (implementation != null) {
            return new O2GMarketDataSnapshotResponseReader(implementation);
        }

        return null;
    }

    private O2GMarketDataSnapshotResponseReaderFactory() { 
    }
}

internal partial class O2GMarketDataSnapshotResponseReaderImpl : IO2GMarketDataSnapshotResponseReaderImpl {
    private unsafe IO2GMarketDataSnapshotResponseReader* mNative;
	
    /// <summary>
    /// Returns IntPtr.Zero when no native reader is held, so callers can test for zero; unlike the
    /// Raw getters, it never throws.
    /// </summary>
    protected virtual unsafe IntPtr getNativePointer() {
        IO2GMarketDataSnapshotResponseReader* ret = mNative;
        if (ret != null) {
            return (IntPtr)ret;
        }
        
        return IntPtr.Zero;
    }
	
    /// <summary>
    /// The explicit interface member forwards to the virtual method, so INativeObject callers reach
    /// a subclass override.
    /// </summary>
    IntPtr INativeObject.getNativePointer() {
        return this.getNativePointer();
    }

    /// <summary>
    /// Releases whether disposing is true or false; there is no base class to chain to.
    /// </summary>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        ReleaseNative();
    }
}
}
