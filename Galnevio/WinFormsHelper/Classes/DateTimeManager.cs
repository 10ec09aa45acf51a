/*
 * Offers static helpers for whole-unit differences between two DateTime values and for joining the
 * date of one value with the time of another.
 */
using System;

namespace Galnevio.WinFormsHelper.Classes
{
    public class DateTimeManger
    {
        public DateTimeManger()
        {
        }

        public enum DateInterval
        {
            Second,
            Minute,
            Hour,
            Day,
            Week,
            Month,
            Quarter,
            Year,
            Milisecond
        }

        /// <summary>
        /// Works on EndDate minus StartDate in ticks, so the result is negative when EndDate is
        /// earlier. Each unit truncates toward zero: 90 minutes gives 1 for Hour, 90 for Minute and
        /// 5400 for Second.
        /// </summary>
        public static long DateDiff(DateInterval Interval, DateTime StartDate, DateTime EndDate)
        {
            // An Interval value not handled by the switch leaves the result at 0.
            long lngDateDiffValue = 0;
            TimeSpan TS = new TimeSpan(EndDate.Ticks - StartDate.Ticks);
            switch (Interval)
            {
                case DateInterval.Day:
                    lngDateDiffValue = (long)TS.Days;
                    break;
                case DateInterval.Hour:
                    lngDateDiffValue = (long)TS.TotalHours;
                    break;
                case DateInterval.Minute:
                    lngDateDiffValue = (long)TS.TotalMinutes;
                    break;
                case DateInterval.Month:
                    // Month, Quarter and Year use fixed 30, 90 and 365-day lengths on the
                    // whole-day count, not calendar boundaries. For example, 59 days gives 1
                    // month, 89 days gives 0 quarters and 730 days gives 2 years.
                    lngDateDiffValue = (long)TS.Days / 30;
                    break;
                case DateInterval.Quarter:
                    lngDateDiffValue = (long)TS.Days / 30 / 3;
                    break;
                case DateInterval.Second:
                    lngDateDiffValue = (long)TS.TotalSeconds;
                    break;
                case DateInterval.Week:
                    lngDateDiffValue = (long)TS.Days / 7;
                    break;
                case DateInterval.Year:
                    lngDateDiffValue = (long)TS.Days / 365;
                    break;
                case DateInterval.Milisecond:
                    lngDateDiffValue = (long)TS.TotalMilliseconds;
                    break;
            }
            return lngDateDiffValue;
        }
        
        /// <summary>
        /// Keeps the year, month and day of DateFrom and the hour through millisecond of TimeFrom.
        /// A DateFrom at 08:00 and a TimeFrom at 14:30:15.250 give DateFrom's day at 14:30:15.250.
        /// The result has Kind Unspecified whatever the inputs had.
        /// </summary>
        public static DateTime SetDateTimeParts(DateTime DateFrom, DateTime TimeFrom)
        {
            return new DateTime(DateFrom.Year, DateFrom.Month, DateFrom.Day, TimeFrom.Hour, TimeFrom.Minute, TimeFrom.Second, TimeFrom.Millisecond);
        }
    }
}
