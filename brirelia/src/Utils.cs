/*
 * Copies an Int32, Double, DateTime or String into newly allocated unmanaged memory and exposes
 * its address for native calls. A DateTime is stored as its OA date double and a string as
 * null-terminated ANSI text, while any other type, or null, throws.
 */
namespace brirelia
{
    using System;
    using System.Reflection;
    using System.Runtime;
    using System.Runtime.InteropServices;

    internal static class Utils
    {
        internal class ObjectToIntPtr
        {
            IntPtr mValuePtr;

            public static ObjectToIntPtr Convert(object value)
            {
                return new ObjectToIntPtr(value);
            }

            private ObjectToIntPtr(object value)
            {
                mValuePtr = IntPtr.Zero;
                // Types are matched exactly, so boxed values of other numeric types such as Int64
                // or Single are rejected rather than converted.
                Type t = value.GetType();
                if (t == typeof(Int32))
                {
                    mValuePtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Int32)));
                    Marshal.StructureToPtr((Int32)value, mValuePtr, false);
                }
                else if (t == typeof(Double))
                {
                    mValuePtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Double)));
                    Marshal.StructureToPtr((double)value, mValuePtr, false);
                }
                else if (t == typeof(DateTime))
                {
                    mValuePtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Double)));
                    Marshal.StructureToPtr(DateTimeExtension.ToOADate((DateTime)value), mValuePtr, false);
                }
                else if (t == typeof(String))
                {
                    mValuePtr = Marshal.StringToHGlobalAnsi((string)value);
                }
                else
                {
                    throw new NotSupportedException("Type is not supported");
                }
            }

            public IntPtr Pointer
            {
                get { return mValuePtr; }
            }

            /// <summary>
            /// The memory is freed only when the finalizer runs, so a caller must keep this wrapper
            /// reachable for as long as native code uses Pointer.
            /// </summary>
            ~ObjectToIntPtr()
            {
                Marshal.FreeHGlobal(mValuePtr);
            }
        }
    }
}
