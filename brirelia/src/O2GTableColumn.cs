namespace brirelia
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A column of a table, a row or a table reader.
    /// </summary>
    public class O2GTableColumn
    {
        private string mID;
        private O2GTableColumnType mColumnType;

        internal O2GTableColumn(string id, O2GTableColumnType columnType)
        {
            mID = id;
            mColumnType = columnType;
        }

        public string ID
        {
            get { return mID; }
        }

        public O2GTableColumnType ColumnType
        {
            get { return mColumnType; }
        }
    }

    /// <summary>
    /// The columns of a table, a row or a table reader, read once when the collection is made.
    /// </summary>
    public class O2GTableColumnCollection
    {
        private List<O2GTableColumn> mList;

        internal unsafe O2GTableColumnCollection(void* native)
        {
            int count = Module1.getColumnCount(native);
            mList = new List<O2GTableColumn>(count);
            for (int i = 0; i < count; i++)
            {
                mList.Add(new O2GTableColumn(Module1.getColumnID(native, i), (O2GTableColumnType)Module1.getColumnType(native, i)));
            }
        }

        public int Count
        {
            get { return mList.Count; }
        }

        public O2GTableColumn this[int index]
        {
            get { return mList[index]; }
        }
    }
}
