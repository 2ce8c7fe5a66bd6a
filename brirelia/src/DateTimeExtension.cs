/*
 * Converts between DateTime and OLE Automation date doubles, where the whole part counts days from
 * a fixed base and the fraction is the time of day. FromOADate relies on DoubleDateToTicks, which
 * works in whole milliseconds and then scales them to ticks, and ToOADate runs the same arithmetic
 * in reverse.
 */
namespace brirelia
{
    using System;

    public static class DateTimeExtension
    {
        private static long TicksPerMillSec = TimeSpan.TicksPerMillisecond;

        private static double OADateMin = -657435;
        private static double OADateMax = 2958466;

        private static long MillSecPerDay = 24 * 60 * 60 * 1000;
        private static long TicksPerDay = TimeSpan.TicksPerDay;
        private static long OADateMinInTicks = 31241376000000000;
        private static long DoubleDateOffsetInMillSec = 59926435200000;
        private static long DoubleDateOffset = 599264352000000000;
        private static long MaxValueOfMillSec = 315537897600000;

        public static DateTime FromOADate(double date)
        {
            return new DateTime(DoubleDateToTicks(date), DateTimeKind.Unspecified);
        }

        public static long DoubleDateToTicks(double value)
        {
            // Inputs must lie strictly between OADateMin and OADateMax, so either bound itself is
            // rejected.
            if (value <= OADateMin)
            {
                throw new ArgumentException("Not a valid value");
            }

            if (value >= OADateMax)
            {
                throw new ArgumentException("Not a valid value");
            }

            // Rounds to the nearest millisecond, away from zero: 1.5 gives (long)(0.5 + 129600000)
            // = 129600000.
            double dAddend = 0.5;
            if (value < 0)
            {
                dAddend = -0.5;
            }

            var millis = (long)(dAddend + value * MillSecPerDay);
            // For negative dates the fraction still runs forward from the day, so the time part is
            // mirrored: -1.25 gives millis -108000000 and frac -21600000, and millis becomes
            // -64800000, which is one day back plus a quarter day.
            if (millis < 0)
            {
                var frac = millis % MillSecPerDay;
                millis -= (long)(frac * 2.0);
            }

            // Moves from the OA base to DateTime's zero point, and results outside DateTime's
            // range throw.
            millis += DoubleDateOffsetInMillSec;

            if (millis < 0)
            {
                throw new ArgumentException("Not a valid value");
            }
            if (millis >= MaxValueOfMillSec)
            {
                throw new ArgumentException("Not a valid value");
            }

            return TicksPerMillSec * millis;
        }

        public static double ToOADate(this DateTime a)
        {
            if (a.Ticks == 0)
            {
                return 0.0;
            }

            double dblRet = 0.0;
            long ticks = a.Ticks;
            // A DateTime under one day is taken as a bare time of day and placed on the OA base
            // day, so the result falls between 0 and 1.
            if (ticks < TicksPerDay)
            {
                ticks += DoubleDateOffset;
            }

            if (ticks < OADateMinInTicks)
            {
                throw new OverflowException("OLE date is invalid");
            }

            var millis = (ticks - DoubleDateOffset) / TicksPerMillSec;
            if (millis >= 0)
            {
                dblRet = (double)millis / (double)MillSecPerDay;
            }
            else
            {
                // Undoes the mirroring in DoubleDateToTicks: millis -64800000 gives frac
                // -64800000, addend 21600000 and millis -108000000, which is -1.25.
                var frac = millis % MillSecPerDay;
                if (frac != 0)
                {

                    var addend = MillSecPerDay + frac;
                    millis -= addend * 2;
                }

                dblRet = (double)millis / (double)MillSecPerDay;
            }

            return dblRet;
        }
    }
}
