/*
 * Answers an instrument's trading-setting queries through the session. Most getters forward a
 * setting name, the instrument and an optional account row to one native call through Setting.
 * Margin queries go through getMargins instead. The provider holds its own session reference,
 * which Dispose or the finalizer releases once.
 */
namespace brirelia
{
    using System;

    /// <summary>
    /// The trading settings of an instrument: condition distances, quantities, market status,
    /// trailing steps and margins.
    /// </summary>
    public class O2GTradingSettingsProvider : IDisposable
    {
        private unsafe IO2GSession* mNative;

        /// <summary>
        /// Takes over a reference to the session.
        /// </summary>
        internal unsafe O2GTradingSettingsProvider(IO2GSession* native)
        {
            mNative = native;
        }

        /// <summary>
        /// Instrument-only settings pass a null account, so Setting hands the core a null row
        /// pointer.
        /// </summary>
        public int getCondDistStopForTrade(string instrument) { return Setting("getCondDistStopForTrade", instrument, null); }
        public int getCondDistLimitForTrade(string instrument) { return Setting("getCondDistLimitForTrade", instrument, null); }
        public int getCondDistEntryStop(string instrument) { return Setting("getCondDistEntryStop", instrument, null); }
        public int getCondDistEntryLimit(string instrument) { return Setting("getCondDistEntryLimit", instrument, null); }
        /// <summary>
        /// Account-dependent settings pass the account's native row pointer.
        /// </summary>
        public int getMinQuantity(string instrument, O2GAccountRow account) { return Setting("getMinQuantity", instrument, account); }
        public int getMaxQuantity(string instrument, O2GAccountRow account) { return Setting("getMaxQuantity", instrument, account); }
        public int getBaseUnitSize(string instrument, O2GAccountRow account) { return Setting("getBaseUnitSize", instrument, account); }
        /// <summary>
        /// The core gives the market status as an int, which is cast to the enum.
        /// </summary>
        public O2GMarketStatus getMarketStatus(string instrument) { return (O2GMarketStatus)Setting("getMarketStatus", instrument, null); }
        /// <summary>
        /// Trailing-step limits depend on neither instrument nor account, so both are null.
        /// </summary>
        public int getMinTrailingStep() { return Setting("getMinTrailingStep", null, null); }
        public int getMaxTrailingStep() { return Setting("getMaxTrailingStep", null, null); }

        public double getMMR(string instrument, O2GAccountRow account)
        {
            // Only mmr is returned; emr, lmr and getMargins's success flag are dropped.
            double mmr = 0, emr = 0, lmr = 0;
            getMargins(instrument, account, ref mmr, ref emr, ref lmr);
            return mmr;
        }

        public unsafe bool getMargins(string instrument, O2GAccountRow account, ref double mmr, ref double emr, ref double lmr)
        {
            // The account is required here and is cast to INativeObject for its row pointer. The
            // ref arguments go out as out parameters, so their incoming values are never read.
            return Module1.getMargins(mNative, instrument, (void*)((INativeObject)account).getNativePointer(), out mmr, out emr, out lmr);
        }

        private unsafe int Setting(string name, string instrument, O2GAccountRow account)
        {
            // A null account becomes a null pointer instead of a failed cast.
            void* row = account == null ? null : (void*)((INativeObject)account).getNativePointer();
            return Module1.getTradingSetting(mNative, name, instrument, row);
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }

        public void Dispose()
        {
            ReleaseNative();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer covers a provider never disposed; after Dispose it is suppressed.
        /// </summary>
        ~O2GTradingSettingsProvider()
        {
            ReleaseNative();
        }
    }
}
