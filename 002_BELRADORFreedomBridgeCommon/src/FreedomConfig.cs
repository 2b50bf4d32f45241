/*
 * Process-wide settings store backed by the appSettings section of one .NET configuration file.
 * Init builds the single instance under a static lock and loads the file. A FileSystemWatcher then
 * reloads the file when it is written or created, and raises Changed when the reload succeeds.
 * Each property getter reads the current in-memory configuration through GetValue; some fall back
 * to defaults, and others throw when the value is missing or malformed. GetCommonSettings copies
 * the shared settings into a CommonSettings object, and UpdateCommonSettings writes them back and
 * saves the file.
 */
using System;
using System.IO;
using System.Configuration;
using System.Linq;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common
{
    public class FreedomConfig
    {
        #region Fields

        private string _configFile; 
        private Configuration _config;
        private FileSystemWatcher _fileWatcher;
        /// <summary>
        /// Static and shared by Init, Instance, reloads, GetCommonSettings and
        /// UpdateCommonSettings. This stops a reload from swapping the configuration in the middle
        /// of a snapshot or an update.
        /// </summary>
        private static object _lock = new object();
        /// <summary>
        /// Parsed once per load rather than on each read, unlike the other settings.
        /// </summary>
        private DebugLevel _debugLogLevel;
        private static FreedomConfig _instance;

        #endregion

        #region Events

        /// <summary>
        /// Raised on the watcher's event thread while _lock is held, and only after a successful
        /// reload.
        /// </summary>
        public event EventHandler Changed = (sender, e) => { };

        #endregion

        #region Constructors

        /// <summary>
        /// Must run before Instance is used, since Instance is null until then. If the file cannot
        /// be opened, Init throws and leaves any previous instance in place.
        /// </summary>
        public static void Init(string configFile)
        {
            lock(_lock)
            {
                _instance = new FreedomConfig(configFile);
            }
        }

        public static FreedomConfig Instance
        {
            get
            {
                lock (_lock)
                {
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Loads before the watcher is created, so a load failure throws without leaving a watcher
        /// running.
        /// </summary>
        private FreedomConfig(string configFile)
        {
            this._configFile = configFile;
            Load();
            _fileWatcher = new FileSystemWatcher();
            // Watches only this file name in its directory, reacting to write-time changes and to
            // the file being created.
            _fileWatcher.Filter = Path.GetFileName(this._configFile);
            _fileWatcher.Path = Path.GetDirectoryName(this._configFile);
            _fileWatcher.NotifyFilter = NotifyFilters.LastWrite; 
            _fileWatcher.Changed += OnChanged;
            _fileWatcher.Created += OnChanged;
            _fileWatcher.EnableRaisingEvents = true;
        }

        #endregion

        #region Methods
        
        private void Load()
        {
            ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap { ExeConfigFilename = _configFile };
            try
            {
                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                _config = config;
                try
                {
                    // A missing or unknown DebugLogLevel value falls back to None instead of
                    // failing the load. Enum.Parse here matches names case-sensitively.
                    _debugLogLevel = (DebugLevel)Enum.Parse(typeof(DebugLevel),GetValue("DebugLogLevel"));
                }
                catch
                {
                    _debugLogLevel = DebugLevel.None;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// One write to the file can raise several watcher events, so the file may be reloaded, and
        /// Changed raised, more than once.
        /// </summary>
        private void OnChanged(object source, FileSystemEventArgs e)
        {
            lock(_lock)
            {
                try
                {
                    // A reload replaces _config entirely, so values set through property setters
                    // but not yet saved are lost.
                    Load();
                }
                catch
                {
                    // The file may still be locked or half written; keep the previous settings
                    // and wait for the next change event.
                    return;
                }
                Changed(this, EventArgs.Empty);
            }
        }
        
        #endregion
        
        #region Properties

        /// <summary>
        /// Has no default: a missing or non-numeric value makes the getter throw. MonitorPort and
        /// StartTimeout behave the same way.
        /// </summary>
        public int ManagerAccount
        {
            get
            {
                return Convert.ToInt32(GetValue("ManagerAccount"));
            }
            private set
            {
                SetValue("ManagerAccount", value.ToString());
            }
        }

        public int MonitorPort
        {
            get
            {
                return Convert.ToInt32(GetValue("MonitorPort"));
            }
            private set
            {
                SetValue("MonitorPort", value.ToString());
            }
        }

        /// <summary>
        /// Falls back to 3333 whenever the value is missing or cannot be converted.
        /// </summary>
        public int UniFeederPort
        {
            get
            {
                try
                {
                    return Convert.ToInt32(GetValue("UniFeederPort"));
                }
                catch { return 3333; }
            }
            private set
            {
                SetValue("UniFeederPort", value.ToString());
            }
        }

        /// <summary>
        /// Falls back to 8008 on a missing or bad value. GetCommonSettings does not copy this
        /// setting.
        /// </summary>
        public int ManagerServicePort
        {
            get
            {
                try
                {
                    return Convert.ToInt32(GetValue("ManagerServicePort"));
                }
                catch { return 8008; }
            }
            private set
            {
                SetValue("ManagerServicePort", value.ToString());
            }
        }

        /// <summary>
        /// Convert.ToBoolean accepts "true" or "false" in any case, and the setters write "True" or
        /// "False", so values round-trip. Anything else gives the getter's default, which is false
        /// here.
        /// </summary>
        public bool UseUniFeeder
        {
            get
            {
                try
                {
                    return Convert.ToBoolean(GetValue("UseUniFeeder"));
                }
                catch { return false; }
            }
            // Public setters like this one change only the in-memory configuration. Nothing
            // reaches the file until UpdateCommonSettings calls Save, and a reload before that
            // discards the change.
            set
            {
                SetValue("UseUniFeeder", value.ToString());
            }
        }

        /// <summary>
        /// An empty or missing value yields the built-in pipe name.
        /// </summary>
        public string BELRADORFeederName
        {
            get
            {
                var str = GetValue("BELRADORFeederName");
                if (!string.IsNullOrEmpty(str))
                    return str;
                else
                    return @"ttfxfreedombridgepipe";
            }
            private set
            {
                SetValue("BELRADORFeederName", value);
            }
        }

        /// <summary>
        /// Unlike UseUniFeeder, a missing or bad value here counts as true.
        /// </summary>
        public bool UseBELRADORFeeder
        {
            get
            {
                try
                {
                    return Convert.ToBoolean(GetValue("UseBELRADORFeeder"));
                }
                catch { return true; }
            }
            set
            {
                SetValue("UseBELRADORFeeder", value.ToString());
            }
        }

        /// <summary>
        /// No fallback: a missing or non-boolean value makes the getter throw. RejectCloseBy
        /// behaves the same way.
        /// </summary>
        public bool IsSpreadDifferenceEnabled
        {
            get
            {
                return Convert.ToBoolean(GetValue("IsSpreadDifferenceEnabled"));
            }
            private set
            {
                SetValue("IsSpreadDifferenceEnabled", value.ToString());
            }
        }

        /// <summary>
        /// Returns the value cached at load. The setter updates both that cache and the in-memory
        /// settings.
        /// </summary>
        public Enums.DebugLevel DebugLogLevel
        {
            get
            {
                return _debugLogLevel;
            }
            private set
            {
                SetValue("DebugLogLevel", value.ToString());
                _debugLogLevel = value;
            }
        }

        public int StartTimeout
        {
            get
            {
                return Convert.ToInt32(GetValue("StartTimeout"));
            }
            private set
            {
                SetValue("StartTimeout", value.ToString());
            }
        }

        public string DataBasePath
        {
            get
            {
                return GetValue("DataBasePath");
            }
            private set
            {
                SetValue("DataBasePath", value);
            }
        }

        public string LogPath
        {
            get
            {
                return GetValue("LogPath");
            }
            private set
            {
                SetValue("LogPath", value);
            }
        }

        /// <summary>
        /// Stored under the key "Days", and a missing or bad value gives 7.
        /// </summary>
        public int ArchivationDays
        {
            get
            {
                try
                {
                    return Convert.ToInt32(GetValue("Days"));
                }
                catch { return 7;  }
            }
            private set
            {
                SetValue("Days", value.ToString());
            }
        }

        public string ArchivationPath
        {
            get
            {
                return GetValue("ArchivationPath");
            }
            private set
            {
                SetValue("ArchivationPath", value);
            }
        }

        public bool RejectCloseBy
        {
            get
            {
                return Convert.ToBoolean(GetValue("RejectCloseBy"));
            }
            private set
            {
                SetValue("RejectCloseBy", value.ToString());
            }
        }

        public bool ThrowPrices
        {
            get
            {
                try
                {
                    return Convert.ToBoolean(GetValue("ThrowPrices"));
                }
                catch
                {
                    return false;
                }
            }
            private set
            {
                SetValue("ThrowPrices", value.ToString());
            }
        }

        public bool DisablePendings
		{
			get
			{
				try
				{
					return Convert.ToBoolean(GetValue("DisablePendings"));
				}
				catch
				{
					return false;
				}
			}
			set
			{
				SetValue("DisablePendings", value.ToString());
			}
		}

        public bool ProcessDealerOpens
        {
            get
            {
                try
                {
                    return Convert.ToBoolean(GetValue("ProcessDealerOpens"));
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                SetValue("ProcessDealerOpens", value.ToString());
            }
        }

        /// <summary>
        /// Read only through this property, because GetCommonSettings does not copy it.
        /// </summary>
        public bool DemoReadOnly
        {
            get
            {
                try
                {
                    return Convert.ToBoolean(GetValue("DemoReadOnly"));
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                SetValue("DemoReadOnly", value.ToString());
            }
        }
        #endregion

        #region Common methods

        /// <summary>
        /// Every copied getter runs here. A missing or bad ManagerAccount, MonitorPort,
        /// StartTimeout, IsSpreadDifferenceEnabled or RejectCloseBy value therefore makes the whole
        /// snapshot throw.
        /// </summary>
        public CommonSettings GetCommonSettings()
        {
            lock(_lock)
            {
                return new CommonSettings()
                {
                    ArchivationDays = this.ArchivationDays,
                    ArchivationPath = this.ArchivationPath,
                    DebugLogLevel = this.DebugLogLevel,
                    IsSpreadDifferenceEnabled = this.IsSpreadDifferenceEnabled,
                    DataBasePath = this.DataBasePath,
                    LogPath = this.LogPath,
                    ManagerAccount = this.ManagerAccount,
                    MonitorPort = this.MonitorPort,
                    RejectCloseBy = this.RejectCloseBy,
                    StartTimeout = this.StartTimeout,
                    ThrowPrices = this.ThrowPrices,
                    UniFeederPort = this.UniFeederPort,
                    UseUniFeeder = this.UseUniFeeder,
                    BELRADORFeederName = this.BELRADORFeederName,
                    UseBELRADORFeeder = this.UseBELRADORFeeder,
                    DisablePendings = this.DisablePendings,
                    ProcessDealerOpens = this.ProcessDealerOpens,
                };
            }
        }

        /// <summary>
        /// Each assignment goes through SetValue, which adds the key if it is absent. A setting
        /// that fails to write is skipped silently, and the rest still apply.
        /// </summary>
        public void UpdateCommonSettings(CommonSettings commonSettings)
        {
            lock(_lock)
            {
                this.ArchivationDays = commonSettings.ArchivationDays;
                this.ArchivationPath = commonSettings.ArchivationPath;
                this.DebugLogLevel = commonSettings.DebugLogLevel;
                this.IsSpreadDifferenceEnabled = commonSettings.IsSpreadDifferenceEnabled;
                this.DataBasePath = commonSettings.DataBasePath;
                this.LogPath = commonSettings.LogPath;
                this.ManagerAccount = commonSettings.ManagerAccount;
                this.MonitorPort = commonSettings.MonitorPort;
                this.RejectCloseBy = commonSettings.RejectCloseBy;
                this.StartTimeout = commonSettings.StartTimeout;
                this.ThrowPrices = commonSettings.ThrowPrices;
                this.UniFeederPort = commonSettings.UniFeederPort;
                this.UseUniFeeder = commonSettings.UseUniFeeder;
                this.BELRADORFeederName = commonSettings.BELRADORFeederName;
                this.UseBELRADORFeeder = commonSettings.UseBELRADORFeeder;
				this.DisablePendings = commonSettings.DisablePendings;
                this.ProcessDealerOpens = commonSettings.ProcessDealerOpens;

                // Saving rewrites the watched file, so the watcher may then reload it and raise
                // Changed. A failed Save throws to the caller.
                _config.Save();
            }
        }
        #endregion

        #region Helpers

        /// <summary>
        /// A missing key, or any failure while reading the settings, gives an empty string. The
        /// getters' defaults and conversions react to that empty string.
        /// </summary>
        private string GetValue(string key)
        {
            try
            {
                var val = _config.AppSettings.Settings[key];
                if (val != null)
                    return val.Value;
                else
                    return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Adds the key when it is absent and otherwise overwrites its value. Exceptions are
        /// swallowed, so a failed write goes unnoticed.
        /// </summary>
        private void SetValue(string key, string value)
        {
            try
            {
                if (!_config.AppSettings.Settings.AllKeys.Contains(key))
                    _config.AppSettings.Settings.Add(key, value);
                else
                    _config.AppSettings.Settings[key].Value = value;
            }
            catch { }
        }

        #endregion
    }
}
