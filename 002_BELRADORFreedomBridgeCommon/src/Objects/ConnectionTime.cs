/*
 * Describes one weekly session window for a connection: a day of the week with a start and end
 * time of day. The predicates place a time of day relative to the window using inclusive bounds.
 * CompareTo orders windows by day and then by start. IsIntersect and Aggregate let two windows on
 * the same day be tested for overlap or adjacency and then widened into one span.
 */
using System;
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    public class ConnectionTime : IComparable<ConnectionTime>
    {
        [DataMember]
        public long Id { get; set; }
        [DataMember]
        public long ConnectionId { get; set; }
        [DataMember]
        public DayOfWeek Day { get; set; }
        [DataMember]
        public TimeSpan FromTime { get; set; }
        [DataMember]
        public TimeSpan ToTime { get; set; }

        public ConnectionTime()
        {
        }

        public ConnectionTime( ConnectionTime connectionTime )
            : this()
        {
            this.CopyFrom( connectionTime );
        }

        public void CopyFrom( ConnectionTime connectionTime )
        {
            Id = connectionTime.Id;
            ConnectionId = connectionTime.ConnectionId;
            Day = connectionTime.Day;
            FromTime = connectionTime.FromTime;
            ToTime = connectionTime.ToTime;
        }

        public override bool Equals( object obj ) { return this.Equals( obj as ConnectionTime ); }
        public bool Equals( ConnectionTime other )
        {
            if( other == null ) return false;
            if( Object.ReferenceEquals( this, other ) ) return true;
            if( this.Id != other.Id ) return false;
            if( this.ConnectionId != other.ConnectionId ) return false;
            if( this.Day != other.Day ) return false;
            if( this.FromTime != other.FromTime ) return false;
            if( this.ToTime != other.ToTime ) return false;
            return true;
        }

        public override string ToString() { return String.Format( "ConnectionTime: Id = {0}, ConnectionId = {1}, Day = {2}, FromTime = {3}, ToTIme = {4}", 
            Id, ConnectionId, Day, FromTime, ToTime ); }

        /// <summary>
        /// Example: 00:00:00 to 23:59:59 counts as a full day. A window starting at 00:00:01 does
        /// not.
        /// </summary>
        public bool IsFullDay { get { return ( ( this.FromTime == TimeSpan.Zero ) && ( this.ToTime >= new TimeSpan( 23, 59, 59 ) ) ); } }

        /// <summary>
        /// A window whose start equals its end counts as a holiday, as does one with either bound
        /// at TimeSpan.MinValue.
        /// </summary>
        public bool IsHoliday { get { return ( this.FromTime == TimeSpan.MinValue || this.ToTime == TimeSpan.MinValue || this.FromTime == this.ToTime ); } }

        /// <summary>
        /// Both bounds are inclusive, so ts equal to ToTime is still in session. IsEnded becomes
        /// true only after that.
        /// </summary>
        public bool IsInSession( TimeSpan ts ) { return ( ts >= this.FromTime && ts <= this.ToTime ); }
        public bool IsEnded( TimeSpan ts ) { return ts > this.ToTime; }
        public bool IsNotStarted( TimeSpan ts ) { return ts < this.FromTime; }

        /// <summary>
        /// DayOfWeek runs from Sunday = 0 to Saturday = 6, so Sunday windows sort first. Monday
        /// against Wednesday gives 1 - 3 = -2. Start times are truncated to whole seconds, so
        /// 09:00:00.5 and 09:00:00 compare as 0.
        /// </summary>
        public int CompareTo( ConnectionTime other )
        {
            int result = this.Day - other.Day;
            if( result == 0 )
            {
                result = (int)this.FromTime.TotalSeconds - (int)other.FromTime.TotalSeconds;
            }
            return result;
        }

        /// <summary>
        /// Adds one second so that touching windows count as intersecting. With this = 09:00–12:00,
        /// the window 12:00:01–13:00 matches the first clause, 08:00–08:59:59 matches the second,
        /// and 08:00–13:00 matches the third, which is containment.
        /// </summary>
        public bool IsIntersect( ConnectionTime other )
        {
            return this.Day == other.Day && 
                   ( ( other.FromTime >= this.FromTime && other.FromTime <= this.ToTime + TimeSpan.FromSeconds( 1 ) ) ||
                     ( other.ToTime + TimeSpan.FromSeconds( 1 ) >= this.FromTime && other.ToTime + TimeSpan.FromSeconds( 1 ) <= this.ToTime + TimeSpan.FromSeconds( 1 ) ) ||
                     ( other.FromTime <= this.FromTime && other.ToTime >= this.ToTime ) );
        }

        /// <summary>
        /// Takes the earlier start and the later end without checking overlap. Merging 09:00–10:00
        /// with 14:00–15:00 yields 09:00–15:00.
        /// </summary>
        public void Aggregate( ConnectionTime other )
        {
            if ( this.Day != other.Day )
                throw new InvalidOperationException( "Can not aggregate 2 different days" );

            this.FromTime = this.FromTime < other.FromTime ? this.FromTime : other.FromTime;
            this.ToTime = this.ToTime > other.ToTime ? this.ToTime : other.ToTime;
        }

    }
}
