/*
 * COM-visible wrapper that exposes the fields of a native order row on top of Row. The constructor
 * hands the native object to Row and also keeps it here typed as O2GOrderRow, so every property
 * forwards to it directly. Values are read on each access and are neither stored nor converted, so
 * types and units are exactly those of the native row. OrderTableRow builds on this class.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    /// <summary>
    /// These two attribute blocks apply together to the class; splitting them across brackets
    /// changes nothing about the Guid, COM visibility or default interface.
    /// </summary>
    [
        Guid("1C0B1E76-6FF4-402f-BF42-DB0B7A9209DE"),
        ClassInterface(ClassInterfaceType.None)
    ]
    [
       ComVisible(true),
       ComDefaultInterface(typeof(IOrderRow)),
    ]
    public class OrderRow : Row, IOrderRow, IWrapperBase
    {
        private O2GOrderRow mNetObj;

        private Session mSession;

        internal OrderRow(O2GOrderRow netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        /// <summary>
        /// This property is internal and non-virtual. Code holding an OrderRow reference gets this
        /// O2GOrderRow even when the object is an OrderTableRow, whose own NativeObject only hides
        /// this member.
        /// </summary>
        internal O2GOrderRow NativeObject
        {
            get { return mNetObj; }
        }

        public string OrderID
        {
            get { return mNetObj.OrderID; }
        }

        public string RequestID
        {
            get { return mNetObj.RequestID; }
        }

        public double Rate
        {
            get { return mNetObj.Rate; }
        }

        public double ExecutionRate
        {
            get { return mNetObj.ExecutionRate; }
        }

        public double RateMin
        {
            get { return mNetObj.RateMin; }
        }

        public double RateMax
        {
            get { return mNetObj.RateMax; }
        }

        public string TradeID
        {
            get { return mNetObj.TradeID; }
        }

        public string AccountID
        {
            get { return mNetObj.AccountID; }
        }

        public string AccountName
        {
            get { return mNetObj.AccountName; }
        }

        public string OfferID
        {
            get { return mNetObj.OfferID; }
        }

        public bool NetQuantity
        {
            get { return mNetObj.NetQuantity; }
        }

        public string BuySell
        {
            get { return mNetObj.BuySell; }
        }

        public string Stage
        {
            get { return mNetObj.Stage; }
        }

        public string Type
        {
            get { return mNetObj.Type; }
        }

        public string Status
        {
            get { return mNetObj.Status; }
        }

        public DateTime StatusTime
        {
            get { return mNetObj.StatusTime; }
        }

        /// <summary>
        /// Returned as the native int unchanged; no unit or lot-size scaling happens in this
        /// wrapper.
        /// </summary>
        public int Amount
        {
            get { return mNetObj.Amount; }
        }

        public double Lifetime
        {
            get { return mNetObj.Lifetime; }
        }

        public double AtMarket
        {
            get { return mNetObj.AtMarket; }
        }

        public int TrailStep
        {
            get { return mNetObj.TrailStep; }
        }

        public double TrailRate
        {
            get { return mNetObj.TrailRate; }
        }

        public string TimeInForce
        {
            get { return mNetObj.TimeInForce; }
        }

        public string AccountKind
        {
            get { return mNetObj.AccountKind; }
        }

        public string RequestTXT
        {
            get { return mNetObj.RequestTXT; }
        }

        public string ContingentOrderID
        {
            get { return mNetObj.ContingentOrderID; }
        }

        /// <summary>
        /// Passed through as the native int; this class does not map it to any named kind.
        /// </summary>
        public int ContingencyType
        {
            get { return mNetObj.ContingencyType; }
        }

        public string PrimaryID
        {
            get { return mNetObj.PrimaryID; }
        }
        
        public int OriginAmount
        {
            get { return mNetObj.OriginAmount; }
        }

        public int FilledAmount
        {
            get { return mNetObj.FilledAmount; }
        }

        public bool WorkingIndicator
        {
            get { return mNetObj.WorkingIndicator; }
        }
        
        public string PegType
        {
            get { return mNetObj.PegType; }
        }

        public double PegOffset
        {
            get { return mNetObj.PegOffset; }
        }

        /// <summary>
        /// DateTime is a value type, so this cannot be null. Whatever the native row holds for an
        /// absent expiry comes through unchanged.
        /// </summary>
        public DateTime ExpireDate
        {
            get { return mNetObj.ExpireDate; }
        }
        
        /// <summary>
        /// Unlike the DateTime fields, this is a string, handed over exactly as the native row
        /// holds it with no parsing.
        /// </summary>
        public string ValueDate
        {
            get { return mNetObj.ValueDate; }
        }

        public string Parties
        {
            get { return mNetObj.Parties; }
        }
    }
}
