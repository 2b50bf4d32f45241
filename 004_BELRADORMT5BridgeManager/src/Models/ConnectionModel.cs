/*
 * Presents one Connection to the edit form's data bindings as flat properties. General flags go to
 * the connection itself, FIX session settings go to its main session, and properties with the
 * Trading prefix go to the trading session while one is attached, falling back to defaults
 * otherwise. The sequence-number reset type, day and time are kept consistent by shared helpers.
 * Changes that alter which controls are enabled raise one PropertyChanged with an empty name, so
 * the form rereads every binding.
 */
namespace BELRADOR.MT5Bridge.Manager.Models
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using BELRADOR.FixGateway.FixBridge.Common.Enums;
   using BELRADOR.FixGateway.FixBridge.Common.Objects;

   /// <summary>
   /// Binding wrapper over a Connection for LPConnectionEditForm: edits go straight to the
   /// connection, its main session and, while one is used, its trading session. The reset times
   /// are shown as today's date plus the stored time of day, for a time picker.
   /// </summary>
   public class ConnectionModel : INotifyPropertyChanged
   {
      /// <summary>
      /// Set from the connection in the constructor, or built by UseTradingSession on the first
      /// switch-on when the connection had none; nothing here ever sets it back to null, so that
      /// setter can always reattach the same object.
      /// </summary>
      private Session _tradingSession;

      /// <summary>
      /// Requires a non-null connection, since its MainSession is read at once. A missing main
      /// session is replaced with a new Session, so every Main-backed property below can
      /// dereference Main without a check.
      /// </summary>
      public ConnectionModel(Connection connection)
      {
         Connection = connection;

         if (Connection.MainSession == null)
         {
            Connection.MainSession = new Session();
         }

         // Kept while the trading session is switched off, so switching it on again brings the
         // same values back.
         _tradingSession = Connection.TradingSession;
      }

      /// <summary>
      /// Starts with an empty handler so OnStateChanged can raise the event without a null check,
      /// even when nothing has subscribed.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged = delegate { };

      /// <summary>
      /// The wrapped object itself; this class keeps no copy, so each setter's change lands in it
      /// at once.
      /// </summary>
      public Connection Connection { get; private set; }

      /// <summary>
      /// Read on each access rather than cached, so it follows any later change to
      /// Connection.MainSession.
      /// </summary>
      private Session Main
      {
         get { return Connection.MainSession; }
      }

      /// <summary>
      /// Null whenever no trading session is attached, which is why every Trading-prefixed property
      /// checks it first.
      /// </summary>
      private Session Trading
      {
         get { return Connection.TradingSession; }
      }

      public string Name
      {
         get { return Connection.Name; }
         set { Connection.Name = value; }
      }

      public bool IsEnabled
      {
         get { return Connection.IsEnabled; }
         set { Connection.IsEnabled = value; }
      }

      public bool IgnorePricesMissing
      {
         get { return Connection.IgnorePricesMissing; }
         set { Connection.IgnorePricesMissing = value; }
      }

      /// <summary>
      /// From here through Times, each property passes straight through to the main session and
      /// raises no change notification; only PricingMethod, the two reset-type setters and
      /// UseTradingSession notify.
      /// </summary>
      public string Host
      {
         get { return Main.Host; }
         set { Main.Host = value; }
      }

      public int Port
      {
         get { return Main.Port; }
         set { Main.Port = value; }
      }

      public string UserName
      {
         get { return Main.UserName; }
         set { Main.UserName = value; }
      }

      public string Password
      {
         get { return Main.Password; }
         set { Main.Password = value; }
      }

      public string Sender
      {
         get { return Main.Sender; }
         set { Main.Sender = value; }
      }

      public string Target
      {
         get { return Main.Target; }
         set { Main.Target = value; }
      }

      public string TargetSubID
      {
         get { return Main.TargetSubID; }
         set { Main.TargetSubID = value; }
      }

      public string SenderSubID
      {
         get { return Main.SenderSubID; }
         set { Main.SenderSubID = value; }
      }

      public string BeginString
      {
         get { return Main.BeginString; }
         set { Main.BeginString = value; }
      }

      public string Product
      {
         get { return Main.Product; }
         set { Main.Product = value; }
      }

      public string SecurityType
      {
         get { return Main.SecurityType; }
         set { Main.SecurityType = value; }
      }

      public string HandInst
      {
         get { return Main.HandInst; }
         set { Main.HandInst = value; }
      }

      public string DeliverToCompID
      {
         get { return Main.DeliverToCompID; }
         set { Main.DeliverToCompID = value; }
      }

      public string ExecInst
      {
         get { return Main.ExecInst; }
         set { Main.ExecInst = value; }
      }

      public string SecurityExchange
      {
         get { return Main.SecurityExchange; }
         set { Main.SecurityExchange = value; }
      }

      public bool UseCurrency
      {
         get { return Main.UseCurrency; }
         set { Main.UseCurrency = value; }
      }

      public bool UsePrice
      {
         get { return Main.UsePrice; }
         set { Main.UsePrice = value; }
      }

      public bool OrderQuantityAsInteger
      {
         get { return Main.OrderQuantityAsInteger; }
         set { Main.OrderQuantityAsInteger = value; }
      }

      public string MarketOrderType
      {
         get { return Main.MarketOrderType; }
         set { Main.MarketOrderType = value; }
      }

      public string PegOffsetValue
      {
         get { return Main.PegOffsetValue; }
         set { Main.PegOffsetValue = value; }
      }

      public string SecurityIDSource
      {
         get { return Main.SecurityIDSource; }
         set { Main.SecurityIDSource = value; }
      }

      public string TimeInForceFoK
      {
         get { return Main.TimeInForceFoK; }
         set { Main.TimeInForceFoK = value; }
      }

      public string TimeInForceIoC
      {
         get { return Main.TimeInForceIoC; }
         set { Main.TimeInForceIoC = value; }
      }

      public string TimeInForceReturn
      {
         get { return Main.TimeInForceReturn; }
         set { Main.TimeInForceReturn = value; }
      }

      public string MDUpdateType
      {
         get { return Main.MDUpdateType; }
         set { Main.MDUpdateType = value; }
      }

      public string SubscriptionRequestType
      {
         get { return Main.SubscriptionRequestType; }
         set { Main.SubscriptionRequestType = value; }
      }

      public string MarketDepth
      {
         get { return Main.MarketDepth; }
         set { Main.MarketDepth = value; }
      }

      public string AggregatedBook
      {
         get { return Main.AggregatedBook; }
         set { Main.AggregatedBook = value; }
      }

      public string QuoteRequestType
      {
         get { return Main.QuoteRequestType; }
         set { Main.QuoteRequestType = value; }
      }

      public int MaxMDReqIDLength
      {
         get { return Main.MaxMDReqIDLength; }
         set { Main.MaxMDReqIDLength = value; }
      }

      public int HBI
      {
         get { return Main.HBI; }
         set { Main.HBI = value; }
      }

      public int ConnectDelay
      {
         get { return Main.ConnectDelay; }
         set { Main.ConnectDelay = value; }
      }

      public int LogonTimeout
      {
         get { return Main.LogonTimeout; }
         set { Main.LogonTimeout = value; }
      }

      public int InitialMsgSeqNum
      {
         get { return Main.InitialMsgSeqNum; }
         set { Main.InitialMsgSeqNum = value; }
      }

      public int MaxMsgSeqNum
      {
         get { return Main.MaxMsgSeqNum; }
         set { Main.MaxMsgSeqNum = value; }
      }

      public bool ResetMsgSeqNumOnLogon
      {
         get { return Main.ResetMsgSeqNumOnLogon; }
         set { Main.ResetMsgSeqNumOnLogon = value; }
      }

      public bool EnableLogging
      {
         get { return Main.EnableLogging; }
         set { Main.EnableLogging = value; }
      }

      public bool ExcludeHBLogging
      {
         get { return Main.ExcludeHBLogging; }
         set { Main.ExcludeHBLogging = value; }
      }

      public bool ExcludePriceLogging
      {
         get { return Main.ExcludePriceLogging; }
         set { Main.ExcludePriceLogging = value; }
      }

      public bool UseAccountInTrades
      {
         get { return Main.UseAccountInTrades; }
         set { Main.UseAccountInTrades = value; }
      }

      public string Account
      {
         get { return Main.Account; }
         set { Main.Account = value; }
      }

      public bool UseSymbolCodes
      {
         get { return Main.UseSymbolCodes; }
         set { Main.UseSymbolCodes = value; }
      }

      public bool CopySecurityIDToSymbol
      {
         get { return Main.CopySecurityIDToSymbol; }
         set { Main.CopySecurityIDToSymbol = value; }
      }

      public List<SessionSymbol> Symbols
      {
         get { return Main.Symbols; }
         set { Main.Symbols = value; }
      }

      public List<SessionCustomTag> CustomTags
      {
         get { return Main.CustomTags; }
         set { Main.CustomTags = value; }
      }

      public List<SessionTime> Times
      {
         get { return Main.Times; }
         set { Main.Times = value; }
      }

      /// <summary>
      /// Notifies after the write because MarketDataPricingEnabled and QuotePricingEnabled are
      /// derived from it and would otherwise stay stale in the form.
      /// </summary>
      public PricingMethod PricingMethod
      {
         get { return Main.PricingMethod; }
         set { Main.PricingMethod = value; OnStateChanged(); }
      }

      /// <summary>
      /// Read-only and true only for MarketData; the form picks up its new value through the
      /// notification PricingMethod raises.
      /// </summary>
      public bool MarketDataPricingEnabled
      {
         get { return Main.PricingMethod == PricingMethod.MarketData; }
      }

      public bool QuotePricingEnabled
      {
         get { return Main.PricingMethod == PricingMethod.Quote; }
      }

      /// <summary>
      /// Goes through SetResetingType so the day and time are cleared or defaulted to match the new
      /// type.
      /// </summary>
      public MsgSeqNumResetingType MsgSeqNumResetingType
      {
         get { return Main.MsgSeqNumResetingType; }
         set { SetResetingType(Main, value); }
      }

      public MsgSeqNumResetingDay MsgSeqNumResetingDay
      {
         get { return Main.MsgSeqNumResetingDay; }
         set { Main.MsgSeqNumResetingDay = value; }
      }

      /// <summary>
      /// A stored time of 17:30 reads as today at 17:30, and no stored time reads as today at
      /// midnight; writes keep only the time of day and are dropped while the type is None.
      /// </summary>
      public DateTime MsgSeqNumResetingTime
      {
         get { return GetResetingTime(Main); }
         set { SetResetingTime(Main, value); }
      }

      /// <summary>
      /// True only for a weekly reset, while the time flag below is true for any type except None;
      /// both are refreshed by the notification SetResetingType raises.
      /// </summary>
      public bool MsgSeqNumResetingDayEnabled
      {
         get { return Main.MsgSeqNumResetingType == MsgSeqNumResetingType.Weekly; }
      }

      public bool MsgSeqNumResetingTimeEnabled
      {
         get { return Main.MsgSeqNumResetingType != MsgSeqNumResetingType.None; }
      }

      /// <summary>
      /// Switching it on gives the connection a trading session: the one it had, or a copy of the
      /// main session's settings.
      /// </summary>
      public bool UseTradingSession
      {
         get { return Connection.UseTradingSession; }
         // Switching on while a trading session is already attached changes nothing but still
         // notifies. Switching off detaches the session from the connection while _tradingSession
         // keeps it, so its edited values return on the next switch-on.
         set
         {
            if (value && Trading == null)
            {
               if (_tradingSession == null)
               {
                  // Built from Main's settings only on the first switch-on of a connection that
                  // had no trading session; Id is set to 0 after construction rather than left as
                  // the constructor assigned it.
                  _tradingSession = new Session(Main) { Id = 0 };
               }

               Connection.TradingSession = _tradingSession;
            }
            else if (!value)
            {
               Connection.TradingSession = null;
            }

            // Raised in every case, because all Trading-prefixed properties and the trading
            // Enabled flags depend on whether a session is attached.
            OnStateChanged();
         }
      }

      /// <summary>
      /// While no trading session is attached, these getters return the type's default (null, 0 or
      /// false) and the setters drop the value, so bound controls can stay wired in either state.
      /// </summary>
      public string TradingHost
      {
         get { return Trading != null ? Trading.Host : default(string); }
         set { if (Trading != null) { Trading.Host = value; } }
      }

      public int TradingPort
      {
         get { return Trading != null ? Trading.Port : default(int); }
         set { if (Trading != null) { Trading.Port = value; } }
      }

      public string TradingUserName
      {
         get { return Trading != null ? Trading.UserName : default(string); }
         set { if (Trading != null) { Trading.UserName = value; } }
      }

      public string TradingPassword
      {
         get { return Trading != null ? Trading.Password : default(string); }
         set { if (Trading != null) { Trading.Password = value; } }
      }

      public string TradingSender
      {
         get { return Trading != null ? Trading.Sender : default(string); }
         set { if (Trading != null) { Trading.Sender = value; } }
      }

      public string TradingTarget
      {
         get { return Trading != null ? Trading.Target : default(string); }
         set { if (Trading != null) { Trading.Target = value; } }
      }

      public bool TradingResetMsgSeqNumOnLogon
      {
         get { return Trading != null ? Trading.ResetMsgSeqNumOnLogon : default(bool); }
         set { if (Trading != null) { Trading.ResetMsgSeqNumOnLogon = value; } }
      }

      public MsgSeqNumResetingType TradingMsgSeqNumResetingType
      {
         // Reads None when detached; writes go through SetResetingType, so they clear or default
         // the day and time and notify, but only when a trading session exists.
         get { return Trading != null ? Trading.MsgSeqNumResetingType : MsgSeqNumResetingType.None; }
         set { if (Trading != null) { SetResetingType(Trading, value); } }
      }

      public MsgSeqNumResetingDay TradingMsgSeqNumResetingDay
      {
         get { return Trading != null ? Trading.MsgSeqNumResetingDay : MsgSeqNumResetingDay.None; }
         set { if (Trading != null) { Trading.MsgSeqNumResetingDay = value; } }
      }

      public DateTime TradingMsgSeqNumResetingTime
      {
         // GetResetingTime accepts a null session, so with no trading session this reads as today
         // at midnight.
         get { return GetResetingTime(Trading); }
         set { if (Trading != null) { SetResetingTime(Trading, value); } }
      }

      public bool TradingMsgSeqNumResetingDayEnabled
      {
         // False whenever no session is attached, whatever _tradingSession still holds.
         get { return Trading != null && Trading.MsgSeqNumResetingType == MsgSeqNumResetingType.Weekly; }
      }

      public bool TradingMsgSeqNumResetingTimeEnabled
      {
         get { return Trading != null && Trading.MsgSeqNumResetingType != MsgSeqNumResetingType.None; }
      }

      /// <summary>
      /// No reset clears the day and the time; a daily reset clears the day; a reset gets a time
      /// (midnight) as soon as it has a type.
      /// </summary>
      private void SetResetingType(Session session, MsgSeqNumResetingType type)
      {
         session.MsgSeqNumResetingType = type;

         if (type != MsgSeqNumResetingType.Weekly)
         {
            session.MsgSeqNumResetingDay = MsgSeqNumResetingDay.None;
         }

         // A type other than None keeps an existing time and fills in midnight only when none is
         // stored. For example, Weekly on Monday at 17:30 switched to Daily keeps 17:30 and loses
         // the day, while None switched to Weekly starts at 00:00.
         session.MsgSeqNumResetingTime = (type == MsgSeqNumResetingType.None) ? (TimeSpan?)null : (session.MsgSeqNumResetingTime ?? TimeSpan.Zero);

         // Notifies because the day and time Enabled flags, and the values shown for them, follow
         // the type.
         OnStateChanged();
      }

      private static DateTime GetResetingTime(Session session)
      {
         // Adds the stored time of day to today's date, so 17:30 gives today at 17:30; a null
         // session or no stored time gives today at midnight.
         return DateTime.Today + ((session != null && session.MsgSeqNumResetingTime.HasValue) ? session.MsgSeqNumResetingTime.Value : TimeSpan.Zero);
      }

      /// <summary>
      /// Only a reset with a type keeps a time.
      /// </summary>
      private static void SetResetingTime(Session session, DateTime time)
      {
         if (session.MsgSeqNumResetingType != MsgSeqNumResetingType.None)
         {
            // TimeOfDay drops the picker's date part, so a value dated any day at 09:15 stores
            // just 09:15.
            session.MsgSeqNumResetingTime = time.TimeOfDay;
         }
      }

      /// <summary>
      /// The Enabled bindings read properties that follow others, so every binding is refreshed.
      /// </summary>
      private void OnStateChanged()
      {
         // An empty property name tells listeners that any property may have changed, which covers
         // the derived flags that have no setter of their own.
         PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
   }
}
