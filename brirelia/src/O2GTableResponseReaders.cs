namespace brirelia
{
    using System;

    public partial class O2GAccountsTableResponseReader
    {
        /// <summary>
        /// Takes over the reference that the core handed out (a table response is its own
        /// reader); the generic reader keeps its own.
        /// </summary>
        internal unsafe O2GAccountsTableResponseReader(IO2GAccountsTableResponseReader* native)
            : base((IO2GGenericTableResponseReader*)Module1.addRef(native))
        {
            mNative = native;
        }

        public O2GAccountRow getRow(int index)
        {
            return (O2GAccountRow)getGenericRow(index);
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }
    }

    public partial class O2GOffersTableResponseReader
    {
        /// <summary>
        /// Takes over the reference that the core handed out (a table response is its own
        /// reader); the generic reader keeps its own.
        /// </summary>
        internal unsafe O2GOffersTableResponseReader(IO2GOffersTableResponseReader* native)
            : base((IO2GGenericTableResponseReader*)Module1.addRef(native))
        {
            mNative = native;
        }

        public O2GOfferRow getRow(int index)
        {
            return (O2GOfferRow)getGenericRow(index);
        }

        private unsafe void unmanagedDispose()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }
    }

    public partial class O2GOrdersTableResponseReader
    {
        /// <summary>
        /// Takes over the reference that the core handed out (a table response is its own
        /// reader); the generic reader keeps its own.
        /// </summary>
        internal unsafe O2GOrdersTableResponseReader(IO2GOrdersTableResponseReader* native)
            : base((IO2GGenericTableResponseReader*)Module1.addRef(native))
        {
            mNative = native;
        }

        public O2GOrderRow getRow(int index)
        {
            return (O2GOrderRow)getGenericRow(index);
        }

        private unsafe void unmanagedDispose()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }
    }

    public partial class O2GTradesTableResponseReader
    {
        /// <summary>
        /// Takes over the reference that the core handed out (a table response is its own
        /// reader); the generic reader keeps its own.
        /// </summary>
        internal unsafe O2GTradesTableResponseReader(IO2GTradesTableResponseReader* native)
            : base((IO2GGenericTableResponseReader*)Module1.addRef(native))
        {
            mNative = native;
        }

        public O2GTradeRow getRow(int index)
        {
            return (O2GTradeRow)getGenericRow(index);
        }

        private unsafe void unmanagedDispose()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }
    }

    public partial class O2GClosedTradesTableResponseReader
    {
        /// <summary>
        /// Takes over the reference that the core handed out (a table response is its own
        /// reader); the generic reader keeps its own.
        /// </summary>
        internal unsafe O2GClosedTradesTableResponseReader(IO2GClosedTradesTableResponseReader* native)
            : base((IO2GGenericTableResponseReader*)Module1.addRef(native))
        {
            mNative = native;
        }

        public O2GClosedTradeRow getRow(int index)
        {
            return (O2GClosedTradeRow)getGenericRow(index);
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }
    }

    public partial class O2GMessagesTableResponseReader
    {
        /// <summary>
        /// Takes over the reference that the core handed out (a table response is its own
        /// reader); the generic reader keeps its own.
        /// </summary>
        internal unsafe O2GMessagesTableResponseReader(IO2GMessagesTableResponseReader* native)
            : base((IO2GGenericTableResponseReader*)Module1.addRef(native))
        {
            mNative = native;
        }

        public O2GMessageRow getRow(int index)
        {
            return (O2GMessageRow)getGenericRow(index);
        }

        private unsafe void releaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }
    }
}
