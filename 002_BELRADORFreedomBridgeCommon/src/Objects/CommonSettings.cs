/*
 * Holds shared settings as a data-contract object that raises PropertyChanged whenever one of its
 * values actually changes. Each property wraps a private field; its setter compares the new value
 * with the field, stores it, and then hands the event to the Notify extension with a lambda naming
 * the property. Clear and CopyFrom write through those same setters, so a bulk reset or copy
 * raises a notification only for the properties whose value differs. Equals compares the same
 * seventeen values that Clear and CopyFrom touch, so adding a setting means extending all three
 * methods.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using BELRADOR.FreedomBridge.Common.Extensions;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    /// <summary>
    /// DataMember sits on the properties, not on the private fields, so serialization reads and
    /// writes values through the getters and setters.
    /// </summary>
    [DataContract]
    public class CommonSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// No constructor sets these fields, so a new instance starts at the type defaults: 0 for
        /// numbers, null for strings, false for flags and the enum's zero value.
        /// </summary>
        private int _managerAccount;
        private int _monitorPort;
        private int _startTimeout;
        private string _logPath;
        private string _dataBasePath;
        private bool _isSpreadDifferenceEnabled;
        private bool _rejectCloseBy;
        private Enums.DebugLevel _debugLogLevel;
        private int _archivationDays;
        private string _archivationPath;
        private bool _throwPrices;
        private int _uniFeederPort;
        private bool _useUniFeeder;
        private string _belradorFeederName;
        private bool _useBELRADORFeeder;
        private bool _disablePendings;
        private bool _processDealerOpens;

        [DataMember]
        public int ManagerAccount
        {
            get 
            { 
                return this._managerAccount; 
            }
            set 
            {
                // The inequality guard keeps repeated assignments silent. Setting 5 when the field
                // already holds 5 changes nothing and raises no event, while going from 0 to 5
                // stores the value and then notifies.
                if (this._managerAccount != value)
                {
                    this._managerAccount = value;
                    // The field is written before Notify runs, so a handler that reads
                    // ManagerAccount during the event already sees the new value. The property is
                    // named through a lambda rather than a name string.
                    this.PropertyChanged.Notify(() => this.ManagerAccount);
                }
            }
        }
        [DataMember]
        public int MonitorPort
        {
            get
            {
                return _monitorPort;
            }
            set
            {
                if (this._monitorPort != value)
                {
                    this._monitorPort = value;
                    this.PropertyChanged.Notify(() => this.MonitorPort);
                }
            }
        }
        [DataMember]
        public int StartTimeout
        {
            get 
            { 
                return this._startTimeout; 
            }
            set
            {
                if (this._startTimeout != value)
                {
                    this._startTimeout = value;
                    this.PropertyChanged.Notify(() => this.StartTimeout);
                }
            }
        }
        /// <summary>
        /// String settings use the C# string operator, which compares by content. Assigning an
        /// equal but separate string instance raises no event, but null and empty count as
        /// different, so going from null to string.Empty does notify.
        /// </summary>
        [DataMember]
        public string DataBasePath
        {
            get 
            { 
                return _dataBasePath; 
            }
            set
            {
                if (this._dataBasePath != value)
                {
                    this._dataBasePath = value;
                    this.PropertyChanged.Notify(() => this.DataBasePath);
                }
            }
        }
        [DataMember]
        public string LogPath
        {
            get 
            { 
                return _logPath; 
            }
            set
            {
                if (this._logPath != value)
                {
                    this._logPath = value;
                    this.PropertyChanged.Notify(() => this.LogPath);
                }
            }
        }
        [DataMember]
        public bool IsSpreadDifferenceEnabled
        {
            get 
            { 
                return this._isSpreadDifferenceEnabled; 
            }
            set
            {
                if (this._isSpreadDifferenceEnabled != value)
                {
                    this._isSpreadDifferenceEnabled = value;
                    this.PropertyChanged.Notify(() => this.IsSpreadDifferenceEnabled);
                }
            }
        }
        /// <summary>
        /// Enum values are compared directly; DebugLevel.None is the value Clear restores.
        /// </summary>
        [DataMember]
        public Enums.DebugLevel DebugLogLevel
        {
            get
            {
                return _debugLogLevel;
            }
            set
            {
                if (this._debugLogLevel != value)
                {
                    this._debugLogLevel = value;
                    this.PropertyChanged.Notify(() => this.DebugLogLevel);
                }
            }
        }

        [DataMember]
        public bool RejectCloseBy
        {
            get 
            { 
                return _rejectCloseBy; 
            }
            set
            {
                if (this._rejectCloseBy != value)
                {
                    this._rejectCloseBy = value;
                    this.PropertyChanged.Notify(() => this.RejectCloseBy);
                }
            }
        }
        [DataMember]
        public int ArchivationDays
        {
            get 
            { 
                return _archivationDays;
            }
            set
            {
                if (this._archivationDays != value)
                {
                    this._archivationDays = value;
                    this.PropertyChanged.Notify(() => this.ArchivationDays);
                }
            }
        }
        [DataMember]
        public string ArchivationPath
        {
            get 
            { 
                return _archivationPath;
            }
            set
            {
                if (this._archivationPath != value)
                {
                    this._archivationPath = value;
                    this.PropertyChanged.Notify(() => this.ArchivationPath);
                }
            }
        }

        [DataMember]
        public bool ThrowPrices
        {
            get 
            { 
                return _throwPrices; 
            }
            set
            {
                if (this._throwPrices != value)
                {
                    this._throwPrices = value;
                    this.PropertyChanged.Notify(() => this.ThrowPrices);
                }
            }
        }

        [DataMember]
        public int UniFeederPort
        {
            get 
            { 
                return _uniFeederPort;
            }
            set
            {
                if (this._uniFeederPort != value)
                {
                    this._uniFeederPort = value;
                    this.PropertyChanged.Notify(() => this.UniFeederPort);
                }
            }
        }

        [DataMember]
        public bool UseUniFeeder
        {
            get 
            { 
                return _useUniFeeder;
            }
            set
            {
                if (this._useUniFeeder != value)
                {
                    this._useUniFeeder = value;
                    this.PropertyChanged.Notify(() => this.UseUniFeeder);
                }
            }
        }
        [DataMember]
        public string BELRADORFeederName
        {
            get { return _belradorFeederName; }
            set
            {
                if (this._belradorFeederName != value)
                {
                    _belradorFeederName = value;
                    this.PropertyChanged.Notify(() => this.BELRADORFeederName);
                }
            }
        }

        [DataMember]
        public bool UseBELRADORFeeder
        {
            get { return _useBELRADORFeeder; }
            set
            {
                if (this._useBELRADORFeeder != value)
                {
                    this._useBELRADORFeeder = value;
                    this.PropertyChanged.Notify(() => this.UseBELRADORFeeder);
                }
            }
        }

        [DataMember]
        public bool DisablePendings
        {
            get { return _disablePendings; }
            set
            {
                if (this._disablePendings != value)
                {
                    this._disablePendings = value;
                    this.PropertyChanged.Notify(() => this.DisablePendings);
                }
            }
        }

        [DataMember]
        public bool ProcessDealerOpens
        {
            get { return _processDealerOpens; }
            set
            {
                if (this._processDealerOpens != value)
                {
                    this._processDealerOpens = value;
                    this.PropertyChanged.Notify(() => this.ProcessDealerOpens);
                }
            }
        }

        /// <summary>
        /// Each setter passes this event to Notify, and that call only happens after a real change.
        /// A subscriber therefore sees at most one call per assignment.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Resets every setting to zero, empty string, false or DebugLevel.None through the
        /// setters, so subscribers hear about each setting that was not already at that value. On a
        /// freshly constructed instance, the string settings go from null to empty and each raises
        /// an event.
        /// </summary>
        public void Clear()
        {
            ArchivationDays = 0;
            // Strings are reset to string.Empty, not null. After Clear, an instance is therefore
            // not Equal to a newly constructed one whose strings are still null.
            ArchivationPath = string.Empty;
            IsSpreadDifferenceEnabled = false;
            DataBasePath = string.Empty;
            LogPath = string.Empty;
            ManagerAccount = 0;
            MonitorPort = 0;
            RejectCloseBy = false;
            DebugLogLevel = Enums.DebugLevel.None;
            StartTimeout = 0;
            ThrowPrices = false;
            UniFeederPort = 0;
            UseUniFeeder = false;
            BELRADORFeederName = string.Empty;
            UseBELRADORFeeder = false;
            DisablePendings = false;
            ProcessDealerOpens = false;
        }

        /// <summary>
        /// Copies all seventeen settings from another instance through the setters. Only values
        /// that differ raise PropertyChanged, and this instance keeps its own event subscribers. A
        /// null argument throws NullReferenceException on the first read.
        /// </summary>
        public void CopyFrom(CommonSettings commonSettings)
        {
            ArchivationDays = commonSettings.ArchivationDays;
            ArchivationPath = commonSettings.ArchivationPath;
            IsSpreadDifferenceEnabled = commonSettings.IsSpreadDifferenceEnabled;
            DataBasePath = commonSettings.DataBasePath;
            LogPath = commonSettings.LogPath;
            ManagerAccount = commonSettings.ManagerAccount;
            MonitorPort = commonSettings.MonitorPort;
            RejectCloseBy = commonSettings.RejectCloseBy;
            DebugLogLevel = commonSettings.DebugLogLevel;
            StartTimeout = commonSettings.StartTimeout;
            ThrowPrices = commonSettings.ThrowPrices;
            UniFeederPort = commonSettings.UniFeederPort;
            UseUniFeeder = commonSettings.UseUniFeeder;
            BELRADORFeederName = commonSettings.BELRADORFeederName;
            UseBELRADORFeeder = commonSettings.UseBELRADORFeeder;
            DisablePendings = commonSettings.DisablePendings;
            ProcessDealerOpens = commonSettings.ProcessDealerOpens;
        }

        /// <summary>
        /// The as-cast turns any argument that is not a CommonSettings, including null, into null,
        /// which the typed overload then reports as unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as CommonSettings);
        }

        /// <summary>
        /// Value equality over all seventeen settings, returning false at the first difference.
        /// Event subscribers take no part, so two instances with different listeners but equal
        /// values compare equal.
        /// </summary>
        public bool Equals(CommonSettings other)
        {
            if (other == null)
                return false;
            // An object equals itself, so this short-cut skips the field comparisons.
            if (ReferenceEquals(this, other))
                return true;
            if (ArchivationDays != other.ArchivationDays)
                return false;
            // Path strings compare by content, with null equal only to null. An empty path on one
            // side and a null path on the other make the instances unequal.
            if (ArchivationPath != other.ArchivationPath)
                return false;
            if (IsSpreadDifferenceEnabled != other.IsSpreadDifferenceEnabled)
                return false;
            if (DataBasePath != other.DataBasePath)
                return false;
            if (LogPath != other.LogPath)
                return false;
            if (ManagerAccount != other.ManagerAccount)
                return false;
            if (MonitorPort != other.MonitorPort)
                return false;
            if (RejectCloseBy != other.RejectCloseBy)
                return false;
            if (DebugLogLevel != other.DebugLogLevel)
                return false;
            if (StartTimeout != other.StartTimeout)
                return false;
            if (ThrowPrices != other.ThrowPrices)
                return false;
            if (UniFeederPort != other.UniFeederPort)
                return false;
            if (UseUniFeeder != other.UseUniFeeder)
                return false;
            if (BELRADORFeederName != other.BELRADORFeederName)
                return false;
            if (UseBELRADORFeeder != other.UseBELRADORFeeder)
                return false;
            if (DisablePendings != other.DisablePendings)
                return false;
            if (ProcessDealerOpens != other.ProcessDealerOpens)
                return false;
            // Reached only when every one of the seventeen values matched.
            return true;
        }
    }
}
