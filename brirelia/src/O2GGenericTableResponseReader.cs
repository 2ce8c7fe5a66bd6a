namespace brirelia
{
    using System;

    /// <summary>
    /// Reads the rows of a table response (GetOffers, GetAccounts, ... or a table refresh). Its
    /// rows come back as plain rows (O2GOfferRow, ...).
    /// </summary>
    public class O2GGenericTableResponseReader : IDisposable
    {
        private unsafe IO2GGenericTableResponseReader* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out.
        /// </summary>
        internal unsafe O2GGenericTableResponseReader(IO2GGenericTableResponseReader* native)
        {
            mNative = native;
        }

        public unsafe int Count
        {
            get { return Module1.getCount(mNative); }
        }

        /// <summary>
        /// The table of the rows; the core gives the response's type, which names it.
        /// </summary>
        public unsafe O2GTableType Type
        {
            get
            {
                switch ((O2GResponseType)Module1.getType(mNative))
                {
                    case O2GResponseType.GetOffers:
                        return O2GTableType.Offers;
                    case O2GResponseType.GetAccounts:
                        return O2GTableType.Accounts;
                    case O2GResponseType.GetOrders:
                        return O2GTableType.Orders;
                    case O2GResponseType.GetTrades:
                        return O2GTableType.Trades;
                    case O2GResponseType.GetClosedTrades:
                        return O2GTableType.ClosedTrades;
                    case O2GResponseType.GetMessages:
                        return O2GTableType.Messages;
                    default:
                        return O2GTableType.TableUnknown;
                }
            }
        }

        public unsafe O2GTableColumnCollection Columns
        {
            get { return new O2GTableColumnCollection(mNative); }
        }

        public unsafe object getCell(int row, int column)
        {
            return O2GTable.readCell(mNative, row, column);
        }

        public unsafe bool isCellValid(int row, int column)
        {
            return Module1.isCellValid(mNative, row, column);
        }

        public unsafe O2GRow getGenericRow(int index)
        {
            return O2GRowFactory.Wrap((IO2GRow*)Module1.getRow(mNative, index), false);
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }

        /// <summary>
        /// The typed readers release their own reference, then call this, whatever the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            // The reference is already released, so finalization would only repeat the work.
            GC.SuppressFinalize(this);
        }

        ~O2GGenericTableResponseReader()
        {
            Dispose(false);
        }
    }
}
