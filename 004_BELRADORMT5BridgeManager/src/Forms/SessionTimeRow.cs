/*
 * A serializable row giving one weekday's session window as a from and a to time.
 */
using System;

namespace BELRADOR.MT5Bridge.Manager.Forms
{
    [Serializable]
    public class SessionTimeRow
    {
        public long Id { get; set; }

        public DayOfWeek Day { get; set; }

        public DateTime FromTime { get; set; }

        public DateTime ToTime { get; set; }

        public SessionTimeRow()
        {
            // Both times start at midnight UTC of today's date, so a new row spans no time until
            // edited.
            FromTime = ToTime = DateTime.UtcNow.Date;
        }
    }
}
