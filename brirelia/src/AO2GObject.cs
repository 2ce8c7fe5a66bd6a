/*
 * Holds a native instance pointer and hands it to INativeObject callers through a virtual method
 * that subclasses may override.
 */
using BOOL = System.Int32;
using System;
using System.Runtime.InteropServices;

namespace brirelia
{
	public abstract partial class AO2GObject : INativeObject
	{
        /// <summary>
        /// Both imports use the Cdecl convention and take the raw instance pointer.
        /// </summary>
        [DllImport("ForexConnectShim", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int addReference(IntPtr instance);
        [DllImport("ForexConnectShim", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int releaseReference(IntPtr instance);

        IntPtr mNative;

		internal IntPtr Native { 
            get { return mNative;} }

        protected AO2GObject(IntPtr native) : this(native, false)
        {
        }

		/// <summary>
		/// Forwards to the virtual method, so an override also changes what interface callers get.
		/// </summary>
		IntPtr INativeObject.getNativePointer ()
		{
			return getNativePointer ();
		}
        protected virtual IntPtr getNativePointer()
        {
            return Native;
        }
	}
}
