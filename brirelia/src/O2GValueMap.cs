/*
 * Wraps one reference to a core value map and forwards every call to Module1 with the raw pointer
 * and the enum value of the parameter. clone and getChild each wrap a new reference that the core
 * returns. The wrapper owns exactly one reference. Dispose or the finalizer releases it through
 * ReleaseNative, which nulls the pointer so that a second release does nothing. appendChild passes
 * only the child's pointer: the child wrapper keeps its own reference and still has to be
 * disposed.
 */
namespace brirelia
{
    using System;

    /// <summary>
    /// The parameters of a command; a command that acts on several orders holds one child per order.
    /// </summary>
    public class O2GValueMap : IDisposable
    {
        private unsafe IO2GValueMap* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out.
        /// </summary>
        internal unsafe O2GValueMap(IO2GValueMap* native)
        {
            mNative = native;
        }

        internal unsafe IO2GValueMap* Raw
        {
            get { return mNative; }
        }

        public unsafe void setString(O2GRequestParamsEnum param, string value)
        {
            Module1.setValue(mNative, (int)param, value);
        }

        public unsafe void setDouble(O2GRequestParamsEnum param, double value)
        {
            Module1.setValue(mNative, (int)param, value);
        }

        public unsafe void setInt(O2GRequestParamsEnum param, int value)
        {
            Module1.setValue(mNative, (int)param, value);
        }

        public unsafe void setBoolean(O2GRequestParamsEnum param, bool value)
        {
            Module1.setValue(mNative, (int)param, value);
        }

        public unsafe O2GValueMap clone()
        {
            // The copy is a separate reference owned by the returned wrapper, so it must be
            // disposed apart from this one.
            return new O2GValueMap((IO2GValueMap*)Module1.clone(mNative));
        }

        public unsafe void clear()
        {
            Module1.clear(mNative);
        }

        public unsafe int ChildrenCount
        {
            get { return Module1.getCount(mNative); }
        }

        public unsafe O2GValueMap getChild(int index)
        {
            // Each call wraps a fresh reference, so disposing the returned wrapper releases only
            // that reference, not the parent's.
            return new O2GValueMap((IO2GValueMap*)Module1.getChild(mNative, index));
        }

        public unsafe void appendChild(O2GValueMap child)
        {
            Module1.appendChild(mNative, child.Raw);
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
            // The reference is already released, so a finalizer run would only repeat a no-op.
            GC.SuppressFinalize(this);
        }

        ~O2GValueMap()
        {
            ReleaseNative();
        }
    }
}
