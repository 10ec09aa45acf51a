using System;

namespace Galnevio.WinFormsHelper.Classes
{
    public static class Utils
    {
        /// <summary>
        /// Data z pierwszego argumentu, godzina z drugiego
        /// </summary>
        public static DateTime? ConcatDateTime(DateTime date, DateTime time)
        {
            // The nullable result comes straight from DateTimeManger.SetDateTimeParts.
            return DateTimeManger.SetDateTimeParts(date, time);
        }
    }
}
