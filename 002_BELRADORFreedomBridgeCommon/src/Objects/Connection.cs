/*
 * Holds the settings for one configured connection as a data contract. These cover the endpoint
 * and login, session identifiers, sequence-number reset rules, logging switches and order and
 * market-data options, plus three per-connection lists: symbol mappings, custom tags and times.
 * The constructor fills defaults. The copy constructor and Clone both go through CopyFrom, which
 * deep-copies the three lists entry by entry. Equals compares the base part, every scalar property
 * and then the lists in order. The lookup methods resolve a symbol name against Symbols and throw
 * when it is missing, and the market/trade flags are derived from Type alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    /// <summary>
    /// Only members marked DataMember travel through DataContractSerializer, so IsMarket, IsTrade,
    /// IsTradeOnly and IsMarketOnly are never serialized and are recomputed from Type.
    /// DataContractSerializer does not run constructors, so the defaults set below apply only to
    /// objects created in code; in a deserialized object, a member absent from the payload keeps
    /// its CLR default.
    /// </summary>
    [DataContract]
    public class Connection : ObjectBase
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// Copied by CopyFrom and compared by Equals like any other field, but ToString prints a
        /// fixed mask in its place so the value does not reach log text.
        /// </summary>
        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Sender { get; set; }

        [DataMember]
        public string Target { get; set; }

        [DataMember]
        public string TargetSubID { get; set; }

        [DataMember]
        public string SenderSubID { get; set; }

        [DataMember]
        public string AggregatedBook { get; set; }

        [DataMember]
        public string Product { get; set; }

        [DataMember]
        public string SecurityType { get; set; }

        [DataMember]
        public bool UseCurrency { get; set; }

        [DataMember]
        public bool UsePrice { get; set; }

        [DataMember]
        public string BeginString { get; set; }

        [DataMember]
        public string HandInst { get; set; }

        [DataMember]
        public string DeliverToCompID { get; set; }

        [DataMember]
        public string ExecInst { get; set; }

        [DataMember]
        public string MDUpdateType { get; set; }

        [DataMember]
        public string SecurityExchange { get; set; }

        [DataMember]
        public bool UseSymbolCodes { get; set; }

        [DataMember]
        public bool UseAccountInTrades { get; set; }

        [DataMember]
        public string Account { get; set; }

        /// <summary>
        /// Drives the four derived flags below; the constructor sets it to Trade.
        /// </summary>
        [DataMember]
        public ConnectionType Type { get; set; }

        [DataMember]
        public long? TradeConnectionId { get; set; }

        [DataMember]
        public bool EnableLogging { get; set; }

        [DataMember]
        public bool ExcludeHBLogging { get; set; }

        [DataMember]
        public bool ExcludePriceLogging { get; set; }

        [DataMember]
        public int HBI { get; set; }

        [DataMember]
        public int InitialMsgSeqNum { get; set; }

        [DataMember]
        public int MaxMsgSeqNum { get; set; }

        [DataMember]
        public bool ResetMsgSeqNumOnLogon { get; set; }

        /// <summary>
        /// Null by default; Equals treats two nulls as equal and null against a value as different,
        /// and ToString prints "&lt;null&gt;" for it.
        /// </summary>
        [DataMember]
        public TimeSpan? MsgSeqNumResetingTime { get; set; }

        [DataMember]
        public MsgSeqNumResetingType MsgSeqNumResetingType { get; set; }

        [DataMember]
        public MsgSeqNumResetingDay MsgSeqNumResetingDay { get; set; }

        [DataMember]
        public int LogonTimeout { get; set; }

        /// <summary>
        /// Lookup table for GetSymbolCode, GetContractMultiplier and GetSecurityType, matched on
        /// SymbolName with the first match winning, so a duplicate name later in the list is never
        /// reached; its order also matters to Equals.
        /// </summary>
        [DataMember]
        public List<ConnectionSymbol> Symbols { get; set; }

        [DataMember]
        public List<ConnectionCustomTag> CustomTags { get; set; }

        [DataMember]
        public List<ConnectionTime> Times { get; set; }

        [DataMember]
        public int ConnectDelay { get; set; }

        [DataMember]
        public bool OrderQuantityAsInteger { get; set; }

        [DataMember]
        public string MarketOrderType { get; set; }

        [DataMember]
        public string PegOffsetValue { get; set; }

        [DataMember]
        public string TimeInForce { get; set; }

        [DataMember]
        public string SubscriptionRequestType { get; set; }

        [DataMember]
        public int MaxMDReqIDLength { get; set; }

        [DataMember]
        public string SecurityIDSource { get; set; }

        [DataMember]
        public bool CopySecurityIDToSymbol { get; set; }

        [DataMember]
        public int PricesExpirationReconnectInterval { get; set; }

        [DataMember]
        public bool IgnorePricesMissing { get; set; }

        [DataMember]
        public string MarketDepth { get; set; }

        [DataMember]
        public string QuoteRequestType { get; set; }

        [DataMember]
        public PricingMethod PricingMethod { get; set; }

        /// <summary>
        /// Serialized, copied by CopyFrom and compared by Equals, so two connections with identical
        /// settings are unequal when only one is marked connected.
        /// </summary>
        [DataMember]
        public bool IsConnected { get; set; }
        
        /// <summary>
        /// True for Market and TradeMarket. A TradeMarket connection therefore reports both
        /// IsMarket and IsTrade as true, while IsMarketOnly and IsTradeOnly are both false.
        /// </summary>
        public bool IsMarket
        {
            get
            {
                return this.Type == ConnectionType.Market || this.Type == ConnectionType.TradeMarket;
            }
        }

        /// <summary>
        /// True for Trade and TradeMarket; with the constructor default of Trade, a new connection
        /// reports IsTrade and IsTradeOnly as true.
        /// </summary>
        public bool IsTrade
        {
            get
            {
                return this.Type == ConnectionType.Trade || this.Type == ConnectionType.TradeMarket;
            }
        }

        /// <summary>
        /// The two Only flags match a single enum value each, so they tell a pure connection apart
        /// from a TradeMarket one.
        /// </summary>
        public bool IsTradeOnly
        {
            get
            {
                return this.Type == ConnectionType.Trade;
            }
        }

        public bool IsMarketOnly
        {
            get
            {
                return this.Type == ConnectionType.Market;
            }
        }

        /// <summary>
        /// Gives every new connection a usable baseline. Strings that are not assigned here, such
        /// as Name, Host, HandInst, PegOffsetValue and MarketDepth, stay null, and
        /// TradeConnectionId stays null.
        /// </summary>
        public Connection()
        {
            this.Type = ConnectionType.Trade;
            this.Port = 1024;
            this.BeginString = "FIX.4.4";
            this.UseCurrency = false;
            this.UsePrice = false;
            this.IsConnected = false;
            this.UseSymbolCodes = false;
            this.UseAccountInTrades = false;
            this.EnableLogging = true;
            this.ExcludeHBLogging = true;
            this.ExcludePriceLogging = true;
            this.HBI = 30;
            this.InitialMsgSeqNum = 1;
            this.MaxMsgSeqNum = 9999999;
            this.MsgSeqNumResetingTime = null;
            this.ResetMsgSeqNumOnLogon = true;
            this.MsgSeqNumResetingDay = MsgSeqNumResetingDay.None;
            this.MsgSeqNumResetingType = MsgSeqNumResetingType.None;
            this.LogonTimeout = 240;
            this.ConnectDelay = 5;
            // The lists start empty rather than null because Equals reads Count on them, and
            // ToString and the lookup methods enumerate them without null checks.
            this.Symbols = new List<ConnectionSymbol>();
            this.CustomTags = new List<ConnectionCustomTag>();
            this.Times = new List<ConnectionTime>();
            this.OrderQuantityAsInteger = false;
            this.MarketOrderType = "1";
            this.TimeInForce = "4";
            this.MaxMDReqIDLength = 0;
            this.SecurityIDSource = "8";
            this.CopySecurityIDToSymbol = false;
            this.PricesExpirationReconnectInterval = 5;
            this.IgnorePricesMissing = false;
            this.PricingMethod = PricingMethod.None;
        }

        /// <summary>
        /// Runs the default constructor first so every property starts from a default, then
        /// CopyFrom overwrites all of them with the source's values; the argument must be a
        /// non-null Connection.
        /// </summary>
        public Connection(Connection connection)
            : this()
        {
            this.CopyFrom(connection);
        }

        /// <summary>
        /// Copies the base part, then every property, including IsConnected, and rebuilds the three
        /// lists so the two objects share no list or list entry afterwards.
        /// </summary>
        public override void CopyFrom(ObjectBase obj)
        {
            // Base state is copied before the cast, so if obj is not a Connection, the cast throws
            // InvalidCastException only after the base call has already run.
            base.CopyFrom(obj);

            Connection conn = (Connection)obj;

            this.Name = conn.Name;
            this.Host = conn.Host;
            this.Port = conn.Port;
            this.UserName = conn.UserName;
            this.Password = conn.Password;
            this.Sender = conn.Sender;
            this.Target = conn.Target;
            this.TargetSubID = conn.TargetSubID;
            this.SenderSubID = conn.SenderSubID;
            this.AggregatedBook = conn.AggregatedBook;
            this.Product = conn.Product;
            this.SecurityType = conn.SecurityType;
            this.UseCurrency = conn.UseCurrency;
            this.UsePrice = conn.UsePrice;
            this.BeginString = conn.BeginString;
            this.HandInst = conn.HandInst;
            this.DeliverToCompID = conn.DeliverToCompID;
            this.ExecInst = conn.ExecInst;
            this.MDUpdateType = conn.MDUpdateType;
            this.SecurityExchange = conn.SecurityExchange;
            this.UseSymbolCodes = conn.UseSymbolCodes;
            this.UseAccountInTrades = conn.UseAccountInTrades;
            this.Account = conn.Account;
            this.Type = conn.Type;
            this.TradeConnectionId = conn.TradeConnectionId;
            this.EnableLogging = conn.EnableLogging;
            this.ExcludeHBLogging = conn.ExcludeHBLogging;
            this.ExcludePriceLogging = conn.ExcludePriceLogging;
            this.HBI = conn.HBI;
            this.InitialMsgSeqNum = conn.InitialMsgSeqNum;
            this.MaxMsgSeqNum = conn.MaxMsgSeqNum;
            this.ResetMsgSeqNumOnLogon = conn.ResetMsgSeqNumOnLogon;
            this.MsgSeqNumResetingTime = conn.MsgSeqNumResetingTime;
            this.MsgSeqNumResetingType = conn.MsgSeqNumResetingType;
            this.MsgSeqNumResetingDay = conn.MsgSeqNumResetingDay;
            this.LogonTimeout = conn.LogonTimeout;
            this.ConnectDelay = conn.ConnectDelay;
            this.OrderQuantityAsInteger = conn.OrderQuantityAsInteger;
            this.MarketOrderType = conn.MarketOrderType;
            this.PegOffsetValue = conn.PegOffsetValue;
            this.TimeInForce = conn.TimeInForce;
            this.SubscriptionRequestType = conn.SubscriptionRequestType;
            this.MaxMDReqIDLength = conn.MaxMDReqIDLength;
            this.SecurityIDSource = conn.SecurityIDSource;
            this.CopySecurityIDToSymbol = conn.CopySecurityIDToSymbol;
            this.PricesExpirationReconnectInterval = conn.PricesExpirationReconnectInterval;
            this.IgnorePricesMissing = conn.IgnorePricesMissing;
            this.MarketDepth = conn.MarketDepth;
            this.QuoteRequestType = conn.QuoteRequestType;
            this.PricingMethod = conn.PricingMethod;

            // A fresh list, filled through the ConnectionSymbol copy constructor, keeps later
            // edits to either connection's symbols from showing up in the other; a null or empty
            // source leaves this list empty, never null.
            this.Symbols = new List<ConnectionSymbol>();

            if (conn.Symbols != null && conn.Symbols.Count > 0)
            {
                conn.Symbols.ForEach((s) => this.Symbols.Add(new ConnectionSymbol(s)));
            }

            // Same deep copy as for Symbols, using the ConnectionCustomTag copy constructor; a
            // null source yields an empty list.
            this.CustomTags = new List<ConnectionCustomTag>();

            if (conn.CustomTags != null && conn.CustomTags.Count > 0)
            {
                conn.CustomTags.ForEach((t) => this.CustomTags.Add(new ConnectionCustomTag(t)));
            }

            // Same deep copy for times, using the ConnectionTime copy constructor; a null source
            // yields an empty list.
            this.Times = new List<ConnectionTime>();

            if (conn.Times != null && conn.Times.Count > 0)
            {
                conn.Times.ForEach((t) => this.Times.Add(new ConnectionTime(t)));
            }

            // Runtime connection state is copied along with the settings, so a clone reports the
            // same IsConnected value as its source.
            this.IsConnected = conn.IsConnected;
        }

        /// <summary>
        /// Returns an independent deep copy built by the copy constructor; the result is typed as
        /// ObjectBase, so callers cast it back to Connection.
        /// </summary>
        public override ObjectBase Clone()
        {
            return new Connection(this);
        }

        /// <summary>
        /// The as-cast turns any non-Connection argument into null, which the typed overload
        /// answers with false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as Connection);
        }

        /// <summary>
        /// Routes ObjectBase comparisons to the typed overload; a different ObjectBase subtype
        /// becomes null and compares unequal.
        /// </summary>
        public override bool Equals(ObjectBase objectBase)
        {
            return this.Equals(objectBase as Connection);
        }

        /// <summary>
        /// Checks in a fixed order (null, same instance, base part, each scalar property, then the
        /// three lists) and returns false at the first mismatch.
        /// </summary>
        public bool Equals(Connection other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // The base comparison must agree before any Connection property is looked at.
            if (!base.Equals(other))
            {
                return false;
            }

            // String != compares by value and is case-sensitive; null equals only null, so null
            // and "" count as different names.
            if (this.Name != other.Name)
            {
                return false;
            }

            if (this.Host != other.Host)
            {
                return false;
            }

            if (this.Port != other.Port)
            {
                return false;
            }

            if (this.UserName != other.UserName)
            {
                return false;
            }

            if (this.Password != other.Password)
            {
                return false;
            }

            if (this.Sender != other.Sender)
            {
                return false;
            }

            if (this.Target != other.Target)
            {
                return false;
            }

            if (this.TargetSubID != other.TargetSubID)
            {
                return false;
            }

            if (this.SenderSubID != other.SenderSubID)
            {
                return false;
            }

            if (this.AggregatedBook != other.AggregatedBook)
            {
                return false;
            }

            if (this.Product != other.Product)
            {
                return false;
            }

            if (this.SecurityType != other.SecurityType)
            {
                return false;
            }

            if (this.UseCurrency != other.UseCurrency)
            {
                return false;
            }

            if (this.UsePrice != other.UsePrice)
            {
                return false;
            }

            if (this.BeginString != other.BeginString)
            {
                return false;
            }

            if (this.HandInst != other.HandInst)
            {
                return false;
            }

            if (this.DeliverToCompID != other.DeliverToCompID)
            {
                return false;
            }

            if (this.ExecInst != other.ExecInst)
            {
                return false;
            }

            if (this.MDUpdateType != other.MDUpdateType)
            {
                return false;
            }

            if (this.SecurityExchange != other.SecurityExchange)
            {
                return false;
            }

            if (this.UseSymbolCodes != other.UseSymbolCodes)
            {
                return false;
            }

            if (this.UseAccountInTrades != other.UseAccountInTrades)
            {
                return false;
            }

            if (this.Account != other.Account)
            {
                return false;
            }

            if (this.Type != other.Type)
            {
                return false;
            }

            // Lifted comparison on a nullable: two nulls are equal, and null against any number is
            // unequal.
            if (this.TradeConnectionId != other.TradeConnectionId)
            {
                return false;
            }

            if (this.EnableLogging != other.EnableLogging)
            {
                return false;
            }

            if (this.ExcludeHBLogging != other.ExcludeHBLogging)
            {
                return false;
            }

            if (this.ExcludePriceLogging != other.ExcludePriceLogging)
            {
                return false;
            }

            if (this.HBI != other.HBI)
            {
                return false;
            }

            if (this.InitialMsgSeqNum != other.InitialMsgSeqNum)
            {
                return false;
            }

            if (this.MaxMsgSeqNum != other.MaxMsgSeqNum)
            {
                return false;
            }

            if (this.ResetMsgSeqNumOnLogon != other.ResetMsgSeqNumOnLogon)
            {
                return false;
            }

            if (this.MsgSeqNumResetingTime != other.MsgSeqNumResetingTime)
            {
                return false;
            }

            if (this.MsgSeqNumResetingType != other.MsgSeqNumResetingType)
            {
                return false;
            }

            if (this.MsgSeqNumResetingDay != other.MsgSeqNumResetingDay)
            {
                return false;
            }

            if (this.LogonTimeout != other.LogonTimeout)
            {
                return false;
            }

            if (this.ConnectDelay != other.ConnectDelay)
            {
                return false;
            }

            if (this.OrderQuantityAsInteger != other.OrderQuantityAsInteger)
            {
                return false;
            }

            if (this.MarketOrderType != other.MarketOrderType)
            {
                return false;
            }

            if (this.PegOffsetValue != other.PegOffsetValue)
            {
                return false;
            }

            if (this.TimeInForce != other.TimeInForce)
            {
                return false;
            }

            if (this.SubscriptionRequestType != other.SubscriptionRequestType)
            {
                return false;
            }

            if (this.MaxMDReqIDLength != other.MaxMDReqIDLength)
            {
                return false;
            }

            if (this.SecurityIDSource != other.SecurityIDSource)
            {
                return false;
            }

            if (this.CopySecurityIDToSymbol != other.CopySecurityIDToSymbol)
            {
                return false;
            }

            if (this.PricesExpirationReconnectInterval != other.PricesExpirationReconnectInterval)
            {
                return false;
            }

            if (this.IgnorePricesMissing != other.IgnorePricesMissing)
            {
                return false;
            }

            if (this.MarketDepth != other.MarketDepth)
            {
                return false;
            }

            if (this.QuoteRequestType != other.QuoteRequestType)
            {
                return false;
            }

            if (this.PricingMethod != other.PricingMethod)
            {
                return false;
            }

            // Lists are compared element by element in order, so [A, B] and [B, A] are unequal
            // even though they hold the same entries. Both lists are expected to be non-null here,
            // as the constructor and CopyFrom leave them. Two references to the same list skip the
            // loop.
            if (object.ReferenceEquals(this.Symbols, other.Symbols) == false)
            {
                if (this.Symbols.Count != other.Symbols.Count)
                {
                    return false;
                }

                for (int i = 0; i < this.Symbols.Count; i++)
                {
                    // Same-instance entries skip the call; otherwise ConnectionSymbol.Equals
                    // decides, and it also compares Id and ConnectionId, so a copied symbol with a
                    // different ConnectionId counts as a change.
                    if (object.ReferenceEquals(this.Symbols[i], other.Symbols[i]) == false)
                    {
                        if (this.Symbols[i].Equals(other.Symbols[i]) == false)
                        {
                            return false;
                        }
                    }
                }
            }

            // Same ordered, count-first comparison for custom tags, where
            // ConnectionCustomTag.Equals also compares Id and ConnectionId.
            if (object.ReferenceEquals(this.CustomTags, other.CustomTags) == false)
            {
                if (this.CustomTags.Count != other.CustomTags.Count)
                {
                    return false;
                }

                for (int i = 0; i < this.CustomTags.Count; i++)
                {
                    if (object.ReferenceEquals(this.CustomTags[i], other.CustomTags[i]) == false)
                    {
                        if (this.CustomTags[i].Equals(other.CustomTags[i]) == false)
                        {
                            return false;
                        }
                    }
                }
            }

            // Same ordered comparison for times, relying on ConnectionTime's own Equals for each
            // pair.
            if (object.ReferenceEquals(this.Times, other.Times) == false)
            {
                if (this.Times.Count != other.Times.Count)
                {
                    return false;
                }

                for (int i = 0; i < this.Times.Count; i++)
                {
                    if (object.ReferenceEquals(this.Times[i], other.Times[i]) == false)
                    {
                        if (this.Times[i].Equals(other.Times[i]) == false)
                        {
                            return false;
                        }
                    }
                }
            }

            // Reached only when the base part, every scalar property and all three lists match.
            return true;
        }

        /// <summary>
        /// Builds a one-line summary for logs. Password is masked and Times are omitted. Some
        /// labels differ from property names (Customtags, ExpiredPricesReconnectInterval,
        /// IgnorePriceMissing), which matters when searching logs.
        /// </summary>
        public override string ToString()
        {
            // Each symbol prints as name/code/multiplier, joined by commas; for example,
            // SymbolName "EURUSD", SymbolCode "EU" and ContractMultiplier 10000 give
            // "EURUSD/EU/10000".
            var symbols = string.Join(",", this.Symbols.Select(s => string.Format("{0}/{1}/{2}", s.SymbolName, s.SymbolCode, s.ContractMultiplier)));
            // Each tag prints as TagId/Value/MessageType/PositionInMessage/Comment, joined by
            // commas, with enum values shown by their names.
            var customTags = string.Join(",", this.CustomTags.Select(t => string.Format("{0}/{1}/{2}/{3}/{4}", t.TagId, t.Value, t.MessageType, t.PositionInMessage, t.Comment)));
            // The argument list must follow placeholders 0 to 54 exactly, so adding a field in the
            // middle means renumbering every later placeholder. Id and IsEnabled come from the
            // base class.
            return string.Format("Connection: Id = {0}, Name = {1}, Host = {2}, Port = {3}, UserName = {4}, Password = {5}, Sender = {6}, Target = {7}, TargetSubID = {8}, SenderSubID = {9}, AggregatedBook = {10}, Product = {11}, SecurityType = {12}, UseCurrency = {13}, UsePrice = {14}, BeginString = {15}, HandInst = {16}, DeliverToCompID = {17}, ExecInst = {18}, MDUpdateType = {19}, SecurityExchange = {20}, UseSymbolCodes = {21}, UseAccountInTrades = {22}, Account = {23}, IsEnabled = {24}, Type = {25}, TradeConnectionId = {26}, EnableLogging = {27}, ExcludeHBLogging = {28}, ExcludePriceLogging = {29}, HBI = {30}, InitialMsgSeqNum = {31}, MaxMsgSeqNum = {32}, ResetMsgSeqNumOnLogon = {33}, MsgSeqNumResetingType = {34}, MsgSeqNumResetingDay = {35}, MsgSeqNumResetingTime = {36}, LogonTimeout = {37}, IsConnected = {38}, Symbols = [{39}], Customtags = [{40}], ConnectDelay = {41}, OrderQuantityAsInteger = {42}, MarketOrderType = {43}, PegOffsetValue = {44}, TimeInForce = {45}, SubscriptionRequestType = {46}, MaxMDReqIDLength = {47}, SecurityIDSource = {48}, CopySecurityIDToSymbol = {49}, ExpiredPricesReconnectInterval = {50}, IgnorePriceMissing = {51}, MarketDepth = {52}, QuoteRequestType = {53}, PricingMethod = {54}",
                this.Id, this.Name, this.Host, this.Port, this.UserName, "*******", this.Sender, this.Target, this.TargetSubID, this.SenderSubID, this.AggregatedBook, this.Product, this.SecurityType, this.UseCurrency, this.UsePrice, this.BeginString, this.HandInst, this.DeliverToCompID, this.ExecInst, this.MDUpdateType, this.SecurityExchange, this.UseSymbolCodes, this.UseAccountInTrades, this.Account, this.IsEnabled, this.Type, this.TradeConnectionId, this.EnableLogging, this.ExcludeHBLogging, this.ExcludePriceLogging, this.HBI, this.InitialMsgSeqNum, this.MaxMsgSeqNum, this.ResetMsgSeqNumOnLogon, this.MsgSeqNumResetingType, this.MsgSeqNumResetingDay, this.MsgSeqNumResetingTime.HasValue ? this.MsgSeqNumResetingTime.Value.ToString() : "<null>", this.LogonTimeout, this.IsConnected, symbols, customTags, this.ConnectDelay, this.OrderQuantityAsInteger, this.MarketOrderType, this.PegOffsetValue, this.TimeInForce, this.SubscriptionRequestType, this.MaxMDReqIDLength, this.SecurityIDSource, this.CopySecurityIDToSymbol, this.PricesExpirationReconnectInterval, this.IgnorePricesMissing, this.MarketDepth, this.QuoteRequestType, this.PricingMethod);
        }

        /// <summary>
        /// Finds the first Symbols entry whose SymbolName equals the given symbol's LPSymbolName
        /// and returns its SymbolCode. If there is no match, it throws ArgumentException naming
        /// both the symbol and this connection. For example, LPSymbolName "EURUSD" with no "EURUSD"
        /// entry throws "Symbol 'EURUSD' is not specified in ..." with the connection's Name.
        /// </summary>
        public string GetSymbolCode(Symbol symbol)
        {
            var connSymbol = this.Symbols.FirstOrDefault(s => s.SymbolName == symbol.LPSymbolName);

            if (connSymbol == null)
            {
                throw new ArgumentException(string.Format("Symbol '{0}' is not specified in '{1}' connection", symbol.LPSymbolName, this.Name));
            }

            return connSymbol.SymbolCode;
        }

        /// <summary>
        /// Same lookup and the same exception as GetSymbolCode; returns the entry's multiplier,
        /// which is 10000.0 for an entry built with the default constructor and never changed.
        /// </summary>
        public double GetContractMultiplier(Symbol symbol)
        {
            var connSymbol = this.Symbols.FirstOrDefault(s => s.SymbolName == symbol.LPSymbolName);

            if (connSymbol == null)
            {
                throw new ArgumentException(string.Format("Symbol '{0}' is not specified in '{1}' connection", symbol.LPSymbolName, this.Name));
            }

            return connSymbol.ContractMultiplier;
        }

        /// <summary>
        /// Takes the raw name rather than a Symbol and returns the per-symbol SecurityType, not
        /// this connection's own SecurityType property; the result can be null when the entry never
        /// set it.
        /// </summary>
        public string GetSecurityType(string lpSymbolName)
        {
            var connSymbol = this.Symbols.FirstOrDefault(s => s.SymbolName == lpSymbolName);

            if (connSymbol == null)
            {
                throw new ArgumentException(string.Format("Symbol '{0}' is not specified in '{1}' connection", lpSymbolName, this.Name));
            }

            return connSymbol.SecurityType;
        }
    }
}
