/*
 * Wraps a native table-updates reader whose entries callers walk by index. For each index the
 * caller can ask the update kind and the table it belongs to, then fetch the row through the
 * getter for that table. Each row getter wraps the native row in a new wrapper bound to this
 * session, while Count and ServerTime describe the whole set of updates.
 */
namespace brirelia.com
{
using System;

    
    internal class TablesUpdatesReader: brirelia.com.ITablesUpdatesReader , brirelia.com.IWrapperBase
    {
        private brirelia.O2GTablesUpdatesReader mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal TablesUpdatesReader(brirelia.O2GTablesUpdatesReader netObj, brirelia.com.Session session)
        {
            this.mSession = session;
            this.mNetObj = netObj;
        }
        
        object brirelia.com.IWrapperBase.NativeObj
        {
            get
            {
                return mNetObj;
            }
        }
        
        internal brirelia.O2GTablesUpdatesReader NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public int Count
        {
            get
            {
                return this.mNetObj.Count;
            }
        }
        
        public System.DateTime ServerTime
        {
            get
            {
                return this.mNetObj.ServerTime;
            }
        }
        
        public  brirelia.com.TableUpdateType getUpdateType(int paramIndex)
        {
            // Update type and table both come back by casting native enums by integer value;
            // getUpdateType pairs with getUpdateTable for the same index.
            return (brirelia.com.TableUpdateType)this.mNetObj.getUpdateType(paramIndex);
        }
        
        public  brirelia.com.TableType getUpdateTable(int paramIndex)
        {
            return (brirelia.com.TableType)this.mNetObj.getUpdateTable(paramIndex);
        }
        
        public  brirelia.com.IOfferRow getOfferRow(int paramIndex)
        {
            // The index goes to the native reader unchanged, and no check here matches the index's
            // table to this getter; the native result is wrapped as given and passed through
            // Utils.CheckWrapperForNativeNull.
            return ((brirelia.com.IOfferRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OfferRow(this.mNetObj.getOfferRow(paramIndex), this.mSession))));
        }
        
        public  brirelia.com.IAccountRow getAccountRow(int paramIndex)
        {
            // Account, order, trade, closed trade and message getters follow the same pattern,
            // each building a fresh wrapper on every call.
            return ((brirelia.com.IAccountRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.AccountRow(this.mNetObj.getAccountRow(paramIndex), this.mSession))));
        }
        
        public  brirelia.com.IOrderRow getOrderRow(int paramIndex)
        {
            return ((brirelia.com.IOrderRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OrderRow(this.mNetObj.getOrderRow(paramIndex), this.mSession))));
        }
        
        public  brirelia.com.ITradeRow getTradeRow(int paramIndex)
        {
            return ((brirelia.com.ITradeRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.TradeRow(this.mNetObj.getTradeRow(paramIndex), this.mSession))));
        }
        
        public  brirelia.com.IClosedTradeRow getClosedTradeRow(int paramIndex)
        {
            return ((brirelia.com.IClosedTradeRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.ClosedTradeRow(this.mNetObj.getClosedTradeRow(paramIndex), this.mSession))));
        }
        
        public  brirelia.com.IMessageRow getMessageRow(int paramIndex)
        {
            return ((brirelia.com.IMessageRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.MessageRow(this.mNetObj.getMessageRow(paramIndex), this.mSession))));
        }
    }
}
