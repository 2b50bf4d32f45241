/*
 * Wraps a Connection object and exposes its settings as properties that read and write directly on
 * that instance. Most properties are plain pass-throughs. A few convert between forms: a nullable
 * trade connection id is shown as -1 when absent, and a stored TimeSpan reset time is shown as a
 * DateTime on today's UTC date. The reset time, its enabled flag, the reset type and the reset day
 * depend on each other. Changing the type or the day recomputes the flag, and the flag decides
 * whether the time is written to the connection or cleared to null. Several read-only flags are
 * derived from the connection's type and pricing method.
 */
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Objects;
using System;
using System.Collections.Generic;

namespace BELRADOR.FreedomBridge.Manager.Models
{
    /// <summary>
    /// Apart from the reset time and its enabled flag, the model keeps no copy of any setting;
    /// every other value is read live from Connection each time.
    /// </summary>
    internal class ConnectionModel
    {
        /// <summary>
        /// The connection must not be null, because the constructor reads its reset time, type and
        /// day through it straight away.
        /// </summary>
        internal ConnectionModel(Connection connection)
        {
            Connection = connection;

            // A stored TimeSpan is placed on today's UTC date, so 17:30 becomes today at 17:30;
            // with no stored time the result is today's midnight. Only TimeOfDay is ever written
            // back, so the date part never reaches the connection.
            _msgSeqNumResetingTime = Connection.MsgSeqNumResetingTime.HasValue ? DateTime.UtcNow.Date + Connection.MsgSeqNumResetingTime.Value : DateTime.UtcNow.Date;

            // The backing field is set directly instead of through the property, because the
            // property setter writes back to Connection and, when the flag is false, would clear
            // its stored reset time during construction. The flag is true for the Date type, or
            // for the Day type with a day other than None; the setters below recompute the same
            // rule.
            _msgSeqNumResetingTimeEnabled = MsgSeqNumResetingType == MsgSeqNumResetingType.Date || ((MsgSeqNumResetingType == MsgSeqNumResetingType.Day) && (MsgSeqNumResetingDay != MsgSeqNumResetingDay.None)); 
        }

        /// <summary>
        /// The wrapped instance is fixed once the model is constructed, and every pass-through
        /// property below changes that same instance.
        /// </summary>
        internal Connection Connection { get; private set; }


        #region Public Properties
        public bool IsEnabled
        {
            get { return Connection.IsEnabled; }
            set { Connection.IsEnabled = value; }
        }

        public string Name
        {
            get { return Connection.Name; }
            set { Connection.Name = value; }
        }

        public string Host 
        {
            get { return Connection.Host; }
            set { Connection.Host = value; }
        }

        public int Port
        {
            get { return Connection.Port; }
            set { Connection.Port = value; }
        }

        public string UserName
        {
            get { return Connection.UserName; }
            set { Connection.UserName = value; }
        }

        public string Password
        {
            get { return Connection.Password; }
            set { Connection.Password = value; }
        }

        public string Sender
        {
            get { return Connection.Sender; }
            set { Connection.Sender = value; }
        }

        public string Target
        {
            get { return Connection.Target; }
            set { Connection.Target = value; }
        }

        public string TargetSubID
        {
            get { return Connection.TargetSubID; }
            set { Connection.TargetSubID = value; }
        }

        public string SenderSubID
        {
            get { return Connection.SenderSubID; }
            set { Connection.SenderSubID = value; }
        }

        public string AggregatedBook
        {
            get { return Connection.AggregatedBook; }
            set { Connection.AggregatedBook = value; }
        }

        public string Product
        {
            get { return Connection.Product; }
            set { Connection.Product = value; }
        }

        public string SecurityType
        {
            get { return Connection.SecurityType; }
            set { Connection.SecurityType = value; }
        }

        public bool UseCurrency
        {
            get { return Connection.UseCurrency; }
            set { Connection.UseCurrency = value; }
        }

        public bool UsePrice
        {
            get { return Connection.UsePrice; }
            set { Connection.UsePrice = value; }
        }

        public string BeginString
        {
            get { return Connection.BeginString; }
            set { Connection.BeginString = value; }
        }

        public string HandInst
        {
            get { return Connection.HandInst; }
            set { Connection.HandInst = value; }
        }

        public string DeliverToCompID
        {
            get { return Connection.DeliverToCompID; }
            set { Connection.DeliverToCompID = value; }
        }

        public string ExecInst
        {
            get { return Connection.ExecInst; }
            set { Connection.ExecInst = value; }
        }

        public string MDUpdateType
        {
            get { return Connection.MDUpdateType; }
            set { Connection.MDUpdateType = value; }
        }

