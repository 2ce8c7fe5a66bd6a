using System;

namespace brirelia
{
	public abstract partial class AO2GObject
	{
        /// <summary>
        /// Keeps the pointer as given; the flag is not used.
        /// </summary>
        protected AO2GObject(IntPtr native, bool addRef)
        {
            mNative = native;
        }
	}
}
