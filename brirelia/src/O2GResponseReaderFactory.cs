/*
 * Turns a response into the typed reader for its kind. Each create method compares response.Type
 * with one response type and returns null on a mismatch. On a match, most of them addRef the
 * response's own core object and hand that reference to the reader, which views the same object
 * through a reader interface. The response and the reader then hold separate references and can be
 * disposed in either order. The session reference taken in the constructor serves only
 * processMarginRequirementsResponse and is released once, by Dispose or by the finalizer.
 */
namespace brirelia
{
    using System;

    /// <summary>
    /// Makes the reader of a response. Each method gives null for a response of another type.
    /// </summary>
    public class O2GResponseReaderFactory : IDisposable
    {
        /// <summary>
        /// Session reference taken over in the constructor; the create methods never use it, only
        /// processMarginRequirementsResponse and ReleaseNative do.
        /// </summary>
        private unsafe IO2GSession* mNative;

        /// <summary>
        /// Takes over a reference to the session.
        /// </summary>
        internal unsafe O2GResponseReaderFactory(IO2GSession* native)
        {
            mNative = native;
        }

        public unsafe O2GTablesUpdatesReader createTablesUpdatesReader(O2GResponse response)
        {
            if (response.Type != O2GResponseType.TablesUpdates)
                return null;
            // addRef gives the reader its own reference to the same core object the response
            // wraps, so disposing the response afterwards leaves the reader usable.
            return new O2GTablesUpdatesReader((IO2GTablesUpdatesReader*)Module1.addRef(response.Raw));
        }

        public unsafe O2GOffersTableResponseReader createOffersTableReader(O2GResponse response)
        {
            if (response.Type != O2GResponseType.GetOffers)
                return null;
            return new O2GOffersTableResponseReader((IO2GOffersTableResponseReader*)Module1.addRef(response.Raw));
        }

        public unsafe O2GAccountsTableResponseReader createAccountsTableReader(O2GResponse response)
        {
            if (response.Type != O2GResponseType.GetAccounts)
                return null;
            return new O2GAccountsTableResponseReader((IO2GAccountsTableResponseReader*)Module1.addRef(response.Raw));
        }

        public unsafe O2GOrdersTableResponseReader createOrdersTableReader(O2GResponse response)
        {
            if (response.Type != O2GResponseType.GetOrders)
                return null;
            return new O2GOrdersTableResponseReader((IO2GOrdersTableResponseReader*)Module1.addRef(response.Raw));
        }

        public unsafe O2GTradesTableResponseReader createTradesTableReader(O2GResponse response)
        {
            if (response.Type != O2GResponseType.GetTrades)
                return null;
            return new O2GTradesTableResponseReader((IO2GTradesTableResponseReader*)Module1.addRef(response.Raw));
        }

        public unsafe O2GClosedTradesTableResponseReader createClosedTradesTableReader(O2GResponse response)
        {
            if (response.Type != O2GResponseType.GetClosedTrades)
                return null;
            return new O2GClosedTradesTableResponseReader((IO2GClosedTradesTableResponseReader*)Module1.addRef(response.Raw));
        }

        public unsafe O2GMessagesTableResponseReader createMessagesTableReader(O2GResponse response)
        {
            if (response.Type != O2GResponseType.GetMessages)
                return null;
            return new O2GMessagesTableResponseReader((IO2GMessagesTableResponseReader*)Module1.addRef(response.Raw));
        }

        public unsafe O2GMarketDataSnapshotResponseReader createMarketDataSnapshotReader(O2GResponse response)
        {
            if (response.Type != O2GResponseType.MarketDataSnapshot)
                return null;
            // The snapshot reader is built in two steps: the Impl wrapper takes the added
            // reference, and the snapshot reader factory builds the public reader from that
            // wrapper.
            return O2GMarketDataSnapshotResponseReaderFactory.createReader(new O2GMarketDataSnapshotResponseReaderImpl((IO2GMarketDataSnapshotResponseReader*)Module1.addRef(response.Raw)));
        }

        public unsafe O2GOrderResponseReader createOrderResponseReader(O2GResponse response)
        {
            if (response.Type != O2GResponseType.CreateOrderResponse)
                return null;
            return new O2GOrderResponseReader((IO2GOrderResponseReader*)Module1.addRef(response.Raw));
        }

        public unsafe O2GSystemPropertiesReader createSystemPropertiesReader(O2GResponse response)
        {
            if (response.Type != O2GResponseType.GetSystemProperties)
                return null;
            // No addRef here, because the properties reader parses the whole document in its
            // constructor and keeps no pointer, so the response's own reference is enough.
            return new O2GSystemPropertiesReader(response.Raw);
        }

        public unsafe O2GLastOrderUpdateResponseReader createLastOrderUpdateResponseReader(O2GResponse response)
        {
            if (response.Type != O2GResponseType.GetLastOrderUpdate)
                return null;
            return new O2GLastOrderUpdateResponseReader((IO2GLastOrderUpdateResponseReader*)Module1.addRef(response.Raw));
        }

        /// <summary>
        /// Applies the margins of a margin requirements response to the trading settings.
        /// </summary>
        public unsafe bool processMarginRequirementsResponse(O2GResponse response)
        {
            // Unlike the create methods, nothing checks the response type here; the core gets the
            // session and the response, and its bool result is returned unchanged.
            return Module1.processMarginRequirementsResponse(mNative, response.Raw);
        }

        private unsafe void ReleaseNative()
        {
            // Nulling the pointer after the release makes a second call do nothing, so Dispose
            // followed by the finalizer, or Dispose called twice, releases the session reference
            // only once.
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }

        public void Dispose()
        {
            ReleaseNative();
            // The session reference is already gone, so finalization would only repeat the work.
            GC.SuppressFinalize(this);
        }

        ~O2GResponseReaderFactory()
        {
            // Runs only when Dispose was never called, and releases the session reference the
            // factory took over.
            ReleaseNative();
        }
    }
}
