/*
 * Event arguments that hand one O2GRow, set at construction and read-only, to handlers.
 */
namespace brirelia {
using System;

public class QueueEventArgs : EventArgs {
    private O2GRow mRowData;
    public O2GRow RowData {
        get {
            return mRowData;
        }
    }

    public QueueEventArgs(O2GRow rowData) {
        mRowData = rowData;
    }
}
}
