namespace brirelia
{
    using System;

    /// <summary>
    /// A row of a trading table or of a table reader. Cells are read by column; a date cell comes
    /// back as a DateTime.
    /// </summary>
    public class O2GRow : INativeObject, IDisposable
    {
        private unsafe IO2GRow* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out.
        /// </summary>
        internal unsafe O2GRow(IO2GRow* native)
        {
            mNative = native;
        }

        /// <summary>
        /// The table the row belongs to.
        /// </summary>
        public unsafe O2GTableType TableType
        {
            get { return (O2GTableType)Module1.getType(mNative); }
        }

        public unsafe O2GTableColumnCollection Columns
        {
            get { return new O2GTableColumnCollection(mNative); }
        }

        public unsafe object getCell(int column)
        {
            return O2GTable.readCell(mNative, 0, column);
        }

        /// <summary>
        /// Whether the last update of the row changed the cell.
        /// </summary>
        public unsafe bool isCellChanged(int column)
        {
            return Module1.isCellChanged(mNative, column);
        }

        unsafe IntPtr INativeObject.getNativePointer()
        {
            return (IntPtr)mNative;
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
        /// Derived rows release their own reference, then call this, whatever the flag.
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

        ~O2GRow()
        {
            Dispose(false);
        }
    }
}
