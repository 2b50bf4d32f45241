/*
 * Maps each named weekday of MsgSeqNumResetingDay to the same System.DayOfWeek, for code that
 * needs a real weekday.
 */
using System;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public static class MsgSeqNumResetingDayExtentions
    {
        public static DayOfWeek ToDayOfWeek(this MsgSeqNumResetingDay day)
        {
            switch (day)
            {
                // None has no weekday and throws InvalidOperationException, so callers must test
                // for None before converting.
                case MsgSeqNumResetingDay.None:
                    throw new InvalidOperationException();
                case MsgSeqNumResetingDay.Sunday:
                    return DayOfWeek.Sunday;
                case MsgSeqNumResetingDay.Monday:
                    return DayOfWeek.Monday;
                case MsgSeqNumResetingDay.Tuesday:
                    return DayOfWeek.Tuesday;
                case MsgSeqNumResetingDay.Wednesday:
                    return DayOfWeek.Wednesday;
                case MsgSeqNumResetingDay.Thursday:
                    return DayOfWeek.Thursday;
                case MsgSeqNumResetingDay.Friday:
                    return DayOfWeek.Friday;
                case MsgSeqNumResetingDay.Saturday:
                    return DayOfWeek.Saturday;
                // Values outside the named members, such as an unnamed integer cast to the enum,
                // also throw.
                default:
                    throw new InvalidOperationException();
            }
        }
    }
}
