/*
 * Maps a date or DayOfWeek to a weekday index where Monday is 1 and Sunday is 7, replacing .NET's
 * Sunday-as-0 numbering; Saturday stays 6 and Sunday becomes 7.
 */
using System;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Wochentag : WochentagBase, IWochentag
    {
        public static int GetIndex(DateTime date)
        {
            return GetIndex(date.DayOfWeek);
        }
        
        public static int GetIndex(DayOfWeek dayOfWeek)
        {
            return dayOfWeek == DayOfWeek.Sunday ? 7 : (int) dayOfWeek;
        }
    }
}
