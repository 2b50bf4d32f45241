/*
 * Holds seven general settings (log, database and archivation paths, debug level, archivation
 * days, and tick service host and port) as serializable data members, and announces changes
 * through PropertyChanged. Each setter stores the value and calls the Notify extension only when
 * the new value differs from the stored one. Clear and CopyFrom both assign through the setters,
 * so they raise at most one notification per property that actually changes. Equals compares the
 * seven values one by one, which tells whether a copied or edited instance differs from another.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    /// <summary>
    /// Common settings.
    /// </summary>
    [DataContract] 
    public class CommonSettings : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Log path.
        /// </summary>
        [DataMember]
        public string LogPath
        {
            get { return _logPath; }
            set
            {
                // Comparing first means assigning the current value again does nothing; strings
                // compare by content, so a different string object with the same characters also
                // raises no notification.
                if (_logPath != value)
                {
                    _logPath = value;
                    PropertyChanged.Notify(() => LogPath);
                }
            }
        }
        private string _logPath;

        /// <summary>
        /// Data base path.
        /// </summary>
        [DataMember]
        public string DataBasePath
        {
            get { return _dataBasePath; }
            set
            {
                if (_dataBasePath != value)
                {
                    _dataBasePath = value;
                    PropertyChanged.Notify(() => DataBasePath);
                }
            }
        }
        private string _dataBasePath;

        /// <summary>
        /// Debug log level.
        /// </summary>
        [DataMember]
        public DebugLevel DebugLogLevel
        {
            get { return _debugLogLevel; }
            set
            {
                if (_debugLogLevel != value)
                {
                    _debugLogLevel = value;
                    PropertyChanged.Notify(() => DebugLogLevel);
                }
            }
        }
        private DebugLevel _debugLogLevel;

        /// <summary>
        /// Log archivation days.
        /// </summary>
        [DataMember]
        public int ArchivationDays
        {
            get { return _archivationDays; }
            set
            {
                // The same rule holds for value types: setting ArchivationDays to 7 twice notifies
                // only on the first call, and only if it was not already 7.
                if (_archivationDays != value)
                {
                    _archivationDays = value;
                    PropertyChanged.Notify(() => ArchivationDays);
                }
            }
        }
        private int _archivationDays;

        /// <summary>
        /// Archivation path.
        /// </summary>
        [DataMember]
        public string ArchivationPath
        {
            get { return _archivationPath; }
            set
            {
                if (_archivationPath != value)
                {
                    _archivationPath = value;
                    PropertyChanged.Notify(() => ArchivationPath);
                }
            }
        }
        private string _archivationPath;

        /// <summary>
        /// Tick service name (IP address).
        /// </summary>
        [DataMember]
        public string TickServiceName
        {
            get { return _tickServiceName; }
            set
            {
                if (_tickServiceName != value)
                {
                    _tickServiceName = value;
                    PropertyChanged.Notify(() => TickServiceName);
                }
            }
        }
        private string _tickServiceName;

        /// <summary>
        /// Tick service port.
        /// </summary>
        [DataMember]
        public int TickServicePort
        {
            get { return _tickServicePort; }
            set
            {
                if (_tickServicePort != value)
                {
                    _tickServicePort = value;
                    PropertyChanged.Notify(() => TickServicePort);
                }
            }
        }
        private int _tickServicePort;

        #endregion

        #region Events

        /// <summary>
        /// Property changed event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Clear.
        /// </summary>
        public void Clear()
        {
            // Strings are reset to String.Empty rather than null, so a freshly constructed
            // instance (strings null) and a cleared one are not equal: ArchivationDays matches at
            // 0, but the ArchivationPath check finds null != "" and returns false.
            ArchivationDays = 0;
            ArchivationPath = String.Empty;
            LogPath = String.Empty;
            DataBasePath = String.Empty;
            DebugLogLevel = DebugLevel.None;
            // The port is reset after the name, so a listener reacting to each change may briefly
            // see an empty name paired with the old port.
            TickServiceName = String.Empty;
            TickServicePort = 0;
        }

        /// <summary>
        /// Copy.
        /// </summary>
        /// <param name="commonSettings"></param>
        public void CopyFrom(CommonSettings commonSettings)
        {
            // commonSettings must not be null: this first property access would throw
            // NullReferenceException before any value is copied.
            this.ArchivationDays = commonSettings.ArchivationDays;
            this.ArchivationPath = commonSettings.ArchivationPath;
            this.LogPath = commonSettings.LogPath;
            this.DataBasePath = commonSettings.DataBasePath;
            this.DebugLogLevel = commonSettings.DebugLogLevel;
            this.TickServiceName = commonSettings.TickServiceName;
            this.TickServicePort = commonSettings.TickServicePort;
        }

        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // The as cast yields null for null or for any other type, and the null check in the
            // typed overload turns that into false.
            return Equals(obj as CommonSettings);
        }
        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(CommonSettings other)
        {
            // Exception 
            if (other == null)
            {
                return false;
            }

            // Comparison (reference) 
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Individual comparison
            if (this.ArchivationDays != other.ArchivationDays)
                return false;
            if (this.ArchivationPath != other.ArchivationPath)
                return false;
            if (this.LogPath != other.LogPath)
                return false;
            if (this.DataBasePath != other.DataBasePath)
                return false;
            if (this.DebugLogLevel != other.DebugLogLevel)
                return false;
            // String comparison with != is ordinal and case-sensitive, so host names that differ
            // only in letter case count as different.
            if (this.TickServiceName != other.TickServiceName)
                return false;
            if (this.TickServicePort != other.TickServicePort)
                return false;

            // This is reached only when all seven values match; PropertyChanged subscribers play
            // no part in equality.
            return true;
        }

        #endregion
    }
}
