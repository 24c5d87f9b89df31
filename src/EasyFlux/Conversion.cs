/*
 * Converts between time units (nanoseconds, ticks, milliseconds, seconds, minutes, hours), between
 * DateTime values and counts since 1990-01-01, and between feet, inches, meters and millimeters.
 * All members are static and stateless apart from the public SECOND field. Sub-second helpers work
 * by splitting a DateTime's Ticks at whole seconds, and the length conversions between feet and
 * millimeters chain through meters.
 */
using System;

namespace EasyFlux
{
    public static class Conversion
    {
        /// <summary>
        /// A DateTime or TimeSpan tick is 100 ns, so ticks and nanoseconds convert by this factor.
        /// </summary>
        public const int NANOSECOND_PER_TICK = 100;
        public const int NANOSECOND_PER_MSEC = 1000000;
        public const int NANOSECOND_PER_SEC = 1000000000;
        public static long msTons(long ms)
        {
            return ms * NANOSECOND_PER_MSEC;
        }
        public static long secToNs(long seconds)
        {
            return seconds * NANOSECOND_PER_SEC;
        }
        public static long minToNs(long minutes)
        {
            // Evaluated left to right in long because minutes is long, so 2 minutes gives 2 * 1e9
            // * 60 = 120,000,000,000 ns.
            return minutes * NANOSECOND_PER_SEC * 60;
        }
        public static long hourToNs(long hours)
        {
            return hours * NANOSECOND_PER_SEC * 60 * 60;
        }
        /// <summary>
        /// Takes an int, so the input is limited to about 2.1 s of nanoseconds; 1,500,000 ns gives
        /// 1.5f.
        /// </summary>
        public static float nsToms(int nanoseconds)
        {
            return nanoseconds / (float)NANOSECOND_PER_MSEC;
        }
        public static float nsToSec(int nanoseconds)
        {
            return nanoseconds / (float)NANOSECOND_PER_SEC;
        }

        public static long nsToTicks(long nanoSeconds)
        {
            // Integer division truncates, so 250 ns gives 2 ticks and the remaining 50 ns are
            // dropped.
            return nanoSeconds / NANOSECOND_PER_TICK;
        }

        public static TimeSpan SECOND=TimeSpan.FromSeconds(1);

        // Returns the number of nanoseconds since jan 1, 1990
        public static long DateTimeToNanoSecondsSinceJan1990(DateTime value)
        {
            // Both instants are converted to nanoseconds before subtracting; DateTime.Kind is
            // ignored and values before 1990 give a negative result.
            DateTime jan90 = new DateTime(1990, 1, 1);
            long sinceJan90ns = TicksTons(jan90.Ticks);
            long dtns = TicksTons(value.Ticks);
            return (dtns - sinceJan90ns);
        }
        public static uint DateTimeToSecondsSinceJan1990(DateTime value)
        {
            DateTime jan90 = new DateTime(1990, 1, 1);
            // The tick difference is divided by 1e7 ticks per second and the cast truncates, so
            // 905,000,000 ticks (90.5 s) gives 90.
            double seconds = ((value.Ticks - jan90.Ticks) / 1E7);
            return ((uint)seconds);
        }

        public static uint DateTimeToMinutesSinceJan1990(DateTime value)
        {
            DateTime jan90 = new DateTime(1990, 1, 1);
            // One minute is 6e8 ticks.
            double minutes = ((value.Ticks - jan90.Ticks) / (6.0 * 1E8));
            return ((uint)minutes);
        }

        public static uint DateTimeToHoursSinceJan1990(DateTime value)
        {
            DateTime jan90 = new DateTime(1990, 1, 1);
            // One hour is 3.6e10 ticks.
            double hours = ((value.Ticks - jan90.Ticks) / (3.6E10));
            return ((uint)hours);
        }
        // Given a DateTime it returns the same DateTime with nanosecond precision
        public static DateTime DateTimeWithNanoSeconds(DateTime dt, int nanoSeconds)
        {
            // The fraction is replaced, not added: 123,456,789 ns becomes 1,234,567 ticks, and the
            // last 89 ns are lost to truncation.
            return DateTimeWithoutSubsecond(dt).AddTicks(nsToTicks(nanoSeconds));
        }

        public static DateTime DateTimeWithoutSubsecond(DateTime dt)
        {
            TimeSpan subsecond = TimeSpan.FromTicks(SubsecondTicksFromDateTime(dt));
            return dt.Subtract(subsecond);
        }

        public static long SubsecondTicksFromDateTime(DateTime dt)
        {
            // The remainder after whole seconds, from 0 to 9,999,999 ticks.
            return dt.Ticks % (TimeSpan.TicksPerSecond);
        }

        public static DateTime SecsSinceJan1990ToDateTime(uint SecondsSinceJan1990)
        {
            DateTime jan90 = new DateTime(1990, 1, 1);
            return jan90.AddSeconds(SecondsSinceJan1990);
        }

        public static DateTime NanoSecsSinceJan1990ToDateTime(long nanoSeconds)
        {

            double seconds = (((double)nanoSeconds) / NANOSECOND_PER_SEC);
            DateTime jan90 = new DateTime(1990, 1, 1);
            return jan90.AddSeconds(seconds);
        }

        public static long TicksTons(long ticks)
        {
            return ticks * NANOSECOND_PER_TICK;
        }

        public static long SubsecondNsFromDateTime(DateTime dt)
        {
            return Conversion.TicksTons(SubsecondTicksFromDateTime(dt));
        }

        public static int msToSeconds(int ms)
        {
            // Float division followed by a cast that truncates toward zero, so 1999 ms gives 1.
            return (int)(ms / 1000f);
        }

        public static double FeetToInches(double value)
        {
            return value * 12;
        }

        public static double InchesToFeet(double value)
        {
            return value / 12;
        }

        public static double FeetToMeters(double value)
        {
            // The divisor is feet per meter, so 3.2808399 ft gives 1 m.
            return value / 3.2808399;
        }
        public static double MetersToFeet(double value)
        {
            return value * 3.2808399;
        }

        public static double FeetToMM(double value)
        {
            return MetersToMM(FeetToMeters(value));
        }
        public static double mmToFeet(double value)
        {
            return MetersToFeet(mmToMeters(value));
        }

        public static double mmToMeters(double value)
        {
            return value / 1000;
        }
        public static double MetersToMM(double value)
        {
            return value * 1000;
        }
    }
}
