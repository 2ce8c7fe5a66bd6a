/*
 * Presents the native trades table to COM clients and wraps each row it returns in a TradeTableRow
 * that shares the stored session. Every search unwraps the caller's COM iterator to the native
 * one, forwards the query to mNetObj and wraps the row that comes back. Position lives in the
 * iterator, not in this class, so successive calls must reuse the same iterator. The constructor's
 * session is held here and also given to the Table base.
 */
using System;
using brirelia;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    /// <summary>
    /// These attributes set a fixed CLSID and make ITradeTable the default COM interface, with no
    /// generated class interface.
    /// </summary>
    [Guid("FEF7151F-04E0-4af1-8763-CC3933B09997")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(brirelia.com.ITradeTable))]
    [ComVisible(true)]
    public class TradeTable : brirelia.com.Table, brirelia.com.ITable, brirelia.com.ITradeTable, brirelia.com.IWrapperBase
    {
        /// <summary>
        /// This native trades table receives every forwarded call and is exposed through both
        /// native accessors.
        /// </summary>
        private brirelia.O2GTradesTable mNetObj;
        private brirelia.com.Session mSession;

        /// <summary>
        /// Converts the COM names and values with Utils, then asks the native table for the next
        /// row matching all of them after the iterator's position. found is the native result, and
        /// rowObj is set only if a row was returned.
        /// </summary>
        public bool getNextRowByMultiColumnValues(System.Int32 columnCount, System.Object columnNames, System.Object columnValues, brirelia.com.ITableIterator iteratorObj, out brirelia.com.ITradeTableRow rowObj)
		{
			// Only com.TableIterator instances work here. A foreign implementation fails the cast,
			// and null fails when NativeObject is read.
			brirelia.O2GTableIterator iterator = ((com.TableIterator) iteratorObj).NativeObject;
			brirelia.O2GTradeTableRow row = null;
			rowObj = null;
			string[] names = com.Utils.LoadComObjectIntoStringArray(columnNames);
			System.Object[] values = com.Utils.LoadComObjectIntoObjectArray(columnValues);
			bool found = mNetObj.getNextRowByMultiColumnValues(names, values, iterator, ref row);
			// Wraps the native row only when one exists, so a miss leaves rowObj null.
			if (row != null) 
            {
				rowObj = new com.TradeTableRow(row, mSession);
			}
			return (found);
		}
        
        /// <summary>
        /// This single-column form takes one column name and a COM array of its candidate values.
        /// </summary>
        public bool getNextRowByColumnValues(System.String columnName, System.Object columnValues, brirelia.com.ITableIterator iteratorObj, out brirelia.com.ITradeTableRow rowObj)
		{
			brirelia.O2GTableIterator iterator = ((com.TableIterator) iteratorObj).NativeObject;
			brirelia.O2GTradeTableRow row = null;
			rowObj = null;
			System.Object[] values = com.Utils.LoadComObjectIntoObjectArray(columnValues);
			bool found = mNetObj.getNextRowByColumnValues(columnName, values, iterator, ref row);
			if (row != null) 
            {
				rowObj = new com.TradeTableRow(row, mSession);
			}
			return (found);
		}

        





        /// <summary>
        /// Internal, so only library code can create it. The native table and session are also
        /// passed on to the Table base.
        /// </summary>
        internal TradeTable(brirelia.O2GTradesTable netObj, brirelia.com.Session session) : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        // IWrapperBase implementation

        object brirelia.com.IWrapperBase.NativeObj
        {
            get
            {
                return (mNetObj);
            }
        }

        /// <summary>
        /// Gives other wrappers in this assembly typed access to the native trades table, the same
        /// reference NativeObj returns.
        /// </summary>
        internal brirelia.O2GTradesTable NativeObject
        {
            get
            {
                return (mNetObj);
            }
        }

        

        // brirelia.com.ITradeTable implementation
        public brirelia.com.ITradeTableRow getRow(System.Int32 index)
        {
           // Wraps the native row at index and returns whatever CheckWrapperForNativeNull yields.
           // No bounds check is made here.
           return (brirelia.com.ITradeTableRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.TradeTableRow(
            mNetObj.getRow(index), mSession)));
        }
        public bool getNextRow(brirelia.com.ITableIterator iteratorObj, out brirelia.com.ITradeTableRow rowObj)
        {
           brirelia.O2GTableIterator iterator = ((brirelia.com.TableIterator) iteratorObj).NativeObject;
           brirelia.O2GTradeTableRow row;
           bool found = mNetObj.getNextRow(
            iterator, out row);
           // The wrapper is made even when nothing was found, and CheckWrapperForNativeNull
           // settles what rowObj holds.
           rowObj = (brirelia.com.ITradeTableRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.TradeTableRow(row, mSession)));
           return (found);
        }
        public bool findRow(System.String id, out brirelia.com.ITradeTableRow rowObj)
        {
           brirelia.O2GTradeTableRow row;
           // The lookup by identifier string is delegated directly to the native table.
           bool found = mNetObj.findRow(id, out row);
           rowObj = (brirelia.com.ITradeTableRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.TradeTableRow(row, mSession)));
           return (found);
        }
        public bool getNextRowByColumnValue(System.String columnID, System.Object columnValueAsVariant, brirelia.com.ITableIterator iteratorObj, out brirelia.com.ITradeTableRow rowObj)
        {
           brirelia.O2GTableIterator iterator = ((brirelia.com.TableIterator) iteratorObj).NativeObject;
           brirelia.O2GTradeTableRow row;
           // The variant value reaches the native call unchanged.
           bool found = mNetObj.getNextRowByColumnValue(
            columnID, 
            columnValueAsVariant, 
            iterator, out row);
           rowObj = (brirelia.com.ITradeTableRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.TradeTableRow(row, mSession)));
           return (found);
        }
    }
}
