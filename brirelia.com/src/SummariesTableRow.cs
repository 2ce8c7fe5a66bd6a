/*
 * COM-visible wrapper over a native summary table row. It exposes the per-offer buy and sell
 * figures, their totals and the instrument on top of SummariesRow. Every property reads the native
 * object on each access, so the values follow the native row and none is computed or combined
 * here.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    [
        Guid("04800D40-915B-4b64-A53C-8241FA7DC4A8"),
        ComVisible(true),
        ClassInterface(ClassInterfaceType.None),
        ComDefaultInterface(typeof(ISummariesTableRow))
    ]
    public class SummariesTableRow : SummariesRow, ISummariesTableRow, IWrapperBase
    {
        private O2GSummaryTableRow mNetObj;

        private Session mSession;

        internal SummariesTableRow(O2GSummaryTableRow netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GSummaryTableRow NativeObject
        {
            get { return mNetObj; }
        }

        /// <summary>
        /// OfferID and Instrument are the only string fields; every other property is a number
        /// returned as the native row gives it.
        /// </summary>
        public string OfferID
        {
            get { return mNetObj.OfferID; }
        }

        public int DefaultSortOrder
        {
            get { return mNetObj.DefaultSortOrder; }
        }

        public string Instrument
        {
            get { return mNetObj.Instrument; }
        }

        /// <summary>
        /// Member order in this class does not matter to COM clients: with ClassInterfaceType.None
        /// they reach these properties only through ISummariesTableRow.
        /// </summary>
        public double SellNetPL
        {
            get { return mNetObj.SellNetPL; }
        }

        public double SellAmount
        {
            get { return mNetObj.SellAmount; }
        }

        public double SellAvgOpen
        {
            get { return mNetObj.SellAvgOpen; }
        }

        public double BuyClose
        {
            get { return mNetObj.BuyClose; }
        }

        public double SellClose
        {
            get { return mNetObj.SellClose;  }
        }

        public double BuyAvgOpen
        {
            get { return mNetObj.BuyAvgOpen; }
        }

        public double BuyAmount
        {
            get { return mNetObj.BuyAmount; }
        }

        public double BuyNetPL
        {
            get { return mNetObj.BuyNetPL; }
        }

        /// <summary>
        /// Amount, GrossPL and NetPL are read straight from the native row; the wrapper does not
        /// derive them from the buy and sell values above.
        /// </summary>
        public double Amount
        {
            get { return mNetObj.Amount; }
        }

        public double GrossPL
        {
            get { return mNetObj.GrossPL; }
        }

        public double NetPL
        {
            get { return mNetObj.NetPL; }
        }
    }
}
