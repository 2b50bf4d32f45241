/*
 * Holds the settings of one session on a FIX connection as a serializable data contract. It covers
 * the endpoint, credentials, sequence-number, timing and logging options, and the field values
 * used in orders and market data. Three child lists hold symbol mappings, custom tags and trading
 * times. The parameterless constructor fills in defaults, and CopyFrom makes a deep copy that
 * rebuilds each child list element by element; Clone and the copy constructor both go through
 * CopyFrom. Equals checks the same scalar properties CopyFrom copies and compares the lists
 * position by position. The lookup methods map between Symbol objects and this session's codes
 * through Symbols and throw when no mapping exists.
 */
namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using BELRADOR.FixGateway.FixBridge.Common.Enums;
    using BELRADOR.FixGateway.FixBridge.Common.Extensions;

    /// <summary>
    /// Only members marked DataMember are serialized, so Name, which has no such mark, is never
    /// stored and is recomputed from ConnectionName and Type whenever it is read.
    /// </summary>
    [DataContract]
    public class Session : ObjectBase
    {
        #region Public Properties

        [DataMember]
        public SessionType Type { get; set; }

        [DataMember]
        public long ConnectionId { get; set; }

        [DataMember]
        public string ConnectionName { get; set; }

        [DataMember]
        public bool UseAccountInTrades { get; set; }

        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public int HBI { get; set; }

        [DataMember]
        public int ConnectDelay { get; set; }

        [DataMember]
        public int LogonTimeout { get; set; }

        [DataMember]
        public bool UsePrice { get; set; }

        [DataMember]
        public bool UseSymbolCodes { get; set; }

        [DataMember]
        public bool EnableLogging { get; set; }

        [DataMember]
        public bool ExcludeHBLogging { get; set; }

        [DataMember]
        public bool ExcludePriceLogging { get; set; }

        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Sender { get; set; }

        [DataMember]
        public string Target { get; set; }

        [DataMember]
        public bool CopySecurityIDToSymbol { get; set; }

        [DataMember]
        public int InitialMsgSeqNum { get; set; }

        [DataMember]
        public int MaxMsgSeqNum { get; set; }

        [DataMember]
        public bool ResetMsgSeqNumOnLogon { get; set; }

        /// <summary>
        /// Null means no reset time is set, which is the constructor default. Equals treats two
        /// nulls as equal but a null and any value as different.
        /// </summary>
        [DataMember]
        public TimeSpan? MsgSeqNumResetingTime { get; set; }

        [DataMember]
        public MsgSeqNumResetingType MsgSeqNumResetingType { get; set; }

        [DataMember]
        public MsgSeqNumResetingDay MsgSeqNumResetingDay { get; set; }

        [DataMember]
        public string BeginString { get; set; }

        [DataMember]
        public string TargetSubID { get; set; }

        [DataMember]
        public string SenderSubID { get; set; }

        [DataMember]
        public string Product { get; set; }

        [DataMember]
        public string SecurityType { get; set; }

        [DataMember]
        public string HandInst { get; set; }

        [DataMember]
        public string DeliverToCompID { get; set; }

        [DataMember]
        public string ExecInst { get; set; }

        [DataMember]
        public string SecurityExchange { get; set; }

        [DataMember]
        public bool UseCurrency { get; set; }

        [DataMember]
        public bool OrderQuantityAsInteger { get; set; }

        [DataMember]
        public string MarketOrderType { get; set; }

        [DataMember]
        public string PegOffsetValue { get; set; }

        [DataMember]
        public string SecurityIDSource { get; set; }

        [DataMember]
        public string TimeInForceFoK { get; set; }

        [DataMember]
        public string TimeInForceIoC { get; set; }

        [DataMember]
        public string TimeInForceReturn { get; set; }

        [DataMember]
        public PricingMethod PricingMethod { get; set; }

        [DataMember]
        public string MDUpdateType { get; set; }

        [DataMember]
        public string SubscriptionRequestType { get; set; }

        [DataMember]
        public string MarketDepth { get; set; }

        [DataMember]
        public string AggregatedBook { get; set; }

        [DataMember]
        public string QuoteRequestType { get; set; }

        [DataMember]
        public int MaxMDReqIDLength { get; set; }

        /// <summary>
        /// The constructor creates all three lists empty and CopyFrom always replaces them with new
        /// lists, so after either they are non-null. Equals and the lookup methods rely on that and
        /// read Count or enumerate them directly.
        /// </summary>
        [DataMember]
        public List<SessionSymbol> Symbols { get; set; }

        [DataMember]
        public List<SessionCustomTag> CustomTags { get; set; }

        [DataMember]
        public List<SessionTime> Times { get; set; }


        /// <summary>
        /// Built on every read, so it follows later changes to ConnectionName or Type. For example,
        /// connection "Alpha" gives "Alpha." followed by whatever DisplayName returns for Type.
        /// </summary>
        public string Name
        {
            get
            {
                return this.ConnectionName + "." + Type.DisplayName();
            }
        }

        #endregion

        #region Ctor

        /// <summary>
        /// Sets the starting defaults for a new session. Logging is on, but the two exclude flags
        /// are also set, ResetMsgSeqNumOnLogon is true, both reset schedules are None, and no reset
        /// time is set.
        /// </summary>
        public Session():base()
        {
            Type = SessionType.Main;
            Port = 0;
            BeginString = "FIX.4.4";
            UseCurrency = false;
            UsePrice = false;
            UseSymbolCodes = false;
            UseAccountInTrades = false;
            EnableLogging = true;
            ExcludeHBLogging = true;
            ExcludePriceLogging = true;
            HBI = 30;
            InitialMsgSeqNum = 1;
            MaxMsgSeqNum = 9999999;
            LogonTimeout = 240;
            ConnectDelay = 5;
            CopySecurityIDToSymbol = false;
            MsgSeqNumResetingTime = null;
            ResetMsgSeqNumOnLogon = true;
            MsgSeqNumResetingDay = MsgSeqNumResetingDay.None;
            MsgSeqNumResetingType = MsgSeqNumResetingType.None;
            OrderQuantityAsInteger = false;
            // These order, time-in-force and market-data values are kept as plain strings rather
            // than enums, so the defaults here are literal codes and any other string can be
            // configured.
            MarketOrderType = "1";
            SecurityIDSource = "8";
            MaxMDReqIDLength = 0;
            PricingMethod = PricingMethod.MarketData;
            SubscriptionRequestType = "1";
            MarketDepth = "1";
            MDUpdateType = "0";
            TimeInForceFoK = "4";
            TimeInForceIoC = "3";
            TimeInForceReturn = "3";

            // Starting each list empty means a fresh session can be filled with Add without a null
            // check.
            Symbols = new List<SessionSymbol>();
            CustomTags = new List<SessionCustomTag>();
            Times = new List<SessionTime>();
        }

        /// <summary>
        /// Every value comes from the source via CopyFrom, so none of the defaults set in the
        /// parameterless constructor apply here.
        /// </summary>
        public Session(Session session)
        {
            CopyFrom(session);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies every property of another Session into this one, base properties first. Scalar
        /// values are assigned directly, while the three lists are rebuilt so the copy shares no
        /// list instances with the source.
        /// </summary>
        public override void CopyFrom(ObjectBase obj)
        {
            base.CopyFrom(obj);

            // Cast after base.CopyFrom has already run. Passing a different ObjectBase subtype
            // therefore throws InvalidCastException with the base part already overwritten.
            Session session = (Session)obj;

            Type = session.Type;
            ConnectionId = session.ConnectionId;
            ConnectionName = session.ConnectionName;
            UseAccountInTrades = session.UseAccountInTrades;
            Account = session.Account;
            HBI = session.HBI;
            InitialMsgSeqNum = session.InitialMsgSeqNum;
            MaxMsgSeqNum = session.MaxMsgSeqNum;
            ConnectDelay = session.ConnectDelay;
            LogonTimeout = session.LogonTimeout;
            UsePrice = session.UsePrice;
            UseSymbolCodes = session.UseSymbolCodes;
            EnableLogging = session.EnableLogging;
            ExcludeHBLogging = session.ExcludeHBLogging;
            ExcludePriceLogging = session.ExcludePriceLogging;
            Host = session.Host;
            Port = session.Port;
            UserName = session.UserName;
            Password = session.Password;
            Sender = session.Sender;
            Target = session.Target;
            CopySecurityIDToSymbol = session.CopySecurityIDToSymbol;
            ResetMsgSeqNumOnLogon = session.ResetMsgSeqNumOnLogon;
            MsgSeqNumResetingTime = session.MsgSeqNumResetingTime;
            MsgSeqNumResetingType = session.MsgSeqNumResetingType;
            MsgSeqNumResetingDay = session.MsgSeqNumResetingDay;
            BeginString = session.BeginString;
            TargetSubID = session.TargetSubID;
            SenderSubID = session.SenderSubID;
            AggregatedBook = session.AggregatedBook;
            Product = session.Product;
            SecurityType = session.SecurityType;
            HandInst = session.HandInst;
            DeliverToCompID = session.DeliverToCompID;
            ExecInst = session.ExecInst;
            MDUpdateType = session.MDUpdateType;
            SecurityExchange = session.SecurityExchange;
            UseCurrency = session.UseCurrency;
            OrderQuantityAsInteger = session.OrderQuantityAsInteger;
            MarketOrderType = session.MarketOrderType;
            PegOffsetValue = session.PegOffsetValue;
            SecurityIDSource = session.SecurityIDSource;
            SubscriptionRequestType = session.SubscriptionRequestType;
            MaxMDReqIDLength = session.MaxMDReqIDLength;
            MarketDepth = session.MarketDepth;
            TimeInForceFoK = session.TimeInForceFoK;
            TimeInForceIoC = session.TimeInForceIoC;
            TimeInForceReturn = session.TimeInForceReturn;
            PricingMethod = session.PricingMethod;
            QuoteRequestType = session.QuoteRequestType;

            // Each list is replaced, not cleared, and each element is built anew from its source
            // element. A null or empty source list leaves an empty list, so later edits to the
            // copy's children never reach the source.
            Symbols = new List<SessionSymbol>();
            if (session.Symbols != null && session.Symbols.Count > 0)
            {
                session.Symbols.ForEach(s => Symbols.Add(new SessionSymbol(s)));
            }
            CustomTags = new List<SessionCustomTag>();
            if (session.CustomTags != null && session.CustomTags.Count > 0)
            {
                session.CustomTags.ForEach(t => CustomTags.Add(new SessionCustomTag(t)));
            }
            Times = new List<SessionTime>();
            if (session.Times != null && session.Times.Count > 0)
            {
                session.Times.ForEach(t => Times.Add(new SessionTime(t)));
            }
        }

        /// <summary>
        /// Any argument that is not a Session becomes null through the as cast, so the result is
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as Session);
        }

        /// <summary>
        /// Forwards to the typed overload, so callers holding an ObjectBase get the same
        /// field-by-field comparison.
        /// </summary>
        public override bool Equals(ObjectBase objectBase)
        {
            return Equals(objectBase as Session);
        }

        /// <summary>
        /// Fails fast on null and succeeds at once on the same instance. Then it checks base
        /// equality, each scalar property in the order CopyFrom copies them, and finally the three
        /// lists. String properties are compared by value with ==, which is case-sensitive.
        /// </summary>
        public bool Equals(Session other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Base state is checked before any Session property, so two sessions with different
            // base values are never equal even if every other field matches.
            if (!base.Equals(other))
            {
                return false;
            }

            if (Type != other.Type)
            {
                return false;
            }

            if (ConnectionId != other.ConnectionId)
            {
                return false;
            }

            if (ConnectionName != other.ConnectionName)
            {
                return false;
            }

            if (UseAccountInTrades != other.UseAccountInTrades)
            {
                return false;
            }

            if (Account != other.Account)
            {
                return false;
            }

            if (HBI != other.HBI)
            {
                return false;
            }

            if (InitialMsgSeqNum != other.InitialMsgSeqNum)
            {
                return false;
            }

            if (MaxMsgSeqNum != other.MaxMsgSeqNum)
            {
                return false;
            }

            if (ConnectDelay != other.ConnectDelay)
            {
                return false;
            }

            if (LogonTimeout != other.LogonTimeout)
            {
                return false;
            }

            if (UsePrice != other.UsePrice)
            {
                return false;
            }

            if (UseSymbolCodes != other.UseSymbolCodes)
            {
                return false;
            }

            if (EnableLogging != other.EnableLogging)
            {
                return false;
            }

            if (ExcludeHBLogging != other.ExcludeHBLogging)
            {
                return false;
            }

            if (ExcludePriceLogging != other.ExcludePriceLogging)
            {
                return false;
            }

            if (Host != other.Host)
            {
                return false;
            }

            if (Port != other.Port)
            {
                return false;
            }

            if (UserName != other.UserName)
            {
                return false;
            }

            if (Password != other.Password)
            {
                return false;
            }

            if (Sender != other.Sender)
            {
                return false;
            }

            if (Target != other.Target)
            {
                return false;
            }

            if (CopySecurityIDToSymbol != other.CopySecurityIDToSymbol)
            {
                return false;
            }

            if (ResetMsgSeqNumOnLogon != other.ResetMsgSeqNumOnLogon)
            {
                return false;
            }

            if (MsgSeqNumResetingTime != other.MsgSeqNumResetingTime)
            {
                return false;
            }

            if (MsgSeqNumResetingType != other.MsgSeqNumResetingType)
            {
                return false;
            }

            if (MsgSeqNumResetingDay != other.MsgSeqNumResetingDay)
            {
                return false;
            }

            if (BeginString != other.BeginString)
            {
                return false;
            }

            if (TargetSubID != other.TargetSubID)
            {
                return false;
            }

            if (SenderSubID != other.SenderSubID)
            {
                return false;
            }

            if (AggregatedBook != other.AggregatedBook)
            {
                return false;
            }

            if (Product != other.Product)
            {
                return false;
            }

            if (SecurityType != other.SecurityType)
            {
                return false;
            }

            if (HandInst != other.HandInst)
            {
                return false;
            }

            if (DeliverToCompID != other.DeliverToCompID)
            {
                return false;
            }

            if (ExecInst != other.ExecInst)
            {
                return false;
            }

            if (MDUpdateType != other.MDUpdateType)
            {
                return false;
            }

            if (SecurityExchange != other.SecurityExchange)
            {
                return false;
            }

            if (UseCurrency != other.UseCurrency)
            {
                return false;
            }

            if (OrderQuantityAsInteger != other.OrderQuantityAsInteger)
            {
                return false;
            }

            if (MarketOrderType != other.MarketOrderType)
            {
                return false;
            }

            if (PegOffsetValue != other.PegOffsetValue)
            {
                return false;
            }

            if (SecurityIDSource != other.SecurityIDSource)
            {
                return false;
            }

            if (SubscriptionRequestType != other.SubscriptionRequestType)
            {
                return false;
            }

            if (MaxMDReqIDLength != other.MaxMDReqIDLength)
            {
                return false;
            }

            if (MarketDepth != other.MarketDepth)
            {
                return false;
            }

            if (TimeInForceFoK != other.TimeInForceFoK)
            {
                return false;
            }

            if (TimeInForceIoC != other.TimeInForceIoC)
            {
                return false;
            }

            if (TimeInForceReturn != other.TimeInForceReturn)
            {
                return false;
            }

            if (PricingMethod != other.PricingMethod)
            {
                return false;
            }

            if (QuoteRequestType != other.QuoteRequestType)
            {
                return false;
            }

            // Two references to the same list, including both null, skip the walk. Otherwise the
            // counts must match and elements are compared by index, so the same symbols in a
            // different order make the sessions unequal.
            if (!ReferenceEquals(Symbols, other.Symbols))
            {
                if (Symbols.Count != other.Symbols.Count)
                {
                    return false;
                }

                for (int i = 0; i < Symbols.Count; i++)
                {
                    // Elements shared by reference are taken as equal. Other pairs are compared on
                    // seven fields: SymbolId, SymbolCode, ContractMultiplier, SecurityType and the
                    // three time-in-force values.
                    if (!ReferenceEquals(Symbols[i], other.Symbols[i]))
                    {
                        if (Symbols[i].SymbolId != other.Symbols[i].SymbolId)
                        {
                            return false;
                        }

                        if (Symbols[i].SymbolCode != other.Symbols[i].SymbolCode)
                        {
                            return false;
                        }

                        if (Symbols[i].ContractMultiplier != other.Symbols[i].ContractMultiplier)
                        {
                            return false;
                        }

                        if (Symbols[i].SecurityType != other.Symbols[i].SecurityType)
                        {
                            return false;
                        }

                        if (Symbols[i].TimeInForceFoK != other.Symbols[i].TimeInForceFoK)
                        {
                            return false;
                        }

                        if (Symbols[i].TimeInForceIoC != other.Symbols[i].TimeInForceIoC)
                        {
                            return false;
                        }

                        if (Symbols[i].TimeInForceReturn != other.Symbols[i].TimeInForceReturn)
                        {
                            return false;
                        }
                    }
                }
            }

            // Same rules as for Symbols. Pairs are compared by index on TagId, Value, MessageType,
            // PositionInMessage and Comment, so reordering tags makes the sessions unequal.
            if (!ReferenceEquals(CustomTags, other.CustomTags))
            {
                if (CustomTags.Count != other.CustomTags.Count)
                {
                    return false;
                }

                for (int i = 0; i < CustomTags.Count; i++)
                {
                    if (!ReferenceEquals(CustomTags[i], other.CustomTags[i]))
                    {
                        if (CustomTags[i].TagId != other.CustomTags[i].TagId)
                        {
                            return false;
                        }

                        if (CustomTags[i].Value != other.CustomTags[i].Value)
                        {
                            return false;
                        }

                        if (CustomTags[i].MessageType != other.CustomTags[i].MessageType)
                        {
                            return false;
                        }

                        if (CustomTags[i].PositionInMessage != other.CustomTags[i].PositionInMessage)
                        {
                            return false;
                        }

                        if (CustomTags[i].Comment != other.CustomTags[i].Comment)
                        {
                            return false;
                        }
                    }
                }
            }

            // Only Day, FromTime and ToTime of each time window are compared here. Windows that
            // differ only in Id or SessionId still count as equal.
            if (!ReferenceEquals(Times, other.Times))
            {
                if (Times.Count != other.Times.Count)
                {
                    return false;
                }

                // The loop bound uses other.Times.Count, which matches Times.Count because the
                // counts were already found equal.
                for (int i = 0; i < other.Times.Count; i++)
                {
                    if (!ReferenceEquals(Times[i], other.Times[i]))
                    {
                        if (Times[i].Day != other.Times[i].Day)
                        {
                            return false;
                        }

                        if (Times[i].FromTime != other.Times[i].FromTime)
                        {
                            return false;
                        }

                        if (Times[i].ToTime != other.Times[i].ToTime)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns a deep copy through the copy constructor, so the child lists of the clone are
        /// new instances.
        /// </summary>
        public override ObjectBase Clone()
        {
            return new Session(this);
        }

        /// <summary>
        /// Returns the code this session uses for a symbol. A symbol with no mapping in Symbols
        /// throws ArgumentException, with a message naming both the symbol and this session.
        /// </summary>
        public string GetSymbolCode(Symbol symbol)
        {
            // Matches on SymbolId against symbol.Id and takes the first hit, so if two entries
            // share an id only the earlier one in the list is used.
            SessionSymbol sessionSymbol = Symbols.FirstOrDefault(s => s.SymbolId == symbol.Id);
            if (sessionSymbol == null)
            {
                throw new ArgumentException(string.Format("Symbol '{0}' is not specified in '{1}' session", symbol.Name, Name));
            }

            return sessionSymbol.SymbolCode;
        }

        /// <summary>
        /// Same lookup as GetSymbolCode but returns the mapping's ContractMultiplier. A symbol with
        /// no mapping throws ArgumentException.
        /// </summary>
        public double GetContractMultiplier(Symbol symbol)
        {
            SessionSymbol sessionSymbol = Symbols.FirstOrDefault(s => s.SymbolId ==symbol.Id);
            if (sessionSymbol == null)
            {
                throw new ArgumentException(string.Format("Symbol '{0}' is not specified in '{1}' connection", symbol.Name, Name));
            }

            return sessionSymbol.ContractMultiplier;
        }
        /// <summary>
        /// Reverse lookup from a session code to symbol ids. Several symbols may share one code, so
        /// it returns all of them in list order. For example, two entries with code "X" and ids 3
        /// and 7 give {3, 7}.
        /// </summary>
        public long[] GetSymbolsId(string symbolCode)
        {
            // The code is matched with ==, so it is exact and case-sensitive. If nothing matches,
            // the array is empty and ApplicationException is thrown rather than returning it.
            long[] symbolIds = Symbols.Where(s => s.SymbolCode == symbolCode).Select(s => s.SymbolId).ToArray();
            if (symbolIds == null || symbolIds.Length == 0)
            {
                throw new ApplicationException(string.Format("Code '{0}' is not specified in '{1}' session", symbolCode, Name));
            }

            return symbolIds;
        }

        #endregion
    }
}