        public string SecurityExchange
        {
            get { return Connection.SecurityExchange; }
            set { Connection.SecurityExchange = value; }
        }

        public bool UseSymbolCodes
        {
            get { return Connection.UseSymbolCodes; }
            set { Connection.UseSymbolCodes = value; }
        }

        public bool UseAccountInTrades
        {
            get { return Connection.UseAccountInTrades; }
            set { Connection.UseAccountInTrades = value; }
        }

        public string Account
        {
            get { return Connection.Account; }
            set { Connection.Account = value; }
        }

        public ConnectionType Type
        {
            get { return Connection.Type; }
            set { Connection.Type = value; }
        }

        public long TradeConnectionId
        {
            // -1 means no linked trade connection: a null id reads as -1, and writing -1 stores
            // null. Any other value, including 0, is stored as it is.
            get { return Connection.TradeConnectionId.HasValue ? Connection.TradeConnectionId.Value : -1; }
            set { Connection.TradeConnectionId = (value != -1) ? value : (long?)null; }
        }

        public bool TradeConnectionEnabled
        {
            // Derived from the connection's IsMarketOnly rather than from TradeConnectionId, and
            // it has no setter.
            get { return Connection.IsMarketOnly; }
        }

        public bool EnableLogging
        {
            get { return Connection.EnableLogging; }
            set { Connection.EnableLogging = value; }
        }

        public bool ExcludeHBLogging
        {
            get { return Connection.ExcludeHBLogging; }
            set { Connection.ExcludeHBLogging = value; }
        }

        public bool ExcludePriceLogging
        {
            get { return Connection.ExcludePriceLogging; }
            set { Connection.ExcludePriceLogging = value; }
        }

        public int HBI
        {
            get { return Connection.HBI; }
            set { Connection.HBI = value; }
        }

        public int InitialMsgSeqNum
        {
            get { return Connection.InitialMsgSeqNum; }
            set { Connection.InitialMsgSeqNum = value; }
        }

        public int MaxMsgSeqNum
        {
            get { return Connection.MaxMsgSeqNum; }
            set { Connection.MaxMsgSeqNum = value; }
        }

        public bool ResetMsgSeqNumOnLogon
        {
            get { return Connection.ResetMsgSeqNumOnLogon; }
            set { Connection.ResetMsgSeqNumOnLogon = value; }
        }

        /// <summary>
        /// Unlike the pass-through properties, this local copy is not read back from Connection
        /// after construction, so changes made directly on Connection.MsgSeqNumResetingTime do not
        /// show up here.
        /// </summary>
        DateTime _msgSeqNumResetingTime = DateTime.MinValue;
        public DateTime MsgSeqNumResetingTime
        {
            get { return _msgSeqNumResetingTime; }
            set
            {
                _msgSeqNumResetingTime = value;
                // While the flag is off, a new value is only kept locally and reaches the
                // connection once MsgSeqNumResetingTimeEnabled turns true. DateTime.MinValue
                // clears the stored time to null. Any other value keeps only its time of day, so
                // 02:15 on any date stores 02:15:00.
                if (MsgSeqNumResetingTimeEnabled)
                    Connection.MsgSeqNumResetingTime = value == DateTime.MinValue ? (TimeSpan?)null : value.TimeOfDay;
            }
        }

        bool _msgSeqNumResetingTimeEnabled;
        public bool MsgSeqNumResetingTimeEnabled
        {
            get { return _msgSeqNumResetingTimeEnabled; }
            set
            {
                _msgSeqNumResetingTimeEnabled = value;
                // Turning the flag off clears the connection's time to null but keeps
                // _msgSeqNumResetingTime. Turning it back on therefore restores the last time
                // entered, not midnight.
                Connection.MsgSeqNumResetingTime = value ? _msgSeqNumResetingTime.TimeOfDay : (TimeSpan?)null;
            }
        }

        public MsgSeqNumResetingDay MsgSeqNumResetingDay
        {
            get { return Connection.MsgSeqNumResetingDay; }
            set
            {
                // The day is written before the flag is recomputed, because the recomputation
                // reads MsgSeqNumResetingDay back from Connection.
                Connection.MsgSeqNumResetingDay = value;
                MsgSeqNumResetingTimeEnabled = MsgSeqNumResetingType == MsgSeqNumResetingType.Date || ((MsgSeqNumResetingType == MsgSeqNumResetingType.Day) && (MsgSeqNumResetingDay != MsgSeqNumResetingDay.None));
            }
        }

