/*
 * Exposes a native row to COM through IRow, and each cell query goes straight to the native
 * object; the session is kept only so the column collection can be wrapped.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    /// <summary>
    /// COM wrapper over a native row: the cell access every row shares. The typed rows derive from
    /// it.
    /// </summary>
    [
        Guid("5E41CC70-31B6-41F8-A267-2DE7D41674AF"),
        ClassInterface(ClassInterfaceType.None),
        ComVisible(true),
        ComDefaultInterface(typeof(IRow))
    ]
    public class Row : IRow, IWrapperBase
    {
        private O2GRow mNetObj;

        private Session mSession;

        internal Row(O2GRow netObj, Session session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        public object getCell(int paramColumn)
        {
            return mNetObj.getCell(paramColumn);
        }

        public bool isCellChanged(int paramColumn)
        {
            return mNetObj.isCellChanged(paramColumn);
        }

        public TableType TableType
        {
            // The native table type is cast to the COM enum by its numeric value.
            get { return (TableType)mNetObj.TableType; }
        }

        public ITableColumnCollection Columns
        {
            // Each read makes a new TableColumnCollection wrapper, so two reads return distinct
            // objects over the same native columns.
            get { return new TableColumnCollection(mNetObj.Columns, mSession); }
        }
    }
}
