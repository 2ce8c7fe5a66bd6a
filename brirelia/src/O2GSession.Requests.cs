/*
 * Session members that hand out helpers, send requests and read or set server-side values. Each
 * helper getter addRefs the session and gives that new reference to the helper, so the helper and
 * the session are disposed independently and each must be disposed on its own. Dates cross to the
 * core as OLE automation doubles through DateTimeExtension.
 */
namespace brirelia
{
    using System;

    public partial class O2GSession
    {
        public unsafe O2GRequestFactory getRequestFactory()
        {
            // The factory takes over this added reference; disposing the factory releases only
            // that reference and leaves the session's own untouched.
            return new O2GRequestFactory((IO2GSession*)Module1.addRef(Raw));
        }

        public unsafe O2GResponseReaderFactory getResponseReaderFactory()
        {
            return new O2GResponseReaderFactory((IO2GSession*)Module1.addRef(Raw));
        }

        /// <summary>
        /// The answer comes as RequestCompleted or RequestFailed, and the changes it makes as
        /// TablesUpdates, all before this returns.
        /// </summary>
        public unsafe void sendRequest(O2GRequest request)
        {
            Module1.sendRequest(Raw, request.Raw);
        }

        public unsafe O2GLoginRules getLoginRules()
        {
            return new O2GLoginRules((IO2GSession*)Module1.addRef(Raw));
        }

        public unsafe O2GTimeConverter getTimeConverter()
        {
            return new O2GTimeConverter((IO2GSession*)Module1.addRef(Raw));
        }

        public unsafe DateTime getServerTime()
        {
            return DateTimeExtension.FromOADate(Module1.getServerTime(Raw));
        }

        public unsafe string getReportURL(O2GAccountRow account, DateTime dateFrom, DateTime dateTo, string format, string reportType, string langID, int ansiCP)
        {
            // The account row goes to the core as its native pointer through INativeObject, and
            // dateFrom and dateTo go over as OLE dates.
            return Module1.getReportURL(Raw, (void*)((INativeObject)account).getNativePointer(), DateTimeExtension.ToOADate(dateFrom), DateTimeExtension.ToOADate(dateTo), format, reportType, langID, ansiCP);
        }

        public unsafe O2GPriceUpdateMode getPriceUpdateMode()
        {
            return (O2GPriceUpdateMode)Module1.getPriceUpdateMode(Raw);
        }

        public unsafe void setPriceUpdateMode(O2GPriceUpdateMode mode)
        {
            Module1.setPriceUpdateMode(Raw, (int)mode);
        }
    }
}