        public MsgSeqNumResetingType MsgSeqNumResetingType
        {
            get { return Connection.MsgSeqNumResetingType; }
            set
            {
                Connection.MsgSeqNumResetingType = value;
                // Any type other than Day resets the day to None. That assignment goes through the
                // MsgSeqNumResetingDay setter, which already recomputes the flag once. For
                // example, choosing Date makes the flag true and writes the time, while choosing
                // Day with the day still None clears the time to null.
                if (value != MsgSeqNumResetingType.Day)
                    MsgSeqNumResetingDay = MsgSeqNumResetingDay.None;

                // The flag is recomputed again here so that it reflects the final type even when
                // the type is Day and the day setter was skipped.
                MsgSeqNumResetingTimeEnabled = MsgSeqNumResetingType == MsgSeqNumResetingType.Date || ((MsgSeqNumResetingType == MsgSeqNumResetingType.Day) && (MsgSeqNumResetingDay != MsgSeqNumResetingDay.None));
            }
        }

        public bool MsgSeqNumResetingDayEnabled
        {
            // True only for the Day type, which matches the rule that clears the day for every
            // other type.
            get { return Connection.MsgSeqNumResetingType == MsgSeqNumResetingType.Day; }
        }

        public int LogonTimeout
        {
            get { return Connection.LogonTimeout; }
            set { Connection.LogonTimeout = value; }
        }

        public List<ConnectionSymbol> Symbols
        {
            // The getter returns the connection's own list, so adding or removing items changes
            // the connection directly.
            get { return Connection.Symbols; }
            set { Connection.Symbols = value; }
        }

        public List<ConnectionCustomTag> CustomTags
        {
            get { return Connection.CustomTags; }
            set { Connection.CustomTags = value; }
        }

        public List<ConnectionTime> Times
        {
            get { return Connection.Times; }
            set { Connection.Times = value; }
        }

        public int ConnectDelay
        {
            get { return Connection.ConnectDelay; }
            set { Connection.ConnectDelay = value; }
        }

        public bool OrderQuantityAsInteger
        {
            get { return Connection.OrderQuantityAsInteger; }
            set { Connection.OrderQuantityAsInteger = value; }
        }

        public string MarketOrderType
        {
            get { return Connection.MarketOrderType; }
            set { Connection.MarketOrderType = value; }
        }

        public string PegOffsetValue
        {
            get { return Connection.PegOffsetValue; }
            set { Connection.PegOffsetValue = value; }
        }

        public string TimeInForce
        {
            get { return Connection.TimeInForce; }
            set { Connection.TimeInForce = value; }
        }

        public string SubscriptionRequestType
        {
            get { return Connection.SubscriptionRequestType; }
            set { Connection.SubscriptionRequestType = value; }
        }

        public int MaxMDReqIDLength
        {
            get { return Connection.MaxMDReqIDLength; }
            set { Connection.MaxMDReqIDLength = value; }
        }

        public string SecurityIDSource
        {
            get { return Connection.SecurityIDSource; }
            set { Connection.SecurityIDSource = value; }
        }

        public bool CopySecurityIDToSymbol
        {
            get { return Connection.CopySecurityIDToSymbol; }
            set { Connection.CopySecurityIDToSymbol = value; }
        }

        public int PricesExpirationReconnectInterval
        {
            get { return Connection.PricesExpirationReconnectInterval; }
            set { Connection.PricesExpirationReconnectInterval = value; }
        }

        public bool IgnorePricesMissing
        {
            get { return Connection.IgnorePricesMissing; }
            set { Connection.IgnorePricesMissing = value; }
        }

        public string MarketDepth
        {
            get { return Connection.MarketDepth; }
            set { Connection.MarketDepth = value; }
        }

        public string QuoteRequestType
        {
            get { return Connection.QuoteRequestType; }
            set { Connection.QuoteRequestType = value; }
        }

        public PricingMethod PricingMethod
        {
            get { return Connection.PricingMethod; }
            set { Connection.PricingMethod = value; }
        }

        public bool PricingMethodEnabled
        {
            // Depends only on IsMarket. The two pricing flags below also require the matching
            // PricingMethod, and since the method holds a single value, at most one of them is
            // true.
            get { return Connection.IsMarket; }
        }

        public bool MarketDataPricingEnabled
        {
            get { return Connection.IsMarket && (Connection.PricingMethod == PricingMethod.MarketData); }
        }

        public bool QuotePricingEnabled
        {
            get { return Connection.IsMarket && (Connection.PricingMethod == PricingMethod.Quote); }
        }

        public bool MaxReqIDLengthEnabled
        {
            // Uses the same condition as PricingMethodEnabled, so both flags change together
            // whenever IsMarket changes.
            get { return Connection.IsMarket; }
        }
        #endregion
    }
}
