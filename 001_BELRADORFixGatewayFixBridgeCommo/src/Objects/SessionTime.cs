/*
 * Describes one trading window on a weekday, running from FromTime to ToTime with both ends
 * included. Its helpers test a time of day against the window, order windows by day and then
 * start, and merge windows of the same day. IsIntersect decides whether two windows overlap or sit
 * one second apart, and Aggregate widens this window to cover the other. Aggregate checks only
 * that the days match, so callers test IsIntersect first when only joined windows should be
 * merged.
 */
namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    using System;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Text;

    public class SessionTime : IComparable<SessionTime>
    {
        /// <summary>
        /// Primary key
        /// </summary>
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public long SessionId { get; set; }

        [DataMember]
        public DayOfWeek Day { get; set; }

        [DataMember]
        public TimeSpan FromTime { get; set; }

        [DataMember]
        public TimeSpan ToTime { get; set; }


        public SessionTime() : base() {}

        public SessionTime(SessionTime sessionTime) : this()
        { 
            CopyFrom(sessionTime);
        }

        public void CopyFrom(SessionTime sessionTime)
        {
            Id = sessionTime.Id;
            SessionId = sessionTime.SessionId;
            Day = sessionTime.Day;
            FromTime = sessionTime.FromTime;
            ToTime = sessionTime.ToTime;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SessionTime);
        }

        /// <summary>
        /// Unlike the comparison inside Session.Equals, this one also requires Id and SessionId to
        /// match.
        /// </summary>
        public bool Equals(SessionTime other)
        {
            if (other == null)
            {
                return false;
            }

            if(ReferenceEquals(this, other))
            {
                return true;
            }

            if (Id != other.Id)
            {
                return false;
            }
            if (SessionId != other.SessionId)
            {
                return false;
            }
            if (Day != other.Day)
            {
                return false;
            }
            if (FromTime != other.FromTime)
            {
                return false;
            }
            if (ToTime != other.ToTime)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lists every public property found by reflection, with Id placed first and skipped in the
        /// loop. The computed IsFullDay and IsHoliday appear too, and the text ends with a trailing
        /// ", ".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            Type type = GetType();
            sb.AppendFormat("{0}: Id = {1}, ", type.Name, Id);
            foreach (PropertyInfo t in type.GetProperties())
            {
                if (t.Name == "Id")
                {
                    continue;
                }
                sb.AppendFormat("{0} = {1}, ", t.Name, t.GetValue(this));
            }
            return sb.ToString();
        }

        /// <summary>
        /// True for a window that starts at midnight and reaches 23:59:59 or later. For example,
        /// 00:00 to 23:59:59 counts, while 00:00:01 to 23:59:59 does not.
        /// </summary>
        public bool IsFullDay
        {
            get
            {
                return FromTime == TimeSpan.Zero && ToTime >= new TimeSpan(23, 59, 59);
            }
            
        }

        /// <summary>
        /// True when either bound is TimeSpan.MinValue or the window has zero length. For example,
        /// 10:00 to 10:00 counts as a holiday.
        /// </summary>
        public bool IsHoliday
        {
            get
            {
                return FromTime == TimeSpan.MinValue || ToTime == TimeSpan.MinValue || FromTime==ToTime;
            }
        }

        public bool IsInSession(TimeSpan ts)
        {
            return ts >= FromTime && ts <= ToTime;
        }

        public bool IsEnded(TimeSpan ts)
        {
            return ts > ToTime;
        }

        public bool IsNotStarted(TimeSpan ts)
        {
            return ts < FromTime;
        }

        /// <summary>
        /// Orders windows by weekday number and then by start time in whole seconds. For example,
        /// Monday before Tuesday gives 1 - 2 = -1, and on the same day 08:30 against 09:00 gives
        /// 30600 - 32400 = -1800.
        /// </summary>
        public int CompareTo(SessionTime other)
        {
            int retValue = (int)Day - (int)other.Day;
            if (retValue == 0)
            {
                retValue = (int)FromTime.TotalSeconds - (int)other.FromTime.TotalSeconds;
            }
            return retValue;
        }

        /// <summary>
        /// The extra second makes windows that touch count as intersecting, so they can be merged.
        /// For example, this 09:00–12:00 and other 12:00:01–14:00 match because 12:00:01 is not
        /// later than 12:00 plus one second. The last clause catches the case where the other
        /// window fully contains this one.
        /// </summary>
        public bool IsIntersect(SessionTime other)
        {
            return Day == other.Day && 
                ((other.FromTime >= FromTime && other.FromTime <= ToTime + TimeSpan.FromSeconds(1)) ||
                (other.ToTime + TimeSpan.FromSeconds(1) >= FromTime && other.ToTime + TimeSpan.FromSeconds(1) <=  ToTime + TimeSpan.FromSeconds(1)) ||
                (other.FromTime <= FromTime && other.ToTime >= ToTime));
        }

        /// <summary>
        /// Widens this window in place to the earlier start and the later end of both windows. For
        /// example, 09:00–12:00 merged with 12:00:01–14:00 becomes 09:00–14:00, and windows on
        /// different days throw.
        /// </summary>
        public void Aggregate(SessionTime other)
        {
            if (Day != other.Day)
            {
                throw new InvalidOperationException("Can not aggregate 2 different days");
            }
            FromTime = FromTime < other.FromTime ? FromTime : other.FromTime;
            ToTime = ToTime > other.ToTime ? ToTime : other.ToTime;
        }


        
    }
}
