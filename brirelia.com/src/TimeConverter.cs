/*
 * Wraps the native time converter. convert casts both zone arguments to the native enum by numeric
 * value and returns the native result directly.
 */
using System;

namespace brirelia.com
{
    class TimeConverter : ITimeConverter, IWrapperBase
    {
        private O2GTimeConverter mNetObj;

        private Session mSession;

        internal TimeConverter(O2GTimeConverter netObj, Session session)          
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GTimeConverter NativeObject
        {
            get { return mNetObj; }
        }

        public DateTime convert(DateTime paramDate, TimeConverterTimeZone paramFrom, TimeConverterTimeZone paramTo)
        {
            // Enum casts do not validate, so a TimeConverterTimeZone value with no native match
            // reaches the native converter unchanged.
            return mNetObj.convert(paramDate, (brirelia.O2GTimeConverterTimeZone)paramFrom, (brirelia.O2GTimeConverterTimeZone)paramTo);
        }        
    }
}
