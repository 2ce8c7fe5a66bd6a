using System;

namespace brirelia
{
    /// <summary>
    /// Argument for RowAdded and RowChanged events
    /// </summary>
    public class RowEventArgs : EventArgs
    {
        /// <summary>
        /// Returns row key.
        /// </summary>
        public string RowID
        {
            get { return mRowID; }
        }

        /// <summary>
        /// Returns new row
        /// </summary>
        public O2GRow RowData
        {
            get { return mRowData; }
        }

        /// <summary>
        /// Both values are stored exactly as passed, with no null checks, and the properties return
        /// them unchanged.
        /// </summary>
        public RowEventArgs(string rowID, O2GRow rowData) 
        {
            this.mRowID = rowID;
            this.mRowData = rowData;
        }

        private string  mRowID;

        private O2GRow mRowData;
    }
}
