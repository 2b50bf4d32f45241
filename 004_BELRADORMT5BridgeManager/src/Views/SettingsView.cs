/*
 * Edits the server's common settings in place: every control's change event writes into _settings
 * through Edit, and ShowSettings writes _settings back into the controls with the _showing flag
 * set so those writes don't count as edits. LoadData fetches the settings and keeps a second
 * object built from them with CopyFrom, and IsChanged compares the two to enable Save. Save sends
 * _settings and copies it into the snapshot only when the server accepts it. A disconnect clears
 * both objects and shows blank defaults.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Forms;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    /// <summary>
    /// The server's common settings, edited in place. Nothing is sent until Save, which the view's
    /// Save button and MainForm's unsaved-settings prompt call.
    /// </summary>
    public class SettingsView : ViewBase
    {
        /// <summary>
        /// The settings being edited, and the same settings as last loaded or saved.
        /// </summary>
        private CommonSettings _settings;
        private CommonSettings _savedSettings;
        private bool _showing;

        private Label lbLogPath;
        private TextBox tbLogPath;
        private Label lbDataBasePath;
        private TextBox tbDataBasePath;
        private Label lbDebugLogLevel;
        private ComboBox cbDebugLogLevel;
        private Label lbArchivationPath;
        private TextBox tbArchivationPath;
        private Label lbArchivationDays;
        private NumericUpDown nudArchivationDays;
        private Label lbTickServiceName;
        private TextBox tbTickServiceName;
        private Label lbTickServicePort;
        private NumericUpDown nudTickServicePort;
        private Button btnSave;

        public SettingsView()
        {
            InitializeComponent();

            // Set before the items are added, so they are listed by Description.
            cbDebugLogLevel.DisplayMember = "Description";
            foreach (DebugLevel level in Enum.GetValues(typeof(DebugLevel)))
            {
                cbDebugLogLevel.Items.Add(new ComboBoxItem<DebugLevel>() { Value = level, Description = level.DisplayName() });
            }

            tbLogPath.TextChanged += (s, e) => Edit(() => _settings.LogPath = tbLogPath.Text);
            tbDataBasePath.TextChanged += (s, e) => Edit(() => _settings.DataBasePath = tbDataBasePath.Text);
            // Each item here is built from an enum value, so the inner Value is never null for
            // this list.
            cbDebugLogLevel.SelectedIndexChanged += (s, e) => Edit(() => _settings.DebugLogLevel = ((ComboBoxItem<DebugLevel>)cbDebugLogLevel.SelectedItem).Value.Value);
            tbArchivationPath.TextChanged += (s, e) => Edit(() => _settings.ArchivationPath = tbArchivationPath.Text);
            nudArchivationDays.ValueChanged += (s, e) => Edit(() => _settings.ArchivationDays = (int)nudArchivationDays.Value);
            tbTickServiceName.TextChanged += (s, e) => Edit(() => _settings.TickServiceName = tbTickServiceName.Text);
            nudTickServicePort.ValueChanged += (s, e) => Edit(() => _settings.TickServicePort = (int)nudTickServicePort.Value);

            // The settings of a closed session are dropped; the next connect loads them again.
            ApplicationController.Instance.Disconnected += (s, e) => { _settings = _savedSettings = null; ShowSettings(); };

            UpdateControls();
        }

        public bool IsChanged
        {
            // False while no settings are loaded, so nothing prompts or saves after a disconnect.
            get { return _settings != null && !_settings.Equals(_savedSettings); }
        }

        /// <summary>
        /// Sends the edited settings. Returns false, after showing the error, when the server
        /// refuses them; the edits are kept.
        /// </summary>
        public bool Save()
        {
            try
            {
                ApplicationController.Instance.UpdateCommonSettings(_settings);
                // If UpdateCommonSettings throws, this line is skipped and the snapshot stays old,
                // so IsChanged stays true and Save stays enabled.
                _savedSettings.CopyFrom(_settings);
                UpdateControls();
                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
                return false;
            }
        }

        protected override void LoadData()
        {
            _settings = ApplicationController.Instance.GetCommonSettings();
            // A separate object is needed; otherwise edits to _settings would change the snapshot
            // too and IsChanged would never turn true.
            _savedSettings = new CommonSettings();
            _savedSettings.CopyFrom(_settings);
            ShowSettings();
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();

            if (btnSave != null)
            {
                btnSave.Enabled = ApplicationController.Instance.IsConnected && IsChanged;
            }
        }

        private void ShowSettings()
        {
            // After a disconnect the controls show a new CommonSettings instead of the old values.
            var settings = _settings ?? new CommonSettings();

            _showing = true;
            tbLogPath.Text = settings.LogPath;
            tbDataBasePath.Text = settings.DataBasePath;
            // If no item matches the level, FirstOrDefault gives null and no entry is selected.
            cbDebugLogLevel.SelectedItem = cbDebugLogLevel.Items.Cast<ComboBoxItem<DebugLevel>>().FirstOrDefault(i => i.Value == settings.DebugLogLevel);
            tbArchivationPath.Text = settings.ArchivationPath;
            // Both values must lie within their controls' ranges, 0 to 100000 days and 0 to 65535
            // for the port, or the Value setter throws.
            nudArchivationDays.Value = settings.ArchivationDays;
            tbTickServiceName.Text = settings.TickServiceName;
            nudTickServicePort.Value = settings.TickServicePort;
            _showing = false;

            // The shown values equal the snapshot, so Save is disabled again here.
            UpdateControls();
        }

        /// <summary>
        /// Writes one control's value into the edited settings; values shown by ShowSettings are
        /// not edits.
        /// </summary>
        private void Edit(Action edit)
        {
            if (_settings != null && !_showing)
            {
                // UpdateControls runs after every edit, so Save turns on as soon as a value
                // differs from the snapshot.
                edit();
                UpdateControls();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The result is not needed here, because Save has already shown any error.
            Save();
        }

        private void InitializeComponent()
        {
            this.lbLogPath = new Label();
            this.tbLogPath = new TextBox();
            this.lbDataBasePath = new Label();
            this.tbDataBasePath = new TextBox();
            this.lbDebugLogLevel = new Label();
            this.cbDebugLogLevel = new ComboBox();
            this.lbArchivationPath = new Label();
            this.tbArchivationPath = new TextBox();
            this.lbArchivationDays = new Label();
            this.nudArchivationDays = new NumericUpDown();
            this.lbTickServiceName = new Label();
            this.tbTickServiceName = new TextBox();
            this.lbTickServicePort = new Label();
            this.nudTickServicePort = new NumericUpDown();
            this.btnSave = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudArchivationDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTickServicePort)).BeginInit();
            this.SuspendLayout();
            // 
            // lbLogPath
            // 
            this.lbLogPath.AutoSize = true;
            this.lbLogPath.Location = new Point(10, 48);
            this.lbLogPath.Name = "lbLogPath";
            this.lbLogPath.Text = "Log path:";
            // 
            // tbLogPath
            // 
            this.tbLogPath.Location = new Point(120, 45);
            this.tbLogPath.Name = "tbLogPath";
            this.tbLogPath.Size = new Size(170, 20);
            this.tbLogPath.TabIndex = 1;
            // 
            // lbDataBasePath
            // 
            this.lbDataBasePath.AutoSize = true;
            this.lbDataBasePath.Location = new Point(10, 74);
            this.lbDataBasePath.Name = "lbDataBasePath";
            this.lbDataBasePath.Text = "Database path:";
            // 
            // tbDataBasePath
            // 
            this.tbDataBasePath.Location = new Point(120, 71);
            this.tbDataBasePath.Name = "tbDataBasePath";
            this.tbDataBasePath.Size = new Size(170, 20);
            this.tbDataBasePath.TabIndex = 2;
            // 
            // lbDebugLogLevel
            // 
            this.lbDebugLogLevel.AutoSize = true;
            this.lbDebugLogLevel.Location = new Point(10, 100);
            this.lbDebugLogLevel.Name = "lbDebugLogLevel";
            this.lbDebugLogLevel.Text = "Debug log level:";
            // 
            // cbDebugLogLevel
            // 
            this.cbDebugLogLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDebugLogLevel.Location = new Point(120, 97);
            this.cbDebugLogLevel.Name = "cbDebugLogLevel";
            this.cbDebugLogLevel.Size = new Size(170, 21);
            this.cbDebugLogLevel.TabIndex = 3;
            // 
            // lbArchivationPath
            // 
            this.lbArchivationPath.AutoSize = true;
            this.lbArchivationPath.Location = new Point(305, 48);
            this.lbArchivationPath.Name = "lbArchivationPath";
            this.lbArchivationPath.Text = "Archivation path:";
            // 
            // tbArchivationPath
            // 
            this.tbArchivationPath.Location = new Point(415, 45);
            this.tbArchivationPath.Name = "tbArchivationPath";
            this.tbArchivationPath.Size = new Size(170, 20);
            this.tbArchivationPath.TabIndex = 5;
            // 
            // lbArchivationDays
            // 
            this.lbArchivationDays.AutoSize = true;
            this.lbArchivationDays.Location = new Point(305, 74);
            this.lbArchivationDays.Name = "lbArchivationDays";
            this.lbArchivationDays.Text = "Archivation days:";
            // 
            // nudArchivationDays
            // 
            this.nudArchivationDays.Location = new Point(415, 71);
            this.nudArchivationDays.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudArchivationDays.Name = "nudArchivationDays";
            this.nudArchivationDays.Size = new Size(170, 20);
            this.nudArchivationDays.TabIndex = 6;
            // 
            // lbTickServiceName
            // 
            this.lbTickServiceName.AutoSize = true;
            this.lbTickServiceName.Location = new Point(305, 100);
            this.lbTickServiceName.Name = "lbTickServiceName";
            this.lbTickServiceName.Text = "Tick service name:";
            // 
            // tbTickServiceName
            // 
            this.tbTickServiceName.Location = new Point(415, 97);
            this.tbTickServiceName.Name = "tbTickServiceName";
            this.tbTickServiceName.Size = new Size(170, 20);
            this.tbTickServiceName.TabIndex = 7;
            // 
            // lbTickServicePort
            // 
            this.lbTickServicePort.AutoSize = true;
            this.lbTickServicePort.Location = new Point(305, 126);
            this.lbTickServicePort.Name = "lbTickServicePort";
            this.lbTickServicePort.Text = "Tick service port:";
            // 
            // nudTickServicePort
            // 
            this.nudTickServicePort.Location = new Point(415, 123);
            this.nudTickServicePort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudTickServicePort.Name = "nudTickServicePort";
            this.nudTickServicePort.Size = new Size(170, 20);
            this.nudTickServicePort.TabIndex = 8;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(120, 123);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // SettingsView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbLogPath);
            this.Controls.Add(this.tbLogPath);
            this.Controls.Add(this.lbDataBasePath);
            this.Controls.Add(this.tbDataBasePath);
            this.Controls.Add(this.lbDebugLogLevel);
            this.Controls.Add(this.cbDebugLogLevel);
            this.Controls.Add(this.lbArchivationPath);
            this.Controls.Add(this.tbArchivationPath);
            this.Controls.Add(this.lbArchivationDays);
            this.Controls.Add(this.nudArchivationDays);
            this.Controls.Add(this.lbTickServiceName);
            this.Controls.Add(this.tbTickServiceName);
            this.Controls.Add(this.lbTickServicePort);
            this.Controls.Add(this.nudTickServicePort);
            this.Controls.Add(this.btnSave);
            this.MinimumSize = new Size(595, 170);
            this.Name = "SettingsView";
            this.Size = new Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.nudArchivationDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTickServicePort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
