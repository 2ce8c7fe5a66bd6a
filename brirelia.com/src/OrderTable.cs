/*
 * Makes the native orders table usable from COM by wrapping each row it returns in an
 * OrderTableRow bound to the stored session. Each query converts the caller's COM iterator to its
 * native iterator, calls mNetObj and wraps the result. The iterator holds the search position, so
 * the same iterator must be passed to successive calls. The session from construction is shared
 * with the Table base and with every row wrapper created here.
 */
using System;
using System.Runtime.InteropServices;
using brirelia;


namespace brirelia.com
{
    /// <summary>
    /// These attributes give a fixed CLSID and make IOrderTable the default COM interface, with no
    /// generated class interface.
    /// </summary>
    [ComVisible(true)]
    [ComDefaultInterface(typeof(brirelia.com.IOrderTable))]
    [Guid("06CA1909-EAF0-4c15-A86C-701BEBF16E94")]
    [ClassInterface(ClassInterfaceType.None)]
    public class OrderTable : brirelia.com.Table, brirelia.com.ITable, brirelia.com.IOrderTable, brirelia.com.IWrapperBase
    {
        /// <summary>
        /// This is the native orders table behind all calls. It is returned untyped by NativeObj
        /// and typed by NativeObject.
        /// </summary>
        private brirelia.O2GOrdersTable mNetObj;
        private brirelia.com.Session mSession;

        /// <summary>
        /// Utils converts the COM name and value arrays before the native multi-column search runs
        /// from the iterator's current position. The boolean comes straight from the native call,
        /// and rowObj is filled only when a row is returned.
        /// </summary>
        public bool getNextRowByMultiColumnValues(System.Int32 columnCount, System.Object columnNames, System.Object columnValues, brirelia.com.ITableIterator iteratorObj, out brirelia.com.IOrderTableRow rowObj)
		{
			// The iterator must be this library's com.TableIterator. Another implementation throws
			// on the cast, and null throws when NativeObject is read.
			brirelia.O2GTableIterator iterator = ((com.TableIterator) iteratorObj).NativeObject;
			brirelia.O2GOrderTableRow row = null;
			rowObj = null;
			string[] names = com.Utils.LoadComObjectIntoStringArray(columnNames);
			System.Object[] values = com.Utils.LoadComObjectIntoObjectArray(columnValues);
			bool found = mNetObj.getNextRowByMultiColumnValues(names, values, iterator, ref row);
			// Guards the wrapper creation so rowObj remains null when no native row came back.
			if (row != null) 
            {
				rowObj = new com.OrderTableRow(row, mSession);
			}
			return (found);
		}
        
        /// <summary>
        /// This is the single-column search. It takes one column name and a COM array of values for
        /// that column, converted by Utils.
        /// </summary>
        public bool getNextRowByColumnValues(System.String columnName, System.Object columnValues, brirelia.com.ITableIterator iteratorObj, out brirelia.com.IOrderTableRow rowObj)
		{
			brirelia.O2GTableIterator iterator = ((com.TableIterator) iteratorObj).NativeObject;
			brirelia.O2GOrderTableRow row = null;
			rowObj = null;
			System.Object[] values = com.Utils.LoadComObjectIntoObjectArray(columnValues);
			bool found = mNetObj.getNextRowByColumnValues(columnName, values, iterator, ref row);
			if (row != null) 
            {
				rowObj = new com.OrderTableRow(row, mSession);
			}
			return (found);
		}

        





        /// <summary>
        /// Internal construction ties the wrapper to a native table and session that the caller
        /// already holds. Both are also passed to the Table base.
        /// </summary>
        internal OrderTable(brirelia.O2GOrdersTable netObj, brirelia.com.Session session) : base(netObj, session)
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
        /// Gives other wrappers in this assembly typed access to the native orders table.
        /// </summary>
        internal brirelia.O2GOrdersTable NativeObject
        {
            get
            {
                return (mNetObj);
            }
        }

        

        // brirelia.com.IOrderTable implementation
        public brirelia.com.IOrderTableRow getRow(System.Int32 index)
        {
           // The native row at index is wrapped and passed through CheckWrapperForNativeNull.
           // Range checking is not done here.
           return (brirelia.com.IOrderTableRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OrderTableRow(
            mNetObj.getRow(index), mSession)));
        }
        public bool getNextRow(brirelia.com.ITableIterator iteratorObj, out brirelia.com.IOrderTableRow rowObj)
        {
           brirelia.O2GTableIterator iterator = ((brirelia.com.TableIterator) iteratorObj).NativeObject;
           brirelia.O2GOrderTableRow row;
           bool found = mNetObj.getNextRow(
            iterator, out row);
           // Always builds a wrapper, even after a failed search, and relies on
           // CheckWrapperForNativeNull for what rowObj receives.
           rowObj = (brirelia.com.IOrderTableRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OrderTableRow(row, mSession)));
           return (found);
        }
        public bool findRow(System.String id, out brirelia.com.IOrderTableRow rowObj)
        {
           brirelia.O2GOrderTableRow row;
           // Finds a row by identifier string by delegating to the native table.
           bool found = mNetObj.findRow(id, out row);
           rowObj = (brirelia.com.IOrderTableRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OrderTableRow(row, mSession)));
           return (found);
        }
        public bool getNextRowByColumnValue(System.String columnID, System.Object columnValueAsVariant, brirelia.com.ITableIterator iteratorObj, out brirelia.com.IOrderTableRow rowObj)
        {
           brirelia.O2GTableIterator iterator = ((brirelia.com.TableIterator) iteratorObj).NativeObject;
           brirelia.O2GOrderTableRow row;
           // The COM variant is passed through without conversion.
           bool found = mNetObj.getNextRowByColumnValue(
            columnID, 
            columnValueAsVariant, 
            iterator, out row);
           rowObj = (brirelia.com.IOrderTableRow)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OrderTableRow(row, mSession)));
           return (found);
        }
    }
}
