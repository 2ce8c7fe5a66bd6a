/*
 * Wraps a native offers table response reader and wraps each requested row in an OfferRow that
 * shares this reader's Session.
 */
namespace brirelia.com
{
    class OfferTableReader : GenericTableResponseReader, IGenericTableResponseReader, IOfferTableReader, IWrapperBase
    {
        private O2GOffersTableResponseReader mNetObj;

        private Session mSession;

        internal OfferTableReader(O2GOffersTableResponseReader netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GOffersTableResponseReader NativeObject
        {
            get { return mNetObj; }
        }

        public IOfferRow getRow(int index)
        {
            // There is no index check here. The native row is wrapped and passed through
            // Utils.CheckWrapperForNativeNull, and the result is cast to IOfferRow.
            return (IOfferRow)Utils.CheckWrapperForNativeNull(new OfferRow(mNetObj.getRow(index), mSession));
        }
    }
}
